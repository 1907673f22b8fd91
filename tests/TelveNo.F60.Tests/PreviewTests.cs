using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RichTextEdit;
using TelveNo.F60.UserControls.F70D;
using TelveNo.F60.UserControls.F70W;
using TelveNo.F60.UserForms;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// Play on an F70-4/5 card: a program built as the program builds it (ProjApplication.CreateProj,
    /// elements added as AddObjData adds them, effects set through the DSubtitle panel), played
    /// as WinMainForm.toolStripButton10_Click and timer1_Tick play it: F70DCEffect, MakeProgram,
    /// GetCurBitmap(ms).
    /// </summary>
    public class PreviewTests : IDisposable
    {
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "PreviewTests-" + Guid.NewGuid().ToString("N"));

        public PreviewTests()
        {
            Directory.CreateDirectory(_temp);
        }

        public void Dispose()
        {
            Directory.Delete(_temp, true);
        }

        /// <summary>
        /// A new full-colour 128x32 project on an F70-5D0 card from the shipped data files.
        /// </summary>
        private void NewProject()
        {
            TestProgram.Start(_temp, "Scr_Card", "F70-5D0", "Scr_Colo", "彩色");
            TestProgram.StartCulture();
            TestProgram.NewProject(Path.Combine(_temp, "App1.F70Proj"));
        }

        /// <summary>
        /// Adds a 64x32 element as WinMainForm.AddObjData does and sets its effect, speed and stay
        /// through the DSubtitle panel.
        /// </summary>
        private static DataEntity AddElem(DataEntity.EntityType type, int x, string effect, int speed, int stay)
        {
            int index = ConstPara.C_ActArea.GetDataIndex();
            DataEntity de = new DataEntity(index, type, new Point(0, 0), new Size(64, 32));
            ConstPara.C_DataEntity = de;
            ConstPara.C_RecordDesc = new RecordDescription(index.ToString());
            ConstPara.C_ActArea.DataAdd(de);
            ConstPara.C_ActArea.RecordAdd(ConstPara.C_RecordDesc);
            using (DSubtitle panel = new DSubtitle())
            {
                panel.ControlRefresh();
                ((NumericUpDown)panel.Controls.Find("LocationXnud", true)[0]).Value = x;
                ((ComboBox)panel.Controls.Find("EffNamecmd", true)[0]).SelectedItem = effect;
                ((NumericUpDown)panel.Controls.Find("Speednud", true)[0]).Value = speed;
                ((NumericUpDown)panel.Controls.Find("Stopnud", true)[0]).Value = stay;
            }
            return de;
        }

        /// <summary>
        /// A picture element showing a white 64x32 picture, chosen as PictFrom stores it: the file in
        /// the project's Resources folder, its name with a leading separator, its size, no zoom.
        /// </summary>
        private static DataEntity AddPicture(int x, string effect, int speed, int stay)
        {
            DataEntity de = AddElem(DataEntity.EntityType.Pict, x, effect, speed, stay);
            using (Bitmap bmp = new Bitmap(64, 32))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                }
                bmp.Save(Path.Combine(ProjApplication.ProjResource, "white.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
            }
            de.DataEntityStr = Path.DirectorySeparatorChar + "white.bmp";
            DataEntityParaObj.PictParaObj po = (DataEntityParaObj.PictParaObj)de.DataEntityObj;
            po.S_PicOldSize = new Size(64, 32);
            po.S_PicZoomRec = new Rectangle(0, 0, 64, 32);
            de.DataEntityObj = po;
            return de;
        }

        /// <summary>
        /// A single-line text element whose text is typed into the text editor (RichEditForm).
        /// </summary>
        private static DataEntity AddText(int x, string text, string effect, int speed, int stay)
        {
            DataEntity de = AddElem(DataEntity.EntityType.SText, x, effect, speed, stay);
            using (RichEditForm form = new RichEditForm())
            {
                form.ReDrawForm();
                RichTextBox box = FindBox(form);
                box.SelectedText = text;
            }
            return de;
        }

        private static RichTextBox FindBox(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                RichTextBox box = c as RichTextBox ?? FindBox(c);
                if (box != null)
                {
                    return box;
                }
            }
            return null;
        }

        /// <summary>
        /// Pixels of the colour in rect, or with a null colour the lit (not black, not transparent) ones.
        /// </summary>
        private static int Count(Bitmap bmp, Rectangle rect, Color? color)
        {
            int n = 0;
            for (int y = rect.Top; y < rect.Bottom; y++)
            {
                for (int x = rect.Left; x < rect.Right; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (color.HasValue ? c.ToArgb() == color.Value.ToArgb() : c.A != 0 && (c.R | c.G | c.B) != 0)
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// The picture closes in from both sides (中闭合: 29 steps of 10 ms over its 58-pixel inner
        /// area, inside the 3-pixel random border) and then stays whole for 1 s; the text beside it
        /// is uncovered from the left (向右拉幕: 58 steps of 10 ms) and then stays as the editor
        /// draws it (the first page at the inner size); the random border is drawn on the
        /// element's edge only.
        /// </summary>
        [Fact]
        public void Play_runs_each_elements_entry_effect_and_ends_on_its_still_image()
        {
            NewProject();
            AddPicture(0, "Close to centre", 1, 100);
            DataEntity text = AddText(64, "LED LED", "Curtain right", 1, 100);
            Rectangle inner = new Rectangle(3, 3, 58, 26);
            Rectangle textInner = new Rectangle(67, 3, 58, 26);
            RtfPaging paging = new RtfPaging();
            paging.LoadRtfPar(text.DataEntityStr, 58, 26, ConstPara.EditText002);
            Bitmap still = paging.GetFirstPage();

            using (F70DCEffect preview = new F70DCEffect(128, 32, ConstPara.C_ActArea))
            {
                preview.MakeProgram();
                int[] pict = new int[3];
                int[] lit = new int[3];
                long[] times = { 50, 150, 610 };
                for (int i = 0; i < times.Length; i++)
                {
                    using (Bitmap frame = preview.GetCurBitmap(times[i]))
                    {
                        pict[i] = Count(frame, inner, Color.White);
                        lit[i] = Count(frame, textInner, null);
                        Assert.Equal(0, Count(frame, new Rectangle(0, 0, 64, 32), Color.White) - pict[i]);
                        if (i == 2)
                        {
                            for (int y = 0; y < 26; y++)
                            {
                                for (int x = 0; x < 58; x++)
                                {
                                    Color c = still.GetPixel(x, y);
                                    Assert.Equal((c.R | c.G | c.B) == 0 ? 0 : c.ToArgb(), frame.GetPixel(67 + x, 3 + y).A == 0 ? 0 : frame.GetPixel(67 + x, 3 + y).ToArgb());
                                }
                            }
                            Assert.True(Count(frame, new Rectangle(0, 0, 64, 32), Color.Red) > 0);
                            Assert.Equal(0, Count(frame, inner, Color.Red));
                        }
                    }
                }
                Assert.Equal(2 * 5 * 26, pict[0]);
                Assert.Equal(2 * 15 * 26, pict[1]);
                Assert.Equal(58 * 26, pict[2]);
                Assert.True(0 < lit[0] && lit[0] < lit[1] && lit[1] < lit[2], string.Join(",", lit));
            }
        }

        /// <summary>
        /// Effects the preview has no routine for on a picture play as 静止显示: a per-character
        /// effect (no character positions in a picture) and one the base class leaves empty. The
        /// picture shows whole after its stay has begun, and an element whose text was deleted
        /// shows nothing instead of stopping the preview.
        /// </summary>
        [Theory]
        [InlineData("Drop character by character")]
        [InlineData("Walk left and right")]
        public void Effects_without_a_routine_show_the_still_picture(string effect)
        {
            NewProject();
            AddPicture(0, effect, 1, 100);
            AddText(64, "", "Curtain right", 1, 100);
            using (F70DCEffect preview = new F70DCEffect(128, 32, ConstPara.C_ActArea))
            {
                preview.MakeProgram();
                using (Bitmap frame = preview.GetCurBitmap(500))
                {
                    Assert.Equal(58 * 26, Count(frame, new Rectangle(3, 3, 58, 26), Color.White));
                    Assert.Equal(0, Count(frame, new Rectangle(67, 3, 58, 26), null));
                }
            }
        }

        /// <summary>
        /// A new program's random border and background, turned on in the CProgram panel, on the
        /// F70-6 cards' renderers as the toolbar picks them: the frames after the one that drew the
        /// pick go on showing it (a flashing border is lit on every other frame). The border is
        /// drawn with the bundled border picture, here in a colour of its own.
        /// </summary>
        [Theory]
        [InlineData("F70-6W1")]
        [InlineData("F70-6U1")]
        public void Random_program_background_and_border_keep_playing(string card)
        {
            TestProgram.Start(_temp, "Scr_Card", card);
            TestProgram.StartCulture();
            TestProgram.ReadF70WLists();
            TestProgram.NewProject(Path.Combine(_temp, "App1.F70Proj"));
            using (CProgram panel = new CProgram())
            {
                panel.ControlRefresh();
                ((CheckBox)panel.Controls.Find("BorderUsechk", true)[0]).Checked = true;
                ((CheckBox)panel.Controls.Find("BackUsechk", true)[0]).Checked = true;
                // Random, the first border, chosen after another one
                ComboBox borders = (ComboBox)panel.Controls.Find("BorderNamecmd", true)[0];
                borders.SelectedIndex = 1;
                borders.SelectedIndex = 0;
            }
            Color tile = Color.FromArgb(1, 254, 3);
            Directory.CreateDirectory(Path.Combine(_temp, "sourcebmp"));
            using (Bitmap bmp = new Bitmap(8, 3))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(tile);
                }
                bmp.Save(Path.Combine(_temp, "sourcebmp", "d19-03.bmp"));
            }
            ConstPara.AppStartPath = _temp + Path.DirectorySeparatorChar;
            int speed = ConstPara.C_ActArea.BackGroundEff.s_speed;
            using (F70BasePreview preview = card == "F70-6U1" ? (F70BasePreview)new F70UEffect(128, 32, ConstPara.C_ActArea) : new F70WEffect(128, 32, ConstPara.C_ActArea))
            {
                preview.MakeProgram();
                preview.GetCurBitmap(speed).Dispose();
                int border = 0;
                for (int frame = 2; frame <= 3; frame++)
                {
                    using (Bitmap bmp = preview.GetCurBitmap(frame * speed))
                    {
                        Assert.True(Count(bmp, new Rectangle(3, 3, 122, 26), null) > 0, "background, frame " + frame);
                        border += Count(bmp, new Rectangle(0, 0, 128, 1), tile);
                    }
                }
                Assert.True(border > 0);
            }
        }
    }
}
