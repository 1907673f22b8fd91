/*
 * Tests the first six F70-6 property panels against the static program state in ConstPara. Each
 * test instance builds a fresh project in its own temporary folder, after setting the culture, the
 * font and the W lists, and checks that the project is a W-card one. Dispose restores the culture
 * and deletes the folder. A test adds an element through AddElem, builds a panel, calls
 * ControlRefresh, then sets controls found by name and checks the stored values and how many
 * events were raised.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TelveNo.F60.UserControls.F70W;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The F70-6xx property panels, part 1 (CScreen, CProgram, CSubtitle, CText, CTable,
    /// CPicture), on a project made the way the program makes it: the shipped start data, the
    /// F70W lists read as WinMainForm.LanguageChanged reads them, ProjApplication.CreateProj on
    /// the shipped default card (an F70-6 card), elements added as AddObjData adds them.
    /// </summary>
    public class CPanelTests1 : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, so one test's project file never
        /// carries into the next.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "F70CPanelTests1-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved before StartCulture changes Application.CurrentCulture, so that Dispose can put it
        /// back.
        /// </summary>
        private readonly CultureInfo _culture = Application.CurrentCulture;

        public CPanelTests1()
        {
            Directory.CreateDirectory(_temp);
            // The program runs in the culture of [ProdTile] Prod_Language (en-US by default).
            TestProgram.StartCulture();
            TestProgram.Start(_temp);
            ConstPara.AppFont = new Font("Arial", 9, GraphicsUnit.Point);
            TestProgram.ReadF70WLists();
            TestProgram.NewProject(Path.Combine(_temp, "App1.F70Proj"));
            // Every test relies on this flag: the panels under test are the W-card ones, and the
            // project made on the default card must be one.
            Assert.True(ConstPara.C_FileHeaer.FileHeaderWCard);
        }

        public void Dispose()
        {
            Application.CurrentCulture = _culture;
            Directory.Delete(_temp, true);
        }

        // As WinMainForm.AddObjData(Elem): 64x32 at (0,0), with its record, in the current program.
        private static DataEntity AddElem(DataEntity.EntityType type)
        {
            // The index comes from the current program, and the new element becomes
            // ConstPara.C_DataEntity with a record keyed by that index as text, before both are
            // added to the program.
            DataEntity den = new DataEntity(ConstPara.C_ActArea.GetDataIndex(), type, new Point(0, 0), new Size(64, 32));
            ConstPara.C_DataEntity = den;
            ConstPara.C_RecordDesc = new RecordDescription(den.DataEntityIndex.ToString());
            ConstPara.C_ActArea.DataAdd(den);
            ConstPara.C_ActArea.RecordAdd(ConstPara.C_RecordDesc);
            return den;
        }

        private static T Ctl<T>(Control panel, string name) where T : Control
        {
            // Searches all nested controls; a name with no match throws on [0], and a control of
            // another type throws on the cast.
            return (T)panel.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ScreenPanelShowsTheW_CardScreenHeader()
        {
            using (CScreen panel = new CScreen())
            {
                panel.LanguageChanged();
                panel.ControlRefresh();
                Assert.Equal(ConstPara.C_FileHeaer.FileHeaderName, Ctl<TextBox>(panel, "ScrNametxt").Text);
                // The default project's screen is 128 wide, the width the picture theory below
                // depends on.
                Assert.Equal(128, Ctl<NumericUpDown>(panel, "SizeWnud").Value);
                Assert.Equal(CartXMLOperation.CartCurrent.EnName, Ctl<ComboBox>(panel, "ScrCardNamecmd").Text);
                Assert.Equal(UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConfW).EnUnitName,
                    Ctl<ComboBox>(panel, "ScrUnitNamecmd").Text);
            }
        }

        [Fact]
        public void ProgramPanelSetsTheProgramBorderAndNamesTheProgram()
        {
            using (CProgram panel = new CProgram())
            {
                int size = 0, name = 0;
                panel.SizeChangEvent += () => size++;
                panel.NameChangEvent += () => name++;
                panel.ControlRefresh();
                Ctl<CheckBox>(panel, "BorderUsechk").Checked = true;
                Ctl<ComboBox>(panel, "BorderNamecmd").SelectedIndex = 3;
                Assert.True(ConstPara.C_ActArea.IsUseBorder);
                Assert.Equal(F70WStatic.BorderList[3].s_name, ConstPara.C_ActArea.BorderEff.s_name);
                Assert.Equal(F70WStatic.BorderList[3].s_type, ConstPara.C_ActArea.BorderEffNumber);
                Assert.Equal(3, ConstPara.C_ActArea.SelBorderIndex);
                Assert.Equal(F70WStatic.BorderList[3].s_speed, Ctl<NumericUpDown>(panel, "BorderSpeednud").Value);
                // Checking the box and choosing entry 3 raise two size events between them.
                Assert.Equal(2, size);

                Ctl<TextBox>(panel, "ProgNametxt").Text = "Morning";
                Assert.Equal("Morning", ConstPara.C_ActArea.ActAreaName);
                Assert.Equal(1, name);
            }
        }

        [Fact]
        public void SubtitlePanelShowsTheDefaultEffectAndStoresTheChosenOne()
        {
            DataEntity den = AddElem(DataEntity.EntityType.SText);
            using (CSubtitle panel = new CSubtitle())
            {
                int attr = 0;
                panel.AttrChangEvent += () => attr++;
                panel.ControlRefresh();
                ComboBox eff = Ctl<ComboBox>(panel, "EffNamecmd");
                // A new single-line text scrolls left, and the list puts that entry at 1.
                Assert.Equal(den.Eff.s_value, F70WStatic.EffectList[eff.SelectedIndex].s_value);
                // Filling the panel in ControlRefresh raises no attribute event; only the user's
                // choice below does.
                Assert.Equal(0, attr);

                eff.SelectedIndex = 2;
                Assert.Equal(F70WStatic.EffectList[2].s_value, den.Eff.s_value);
                Assert.Equal(F70WStatic.EffectList[2].s_stop, den.Eff.s_stop);
                Assert.Equal(2, den.SelEffIndex);
                Assert.Equal(den.Eff.s_stop, Ctl<NumericUpDown>(panel, "EffStopnud").Value);
                // Choosing entry 2 stores its value and stop time on the element, records index 2
                // and raises exactly one attribute event.
                Assert.Equal(1, attr);
            }
        }

        [Fact]
        public void TextPanelsShowTheElementsText()
        {
            DataEntity den = AddElem(DataEntity.EntityType.MText);
            den.DataEntityStr = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Hello \u20320?\u22909?}";
            using (CText panel = new CText())
            {
                panel.ControlRefresh();
                // TrimEnd drops any trailing line break the control keeps after the text.
                Assert.Equal("Hello \u4F60\u597D", Ctl<RichTextBox>(panel, "TextViewrtb").Text.TrimEnd());
                // After an edit in the text editor the host shows the new text.
                den.DataEntityStr = "";
                panel.RefreshRTF(den);
                Assert.Equal("", Ctl<RichTextBox>(panel, "TextViewrtb").Text);
            }
        }

        [Fact]
        public void TextPanelStoresTheStayTime()
        {
            DataEntity den = AddElem(DataEntity.EntityType.MText);
            using (CText panel = new CText())
            {
                int attr = 0;
                panel.AttrChangEvent += () => attr++;
                panel.ControlRefresh();
                Ctl<NumericUpDown>(panel, "EffStopnud").Value = 3000;
                // The stay time goes into the element's effect as is, 3000 in and 3000 stored,
                // with one attribute event.
                Assert.Equal(3000, den.Eff.s_stop);
                Assert.Equal(1, attr);
            }
        }

        [Fact]
        public void TablePanelStoresTheBackground()
        {
            DataEntity den = AddElem(DataEntity.EntityType.Table);
            using (CTable panel = new CTable())
            {
                int attr = 0;
                panel.AttrChangEvent += () => attr++;
                panel.ControlRefresh();
                Ctl<CheckBox>(panel, "BackUsechk").Checked = true;
                Ctl<ComboBox>(panel, "BackNamecmd").SelectedIndex = 2;
                Assert.True(den.IsUseBackground);
                Assert.Equal(F70WStatic.BackgroundList[2].s_value, den.BackGroundEff.s_value);
                Assert.Equal(2, den.SelBackgdIndex);
                // Checking the box and choosing entry 2 raise two attribute events between them.
                Assert.Equal(2, attr);
            }
        }

        // On the 128-wide screen a 64-wide element fits at X 64, not at X 65.
        [Theory]
        [InlineData(64, 64, 1)]
        [InlineData(65, 0, 0)]
        public void PicturePanelMovesTheElementOnlyWhereItFits(int x, int stored, int events)
        {
            DataEntity den = AddElem(DataEntity.EntityType.Pict);
            using (CPicture panel = new CPicture())
            {
                int attr = 0, size = 0;
                panel.AttrChangEvent += () => attr++;
                panel.SizeChangEvent += () => size++;
                panel.ControlRefresh();
                Ctl<NumericUpDown>(panel, "LocationXnud").Value = x;
                // At 64 the element's right edge is 64 + 64 = 128, the screen width, so X is
                // stored and each event fires once; at 65 the edge would be 129, so X stays 0 and
                // neither event fires.
                Assert.Equal(stored, den.DataEntityLocation.X);
                Assert.Equal(events, attr);
                Assert.Equal(events, size);
            }
        }

        [Fact]
        public void ElementIsFittedInsideTheProgramBorderWhenShown()
        {
            // The border is switched on directly on the program, before the element exists, so the
            // fitting happens in ControlRefresh; bw is the default border's width.
            ConstPara.C_ActArea.IsUseBorder = true;
            int bw = ConstPara.C_ActArea.BorderEff.s_width;
            DataEntity den = AddElem(DataEntity.EntityType.SText);
            using (CSubtitle panel = new CSubtitle())
            {
                int size = 0;
                panel.SizeChangEvent += () => size++;
                panel.ControlRefresh();
                Assert.Equal(new Point(bw, bw), den.DataEntityLocation);
                // Only the height shrinks, by a border at top and bottom: with a bw of 2 the
                // element moves to (2, 2) and its height goes from 32 to 28, while the width stays
                // 64.
                Assert.Equal(new Size(64, 32 - 2 * bw), den.DataEntitySize);
                Assert.Equal(1, size);
                Assert.Equal(bw, Ctl<NumericUpDown>(panel, "LocationYnud").Value);
            }
        }
    }
}
