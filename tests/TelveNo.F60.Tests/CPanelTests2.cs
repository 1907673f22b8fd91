/*
 * Each test makes a new project in its own temporary folder and adds one element the way AddElem
 * builds it. It then opens the matching F70-6 panel and calls ControlRefresh. Last, it changes one
 * control, looked up by name, and checks that the value reached the element's data object. The
 * test subscribes to AttrChangEvent, counting raises in _attr and calling ChangViewSize; _size and
 * _name count SizeChangEvent and NameChangEvent. All shared state lives in ConstPara statics, so
 * NewProject must run before AddElem, and ControlRefresh before any control is touched.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelveNo.F60.UserControls.F70W;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The F70-6 element panels, set up the way the program does it: the shipped card,
    /// unit and effect lists and the language file read as InitUseVar and LanguageChanged read
    /// them, a project made by ProjApplication.CreateProj on an F70-6W1 card, an element added as
    /// AddObjData adds it, then ControlRefresh and a change through one of the panel's controls.
    /// </summary>
    public class CPanelTests2 : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format gives 32 hex digits without hyphens, so every test instance gets
        /// a folder no other run uses.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "cpanels2-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Event counters; xUnit makes a new instance for each test, so they start at zero every
        /// time.
        /// </summary>
        private int _attr, _size, _name;

        public CPanelTests2()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Deletes recursively, so the project file NewProject wrote goes with the folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A new project as File New makes it from the shipped defaults (ScrDefault: a 128x32
        /// F70-6W1 screen), in the given colour mode; its first program current.
        /// </summary>
        private void NewProject(string color)
        {
            // The colour mode string is passed as the Scr_Colo value, so the default screen is
            // made in that mode.
            TestProgram.Start(_dir, "Scr_Colo", color);
            TestProgram.ReadF70WLists();
            TestProgram.NewProject(_dir + "/Test.F70Proj");
            // Fails early unless the new project's header is marked as a W card, since every test
            // here edits F70W elements.
            Assert.True(ConstPara.C_FileHeaer.FileHeaderWCard);
        }

        /// <summary>
        /// The element AddObjData makes for a toolbar button: index from the program, at 0,0,
        /// 64x32, with its record, made current.
        /// </summary>
        private DataEntity AddElem(ObjElemType type)
        {
            // The ObjElemType value is cast numerically to the entity type. The fixed 64x32 size
            // at 0,0 is what the place checks in Name_and_place_stay_inside_the_program_border
            // compute against.
            DataEntity den = new DataEntity(ConstPara.C_ActArea.GetDataIndex(), (DataEntity.EntityType)type, new Point(0, 0), new Size(64, 32));
            ConstPara.C_DataEntity = den;
            // The record is keyed by the element's index as text, so it pairs with the element
            // added to the same program.
            ConstPara.C_RecordDesc = new RecordDescription(den.DataEntityIndex.ToString());
            ConstPara.C_ActArea.DataAdd(den);
            ConstPara.C_ActArea.RecordAdd(ConstPara.C_RecordDesc);
            // The project node type is the element type offset by 2.
            ConstPara.C_NowNodeType = (ProjElemType)((int)type + 2);
            return den;
        }

        [Fact]
        public void CCart_effect_chosen_in_the_list_goes_into_the_element()
        {
            NewProject("彩色");
            DataEntity den = AddElem(ObjElemType.Cart);
            using (CCart panel = new CCart())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                ComboBox eff = Find<ComboBox>(panel, "EffNamecmd");
                // The last entry is chosen so the check indexes F70WStatic.EffectList at the same
                // position, which holds only if the combo lists the effects in that order.
                int last = eff.Items.Count - 1;
                eff.SelectedIndex = last;
                Assert.Equal(F70WStatic.EffectList[last].s_value, den.Eff.s_value);
                // One selection change must raise AttrChangEvent exactly once.
                Assert.Equal(1, _attr);
            }
        }

        [Fact]
        public void CTime_week_switched_off_leaves_the_bitmap_data_and_the_card_flags()
        {
            NewProject("彩色");
            DataEntity den = AddElem(ObjElemType.F70WTime);
            using (CTime panel = new CTime())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                CheckBox week = Find<CheckBox>(panel, "Weekchk");
                // A new time element starts with the week shown, so unchecking it is a real
                // change.
                Assert.True(week.Checked);
                week.Checked = false;
                DataEntityParaObj.F70WDiaitall dia = (DataEntityParaObj.F70WDiaitall)den.DataEntityObj;
                Assert.False(dia.Weekshow);
                // Bit 0x10 of the first generated byte must be clear once the week is hidden, for
                // the full 64x32 rectangle.
                Assert.Equal(0, dia.ConvertToBytes(new Rectangle(0, 0, 64, 32), 1)[0] & 0x10);
                Assert.Equal(1, _attr);
            }
        }

        [Fact]
        public void CTimer_target_time_goes_into_the_element()
        {
            NewProject("彩色");
            DataEntity den = AddElem(ObjElemType.F70WTimer);
            using (CTimer panel = new CTimer())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                // The time includes seconds, so an exact DateTime comparison shows nothing was
                // truncated on the way in.
                DateTime target = new DateTime(2030, 5, 6, 7, 8, 9);
                Find<DateTimePicker>(panel, "DestTimedtp").Value = target;
                Assert.Equal(target, ((DataEntityParaObj.F70WTimer)den.DataEntityObj).DestTime);
                Assert.Equal(1, _attr);
            }
        }

        [Fact]
        public void CClock_hour_hand_colour_goes_into_the_element()
        {
            NewProject("彩色");
            DataEntity den = AddElem(ObjElemType.F70WClock);
            using (CClock panel = new CClock())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                Find<ComboBox>(panel, "HpinColorcmb").SelectedIndex = 5;
                Color hand = ((DataEntityParaObj.F70WClock)den.DataEntityObj).HpinColor;
                // ToArgb is compared because Color equality also compares names, and a colour made
                // from ARGB values never equals the named Color.Cyan.
                Assert.Equal(Color.Cyan.ToArgb(), hand.ToArgb());
                Assert.Equal(1, _attr);
            }
        }

        [Fact]
        public void CLunar_third_colour_of_a_two_colour_screen_is_stored_as_yellow()
        {
            NewProject("双色");
            DataEntity den = AddElem(ObjElemType.Lunar);
            using (CLunar panel = new CLunar())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                Find<ComboBox>(panel, "DayColorcmb").SelectedIndex = 2;
                // The third entry (index 2) is stored as 3, not as its list position.
                Assert.Equal(3, ((DataEntityParaObj.LunarParaObj)den.DataEntityObj).S_DayColor);
                Assert.Equal(1, _attr);
            }
        }

        [Fact]
        public void CTemperature_humidity_switched_off_is_written_back_into_the_element()
        {
            NewProject("彩色");
            DataEntity den = AddElem(ObjElemType.Temper);
            using (CTemperature panel = new CTemperature())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.ControlRefresh();
                Find<CheckBox>(panel, "Humiditychk").Checked = false;
                Assert.False(((DataEntityParaObj.TemperatureObj)den.DataEntityObj).S_ShowHumidity);
                Assert.Equal(1, _attr);
            }
        }

        /// <summary>
        /// Expected colour counts per mode: 1 for 单色, 3 for 双色, 7 for 彩色.
        /// </summary>
        [Theory]
        [InlineData("单色", 1)]
        [InlineData("双色", 3)]
        [InlineData("彩色", 7)]
        public void Colours_offered_are_those_of_the_screens_colour_mode(string color, int count)
        {
            NewProject(color);
            AddElem(ObjElemType.Temper);
            using (CTemperature panel = new CTemperature())
            {
                panel.ControlRefresh();
                Assert.Equal(count, Find<ComboBox>(panel, "TemperColorcmb").Items.Count);
            }
        }

        [Fact]
        public void Name_and_place_stay_inside_the_program_border()
        {
            NewProject("彩色");
            // The border value is read, changed and assigned back, so the width reaches the
            // program through the BorderEff setter.
            BorderXmlStruct border = ConstPara.C_ActArea.BorderEff;
            border.s_width = 2;
            ConstPara.C_ActArea.BorderEff = border;
            ConstPara.C_ActArea.IsUseBorder = true;
            DataEntity den = AddElem(ObjElemType.F70WTimer);
            using (CTimer panel = new CTimer())
            {
                panel.AttrChangEvent += () => { _attr++; panel.ChangViewSize(); };
                panel.SizeChangEvent += () => _size++;
                panel.NameChangEvent += () => _name++;
                // A new element sits at 0,0: it is moved inside the border and the main window told.
                panel.ControlRefresh();
                // With a border 2 wide, the element at 0,0 is pushed to 2,2; that move raises
                // SizeChangEvent once.
                Assert.Equal(new Point(2, 2), den.DataEntityLocation);
                Assert.Equal(1, _size);
                NumericUpDown x = Find<NumericUpDown>(panel, "LocationXnud");
                // 62 + 64 = 126 = 128 - 2, so the right edge lands exactly on the border and is
                // accepted. This raises AttrChangEvent once and SizeChangEvent a second time.
                x.Value = 62;
                Assert.Equal(62, den.DataEntityLocation.X);
                Assert.Equal(1, _attr);
                Assert.Equal(2, _size);
                // 63 + 64 passes the border at 128 - 2: not stored, nothing raised.
                x.Value = 63;
                Assert.Equal(62, den.DataEntityLocation.X);
                Assert.Equal(1, _attr);
                // A name change raises only NameChangEvent; _attr stays at 1.
                Find<TextBox>(panel, "TimerNametxt").Text = "Countdown";
                Assert.Equal("Countdown", den.DataEntityName);
                Assert.Equal(1, _name);
                // The canvas moved it: the panel shows the new place and raises nothing.
                den.DataEntityLocation = new Point(10, 20);
                panel.ChangViewSize();
                // Y goes from 20 (the moved place) to the control; the counters below prove the
                // update raised no event.
                Assert.Equal(20, Find<NumericUpDown>(panel, "LocationYnud").Value);
                Assert.Equal(1, _attr);
                Assert.Equal(2, _size);
            }
        }

        private static T Find<T>(Control panel, string name) where T : Control
        {
            // Searches all nested children; [0] throws if no control has that name, and the cast
            // throws if it has another type.
            return (T)panel.Controls.Find(name, true)[0];
        }
    }
}
