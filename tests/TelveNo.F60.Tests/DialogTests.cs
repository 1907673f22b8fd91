/*
 * Tests that open the screen, picture, animation and about dialogs without blocking, set their
 * controls by name and press OK. They then check what the dialogs wrote into the project state
 * held in ConstPara and into ProjApplication.ProjResource. The constructor builds a fresh project
 * in a private temporary directory before each test, and Dispose deletes that directory. Helpers
 * find controls by name, read a screen's header, add elements to the current program, and write
 * small PNG files for the picture tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelveNo.F60;
using TelveNo.F60.UserForms;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The editing dialogs, shown non-modally and driven through their controls, on a project
    /// set up as WinMainForm.InitUseVar does with the shipped data files.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own directory and no
        /// test sees another's files.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "F70DialogTests-" + Guid.NewGuid().ToString("N"));

        public DialogTests()
        {
            // The directory is created first because it is the root handed to TestProgram.Start
            // and the parent of the project path.
            Directory.CreateDirectory(_temp);
            TestProgram.Start(_temp);
            // The default project of the shipped INI: one F70-6W1 screen of 128x32 with one program.
            TestProgram.NewProject(Path.Combine(_temp, "Proj", "App1.F70Proj"));
        }

        public void Dispose()
        {
            // The recursive delete removes the project, its copied resources and the test pictures
            // written under the directory.
            Directory.Delete(_temp, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Controls.Find with searchAllChildren true also searches nested containers. If a name
            // is missing, [0] throws; if the control has another type, the cast throws. Either way
            // a renamed control fails the test here instead of silently passing.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static LedFileHeader Screen(int i)
        {
            // Index 0 is the screen NewProject made. Index 1 is the one ScrAddbtn adds.
            return ((ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[i]).ProjHeader;
        }

        /// <summary>
        /// An element added to the current program as AddObjData adds it.
        /// </summary>
        private static DataEntity AddElement(DataEntity.EntityType type)
        {
            // The element starts at the origin, 64 x 32, with the next free index of the current
            // program.
            DataEntity den = new DataEntity(ConstPara.C_ActArea.GetDataIndex(), type, new Point(0, 0), new Size(64, 32));
            ConstPara.C_ActArea.DataAdd(den);
            // The record is keyed by the element's index as text, so the element and its record
            // stay a pair.
            ConstPara.C_ActArea.RecordAdd(new RecordDescription(den.DataEntityIndex.ToString()));
            // The element dialogs act on this current element, as the later asserts on the
            // returned element show.
            ConstPara.C_DataEntity = den;
            return den;
        }

        /// <summary>
        /// The file is always named logo.png. Calls with different dir values give two different
        /// files of the same name, for example ("a", 20, Red) gives a red 20 x 10 PNG.
        /// </summary>
        private string SavePicture(string dir, int width, Color color)
        {
            Directory.CreateDirectory(Path.Combine(_temp, dir));
            string file = Path.Combine(_temp, dir, "logo.png");
            using (Bitmap bmp = new Bitmap(width, 10))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void ScreenDialogWritesTheCardSizeAndCommunicationIntoTheScreen()
        {
            // The header is captured before the dialog opens. The asserts after the dialog read
            // this same object, so the dialog must change it in place.
            LedFileHeader header = ConstPara.C_FileHeaer;
            int card = 0;
            // This is a linear search for the card's index. If the card is absent, the index runs
            // past the list and the indexer throws.
            while (((CardConfig)CartXMLOperation.CartList.CardList[card]).Value != "F70-4A2")
            {
                card++;
            }
            string status = null;
            using (ScrSetForm form = new ScrSetForm())
            {
                // The handler keeps the last name the dialog reports. It is checked against index
                // 2 of Commcmd below.
                form.CommCheckEvent += name => status = name;
                form.Show();
                Assert.Equal("Screen-1", Find<TextBox>(form, "ScrNametxt").Text);
                // From the W card F70-6W1 to the non-W F70-4A2: the unit list follows the card.
                Find<ComboBox>(form, "ScrCardcmd").SelectedIndex = card;
                // 256 x 64 replaces the default 128 x 32 and is expected in the header unchanged.
                Find<NumericUpDown>(form, "SizeWnud").Value = 256;
                Find<NumericUpDown>(form, "SizeHnud").Value = 64;
                Find<ComboBox>(form, "Commcmd").SelectedIndex = 2;
                Find<Button>(form, "OKbtn").PerformClick();
                // OK means the dialog accepted the input. A refused OK leaves DialogResult at None
                // and the form open, as the tests below show.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("F70-4A2", CartXMLOperation.GetCartValue(header.FileHeaderCard));
            // The version bytes are rewritten to match the new card.
            Assert.Equal("F70A02V0", new string(header.FileHeaderVersion));
            Assert.False(header.FileHeaderWCard);
            Assert.Equal(256, header.FileHeaderWidth);
            Assert.Equal(64, header.FileHeaderHeight);
            // After the card change, the unit falls back to the first entry of the unit list.
            Assert.Equal(((UnitConfig)ConstPara.C_AllUnitConf.UnitList[0]).EnUnitName, header.FileHeaderUnit);
            Assert.Equal(2, header.FileHeaderCommMode);
            Assert.Equal("Network", status);
            // An accepted change marks the project as edited.
            Assert.True(ConstPara.C_IsProjEdit);
        }

        /// <summary>
        /// A card of the other family is refused while the screen holds a kind only its present
        /// family has (an F70-6 temperature), and taken once its elements are of kinds both have.
        /// </summary>
        [Fact]
        public void ScreenDialogRefusesACardOfTheOtherFamilyForItsOwnKinds()
        {
            // FindIndex gives -1 when the card is absent, which would leave the combo with no
            // selection.
            int card = CartXMLOperation.CartList.CardList.Cast<CardConfig>().ToList().FindIndex(c => c.Value == "F70-4U1");
            // A static text is a kind both card families have, so it never blocks the change.
            AddElement(DataEntity.EntityType.SText);
            DataEntity temper = AddElement(DataEntity.EntityType.Temperature);
            using (ScrSetForm form = new ScrSetForm())
            {
                form.Show();
                Find<ComboBox>(form, "ScrCardcmd").SelectedIndex = card;
                Find<Button>(form, "OKbtn").PerformClick();
                // Refused: the form stays open with a message, and the screen keeps its card.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.NotEqual(string.Empty, Find<Label>(form, "Infolbl").Text);
                Assert.Equal("F70-6W1", CartXMLOperation.GetCartValue(Screen(0).FileHeaderCard));

                // Removing the temperature from the current program is enough for the next OK on
                // the same open form to succeed.
                ConstPara.C_ActArea.DataRemove(temper);
                Find<Button>(form, "OKbtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("F70-4U1", CartXMLOperation.GetCartValue(Screen(0).FileHeaderCard));
            // The W-card flag follows the new card, as it does for F70-4A2.
            Assert.False(Screen(0).FileHeaderWCard);
        }

        [Fact]
        public void ScreenDialogAddsAScreenWithTheFieldsShownThroughScrCurrent()
        {
            using (ScrSetForm form = new ScrSetForm())
            {
                form.Show();
                // The width typed before adding is used by the new screen. Its height keeps the
                // default 32.
                Find<NumericUpDown>(form, "SizeWnud").Value = 64;
                Find<Button>(form, "ScrAddbtn").PerformClick();
                Assert.Equal(2, Find<ListBox>(form, "ScrListlst").Items.Count);
                // The list selects the added screen, the second entry.
                Assert.Equal(1, Find<ListBox>(form, "ScrListlst").SelectedIndex);
            }
            LedFileHeader added = Screen(1);
            Assert.Equal("Screen-2", added.FileHeaderName);
            Assert.Equal("F70-6W1", CartXMLOperation.GetCartValue(added.FileHeaderCard));
            Assert.True(added.FileHeaderWCard);
            Assert.Equal(64, added.FileHeaderWidth);
            Assert.Equal(32, added.FileHeaderHeight);
            Assert.Equal(255, added.FileHeaderOEPol);
            // A new screen comes with one program named as in the default project.
            Assert.Equal("Program-1", ((ActArea)((ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[1]).ProjData.ActAreaList[0]).ActAreaName);
            // The selected screen itself changes only on OK.
            Assert.Equal(128, Screen(0).FileHeaderWidth);
        }

        [Fact]
        public void ScreenDialogRefusesAScreenWithoutName()
        {
            using (ScrSetForm form = new ScrSetForm())
            {
                form.Show();
                // A name of only a space counts as no name. Neither the name nor the width typed
                // with it reaches the screen.
                Find<TextBox>(form, "ScrNametxt").Text = " ";
                Find<NumericUpDown>(form, "SizeWnud").Value = 64;
                Find<Button>(form, "OKbtn").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.NotEqual(string.Empty, Find<Label>(form, "Infolbl").Text);
            }
            Assert.Equal("Screen-1", Screen(0).FileHeaderName);
            Assert.Equal(128, Screen(0).FileHeaderWidth);
        }

        [Fact]
        public void PictureDialogCopiesThePictureIntoResourcesAndRefusesAFileThatIsNoPicture()
        {
            DataEntity pict = AddElement(DataEntity.EntityType.Pict);
            string first = SavePicture("a", 20, Color.Red);
            string other = SavePicture("b", 30, Color.Lime);
            // The file is plain text with a .png extension, so the dialog must check the content
            // and not only the extension.
            string text = Path.Combine(_temp, "note.png");
            File.WriteAllText(text, "not a picture");
            int changed = 0;
            using (PictFrom form = new PictFrom())
            {
                form.AttrChangEvent += () => changed++;
                // ReDrawForm loads the current element's values into the controls. It is called
                // again before the second pass.
                form.ReDrawForm();
                form.Show();
                Find<TextBox>(form, "Filetxt").Text = text;
                Find<Button>(form, "OKbtn").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.NotEqual(string.Empty, Find<Label>(form, "Infolbl").Text);
                // A refused OK raises no event and leaves the element's file path empty.
                Assert.Equal(0, changed);
                Assert.Equal(string.Empty, pict.DataEntityStr);

                Find<TextBox>(form, "Filetxt").Text = first;
                Find<Button>(form, "OKbtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Each accepted OK raises AttrChangEvent once.
                Assert.Equal(1, changed);
                // Another picture of the same name keeps the first one in place; turned and
                // fitted into the element.
                form.ReDrawForm();
                Find<TextBox>(form, "Filetxt").Text = other;
                // Rotecmd index 1 is stored as Rotate90FlipNone.
                Find<ComboBox>(form, "Rotecmd").SelectedIndex = 1;
                Find<CheckBox>(form, "Zoomchk").Checked = true;
                Find<Button>(form, "OKbtn").PerformClick();
            }
            Assert.Equal(2, changed);
            // The second logo.png is stored under a numbered name, and the first copy is kept byte
            // for byte.
            Assert.Equal(Path.DirectorySeparatorChar + "logo_1.png", pict.DataEntityStr);
            Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(Path.Combine(ProjApplication.ProjResource, "logo.png")));
            // The element's picture as the drawing code opens it.
            using (Bitmap bmp = new Bitmap(ProjApplication.ProjResource + pict.DataEntityStr))
            {
                // The lime pixel shows that the element points at the second picture, not the
                // first.
                Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
            DataEntityParaObj.PictParaObj obj = (DataEntityParaObj.PictParaObj)pict.DataEntityObj;
            // The stored old size is the picture before turning: 30 x 10.
            Assert.Equal(new Size(30, 10), obj.S_PicOldSize);
            Assert.Equal(RotateFlipType.Rotate90FlipNone, obj.S_PicRote);
            Assert.True(obj.S_IsAutoZoom);
            // The zoom takes the whole picture as turned.
            Assert.Equal(new Rectangle(0, 0, 10, 30), obj.S_PicZoomRec);
        }

        [Fact]
        public void AnimationDialogCopiesTheGifAndSetsTheFramesAndDelays()
        {
            // A 2x1 GIF of two frames (red, green) shown 20/100 s and 60/100 s.
            byte[] gif = {
                0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 2, 0, 1, 0, 0x80, 0, 0, 255, 0, 0, 0, 255, 0,
                0x21, 0xF9, 4, 0, 20, 0, 0, 0, 0x2C, 0, 0, 0, 0, 2, 0, 1, 0, 0, 2, 2, 0x04, 0x0A, 0,
                0x21, 0xF9, 4, 0, 60, 0, 0, 0, 0x2C, 0, 0, 0, 0, 2, 0, 1, 0, 0, 2, 2, 0x4C, 0x0A, 0,
                0x3B };
            string file = Path.Combine(_temp, "run.gif");
            File.WriteAllBytes(file, gif);
            // The Cart element edited by CartFormB, which is the current element after AddElement.
            DataEntity cart = AddElement(DataEntity.EntityType.Cart);
            string events = string.Empty;
            using (CartFormB form = new CartFormB())
            {
                // The string records the order in which the two events fire. "attr para" means
                // each fires once, attributes first.
                form.AttrChangEvent += () => events += "attr ";
                form.ParaChangEvent += () => events += "para";
                form.ReDrawForm();
                form.Show();
                Find<TextBox>(form, "Filetxt").Text = file;
                // A negative cut offset is accepted and stored as (-4, 0).
                Find<NumericUpDown>(form, "CutXnud").Value = -4;
                Find<Button>(form, "OKbtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("attr para", events);
            // The path is kept relative to ProjResource, as a leading separator plus the file
            // name.
            Assert.Equal(Path.DirectorySeparatorChar + "run.gif", cart.DataEntityStr);
            Assert.Equal(gif, File.ReadAllBytes(ProjApplication.ProjResource + cart.DataEntityStr));
            DataEntityParaObj.CartParaObj obj = (DataEntityParaObj.CartParaObj)cart.DataEntityObj;
            // The frame count is read from the GIF: two frames.
            Assert.Equal(2, obj.S_CartAllNum);
            // The delays stay in the GIF's 10 ms units, the unit the animation panel shows.
            Assert.Equal(new[] { 20, 60 }, obj.S_CartFraDelay);
            // Both the old and the modified delay take the first frame's delay of 20.
            Assert.Equal(20, obj.S_CartOldDelay);
            Assert.Equal(20, obj.S_CartModDelay);
            // GetCartBitmap draws the second frame three times: four slots.
            Assert.Equal(4, obj.S_CartCountNum);
            // The original size is the GIF's 2 x 1 logical screen.
            Assert.Equal(new Size(2, 1), obj.S_CartOldSize);
            Assert.Equal(new Point(-4, 0), obj.S_CartCutPot);
        }

        [Fact]
        public void AboutShowsTheTitleOfTheIniAndTheAssemblyVersion()
        {
            using (NewAboutForm form = new NewAboutForm())
            {
                form.Show();
                // The title comes from the shipped INI, not from the assembly.
                Assert.Equal("F70 LED Editor", Find<Label>(form, "Titlelbl").Text);
                // EndsWith allows a label prefix before the version number.
                Assert.EndsWith(typeof(ScrSetForm).Assembly.GetName().Version.ToString(), Find<Label>(form, "Versionlbl").Text);
            }
        }
    }
}
