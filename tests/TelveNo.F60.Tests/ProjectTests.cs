/*
 * Checks the shipped data files, the File New/Save/Open path through ProjApplication and the
 * managed INI calls, each by calling the program's own readers and static state rather than by
 * parsing files directly. Every test first calls TestProgram.Start on its own temp folder, which
 * sets ConstPara and ProjApplication up and returns the settings file path. The other calls read
 * that static state, so they must come after Start. Tests that change the settings file rely on
 * TestProgram.Start having placed it in the temp folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using TelveNo.F60;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The data files the start reads (src/AppData, copied beside the tests), the project's File
    /// New, Save and Open path through ProjApplication, and the INI settings the start takes.
    /// </summary>
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a folder of its own;
        /// Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "F70ProjectTests-" + Guid.NewGuid().ToString("N"));

        public ProjectTests()
        {
            Directory.CreateDirectory(_temp);
        }

        public void Dispose()
        {
            Directory.Delete(_temp, true);
        }

        /// <summary>
        /// Reads one key with "unknow" as the default, so a missing file, section or key comes back
        /// as that exact word. LanguageFileHoldsEveryKeyTheCodeReads treats it as the not-found
        /// marker. The 255-character buffer cuts longer values.
        /// </summary>
        private static string Ini(string section, string key, string file)
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString(section, key, "unknow", sb, sb.Capacity, file);
            return sb.ToString();
        }

        [Fact]
        public void ShippedDataFilesLoadThroughTheProgramsReadersAndHoldTheNamesTheCodeLooksUp()
        {
            // Start loads the card, unit and effect lists that the asserts below read through
            // static members.
            TestProgram.Start(_temp);

            // Cards: every value the code switches on, W cards (index >= 100) apart, and the two
            // overlap-checked W cards at 107 and 108; all ten names set (DScreen lists them).
            string[] cards = { "F70-4A0", "F70-4A1", "F70-4A2", "F70-4A3", "F70-4U1", "F70-4U2", "F70-4U3",
                "F70-5D0", "F70-5D1", "F70-5D2", "F70-5D3", "F70-5C1", "F70-5C2", "F70-6W0", "F70-6W1", "F70-6W2",
                "F70-6W3", "F70-6D0", "F70-6D1", "F70-6D2", "F70-6D3", "F70-6C2", "F70-6U0", "F70-6U1" };
            // Maps each card's Value to its Index; Dictionary.Add throws on a repeated Value, so a
            // duplicate card name fails the test here.
            Dictionary<string, int> index = new Dictionary<string, int>();
            foreach (CardConfig c in CartXMLOperation.CartList.CardList)
            {
                Assert.DoesNotContain(null, new[] { c.Name, c.TwName, c.EnName, c.EsName, c.ArName, c.DeName, c.RuName, c.PtName, c.TrName, c.FaName });
                index.Add(c.Value, c.Index);
            }
            foreach (string card in cards)
            {
                // A card's name starting with "F70-6" must match an index of 100 or more, in both
                // directions.
                Assert.Equal(card.StartsWith("F70-6"), index[card] >= 100);
            }
            Assert.Equal(107, index["F70-6U0"]);
            Assert.Equal(108, index["F70-6U1"]);

            // Unit boards: names set, a scan mode to divide by, five brightness times.
            foreach (UnitConfigList list in new[] { ConstPara.C_AllUnitConf, ConstPara.C_AllUnitConfW })
            {
                Assert.NotEmpty(list.UnitList);
                foreach (UnitConfig u in list.UnitList)
                {
                    Assert.DoesNotContain(null, new[] { u.UnitName, u.TWUnitName, u.EnUnitName, u.EsUnitName, u.ArUnitName, u.DeUnitName, u.RuUnitName, u.PtUnitName, u.TrUnitName, u.FaUnitName });
                    Assert.NotEqual(0, u.ScanMode);
                    // Convert.ToUInt16 throws on a non-numeric or out-of-range entry, so a
                    // malformed brightness list fails here before the count of five is checked.
                    Assert.Equal(5, Array.ConvertAll(u.UnitLight.Split(','), Convert.ToUInt16).Length);
                }
            }

            // Effect list: the names the entities store and SetBorderBmp draws by, and the three
            // effects DCart offers.
            Assert.Equal(0x8000, EffectXMLOperation.GetCurEffect("随机").EffectValue);
            // Static display must carry effect value 1; this is one of the three values DCart
            // offers below.
            Assert.Equal(1, EffectXMLOperation.GetCurEffect("静止显示").EffectValue);
            Assert.Equal(0x8000, EffectXMLOperation.GetCurBack("随机").BackValue);
            foreach (string border in new[] { "无", "随机", "单点闪烁", "四点闪烁", "四点旋转", "半周旋转", "单线闪烁",
                "正三角旋转", "倒三角旋转", "菱形旋转", "十字旋转", "箭头", "矩形", "锯齿", "字符(>)" })
            {
                Assert.NotNull(EffectXMLOperation.GetCurBorder(border));
            }
            // Counts list entries whose value is 1, 46 or 47; exactly three such entries must
            // exist.
            int cartEffects = 0;
            foreach (EffectConfig e in EffectXMLOperation.Effects.Effects)
            {
                if (e.EffectValue == 1 || e.EffectValue == 46 || e.EffectValue == 47) cartEffects++;
            }
            Assert.Equal(3, cartEffects);

            // F70U and F70W lists as LanguageChanged reads them: an entity's default effect sits
            // at the position its SelEffIndex names, and random (32768) comes first.
            foreach (string family in new[] { "F70U", "F70W" })
            {
                // The path is built with a backslash, giving for example
                // ...Language\F70U\enUS_EffectList.xml.
                string dir = ConstPara.AppStartPath + "Language\\" + family + "\\enUS";
                EffeXmlStruct[] effs = (EffeXmlStruct[])XmlOperation.XmlReadList(dir + "_EffectList.xml", typeof(EffeXmlStruct[]));
                BorderXmlStruct[] borders = (BorderXmlStruct[])XmlOperation.XmlReadList(dir + "_BorderList.xml", typeof(BorderXmlStruct[]));
                BackgroundXmlStruct[] backs = (BackgroundXmlStruct[])XmlOperation.XmlReadList(dir + "_BackgroundList.xml", typeof(BackgroundXmlStruct[]));
                // The first border entry must be the selection style, and the first background
                // must be random (0x8000).
                Assert.Equal((int)BORDERSTYLE.BORDER_SELECT, borders[0].s_value);
                Assert.Equal(0x8000, backs[0].s_value);
                foreach (DataEntity.EntityType type in new[] { DataEntity.EntityType.SText, DataEntity.EntityType.MText, DataEntity.EntityType.Pict })
                {
                    DataEntity den = new DataEntity(1, type, new Point(0, 0), new Size(64, 32));
                    // SelEffIndex is used as a position in the file's list; a list that is too
                    // short throws here, and a wrong order fails the equality.
                    Assert.Equal(den.Eff.s_index, effs[den.SelEffIndex].s_index);
                }
            }

            // The random effect lists InitCardEff reads for every card tag must be byte lists.
            foreach (string tag in new[] { "F70A00", "F70A01", "F70A02", "F70A03", "F70U01", "F70U02", "F70U03", "F70D01", "F70D02", "F70D03", "F70C02" })
            {
                // Each pair is a section and a key prefix. For n = 1 and tag F70A00, the key read
                // is ObjRandom1_F70A00 in section ObjRadnom.
                foreach (string[] key in new[] { new[] { "ObjRadnom", "ObjRandom" }, new[] { "BackGroundRadnom", "BackRandom" }, new[] { "RimRadnom", "RimRandom" } })
                {
                    for (int n = 1; n <= 2; n++)
                    {
                        // The result is discarded: the check is only that every comma-separated
                        // value converts to a byte (0–255). A missing key returns "unknow", which
                        // throws.
                        Array.ConvertAll(Ini(key[0], key[1] + n + "_" + tag, ConstPara.AppConfigFile).Split(','), Convert.ToByte);
                    }
                }
            }

            // The icon InitUseVar loads and the border tile the W-card borders draw with.
            using (new Icon(ConstPara.AppStartPath + Ini("ProdTile", "Prod_IcoPath", ConstPara.AppConfigFile))) { }
            // The Bitmap constructor throws if the tile file is missing or unreadable, so loading
            // it is itself the check.
            using (Bitmap tile = new Bitmap(Path.Combine(TestProgram.OutDir, "sourcebmp", "d19-03.bmp")))
            {
                Assert.True(tile.Width > 0);
            }
        }

        [Fact]
        public void ProjectIsCreatedSavedAndOpenedAgainThroughProjApplication()
        {
            // Start returns the path of the settings file that CreateProj, SaveProj and OpenProj
            // read and write.
            string ini = TestProgram.Start(_temp);
            string name = _temp + "\\F70W\\App1.F70Proj";

            // File New: one screen from [ScrDefault] with one program, saved at once.
            ProjApplication.CreateProj(ConstPara.C_AppProj, ConstPara.C_FileHeaer, ConstPara.C_FileData, name, ini);
            // CreateProj writes the file at once and records its name under Project_FileName; the
            // asserts below confirm both.
            Assert.True(File.Exists(name));
            Assert.True(Directory.Exists(ProjApplication.ProjResource));
            Assert.Equal(name, Ini("Project", "Project_FileName", ini));
            LedFileHeader header = ProjApplication.OutSubProjHeader;
            Assert.Equal("Screen-1", header.FileHeaderName);
            Assert.Equal("FWB0V100", new string(header.FileHeaderVersion));
            Assert.True(header.FileHeaderWCard);
            Assert.Equal("单色", header.FileHeaderColor);
            Assert.Equal(128, header.FileHeaderWidth);
            Assert.Equal(32, header.FileHeaderHeight);
            // The header stores the unit by its English name, which must match the unit object
            // that CreateProj resolved.
            Assert.Equal(header.FileHeaderUnit, ProjApplication.OutSubProjUnit.EnUnitName);
            Assert.Equal("Program-1", ProjApplication.OutSubActArea.ActAreaName);

            // An element added as AddObjData adds it, then File Save.
            ActArea program = ProjApplication.OutSubActArea;
            // The element gets its index from the program and is added to both Data and Record,
            // with the record keyed by the index as text. This matches how AddObjData keeps the
            // two lists in step.
            DataEntity text = new DataEntity(program.GetDataIndex(), DataEntity.EntityType.SText, new Point(0, 0), new Size(64, 16));
            program.DataAdd(text);
            program.RecordAdd(new RecordDescription(text.DataEntityIndex.ToString()));
            ProjApplication.SaveProj(ProjApplication.ProjFileName, ini);
            // Clears the recorded file name so that the check after OpenProj proves that opening
            // writes it back.
            SystemAPI.WritePrivateProfileString("Project", "Project_FileName", "", ini);

            // File Open: the project comes back whole, under the version the start accepts.
            ProjFormat opened = ProjApplication.OpenProj(name, ini);
            // Save stamps the project with the assembly version, and the open must return that
            // same version.
            Assert.Equal(typeof(ProjApplication).Assembly.GetName().Version, opened.ProjVersion);
            Assert.Single(opened.ProjScrData);
            Assert.Equal("Screen-1", ProjApplication.OutSubProjHeader.FileHeaderName);
            Assert.Equal("F70-6W1", ProjApplication.OutSubProjHeader.FileHeaderCard);
            DataEntity back = (DataEntity)ProjApplication.OutSubActArea.Data[0];
            // The reloaded element carries the name "Subtitle-1".
            Assert.Equal("Subtitle-1", back.DataEntityName);
            Assert.Single(ProjApplication.OutSubActArea.Record);
            Assert.Equal(name, Ini("Project", "Project_FileName", ini));
        }

        [Theory]
        [InlineData("F70-6W1", true)]
        [InlineData("F70-4A1", false)]
        public void NewScreenTakesItsUnitFromTheListTheCardIndexChooses(string card, bool wcard)
        {
            string ini = TestProgram.Start(_temp);
            // Overrides the default card and unit before CreateProj, which reads them from
            // [ScrDefault]; the header, data and project arguments are null here.
            SystemAPI.WritePrivateProfileString("ScrDefault", "Scr_Card", card, ini);
            SystemAPI.WritePrivateProfileString("ScrDefault", "Scr_Unit", "P10 two colour 32x16 1/4 scan", ini);

            ProjApplication.CreateProj(null, null, null, _temp + "\\" + card + ".F70Proj", ini);

            UnitConfig unit = ProjApplication.OutSubProjUnit;
            Assert.Equal("P10 two colour 32x16 1/4 scan", unit.EnUnitName);
            // The resolved unit must come from exactly one list: C_AllUnitConfW for a W card and
            // C_AllUnitConf otherwise, even though the same English name is looked up in both
            // cases.
            Assert.True((wcard ? ConstPara.C_AllUnitConfW : ConstPara.C_AllUnitConf).UnitList.Contains(unit));
            Assert.False((wcard ? ConstPara.C_AllUnitConf : ConstPara.C_AllUnitConfW).UnitList.Contains(unit));
            Assert.Equal(wcard, ProjApplication.OutSubProjHeader.FileHeaderWCard);
        }

        [Fact]
        public void ManagedIniBehavesAsTheWin32CallsTheCallersRelyOn()
        {
            string ini = TestProgram.Start(_temp);
            string missing = Path.Combine(_temp, "none.ini");
            StringBuilder sb = new StringBuilder(255);

            // The default for a missing file, section or key.
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Language", "en-US", sb, sb.Capacity, missing);
            Assert.Equal("en-US", sb.ToString());
            SystemAPI.GetPrivateProfileString("NoSection", "Prod_Language", "dflt", sb, sb.Capacity, ini);
            Assert.Equal("dflt", sb.ToString());
            SystemAPI.GetPrivateProfileString("SerPort", "Ser_ComName", "设备未就绪", sb, sb.Capacity, ini);
            Assert.Equal("设备未就绪", sb.ToString());
            Assert.Equal(9600, SystemAPI.GetPrivateProfileInt("SerPort", "NoKey", 9600, ini));
            // An existing key is parsed as a number, and the default 9600 is ignored.
            Assert.Equal(115200, SystemAPI.GetPrivateProfileInt("SerPort", "Ser_BaudRate", 9600, ini));

            // UTF-8 values, and the value cut to the buffer (DScreen reads with 16 characters).
            Assert.Equal("单色", Ini("ScrDefault", "Scr_Colo", ini));
            StringBuilder small = new StringBuilder(16);
            // With a capacity of 16, 15 characters are copied and their count is returned, leaving
            // room for the terminator, as with the Win32 call.
            int n = SystemAPI.GetPrivateProfileString("ScrDefault", "Scr_Unit", "", small, small.Capacity, ini);
            Assert.Equal(15, n);
            Assert.Equal("P10 single colo", small.ToString());

            // Writing creates the file and the section, and replaces a key in place.
            SystemAPI.WritePrivateProfileString("Project", "Project_FileName", "a.F70Proj", missing);
            Assert.Equal("a.F70Proj", Ini("Project", "Project_FileName", missing));
            SystemAPI.WritePrivateProfileString("ProdTile", "Prod_Language", "zh-CN", ini);
            SystemAPI.WritePrivateProfileString("SerPort", "Ser_ComName", "/dev/ttyS0", ini);
            Assert.Equal("zh-CN", Ini("ProdTile", "Prod_Language", ini));
            Assert.Equal("/dev/ttyS0", Ini("SerPort", "Ser_ComName", ini));
            // Replacing Prod_Language in [ProdTile] leaves the section's other keys, such as
            // Prod_Tilte, readable.
            Assert.Equal("F70 LED Editor", Ini("ProdTile", "Prod_Tilte", ini));
        }

        [Fact]
        public void LanguageFileHoldsEveryKeyTheCodeReads()
        {
            TestProgram.Start(_temp);
            string src = TestProgram.OutDir;
            // Walks up from the output folder until one holds src/TelveNo.F60.csproj; at the root
            // GetDirectoryName returns null, and Assert.NotNull then fails.
            while (src != null && !File.Exists(Path.Combine(src, "src", "TelveNo.F60.csproj")))
            {
                src = Path.GetDirectoryName(src);
            }
            Assert.NotNull(src);
            // Captures the literal section and key of each GetPrivateProfileString call whose last
            // argument is ConstPara.LanguageFile or LanguageFileConf. The lazy [^;]*? keeps a
            // match inside one statement. Calls whose section or key is not a string literal are
            // not matched.
            Regex call = new Regex("GetPrivateProfileString\\(\\s*\"([^\"]+)\"\\s*,\\s*\"([^\"]+)\"[^;]*?(ConstPara\\.LanguageFile|LanguageFileConf)\\s*\\)");
            List<string> missing = new List<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(src, "src"), "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match m in call.Matches(File.ReadAllText(file)))
                {
                    // The "unknow" default from Ini marks a key the language file lacks.
                    if (Ini(m.Groups[1].Value, m.Groups[2].Value, ConstPara.LanguageFile) == "unknow")
                    {
                        missing.Add(m.Groups[1].Value + "/" + m.Groups[2].Value + " (" + Path.GetFileName(file) + ")");
                    }
                }
            }
            // Every missing key is collected first, so one failure lists them all along with their
            // source files.
            Assert.Empty(missing);
        }
    }
}
