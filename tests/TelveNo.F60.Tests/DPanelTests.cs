/*
 * Drives the property panels and the font picker through their controls and checks what each
 * change writes back into the project, the current program or the current element. Every test
 * first builds a fresh project through TestProgram, then, where an element is needed, adds one
 * with AddElem so that ConstPara holds it as the current element. Next it calls the panel's
 * ControlRefresh to load the controls, then sets one control. Panels report changes through
 * counted AttrChangEvent, SizeChangEvent and NameChangEvent handlers, so each test also checks how
 * many events one change raised. The font picker is modal, so PickFont drives it from a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelveNo.F60.UserControls.F70D;
using TelveNo.F60.UserForms;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The F70D property panels and the font picker, joined the way WinMainForm joins them: a
    /// project made by ProjApplication.CreateProj, an element added as AddObjData adds it, the
    /// panel's ControlRefresh, then one control changed.
    /// </summary>
    public class DPanelTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, named with a GUID, so parallel or repeated runs never
        /// share project files.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "DPanelTests-" + Guid.NewGuid().ToString("N"));

        public DPanelTests()
        {
            Directory.CreateDirectory(_temp);
        }

        public void Dispose()
        {
            // Recursive delete removes the project and INI copies written during the test.
            Directory.Delete(_temp, true);
        }

        /// <summary>
        /// A new project on a 64x32 screen of the given colour mode and card, loaded into ConstPara
        /// as WinMainForm.InitUseVar loads it, from the shipped data files (the application INI
        /// copied to a temp folder).
        /// </summary>
        private void NewProject(string color, string card = "F70-4A2")
        {
            // The extra arguments come in key/value pairs, which set the card, colour mode and
            // screen width; the screen is 64 wide and 32 tall, which the position and border tests
            // rely on.
            TestProgram.Start(_temp, "Scr_Card", card, "Scr_Colo", color, "Scr_Width", "64");
            TestProgram.StartCulture();
            TestProgram.NewProject(Path.Combine(_temp, "App1.F70Proj"));
            // Marks the program node as current, which is what the program panel edits.
            ConstPara.C_NowNodeType = ProjElemType.Act;
        }

        /// <summary>
        /// Adds an element to the current program the way WinMainForm.AddObjData does.
        /// </summary>
        private static DataEntity AddElem(DataEntity.EntityType type)
        {
            // The index comes from the program before anything is added, and the same index names
            // both the DataEntity and its RecordDescription.
            int index = ConstPara.C_ActArea.GetDataIndex();
            DataEntity de = new DataEntity(index, type, new Point(0, 0), new Size(64, 32));
            ConstPara.C_DataEntity = de;
            ConstPara.C_RecordDesc = new RecordDescription(index.ToString());
            ConstPara.C_ActArea.DataAdd(de);
            ConstPara.C_ActArea.RecordAdd(ConstPara.C_RecordDesc);
            // Offsets the element type's value by two to get the node type that marks this element
            // as the one the panels edit.
            ConstPara.C_NowNodeType = (ProjElemType)((int)type + 2);
            return de;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches child controls recursively; indexing the first match throws if no control
            // has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Program_panel_writes_the_play_count_into_the_program()
        {
            NewProject("单色");
            using (DProgram panel = new DProgram())
            {
                int sizeEvents = 0;
                panel.SizeChangEvent += () => sizeEvents++;
                // ControlRefresh only loads the values, so it must not count as a change;
                // sizeEvents stays 0 here.
                panel.ControlRefresh();
                Assert.Equal(1, (int)Find<NumericUpDown>(panel, "PlayNumnud").Value);
                Assert.Equal(0, sizeEvents);

                // One user change writes PlayNum and raises SizeChangEvent exactly once.
                Find<NumericUpDown>(panel, "PlayNumnud").Value = 3;

                Assert.Equal(3, ConstPara.C_ActArea.PlayNum);
                Assert.Equal(1, sizeEvents);
            }
        }

        [Fact]
        public void Program_times_are_bcd_hhmm_or_ffff_and_week_days_clear_only_their_bit()
        {
            NewProject("单色");
            using (DProgram panel = new DProgram())
            {
                panel.ControlRefresh();
                Assert.False(Find<CheckBox>(panel, "Timingchk").Checked);

                // With timing still off, the picked time is not stored, so TurnOn keeps 0xffff.
                Find<DateTimePicker>(panel, "TurnOndtp").Value = DateTime.Today.AddHours(13).AddMinutes(45);
                Assert.Equal(0xffff, ConstPara.C_ActArea.TurnOn);
                Find<CheckBox>(panel, "Timingchk").Checked = true;
                // Checking Timingchk stores the picked time as BCD hours and minutes: 13:45 gives
                // 0x1345, while the untouched off time is stored as 0x0000 at midnight.
                Assert.Equal(0x1345, ConstPara.C_ActArea.TurnOn);
                Assert.Equal(0x0000, ConstPara.C_ActArea.TurnOff);

                Find<CheckBox>(panel, "Week1chk").Checked = false;
                // Week1chk owns bit 1, so clearing it turns 0xffff into 0xfffd and leaves every
                // other bit set.
                Assert.Equal(0xfffd, ConstPara.C_ActArea.WeekOn);

                Find<CheckBox>(panel, "Timingchk").Checked = false;
                // Turning timing off writes 0xffff back into both times, whatever was picked.
                Assert.Equal(0xffff, ConstPara.C_ActArea.TurnOn);
                Assert.Equal(0xffff, ConstPara.C_ActArea.TurnOff);
            }
        }

        [Fact]
        public void Program_panel_renames_the_program()
        {
            NewProject("单色");
            using (DProgram panel = new DProgram())
            {
                int nameEvents = 0;
                panel.NameChangEvent += () => nameEvents++;
                panel.ControlRefresh();
                Find<TextBox>(panel, "ProgNametxt").Text = "News";
                Assert.Equal("News", ConstPara.C_ActArea.ActAreaName);
                Assert.Equal(1, nameEvents);
            }
        }

        /// <summary>
        /// Each element type keeps its effect in its own parameter object; the element stores the
        /// effect's EffectName (the name EffectCode and LedFileSerial switch on), not the English
        /// item text.
        /// </summary>
        [Theory]
        [InlineData(DataEntity.EntityType.SText)]
        [InlineData(DataEntity.EntityType.MText)]
        [InlineData(DataEntity.EntityType.Table)]
        [InlineData(DataEntity.EntityType.Pict)]
        public void Subtitle_panel_writes_the_chosen_effect_speed_and_stay_into_the_element(DataEntity.EntityType type)
        {
            NewProject("单色");
            DataEntity de = AddElem(type);
            using (DSubtitle panel = new DSubtitle())
            {
                int attrEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.ControlRefresh();
                ComboBox effects = Find<ComboBox>(panel, "EffNamecmd");
                // A new element starts on the item shown as Random.
                Assert.Equal("Random", effects.Text);

                // Selecting by item text; the assertions below check that the element stores a
                // different, untranslated effect name instead.
                effects.SelectedItem = "Scroll left";
                Find<NumericUpDown>(panel, "Speednud").Value = 4;
                Find<NumericUpDown>(panel, "Stopnud").Value = 300;

                string eff; int sp, stop;
                switch (type)
                {
                    case DataEntity.EntityType.SText:
                        DataEntityParaObj.STextParaObj s = (DataEntityParaObj.STextParaObj)de.DataEntityObj;
                        eff = s.S_RunEff; sp = s.S_RunSp; stop = s.S_RunStop;
                        break;
                    case DataEntity.EntityType.MText:
                        DataEntityParaObj.MTextParaObj m = (DataEntityParaObj.MTextParaObj)de.DataEntityObj;
                        eff = m.S_RunEff; sp = m.S_RunSp; stop = m.S_RunStop;
                        break;
                    case DataEntity.EntityType.Table:
                        DataEntityParaObj.MTableParaObj t = (DataEntityParaObj.MTableParaObj)de.DataEntityObj;
                        eff = t.S_RunEff; sp = t.S_RunSp; stop = t.S_RunStop;
                        break;
                    default:
                        DataEntityParaObj.PictParaObj p = (DataEntityParaObj.PictParaObj)de.DataEntityObj;
                        eff = p.S_PictEff; sp = p.S_RunSp; stop = p.S_RunStop;
                        break;
                }
                Assert.Equal("向左连移", eff);
                Assert.Equal(4, sp);
                Assert.Equal(300, stop);
                // Effect, speed and stay each raise AttrChangEvent once, so three changes give 3.
                Assert.Equal(3, attrEvents);
            }
        }

        /// <summary>
        /// The animation panel (DCart, the template) stores the effect's EffectName as well, which
        /// LedFileSerial compares for the walk effects, not the English item text.
        /// </summary>
        [Fact]
        public void Animation_panel_stores_the_effect_name_the_card_data_compares()
        {
            NewProject("单色", "F70-4A0");
            DataEntity de = AddElem(DataEntity.EntityType.Cart);
            using (DCart panel = new DCart())
            {
                int attrEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.ControlRefresh();
                // A new animation starts on the item shown as Static.
                Assert.Equal("Static", Find<ComboBox>(panel, "EffNamecmd").Text);

                Find<ComboBox>(panel, "EffNamecmd").SelectedItem = "Walk up and down";

                Assert.Equal("上下走动", ((DataEntityParaObj.CartParaObj)de.DataEntityObj).S_CartEff);
                Assert.Equal(1, attrEvents);
            }
        }

        [Fact]
        public void Position_is_stored_only_while_the_element_stays_on_the_screen()
        {
            NewProject("单色");
            DataEntity de = AddElem(DataEntity.EntityType.SText);
            de.DataEntitySize = new Size(20, 10);
            using (DSubtitle panel = new DSubtitle())
            {
                int attrEvents = 0, sizeEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.SizeChangEvent += () => sizeEvents++;
                panel.ControlRefresh();

                // X 44 plus the width 20 ends exactly at the 64-pixel screen edge, so the move is
                // stored and raises one event of each kind.
                Find<NumericUpDown>(panel, "LocationXnud").Value = 44;
                Assert.Equal(new Point(44, 0), de.DataEntityLocation);
                Assert.Equal(1, attrEvents);
                Assert.Equal(1, sizeEvents);

                // X 45 would end at 65, past the edge, so the location stays at 44 and no size
                // event follows.
                Find<NumericUpDown>(panel, "LocationXnud").Value = 45;
                Assert.Equal(new Point(44, 0), de.DataEntityLocation);
                Assert.Equal(1, sizeEvents);

                // A move on the canvas is shown without being reported back.
                de.DataEntityLocation = new Point(30, 12);
                // ChangViewSize refreshes the position boxes from the element without raising
                // SizeChangEvent, so the count stays 1.
                panel.ChangViewSize();
                Assert.Equal(30, (int)Find<NumericUpDown>(panel, "LocationXnud").Value);
                Assert.Equal(12, (int)Find<NumericUpDown>(panel, "LocationYnud").Value);
                Assert.Equal(1, sizeEvents);
            }
        }

        [Fact]
        public void Program_border_keeps_the_element_one_pixel_inside_the_screen()
        {
            NewProject("单色");
            DataEntity de = AddElem(DataEntity.EntityType.Timer);
            // A program border of one pixel on each side leaves a 62x30 area inside the 64x32
            // screen.
            ConstPara.C_ActArea.BCode = 1;
            using (DTimer panel = new DTimer())
            {
                int sizeEvents = 0;
                panel.SizeChangEvent += () => sizeEvents++;
                panel.ControlRefresh();
                // ControlRefresh itself pulls the full-screen element in from (0,0), 64x32 to
                // (1,1), 62x30 and reports that with one size event.
                Assert.Equal(new Point(1, 1), de.DataEntityLocation);
                Assert.Equal(new Size(62, 30), de.DataEntitySize);
                Assert.Equal(1, sizeEvents);
            }
            // moved up to Y 1, an animation as tall as the screen is still cut to fit
            de = AddElem(DataEntity.EntityType.Cart);
            de.DataEntityLocation = new Point(3, 5);
            using (DCart panel = new DCart())
            {
                panel.ControlRefresh();
                // Y 5 plus height 32 overflows, so Y is pulled up to 1 and the height cut to 30; X
                // stays 3, so the width becomes 64 - 1 - 3 = 60.
                Assert.Equal(new Point(3, 1), de.DataEntityLocation);
                Assert.Equal(new Size(60, 30), de.DataEntitySize);
            }
        }

        [Fact]
        public void Time_panel_writes_the_date_format_into_the_time_string()
        {
            NewProject("单色");
            DataEntity de = AddElem(DataEntity.EntityType.Time);
            using (DTime panel = new DTime())
            {
                int attrEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.ControlRefresh();
                ComboBox dates = Find<ComboBox>(panel, "Datecmb");
                // A new time element starts with this date format.
                Assert.Equal("YYYY-MM-DD", dates.Text);

                dates.SelectedItem = "YY.MM.DD";

                // DataEntityStr is six comma-separated fields: the display mode, the date format,
                // the week format, the time format and two numbers; only the date field changes
                // here.
                Assert.Equal("多行显示,YY.MM.DD,Mon,HH:mm:ss,0,0", de.DataEntityStr);
                Assert.Equal(1, attrEvents);

                // Week index 0 empties the third field, and mode index 1 switches the first field.
                Find<ComboBox>(panel, "Weekcmb").SelectedIndex = 0;
                Find<ComboBox>(panel, "Modecmb").SelectedIndex = 1;
                Assert.Equal("单行显示,YY.MM.DD,,HH:mm:ss,0,0", de.DataEntityStr);
            }
        }

        [Fact]
        public void Timer_panel_writes_the_shown_parts_into_the_timer()
        {
            NewProject("单色");
            DataEntity de = AddElem(DataEntity.EntityType.Timer);
            using (DTimer panel = new DTimer())
            {
                int attrEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.ControlRefresh();

                Find<CheckBox>(panel, "ShowHchk").Checked = true;

                DataEntityParaObj.TimerParaObj t = (DataEntityParaObj.TimerParaObj)de.DataEntityObj;
                // Checking ShowHchk also leaves the date part shown, with its date unit string and
                // a fixed S_CurTime of 2020-01-01 23:59:59, all from one attribute event.
                Assert.True(t.S_ShowH);
                Assert.True(t.S_ShowDate);
                Assert.Equal("天", t.S_StrDate);
                Assert.Equal(new DateTime(2020, 1, 1, 23, 59, 59), t.S_CurTime);
                Assert.Equal(1, attrEvents);
            }
        }

        /// <summary>
        /// Opens the modal font picker through the given click and, once it shows, picks
        /// through its controls and presses OK; returns the number of colours it offered.
        /// </summary>
        private static int PickFont(Action click, string font, int size, int style, int color)
        {
            // Stays -1 if the picker never became visible, which makes the caller's colour count
            // assertion fail.
            int colours = -1;
            // A WinForms timer, so its Tick runs on the UI thread inside the modal dialog's own
            // message loop while click() is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is SubFontForm && f.Visible)
                    {
                        // Stopped before touching the dialog so a later tick cannot fill it in a
                        // second time.
                        timer.Stop();
                        Find<ComboBox>(f, "FontNamecmb").SelectedItem = font;
                        Find<NumericUpDown>(f, "FontSizenud").Value = size;
                        Find<ComboBox>(f, "FontStylecmb").SelectedIndex = style;
                        Find<CheckBox>(f, "Underlinechk").Checked = true;
                        ComboBox colourList = Find<ComboBox>(f, "FontColorcmb");
                        colours = colourList.Items.Count;
                        colourList.SelectedIndex = color;
                        // OK closes the modal dialog, so click() returns and the timer can be
                        // disposed.
                        Find<Button>(f, "OKbtn").PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            click();
            timer.Dispose();
            return colours;
        }

        [Fact]
        public void Font_picker_returns_the_chosen_font_to_the_clock()
        {
            NewProject("单色");
            DataEntity de = AddElem(DataEntity.EntityType.Clock);
            using (DClock panel = new DClock())
            {
                int attrEvents = 0;
                panel.AttrChangEvent += () => attrEvents++;
                panel.ControlRefresh();
                // Any installed family works; the first one is used so the test does not depend on
                // a particular font.
                string family = FontFamily.Families[0].Name;

                int colours = PickFont(() => Find<Button>(panel, "button1").PerformClick(), family, 20, 1, 0);

                DataEntityParaObj.ClockParaObj c = (DataEntityParaObj.ClockParaObj)de.DataEntityObj;
                // This screen offers one colour, and index 0 stores pure red (255,0,0).
                Assert.Equal(1, colours);
                Assert.Equal(family, c.S_Font.Name);
                Assert.Equal(20f, c.S_Font.Size);
                Assert.Equal(GraphicsUnit.Pixel, c.S_Font.Unit);
                // Style index 1 gives Bold, and the checked underline box adds Underline; the size
                // is in pixels, not points.
                Assert.Equal(FontStyle.Bold | FontStyle.Underline, c.S_Font.Style);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), c.S_TextColor.ToArgb());
                Assert.Equal(1, attrEvents);
            }
        }

        /// <summary>
        /// A two-colour screen offers red, green and yellow; yellow is colour index 2 there
        /// (UserAPI.IndexToColor maps 2 to yellow on 双色).
        /// </summary>
        [Fact]
        public void Time_font_colour_on_a_two_colour_screen_is_stored_as_its_colour_index()
        {
            NewProject("双色");
            DataEntity de = AddElem(DataEntity.EntityType.Time);
            using (DTime panel = new DTime())
            {
                panel.ControlRefresh();
                string family = FontFamily.Families[0].Name;

                int colours = PickFont(() => Find<Button>(panel, "Fontbtn").PerformClick(), family, 16, 0, 2);

                // Three colours offered; picking index 2 writes 2 into the last field of
                // DataEntityStr and leaves the other fields at their defaults.
                Assert.Equal(3, colours);
                Assert.Equal("多行显示,YYYY-MM-DD,Mon,HH:mm:ss,0,2", de.DataEntityStr);
                Assert.Equal(16f, de.DataEntityFont.Size);
            }
        }
    }
}
