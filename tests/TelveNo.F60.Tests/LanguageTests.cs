using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelveNo.F60;
using TelveNo.F60.UserControls.F70D;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The interface languages: the Language menu of the main window, and the shipped language
    /// files (Language\&lt;culture&gt;.ini and the F70U/F70W lists) against their en-US twins.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>The list prefixes LanguageChanged reads besides enUS (ar-SA has lists of its own).</summary>
        private static readonly string[] ListCodes = { "zhCN", "zhTW", "esES", "arSA", "deDE", "ruRU", "ptPT", "trTR", "faIR" };

        /// <summary>The INI files LanguageChanged reads besides en-US (ar-SA reads en-US.ini).</summary>
        private static readonly string[] IniCultures = { "zh-CN", "zh-TW", "es-ES", "de-DE", "ru-RU", "pt-PT", "tr-TR", "fa-IR" };

        [Fact]
        public void MenuSwitchesTheWindowToGermanAndThenArabic()
        {
            WindowDriver.Run(typeof(LanguageTests), nameof(SwitchLanguages));
        }

        /// <summary>Runs inside the window's own process (WindowDriver).</summary>
        private static void SwitchLanguages(WinMainForm form)
        {
            WindowDriver.Click(form, "LangDeDEmni_Click");
            Assert.Equal("Datei", WindowDriver.Field<ToolStripMenuItem>(form, "Filemni").Text);
            Assert.Equal("Senden", WindowDriver.Field<ToolStripButton>(form, "Sendtsb").Text);
            Assert.True(WindowDriver.Field<ToolStripMenuItem>(form, "LangDeDEmni").Checked);
            DProgram program = WindowDriver.Field<DProgram>(form, "dProgram1");
            Assert.Equal("Wiederholungen", WindowDriver.Field<Label>(program, "PlayNumlbl").Text);
            Assert.Equal("Nach links laufen", F70WStatic.EffectList[1].s_name);
            Assert.Equal("de-DE", ProdLanguage());
            ToolbarsShowEveryButton(form);

            // Arabic keeps the English labels (en-US.ini) but has lists of its own.
            WindowDriver.Click(form, "LangErSAmni_Click");
            Assert.Equal("File", WindowDriver.Field<ToolStripMenuItem>(form, "Filemni").Text);
            Assert.Equal("Play count", WindowDriver.Field<Label>(program, "PlayNumlbl").Text);
            Assert.True(WindowDriver.Field<ToolStripMenuItem>(form, "LangErSAmni").Checked);
            Assert.False(WindowDriver.Field<ToolStripMenuItem>(form, "LangDeDEmni").Checked);
            Assert.Equal("عشوائي", F70UStatic.EffectList[0].s_name);
            Assert.Equal("ar-SA", ProdLanguage());
            ToolbarsShowEveryButton(form);
        }

        /// <summary>Every button of the two top toolbars lies inside its strip, and the strips side by side.</summary>
        private static void ToolbarsShowEveryButton(WinMainForm form)
        {
            // the window's loop goes idle once more after the messages of the first relayout
            WindowDriver.Pump();
            ToolStrip acts = WindowDriver.Field<ToolStrip>(form, "Acttsr");
            ToolStrip operations = WindowDriver.Field<ToolStrip>(form, "Operationtsr");
            Assert.False(acts.Bounds.IntersectsWith(operations.Bounds), acts.Bounds + " " + operations.Bounds);
            foreach (ToolStrip strip in new[] { acts, operations })
            {
                foreach (ToolStripItem item in strip.Items)
                {
                    Assert.True(item.Placement == ToolStripItemPlacement.Main && strip.ClientRectangle.Contains(item.Bounds),
                        item.Text + " " + item.Placement + " " + item.Bounds + " in " + strip.Bounds);
                }
            }
        }

        private static string ProdLanguage()
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Language", "", sb, sb.Capacity, ConstPara.AppConfigFile);
            return sb.ToString();
        }

        /// <summary>
        /// Every language file has exactly the sections and keys of en-US.ini; the comma lists the
        /// code indexes keep their number of items, and the ": " prefixes and trailing spaces of
        /// texts that get a message appended stay.
        /// </summary>
        [Fact]
        public void EveryLanguageFileHasTheKeysOfEnUS()
        {
            string en = Path.Combine(TestProgram.OutDir, "Language", "en-US.ini");
            List<KeyValuePair<string, string>> enKeys = IniKeys(en);
            StringBuilder sb = new StringBuilder(255);
            foreach (string culture in IniCultures)
            {
                string file = Path.Combine(TestProgram.OutDir, "Language", culture + ".ini");
                Assert.Equal(enKeys, IniKeys(file));
                foreach (KeyValuePair<string, string> key in enKeys)
                {
                    string enValue = Value(key, en, sb);
                    string value = Value(key, file, sb);
                    string where = culture + " [" + key.Key + "] " + key.Value;
                    Assert.False(string.IsNullOrWhiteSpace(value), where);
                    if (key.Value.EndsWith("_Cmb") || key.Value == "Full_fColor")
                    {
                        Assert.True(enValue.Split(',').Length == value.Split(',').Length, where + "=" + value);
                    }
                    Assert.True(enValue.StartsWith(": ") == value.StartsWith(": "), where);
                    Assert.True(enValue.EndsWith(" ") == value.EndsWith(" "), where);
                }
            }
        }

        private static string Value(KeyValuePair<string, string> key, string file, StringBuilder sb)
        {
            SystemAPI.GetPrivateProfileString(key.Key, key.Value, null, sb, sb.Capacity, file);
            return sb.ToString();
        }

        /// <summary>(section, key) in file order.</summary>
        private static List<KeyValuePair<string, string>> IniKeys(string file)
        {
            var keys = new List<KeyValuePair<string, string>>();
            string section = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                }
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    keys.Add(new KeyValuePair<string, string>(section, line.Substring(0, line.IndexOf('=')).Trim()));
                }
            }
            return keys;
        }

        /// <summary>
        /// Each list, read as LanguageChanged reads it, has the entries and values of its enUS
        /// twin with a name of its own (a missing file would read as an empty list).
        /// </summary>
        [Fact]
        public void EveryListHasTheEntriesOfItsEnglishTwin()
        {
            foreach (string family in new[] { "F70U", "F70W" })
            {
                foreach (string code in ListCodes)
                {
                    CheckList<EffeXmlStruct>(family, code, "_EffectList.xml", e => e.s_name,
                        e => new object[] { e.s_index, e.s_value, e.s_speed, e.s_stop, e.s_valid });
                    CheckList<BorderXmlStruct>(family, code, "_BorderList.xml", e => e.s_name,
                        e => new object[] { e.s_index, e.s_type, e.s_value, e.s_width, e.s_speed, e.s_stop, e.s_valid });
                    CheckList<BackgroundXmlStruct>(family, code, "_BackgroundList.xml", e => e.s_name,
                        e => new object[] { e.s_index, e.s_value, e.s_speed, e.s_stop, e.s_valid });
                }
            }
        }

        private static void CheckList<T>(string family, string code, string suffix, Func<T, string> name, Func<T, object[]> values)
        {
            string dir = TestProgram.OutDir + Path.DirectorySeparatorChar + "Language" + Path.DirectorySeparatorChar + family + Path.DirectorySeparatorChar;
            T[] en = (T[])XmlOperation.XmlReadList(dir + "enUS" + suffix, typeof(T[]));
            T[] other = (T[])XmlOperation.XmlReadList(dir + code + suffix, typeof(T[]));
            Assert.True(en.Length > 0, family + " enUS" + suffix);
            Assert.True(en.Length == other.Length, family + " " + code + suffix);
            for (int i = 0; i < en.Length; i++)
            {
                Assert.Equal(values(en[i]), values(other[i]));
                Assert.False(string.IsNullOrWhiteSpace(name(other[i])), family + " " + code + suffix + " #" + i);
            }
            Assert.Equal(other.Length, other.Select(name).Distinct().Count());
        }

        /// <summary>
        /// Every name of an effect, border, background or unit board, in any language, finds that
        /// entry and no other, as projects store a name and look it up in whichever language.
        /// </summary>
        [Fact]
        public void EveryNameFindsItsOwnEntry()
        {
            EffectList list = EffectXMLOperation.ReadEffectList(Path.Combine(TestProgram.OutDir, "EffectList.xml"));
            foreach (EffectConfig e in list.Effects)
            {
                foreach (string n in new[] { e.EffectName, e.TwEffectName, e.EnEffectName, e.EsEffectName, e.ArEffectName, e.DeEffectName, e.RuEffectName, e.PtEffectName, e.TrEffectName, e.FaEffectName })
                {
                    Assert.Same(e, EffectXMLOperation.GetCurEffect(n));
                }
            }
            foreach (BorderConfig b in list.Borders)
            {
                foreach (string n in new[] { b.BorderName, b.TwBorderName, b.EnBorderName, b.EsBorderName, b.ArBorderName, b.DeBorderName, b.RuBorderName, b.PtBorderName, b.TrBorderName, b.FaBorderName })
                {
                    Assert.Same(b, EffectXMLOperation.GetCurBorder(n));
                }
            }
            foreach (BackConfig b in list.BackGrounds)
            {
                foreach (string n in new[] { b.BackName, b.TwBackName, b.EnBackName, b.EsBackName, b.ArBackName, b.DeBackName, b.RuBackName, b.PtBackName, b.TrBackName, b.FaBackName })
                {
                    Assert.Same(b, EffectXMLOperation.GetCurBack(n));
                }
            }
            foreach (string file in new[] { "UnitList.xml", "UnitListW.xml" })
            {
                UnitConfigList units = UnitXMLOperation.ReadAllUnitConf(Path.Combine(TestProgram.OutDir, file));
                foreach (UnitConfig u in units.UnitList)
                {
                    foreach (string n in new[] { u.UnitName, u.TWUnitName, u.EnUnitName, u.EsUnitName, u.ArUnitName, u.DeUnitName, u.RuUnitName, u.PtUnitName, u.TrUnitName, u.FaUnitName })
                    {
                        // GetCurUnit may hand back its cached board of an earlier identical list.
                        Assert.Equal(u.UnitName, UnitXMLOperation.GetCurUnit(n, units).UnitName);
                    }
                }
            }
        }
    }
}
