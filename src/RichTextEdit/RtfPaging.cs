/*
 * Turns an RTF string into pages for an LED display area. LoadRtfPar parses the text with
 * RtfText.Parse and stores the clamped display size and the layout mode. GetAllPage calls Arrange,
 * which breaks the characters into lines with RtfText.Layout, groups the lines into pages and sets
 * each line's Top. It then draws every page into one black bitmap at the position PageRect gives,
 * and thresholds that bitmap to pure colours. GetFirstPage crops the first display-sized area out
 * of that bitmap. Until LoadRtfPar is called, the defaults apply: empty text, a 1×1 area and
 * EditText002.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using TelveNo.F60;

namespace RichTextEdit
{
    /// <summary>
    /// 富文本分页: 把元素的 RTF 按 LED 显示区大小和排版方式 (ConstPara.EditText001..005) 排成页
    /// </summary>
    public class RtfPaging
    {
        /// <summary>逐字特技的标志位, 排版与不带它时相同 (逐字矩形总会给出)</summary>
        private const uint CharEffFlag = 0x10000000;

        /// <summary>
        /// Replaced on every LoadRtfPar call; Arrange reads it, but in EditText001 mode it lays out
        /// a newline-free copy instead.
        /// </summary>
        private RtfText _text = new RtfText();
        /// <summary>
        /// Width and height are kept at 1 or more, so page sizes and Bitmap constructors never get
        /// zero.
        /// </summary>
        private int _width = 1;
        private int _height = 1;
        /// <summary>
        /// Any value other than EditText001, 002, 003 or 005 falls into the multi-line paging
        /// branch of Arrange.
        /// </summary>
        private uint _mode = ConstPara.EditText002;

        /// <summary>文字整体上下偏移的像素, 正数向下</summary>
        public int VertOff { get; set; }

        /// <summary>分散: 每行的字符均匀铺满整个宽度</summary>
        public bool Scattered { get; set; }

        /// <summary>没有可显示的字符</summary>
        public bool ElemEmpty
        {
            get { return _text.IsEmpty; }
        }

        /// <summary>
        /// 装入 RTF, 显示区 pwidth×pheight, 排版方式 pmode
        /// </summary>
        public void LoadRtfPar(string prtf, int pwidth, int pheight, uint pmode)
        {
            _text = RtfText.Parse(prtf);
            _width = Math.Max(1, pwidth);
            _height = Math.Max(1, pheight);
            // Clearing the flag lets the mode checks match, so EditText002 combined with
            // CharEffFlag lays out exactly as EditText002.
            _mode = pmode & ~CharEffFlag;
        }

        /// <summary>
        /// 所有页串成一张图: EditText001 为一行的水平长条, EditText003 为垂直长条 (宽为显示区宽),
        /// EditText005 为各页左右相接, 其余各页上下相接 (第 i 页在 y = i*高); pcharshare 每页一个
        /// 页内字符矩形的 Rectangle[], ppageno 为各页页号
        /// </summary>
        public void GetAllPage(ref Bitmap pbmp, ref ArrayList pcharshare, ref string[] ppageno)
        {
            List<List<RtfText.Line>> pages = new List<List<RtfText.Line>>();
            RtfText text;
            // Arrange fills pages and may swap in a different RtfText, so the lines must be drawn
            // with that returned text. Every returned size is at least 1×1, because Layout always
            // yields at least one line.
            Size size = Arrange(pages, out text);
            pbmp = new Bitmap(size.Width, size.Height);
            // A caller's list is reused and cleared, so entry p always belongs to page p.
            if (pcharshare == null)
            {
                pcharshare = new ArrayList();
            }
            pcharshare.Clear();
            ppageno = new string[pages.Count];
            using (Graphics g = Graphics.FromImage(pbmp))
            {
                g.Clear(Color.Black);
                for (int p = 0; p < pages.Count; p++)
                {
                    Rectangle page = PageRect(p, size);
                    // Clipping keeps glyphs of a line that is wider or taller than the display
                    // from spilling into the next page's area.
                    g.SetClip(page);
                    List<Rectangle> rects = text.Draw(g, pages[p], page.X, page.Y);
                    List<Rectangle> local = new List<Rectangle>();
                    foreach (Rectangle r in rects)
                    {
                        // Rectangles are cut to the page and made page-relative. In stacked mode,
                        // page 2 starts at y = 2×height, so a rectangle at (5, 2h+3) becomes (5,
                        // 3). Rectangles wholly outside the page are dropped.
                        Rectangle rc = Rectangle.Intersect(r, page);
                        if (rc.Width > 0 && rc.Height > 0)
                        {
                            rc.Offset(-page.X, -page.Y);
                            local.Add(rc);
                        }
                    }
                    // One Rectangle[] is added per page, even when it is empty.
                    pcharshare.Add(local.ToArray());
                    ppageno[p] = (p + 1).ToString();
                }
            }
            // With ptransparent false, every pixel ends opaque with each channel at 0 or 255.
            RtfText.Threshold(pbmp, false);
        }

        /// <summary>第一页 (显示区大小), 没有可显示的字符时为 null</summary>
        public Bitmap GetFirstPage()
        {
            // Returns before any rendering when the text holds only whitespace.
            if (ElemEmpty)
            {
                return null;
            }
            Bitmap all = null;
            ArrayList share = null;
            string[] pageno = null;
            GetAllPage(ref all, ref share, ref pageno);
            Bitmap first = new Bitmap(_width, _height);
            using (Graphics g = Graphics.FromImage(first))
            {
                g.Clear(Color.Black);
                // Copies the top-left display-sized area. In paged modes this is exactly page 0;
                // in strip modes it is the leading part of the strip. If the strip is smaller, the
                // rest stays black.
                g.DrawImage(all, new Rectangle(0, 0, _width, _height), new Rectangle(0, 0, _width, _height), GraphicsUnit.Pixel);
            }
            all.Dispose();
            return first;
        }

        /// <summary>
        /// Strip modes are one page covering the whole bitmap. EditText005 places page p at x =
        /// p×width, and the other modes place it at y = p×height. For example, page 3 of a 64×16
        /// display is at (192, 0) or at (0, 48).
        /// </summary>
        private Rectangle PageRect(int ppage, Size psize)
        {
            if (_mode == ConstPara.EditText001 || _mode == ConstPara.EditText003)
            {
                return new Rectangle(Point.Empty, psize);
            }
            if (_mode == ConstPara.EditText005)
            {
                return new Rectangle(ppage * _width, 0, _width, _height);
            }
            return new Rectangle(0, ppage * _height, _width, _height);
        }

        /// <summary>排版: 行分到各页并定好页内的 Top, 返回整张图的大小</summary>
        private Size Arrange(List<List<RtfText.Line>> ppages, out RtfText ptext)
        {
            ptext = _text;
            if (_mode == ConstPara.EditText001)
            {
                // 单行长条: 不折行, 换行符不占位置
                RtfText one = new RtfText();
                foreach (RtfText.TextChar c in _text.Chars)
                {
                    if (c.Ch != '\n')
                    {
                        one.Chars.Add(c);
                    }
                }
                ptext = one;
                // A wrap width of 0 disables wrapping, and without newlines Layout returns exactly
                // one line.
                RtfText.Line ln = one.Layout(0, one.Chars.Count, 0, false)[0];
                // Centres the line vertically: a height of 16 and a line of 12 give Top 2 before
                // VertOff is added. A line taller than the display gets a negative Top.
                ln.Top = (_height - ln.Height) / 2 + VertOff;
                ppages.Add(new List<RtfText.Line> { ln });
                // Width is kept at 1 or more, because a line with no visible characters has Width
                // 0.
                return new Size(Math.Max(1, ln.Width), _height);
            }
            List<RtfText.Line> lines = _text.Layout(0, _text.Chars.Count, _width, Scattered);
            if (_mode == ConstPara.EditText003)
            {
                // 垂直长条: 各行紧接
                int y = 0;
                foreach (RtfText.Line ln in lines)
                {
                    // Lines are packed from y = 0; VertOff is not applied in the vertical strip.
                    ln.Top = y;
                    y += ln.Height;
                }
                ppages.Add(lines);
                return new Size(_width, Math.Max(1, y));
            }
            if (_mode == ConstPara.EditText002)
            {
                // 单行分页: 一行一页
                foreach (RtfText.Line ln in lines)
                {
                    // Each line is centred on its own page, the same way as the single-line strip.
                    ln.Top = (_height - ln.Height) / 2 + VertOff;
                    ppages.Add(new List<RtfText.Line> { ln });
                }
            }
            else
            {
                // 多行分页: 放得下就排在同一页, 每页的行块上下居中
                List<RtfText.Line> page = new List<RtfText.Line>();
                int used = 0;
                foreach (RtfText.Line ln in lines)
                {
                    // The page.Count check means a line taller than the display still gets a page
                    // of its own. With a height of 16 and three lines of 8, the third line hits 16
                    // + 8 > 16 and starts page 2.
                    if (page.Count > 0 && used + ln.Height > _height)
                    {
                        PlacePage(page, used);
                        ppages.Add(page);
                        page = new List<RtfText.Line>();
                        used = 0;
                    }
                    page.Add(ln);
                    used += ln.Height;
                }
                // The last page is always added. It is never empty, because Layout returns at
                // least one line.
                PlacePage(page, used);
                ppages.Add(page);
            }
            // The total bitmap is pages side by side for EditText005, and pages stacked for
            // EditText002 and multi-line paging.
            return _mode == ConstPara.EditText005 ? new Size(_width * ppages.Count, _height) : new Size(_width, _height * ppages.Count);
        }

        private void PlacePage(List<RtfText.Line> ppage, int pused)
        {
            // Centres the block of lines: a height of 32 and 24 used pixels give a first Top of 4.
            // Integer division drops an odd pixel, and overflowing blocks start above 0.
            int y = (_height - pused) / 2 + VertOff;
            foreach (RtfText.Line ln in ppage)
            {
                ln.Top = y;
                y += ln.Height;
            }
        }
    }
}
