/*
 * Draws a table as a black bitmap of LED display pages. GetAllBmp asks PageStarts for the first
 * row of each page and sizes the bitmap to one display area per page, side by side in mode 1 and
 * stacked otherwise. It then clips to each page, lets DrawRows paint that page's rows, and passes
 * the result to RtfText.Threshold. GetFirstGridMergeBmp builds the stacked version and copies out
 * the top page. GridTableStruct keeps its cells row-major in one array and records a merged block
 * as spans on its top-left cell, with 0 spans in the cells it covers; Resize, Merge, Split and
 * Owner keep that layout consistent, and Spans tells the pager whether a block crosses a row
 * border.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using RichTextEdit;

namespace TableLib
{
    /// <summary>
    /// 表格: 表格数据 (存在工程文件里) 和它在 LED 上的位图
    /// </summary>
    public class TableFace
    {
        /// <summary>
        /// 整张表按显示区分页 (只在行之间分页, 尽量不切开合并的单元格):
        /// pmode 1 各页左右相接 (水平移动), 2 各页上下相接
        /// </summary>
        public Bitmap GetAllBmp(int pwidth, int pheight, int pmode, GridTableStruct ptable)
        {
            if (ptable == null)
            {
                return null;
            }
            // Clamped to at least 1 so a zero or negative display size still gives a valid Bitmap
            // and PageStarts gets a positive page height.
            pwidth = Math.Max(1, pwidth);
            pheight = Math.Max(1, pheight);
            List<int> starts = PageStarts(ptable, pheight);
            int n = starts.Count;
            // For example, 3 pages of a 64×32 area give a 192×32 bitmap in mode 1 and a 64×96 one
            // otherwise.
            Bitmap bmp = pmode == 1 ? new Bitmap(pwidth * n, pheight) : new Bitmap(pwidth, pheight * n);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                for (int p = 0; p < n; p++)
                {
                    // A page ends one row before the next page starts; the last page runs to the
                    // final row.
                    int last = (p + 1 < n ? starts[p + 1] : ptable.RowNum) - 1;
                    Rectangle page = pmode == 1 ? new Rectangle(p * pwidth, 0, pwidth, pheight) : new Rectangle(0, p * pheight, pwidth, pheight);
                    // The clip keeps a row taller than the page, or text overflowing a cell, from
                    // spilling into the neighbouring page.
                    g.SetClip(page);
                    DrawRows(g, ptable, starts[p], last, page.X, page.Y);
                }
            }
            RtfText.Threshold(bmp, false);
            return bmp;
        }

        /// <summary>第一页 (显示区大小)</summary>
        public Bitmap GetFirstGridMergeBmp(int pwidth, int pheight, GridTableStruct ptable)
        {
            if (ptable == null)
            {
                return null;
            }
            // The stacked layout puts the first page at the top-left pwidth×pheight rectangle; the
            // full bitmap is disposed once that area has been copied out.
            using (Bitmap all = GetAllBmp(pwidth, pheight, 2, ptable))
            {
                return all.Clone(new Rectangle(0, 0, Math.Max(1, pwidth), Math.Max(1, pheight)), all.PixelFormat);
            }
        }

        /// <summary>各页的首行: 一页至少一行, 放不下时退到不切开合并单元格的行界</summary>
        private static List<int> PageStarts(GridTableStruct ptable, int pheight)
        {
            List<int> starts = new List<int>();
            int s = 0;
            while (s < ptable.RowNum)
            {
                starts.Add(s);
                int h = 0, e = s;
                // The e == s test takes the first row even when it is taller than the page, so
                // each page holds at least one row and the loop always advances. With row heights
                // 16, 16, 16 and a 40-pixel page, rows 0 and 1 fill 32 pixels, row 2 would make
                // 48, so the next page starts at row 2.
                while (e < ptable.RowNum && (e == s || h + ptable.RowHeight[e] <= pheight))
                {
                    h += ptable.RowHeight[e];
                    e++;
                }
                if (e < ptable.RowNum)
                {
                    int cut = e;
                    // The break moves up past borders that a merged block crosses, but never above
                    // s + 1; with rows 0..2 fitting and a cell merging rows 2 and 3, the cut moves
                    // from 3 to 2.
                    while (cut > s + 1 && ptable.Spans(cut - 1, cut))
                    {
                        cut--;
                    }
                    // If every border down to s + 1 is crossed, the fitted break is kept and the
                    // block is cut across pages.
                    if (!ptable.Spans(cut - 1, cut))
                    {
                        e = cut;
                    }
                }
                s = e;
            }
            // Only a table with no rows gets here; it still yields one empty page.
            if (starts.Count == 0)
            {
                starts.Add(0);
            }
            return starts;
        }

        /// <summary>画第 pfirst..plast 行, 左上角在 (px, py)</summary>
        private static void DrawRows(Graphics pg, GridTableStruct pt, int pfirst, int plast, int px, int py)
        {
            // x and y are running sums: x[c] is the left edge of column c and x[ColNum] the table
            // width; widths 32, 32, 32 give 0, 32, 64, 96.
            int[] x = new int[pt.ColNum + 1];
            for (int c = 0; c < pt.ColNum; c++)
            {
                x[c + 1] = x[c] + pt.ColWidth[c];
            }
            int[] y = new int[pt.RowNum + 1];
            for (int r = 0; r < pt.RowNum; r++)
            {
                y[r + 1] = y[r] + pt.RowHeight[r];
            }
            // Subtracting top puts row pfirst at the page top; bottom is the page-relative last
            // pixel row of row plast, and right is the last pixel column of the table.
            int top = y[pfirst], bottom = y[plast + 1] - top - 1, right = x[pt.ColNum] - 1;
            pg.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            using (SolidBrush line = new SolidBrush(pt.LineColor))
            {
                // Every row is scanned, not just pfirst..plast, so a merged block starting above
                // the page but reaching into it is still found through its top-left cell.
                for (int r = 0; r < pt.RowNum; r++)
                {
                    for (int c = 0; c < pt.ColNum; c++)
                    {
                        GridCell cell = pt.GetCell(r, c);
                        // Covered cells (span 0) are drawn by their owner; blocks starting after
                        // plast or ending before pfirst are not on this page.
                        if (cell.RowSpan == 0 || r > plast || r + cell.RowSpan - 1 < pfirst)
                        {
                            continue;
                        }
                        // 格子的左、上、右、下像素; 每格画上边和左边, 表的右边和底边画在最后一列、最后一行里面
                        int l = px + x[c], t = py + Math.Max(y[r] - top, 0);
                        int cr = px + Math.Min(x[c + cell.ColSpan] - 1, right);
                        // The bottom is clamped to the page's last row, so a block running across
                        // the page break stops there.
                        int cb = py + Math.Min(y[r + cell.RowSpan] - top - 1, bottom);
                        // lastRow holds for every cell reaching the page's bottom row, so the
                        // closing bottom line is drawn on each page.
                        bool lastCol = c + cell.ColSpan == pt.ColNum, lastRow = cb == py + bottom;
                        // Each cell draws only its top and left lines, so the lines shared by
                        // neighbouring cells are each filled once.
                        pg.FillRectangle(line, l, t, cr - l + 1, 1);
                        pg.FillRectangle(line, l, t, 1, cb - t + 1);
                        if (lastCol)
                        {
                            pg.FillRectangle(line, cr, t, 1, cb - t + 1);
                        }
                        if (lastRow)
                        {
                            pg.FillRectangle(line, l, cb, cr - l + 1, 1);
                        }
                        if (!string.IsNullOrEmpty(cell.Text) && cell.Font != null)
                        {
                            // The text top is not clamped like t, so text of a block starting
                            // above the page is cut off by the clip rather than moved down.
                            int it = py + y[r] - top + 1;
                            // The text box leaves out the one-pixel grid lines: the left and top
                            // always, the right and bottom only where this cell draws them.
                            Rectangle rc = new Rectangle(l + 1, it, (lastCol ? cr - 1 : cr) - l, (lastRow ? cb - 1 : cb) - it + 1);
                            Region clip = pg.Clip;
                            // The page clip is narrowed to the cell for the text and restored
                            // afterwards.
                            pg.SetClip(rc, System.Drawing.Drawing2D.CombineMode.Intersect);
                            using (SolidBrush br = new SolidBrush(cell.ForeColor))
                            using (StringFormat sf = CellFormat(cell.Align))
                            {
                                // 先量高度自己定上下位置 (放不下整行时 libgdiplus 一行也不画)
                                Font pf = RtfText.PixelFont(cell.Font);
                                int th = (int)Math.Ceiling(pg.MeasureString(cell.Text, pf, Math.Max(1, rc.Width), sf).Height);
                                // Vertical placement is done by hand and the text box is then
                                // exactly the measured height with Near alignment; for a 14-pixel
                                // box and 12-pixel text, Center puts the text at rc.Y + 1.
                                int ty = sf.LineAlignment == StringAlignment.Near ? rc.Y : (sf.LineAlignment == StringAlignment.Center ? rc.Y + (rc.Height - th) / 2 : rc.Bottom - th);
                                sf.LineAlignment = StringAlignment.Near;
                                pg.DrawString(cell.Text, pf, br, new RectangleF(rc.X, ty, rc.Width, th + 2), sf);
                            }
                            pg.Clip = clip;
                            clip.Dispose();
                        }
                    }
                }
            }
        }

        private static StringFormat CellFormat(ContentAlignment palign)
        {
            // A clone, so the shared GenericTypographic instance is left unchanged and the caller
            // disposes its own copy.
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            int a = (int)palign;
            // ContentAlignment: 每一横排三个位 (左中右), 依次为上、中、下三排
            int col = (a & 0x111) != 0 ? 0 : ((a & 0x222) != 0 ? 1 : 2);
            // ContentAlignment uses 1, 2, 4 for the top row, 0x10, 0x20, 0x40 for the middle and
            // 0x100, 0x200, 0x400 for the bottom; MiddleCenter (0x20) gives column 1 and row 1,
            // that is Center and Center.
            int row = a < 0x10 ? 0 : (a < 0x100 ? 1 : 2);
            sf.Alignment = (StringAlignment)col;
            sf.LineAlignment = (StringAlignment)row;
            return sf;
        }

        /// <summary>
        /// 表格数据: 行列数、列宽和行高 (像素)、单元格 (按行存放) 和表格线颜色
        /// </summary>
        [Serializable]
        public class GridTableStruct
        {
            public int RowNum;
            public int ColNum;
            public int[] ColWidth;
            public int[] RowHeight;
            public GridCell[] Cells;
            public Color LineColor;

            /// <summary>新表格: 3 行 3 列, 每格 32×16</summary>
            public GridTableStruct()
            {
                RowNum = 0;
                ColNum = 0;
                ColWidth = new int[0];
                RowHeight = new int[0];
                Cells = new GridCell[0];
                LineColor = Color.FromArgb(255, 0, 0);
                // Starting from an empty table lets Resize build the 3×3 cells, widths and heights
                // with its own defaults.
                Resize(3, 3);
            }

            public GridCell GetCell(int prow, int pcol)
            {
                // Row-major: with 3 columns, cell (1, 2) is at index 5.
                return Cells[prow * ColNum + pcol];
            }

            /// <summary>改行列数, 保留原有的格子; 超出新范围的合并单元格收缩到范围内</summary>
            internal void Resize(int prows, int pcols)
            {
                GridCell[] cells = new GridCell[prows * pcols];
                for (int r = 0; r < prows; r++)
                {
                    for (int c = 0; c < pcols; c++)
                    {
                        // Kept cells are reused by reference, so their text, font and spans
                        // survive; new positions get default cells.
                        cells[r * pcols + c] = r < RowNum && c < ColNum ? GetCell(r, c) : new GridCell();
                    }
                }
                int[] cw = new int[pcols];
                int[] rh = new int[prows];
                for (int c = 0; c < pcols; c++)
                {
                    cw[c] = c < ColNum ? ColWidth[c] : 32;
                }
                for (int r = 0; r < prows; r++)
                {
                    rh[r] = r < RowNum ? RowHeight[r] : 16;
                }
                // The fields are swapped only now because GetCell above still had to index with
                // the old ColNum.
                RowNum = prows;
                ColNum = pcols;
                ColWidth = cw;
                RowHeight = rh;
                Cells = cells;
                for (int r = 0; r < prows; r++)
                {
                    for (int c = 0; c < pcols; c++)
                    {
                        GridCell cell = GetCell(r, c);
                        if (cell.RowSpan > 0)
                        {
                            // A 2×2 block starting at row 2 becomes one row high when the table
                            // shrinks to 3 rows.
                            cell.RowSpan = Math.Min(cell.RowSpan, prows - r);
                            cell.ColSpan = Math.Min(cell.ColSpan, pcols - c);
                        }
                        else if (Owner(r, c) == null)
                        {
                            // 合并它的格子已删掉
                            cell.RowSpan = 1;
                            cell.ColSpan = 1;
                        }
                    }
                }
            }

            /// <summary>覆盖 (prow, pcol) 的合并单元格的左上格, 没有时为 null</summary>
            internal GridCell Owner(int prow, int pcol)
            {
                for (int r = 0; r <= prow; r++)
                {
                    for (int c = 0; c <= pcol; c++)
                    {
                        GridCell cell = GetCell(r, c);
                        // A plain cell owns itself, since its spans of 1 reach only its own
                        // position.
                        if (cell.RowSpan > 0 && r + cell.RowSpan > prow && c + cell.ColSpan > pcol)
                        {
                            return cell;
                        }
                    }
                }
                return null;
            }

            /// <summary>把 (prow, pcol) 起 prows×pcols 的格子合并成一格 (先拆开其中已合并的)</summary>
            public void Merge(int prow, int pcol, int prows, int pcols)
            {
                // Splitting first turns each block touching the range back into plain cells, parts
                // outside the range included, so no old owner still claims a cell inside.
                for (int r = prow; r < prow + prows; r++)
                {
                    for (int c = pcol; c < pcol + pcols; c++)
                    {
                        Split(r, c);
                    }
                }
                for (int r = prow; r < prow + prows; r++)
                {
                    for (int c = pcol; c < pcol + pcols; c++)
                    {
                        GetCell(r, c).RowSpan = 0;
                        GetCell(r, c).ColSpan = 0;
                    }
                }
                // For example, Merge(0, 0, 2, 3) leaves (0, 0) with spans 2×3 and the other five
                // cells at 0.
                GetCell(prow, pcol).RowSpan = prows;
                GetCell(prow, pcol).ColSpan = pcols;
            }

            /// <summary>拆开覆盖 (prow, pcol) 的合并单元格</summary>
            public void Split(int prow, int pcol)
            {
                GridCell owner = Owner(prow, pcol);
                if (owner == null)
                {
                    return;
                }
                int at = Array.IndexOf(Cells, owner);
                // The owner's position comes from its index in Cells, found by reference; index 7
                // with 3 columns is row 2, column 1.
                int r0 = at / ColNum, c0 = at % ColNum;
                for (int r = r0; r < r0 + owner.RowSpan; r++)
                {
                    for (int c = c0; c < c0 + owner.ColSpan; c++)
                    {
                        if (r != r0 || c != c0)
                        {
                            GetCell(r, c).RowSpan = 1;
                            GetCell(r, c).ColSpan = 1;
                        }
                    }
                }
                // The owner is reset last because the loops above read its spans.
                owner.RowSpan = 1;
                owner.ColSpan = 1;
            }

            /// <summary>有合并单元格跨过第 prow 行和第 pnext 行之间</summary>
            internal bool Spans(int prow, int pnext)
            {
                for (int c = 0; c < ColNum; c++)
                {
                    GridCell owner = Owner(pnext, c);
                    if (owner != null && owner != GetCell(pnext, c))
                    {
                        int at = Array.IndexOf(Cells, owner);
                        // A border is crossed when a cell in row pnext is covered by an owner in
                        // row prow or above; owners in row pnext itself only merge sideways.
                        if (at / ColNum <= prow)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 单元格: 文字、字体 (磅)、颜色、对齐; 合并单元格的左上格记跨的行列数, 被合并的格子为 0
        /// </summary>
        [Serializable]
        public class GridCell
        {
            public string Text;
            public Font Font;
            public Color ForeColor;
            public ContentAlignment Align;
            public int RowSpan;
            public int ColSpan;

            public GridCell()
            {
                Text = "";
                Font = new Font(RtfText.DefaultFontName, 9f);
                ForeColor = Color.FromArgb(255, 0, 0);
                Align = ContentAlignment.MiddleCenter;
                RowSpan = 1;
                ColSpan = 1;
            }
        }
    }
}
