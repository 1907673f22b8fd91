using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The start as WinMainForm.InitUseVar makes it, for the tests that work on a project: the
    /// shipped data files in the test output folder, a copy of its Config.ini in the test's own
    /// folder, and a new project made from that copy's [ScrDefault] as the start makes it.
    /// </summary>
    internal static class TestProgram
    {
        /// <summary>The test output folder: the built program beside its data files.</summary>
        public static readonly string OutDir = Path.GetDirectoryName(new Uri(typeof(TestProgram).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// Copies Config.ini into dir and writes the given [ScrDefault] keys into the copy (key,
        /// value, key, value ...), then sets the ConstPara file names and reads the card, unit and
        /// effect lists as InitUseVar does; returns the copy's path.
        /// </summary>
        public static string Start(string dir, params string[] scrDefault)
        {
            string ini = Path.Combine(dir, "Config.ini");
            File.Copy(Path.Combine(OutDir, "Config.ini"), ini, true);
            for (int i = 0; i < scrDefault.Length; i += 2)
            {
                SystemAPI.WritePrivateProfileString("ScrDefault", scrDefault[i], scrDefault[i + 1], ini);
            }
            ConstPara.AppStartPath = OutDir + Path.DirectorySeparatorChar;
            ConstPara.AppLogFile = Path.Combine(dir, "LogFile.txt");
            ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\en-US.ini";
            ConstPara.AppConfigFile = ini;
            ConstPara.XmlFileName = ConstPara.AppStartPath + "UnitList.xml";
            ConstPara.XmlFileNameW = ConstPara.AppStartPath + "UnitListW.xml";
            ConstPara.CartFileName = ConstPara.AppStartPath + "CardList.xml";
            ConstPara.EffectFileName = ConstPara.AppStartPath + "EffectList.xml";
            CartXMLOperation.ReadCardList(ConstPara.CartFileName);
            ConstPara.C_AllUnitConf = UnitXMLOperation.ReadAllUnitConf(ConstPara.XmlFileName);
            ConstPara.C_AllUnitConfW = UnitXMLOperation.ReadAllUnitConf(ConstPara.XmlFileNameW);
            EffectXMLOperation.ReadEffectList(ConstPara.EffectFileName);
            // A fresh start has no unit looked up yet; drop the one an earlier test cached.
            UnitXMLOperation.GetUnitList = new UnitConfigList();
            return ini;
        }

        /// <summary>
        /// The culture InitUseVar sets from [ProdTile] Prod_Language (en-US in the shipped INI).
        /// </summary>
        public static void StartCulture()
        {
            Application.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        }

        /// <summary>
        /// The en-US F70W effect, border and background lists as LanguageChanged reads them.
        /// </summary>
        public static void ReadF70WLists()
        {
            string lists = ConstPara.AppStartPath + "Language\\F70W\\enUS";
            F70WStatic.EffectList = new List<EffeXmlStruct>((EffeXmlStruct[])XmlOperation.XmlReadList(lists + "_EffectList.xml", typeof(EffeXmlStruct[])));
            F70WStatic.BorderList = new List<BorderXmlStruct>((BorderXmlStruct[])XmlOperation.XmlReadList(lists + "_BorderList.xml", typeof(BorderXmlStruct[])));
            F70WStatic.BackgroundList = new List<BackgroundXmlStruct>((BackgroundXmlStruct[])XmlOperation.XmlReadList(lists + "_BackgroundList.xml", typeof(BackgroundXmlStruct[])));
        }

        /// <summary>
        /// A new project (one screen from [ScrDefault] with one program) in the given file, made by
        /// ProjApplication.CreateProj from ConstPara.AppConfigFile and made current as InitUseVar
        /// makes it: its screen, data, unit and first program.
        /// </summary>
        public static void NewProject(string file)
        {
            ProjApplication.CreateProj(ConstPara.C_AppProj, ConstPara.C_FileHeaer, ConstPara.C_FileData, file, ConstPara.AppConfigFile);
            ConstPara.C_AppProj = ProjApplication.OutAppProj;
            ConstPara.C_FileHeaer = ProjApplication.OutSubProjHeader;
            ConstPara.C_FileData = ProjApplication.OutSubProjData;
            ConstPara.C_UnitConfig = ProjApplication.OutSubProjUnit;
            ConstPara.C_ActArea = ProjApplication.OutSubActArea;
        }
    }
}
