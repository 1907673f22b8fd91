using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using EidtTextLibrary;
using RichTextEdit;
using TableLib;
using TelveNo.F60;
using TelveNo.F60.UserFace;
using TelveNo.F60.UserForms;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>Text elements, the text editor, tables and the table dialog.</summary>
    public class TextTests
    {
        /// <summary>
        /// Colour table entry 1 is pure green and \cf1 selects it, so every lit pixel should be
        /// Lime. \fs24 is 12 points.
        /// </summary>
        private const string Green = @"{\rtf1\ansi{\fonttbl{\f0 DejaVu Sans;}}{\colortbl ;\red0\green255\blue0;}\pard\f0\fs24\cf1 ";

        private static string Rtf(string ptext)
        {
            return Green + ptext + "}";
        }

        /// <summary>Lit pixels inside pr; fails on any pixel that is not a pure colour (LED bitmaps are not anti-aliased).</summary>
        private static int Lit(Bitmap pbmp, Rectangle pr)
        {
            int n = 0;
            for (int y = pr.Top; y < pr.Bottom; y++)
            {
                for (int x = pr.Left; x < pr.Right; x++)
                {
                    Color c = pbmp.GetPixel(x, y);
                    // A mixed channel value means smoothing was applied, which an LED bitmap must
                    // not have.
                    Assert.True((c.R == 0 || c.R == 255) && (c.G == 0 || c.G == 255) && (c.B == 0 || c.B == 255), "not a pure colour: " + c);
                    n += c.ToArgb() != Color.Black.ToArgb() ? 1 : 0;
                }
            }
            return n;
        }

        private static Rectangle All(Bitmap pbmp)
        {
            return new Rectangle(0, 0, pbmp.Width, pbmp.Height);
        }

        /// <summary>
        /// Depth-first; returns the first match in Controls order, or null.
        /// </summary>
        private static T Find<T>(Control pparent) where T : Control
        {
            foreach (Control c in pparent.Controls)
            {
                if (c is T)
                {
                    return (T)c;
                }
                T t = Find<T>(c);
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// The edit forms below are built without being given an element and still edit den, so
        /// these statics must be set before each form is created.
        /// </summary>
        private static DataEntity NewElement(DataEntity.EntityType ptype, Size psize, string pcolor)
        {
            ConstPara.C_FileHeaer = new LedFileHeader();
            ConstPara.C_FileHeaer.FileHeaderColor = pcolor;
            ConstPara.C_DataEntity = new DataEntity(1, ptype, new Point(0, 0), psize);
            return ConstPara.C_DataEntity;
        }

        [Fact]
        public void SingleLineTextGivesAFirstPageAndAStripThatGrowsWithTheText()
        {
            // InitSTextBitmap: first page of the standard single-line layout
            RtfPaging page = new RtfPaging();
            page.LoadRtfPar(Rtf("Hi"), 64, 16, ConstPara.EditText002);
            Bitmap first = page.GetFirstPage();
            Assert.False(page.ElemEmpty);
            Assert.Equal(new Size(64, 16), first.Size);
            Assert.True(Lit(first, new Rectangle(0, 0, 32, 16)) > 0);
            // Text is left-aligned, so "Hi" leaves the right part of the box dark.
            Assert.Equal(0, Lit(first, new Rectangle(40, 0, 24, 16)));
            Assert.All(Enumerable.Range(0, 64 * 16).Select(i => first.GetPixel(i % 64, i / 64).ToArgb()).Where(c => c != Color.Black.ToArgb()),
                c => Assert.Equal(Color.Lime.ToArgb(), c));

            // GetSubTitleBmp for a continuous left move: one strip of the box height, one page of character rectangles
            int[] widths = new int[2];
            string[] texts = { "Hi", "Hi there, a longer subtitle" };
            for (int i = 0; i < 2; i++)
            {
                RtfPaging strip = new RtfPaging();
                strip.LoadRtfPar(Rtf(texts[i]), 64, 16, ConstPara.EditText001);
                Bitmap bmp = null;
                ArrayList share = new ArrayList();
                string[] pageno = new string[1];
                strip.GetAllPage(ref bmp, ref share, ref pageno);
                Assert.Equal(16, bmp.Height);
                Assert.Single(pageno);
                // Spaces get no rectangle: "Hi there, a longer subtitle" has 23 rectangles, not
                // 27.
                Assert.Equal(texts[i].Count(ch => ch != ' '), ((Rectangle[])share[0]).Length);
                Assert.True(Lit(bmp, All(bmp)) > 0);
                widths[i] = bmp.Width;
            }
            // The strip is not clipped to the 64-pixel box; it grows with the text.
            Assert.True(widths[1] > 64 && widths[1] > widths[0] * 5);

            // no visible character: the editor's empty result
            page.LoadRtfPar(Rtf("  "), 64, 16, ConstPara.EditText002);
            Assert.True(page.ElemEmpty);
            Assert.Null(page.GetFirstPage());
        }

        [Fact]
        public void MultiLineTextIsPagedAndGivesCharacterRectanglesPerPage()
        {
            string longText = string.Join(@"\par ", Enumerable.Repeat("Line of text", 6));
            int[] pages = new int[2];
            string[] texts = { "Short", longText };
            for (int i = 0; i < 2; i++)
            {
                // GetTextBmp with a per-character effect (0x04): pages stacked, one Rectangle[] per page
                RtfPaging paging = new RtfPaging();
                paging.LoadRtfPar(Rtf(texts[i]), 64, 32, ConstPara.EditText004 | 0x10000000);
                Bitmap bmp = null;
                ArrayList share = new ArrayList();
                string[] pageno = new string[1];
                paging.GetAllPage(ref bmp, ref share, ref pageno);
                pages[i] = pageno.Length;
                Assert.Equal(new Size(64, 32 * pages[i]), bmp.Size);
                Assert.Equal(pages[i], share.Count);
                for (int p = 0; p < pages[i]; p++)
                {
                    Rectangle[] rects = (Rectangle[])share[p];
                    Assert.NotEmpty(rects);
                    // Rectangles are relative to their own page, not to the stacked bitmap, so
                    // every page's rectangles fit one 64x32 box.
                    Assert.All(rects, r => Assert.True(new Rectangle(0, 0, 64, 32).Contains(r)));
                    Assert.True(Lit(bmp, new Rectangle(0, 32 * p, 64, 32)) > 0);
                }
            }
            Assert.Equal(1, pages[0]);
            Assert.True(pages[1] >= 3);

            // horizontal continuous move of multi-line text: the same pages side by side
            RtfPaging side = new RtfPaging();
            side.LoadRtfPar(Rtf(longText), 64, 32, ConstPara.EditText005);
            Bitmap sbmp = null;
            // Null refs are passed on purpose, and GetAllPage allocates all three.
            ArrayList sshare = null;
            string[] sno = null;
            side.GetAllPage(ref sbmp, ref sshare, ref sno);
            // The page count comes from the stacked layout of the same text and size: 64 wide per
            // page.
            Assert.Equal(new Size(64 * pages[1], 32), sbmp.Size);

            // the preview plays a per-character effect (0x04) from those rectangles
            DataEntity den = NewElement(DataEntity.EntityType.MText, new Size(64, 32), "彩色");
            den.DataEntityStr = Rtf(longText);
            // Eff is read, changed and assigned back. If EffeXmlStruct is a value type, changing
            // only the local copy would leave den unchanged.
            EffeXmlStruct eff = den.Eff;
            eff.s_value = 4;
            eff.s_speed = 2;
            eff.s_stop = 100;
            den.Eff = eff;
            ConstPara.AppStartPath = System.AppDomain.CurrentDomain.BaseDirectory;
            ActArea act = new ActArea();
            act.DataAdd(den);
            F70WEffect preview = new F70WEffect(64, 32, act);
            preview.MakeProgram();
            Bitmap frame = preview.GetCurBitmap(300);
            Assert.Contains(Enumerable.Range(0, 64 * 32).Select(i => frame.GetPixel(i % 64, i / 64)), c => (c.R | c.G | c.B) != 0);
        }

        [Fact]
        public void RichTextBoxExMeasuresAndDrawsAsTheProgramCallsIt()
        {
            // WinMainForm.SRichTextBoxToBitmap: measure one unwrapped line, then draw it with FormatRange
            RichTextBoxEx box = new RichTextBoxEx();
            box.Rtf = Rtf(@"Hello \u20013?\u25991?");
            Assert.Equal("Hello 中文", box.Text);
            int len = box.TextLength;
            // A huge right margin stops wrapping, so the position after the last character is the
            // width of the whole line.
            box.RightMargin = 60000;
            int width = box.GetPositionFromCharIndex(len).X;
            // The newline makes index len+1 the start of a second line, and its Y gives the first
            // line's height.
            box.AppendText("\n");
            int height = box.GetPositionFromCharIndex(len + 1).Y - 1;
            Assert.True(width > 40 && height > 10);
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, width + 2, height), new Rectangle(0, 0, width, height), new PageSettings());
                // FormatRange returns the index of the first character it did not place, so len
                // means the line fitted in one call.
                Assert.Equal(len, box.FormatRange(false, e, 0, len));
            }
            Assert.True(Lit(bmp, All(bmp)) > 0);

            // LedFileSerial.SRichTextBoxToBitmap(pisver): box-sized pages until FormatRange has placed every character
            box.Rtf = Rtf("one two three four five six");
            int pages = 0;
            using (Bitmap page = new Bitmap(40, 20))
            using (Graphics g = Graphics.FromImage(page))
            {
                for (int pos = 0; pos < box.TextLength; pages++)
                {
                    int next = box.FormatRange(false, new PrintPageEventArgs(g, new Rectangle(0, 0, 40, 20), new Rectangle(0, 0, 40, 20), new PageSettings()), pos, box.TextLength);
                    // Each call must place at least one character, or the loop would never end.
                    Assert.True(next > pos);
                    pos = next;
                }
            }
            Assert.True(pages >= 3);
            box.RightMargin = 40;
            // With a 40-pixel margin the text wraps, and GetFirstCharIndexFromLine returns -1 for
            // a line past the last one.
            Assert.Equal(-1, box.GetFirstCharIndexFromLine(pages + 1));
            Assert.True(box.GetFirstCharIndexFromLine(1) > 0);
        }

        [Fact]
        public void TheEditorReturnsWhatTheUserTypedChineseIncluded()
        {
            DataEntity den = NewElement(DataEntity.EntityType.SText, new Size(64, 16), "彩色");
            using (RichEditForm form = new RichEditForm())
            {
                int changes = 0;
                form.AttrChangEvent += () => changes++;
                form.ReDrawForm();
                RichTextBox box = Find<RichTextBox>(form);
                box.SelectedText = "中文 LED";
                Assert.True(changes > 0);
                Assert.Contains(@"\u20013?\u25991? LED", den.DataEntityStr);

                // the stored RTF reads back through the pager and into a new editor
                RtfPaging paging = new RtfPaging();
                paging.LoadRtfPar(den.DataEntityStr, 64, 16, ConstPara.EditText002);
                Assert.True(Lit(paging.GetFirstPage(), new Rectangle(0, 0, 64, 16)) > 0);
                using (RichEditForm again = new RichEditForm())
                {
                    again.ReDrawForm();
                    Assert.Equal("中文 LED", Find<RichTextBox>(again).Text);
                }

                // deleting everything stores an empty string
                box.SelectAll();
                box.SelectedText = "";
                // Empty text is stored as "", not as an empty RTF document.
                Assert.Equal("", den.DataEntityStr);
            }
        }

        [Theory]
        [InlineData("单色", 1)]
        [InlineData("双色", 3)]
        [InlineData("彩色", 7)]
        public void TextColoursAreLimitedToTheScreenColours(string pcolor, int pcount)
        {
            DataEntity den = NewElement(DataEntity.EntityType.MText, new Size(96, 32), pcolor);
            // \cf1 is green and \cf2 is blue.
            den.DataEntityStr = @"{\rtf1\ansi{\fonttbl{\f0 DejaVu Sans;}}{\colortbl ;\red0\green255\blue0;\red0\green0\blue255;}\pard\f0\fs24\cf1 GGG\cf2 BBB}";
            using (RichEditForm form = new RichEditForm())
            {
                form.ReDrawForm();
                EditRText editor = Find<EditRText>(form);
                ToolStrip bar = Find<ToolStrip>(editor);
                // Available is used rather than Visible because Visible reads false while the form
                // is not shown. Only buttons tagged with a Color are counted.
                Assert.Equal(pcount, bar.Items.OfType<ToolStripButton>().Count(b => b.Tag is Color && b.Available));
                RtfPaging paging = new RtfPaging();
                paging.LoadRtfPar(editor.ElemRtf, 96, 32, ConstPara.EditText004);
                Bitmap bmp = paging.GetFirstPage();
                HashSet<int> seen = new HashSet<int>();
                for (int y = 0; y < 32; y++)
                {
                    for (int x = 0; x < 96; x++)
                    {
                        seen.Add(bmp.GetPixel(x, y).ToArgb());
                    }
                }
                seen.Remove(Color.Black.ToArgb());
                // On a single-colour screen both the green and the blue text come out red. Two
                // colours keep green and turn blue red. Full colour keeps both.
                int[] allowed = pcount == 1 ? new[] { Color.Red.ToArgb() }
                    : pcount == 3 ? new[] { Color.Red.ToArgb(), Color.Lime.ToArgb() }
                    : new[] { Color.Lime.ToArgb(), Color.Blue.ToArgb() };
                // Sorted sets are compared, so every allowed colour must appear and no other may.
                Assert.Equal(allowed.OrderBy(c => c), seen.OrderBy(c => c));
            }
        }

        [Fact]
        public void TableCellsBecomeBitmapsAndTheDialogEditsThem()
        {
            DataEntity den = NewElement(DataEntity.EntityType.Table, new Size(96, 48), "双色");
            TableFace.GridTableStruct table = (TableFace.GridTableStruct)((DataEntityParaObj.MTableParaObj)den.DataEntityObj).S_TableValue;
            using (GridTableFrom form = new GridTableFrom())
            {
                int changes = 0;
                form.AttrChangEvent += () => changes++;
                form.ReDrawForm();
                DataGridView grid = Find<DataGridView>(form);
                grid.Rows[0].Cells[0].Value = "A1";
                grid.Rows[2].Cells[2].Value = "C3";
                Assert.Equal("A1", table.GetCell(0, 0).Text);
                // Each cell edit raises the change event exactly once.
                Assert.Equal(2, changes);
                Assert.Equal(3, form.Controls.Find("flpTextColor", true)[0].Controls.Count);
                ((NumericUpDown)form.Controls.Find("nudRows", true)[0]).Value = 5;
                Assert.Equal(5, table.RowNum);
            }

            // InitTableBitmap: the first page; text in its cells, grid lines around them
            TableFace face = new TableFace();
            Bitmap first = face.GetFirstGridMergeBmp(96, 48, table);
            Assert.Equal(new Size(96, 48), first.Size);
            // A 96x48 table has 32x16 cells with lines on multiples of 32 and 16, so cell
            // interiors start one pixel in.
            Assert.True(Lit(first, new Rectangle(1, 1, 31, 15)) > 0);
            Assert.True(Lit(first, new Rectangle(65, 33, 30, 14)) > 0);
            Assert.Equal(0, Lit(first, new Rectangle(33, 17, 31, 15)));
            // Pixel (32, 8) lies on a vertical grid line, which is red on a two-colour screen.
            Assert.Equal(Color.Red.ToArgb(), first.GetPixel(32, 8).ToArgb());

            // GetTableBmp: five 16-pixel rows in 48-pixel pages make two pages, stacked (2) or side by side (1)
            Assert.Equal(new Size(96, 96), face.GetAllBmp(96, 48, 2, table).Size);
            Assert.Equal(new Size(192, 48), face.GetAllBmp(96, 48, 1, table).Size);
        }

        [Fact]
        public void AMergedCellHasNoInnerLinesAndIsNotCutByAPage()
        {
            TableFace.GridTableStruct table = new TableFace.GridTableStruct();
            table.GetCell(1, 1).Text = "M";
            // The pixels below show that the merged block covers rows 1-2 and columns 1-2.
            table.Merge(1, 1, 2, 2);
            TableFace face = new TableFace();
            Bitmap bmp = face.GetFirstGridMergeBmp(96, 48, table);
            // (64, 24) and (40, 32) lie on inner lines of the merged block, while (16, 32) lies on
            // a line outside it.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(64, 24).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(40, 32).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(16, 32).ToArgb());
            Assert.True(Lit(bmp, new Rectangle(33, 17, 62, 30)) > 0);

            // 32-pixel pages: row 0 alone, then both merged rows together
            Bitmap pages = face.GetAllBmp(96, 32, 2, table);
            // The 32-pixel merged block cannot follow row 0 on the first page, so it moves whole
            // to the second: 2 x 32 = 64.
            Assert.Equal(64, pages.Height);
            Assert.True(Lit(pages, new Rectangle(33, 33, 62, 30)) > 0);
            // The first page is dark below row 0 because the merged rows were not split across it.
            Assert.Equal(0, Lit(pages, new Rectangle(1, 17, 94, 14)));

            // the table is saved inside the project file (BinaryFormatter) and comes back merged
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, table);
                ms.Position = 0;
                TableFace.GridTableStruct copy = (TableFace.GridTableStruct)bf.Deserialize(ms);
                Assert.Equal("M", copy.GetCell(1, 1).Text);
                Assert.Equal(Color.Black.ToArgb(), face.GetFirstGridMergeBmp(96, 48, copy).GetPixel(64, 24).ToArgb());
            }

            // splitting gives the four cells back
            table.Split(2, 2);
            Assert.Equal(Color.Red.ToArgb(), face.GetFirstGridMergeBmp(96, 48, table).GetPixel(64, 24).ToArgb());
        }
    }
}
