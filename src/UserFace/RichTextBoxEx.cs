/*
 * Lays out and measures the box's text in managed code, from an RtfText snapshot of its content.
 * Content() rebuilds the snapshot after any text change or Rtf set, and drops the cached lines
 * with it. BoxLines() lays that snapshot out at the box's wrap width and stacks the line tops, and
 * the position and line queries read those lines. FormatRange lays out a character range at the
 * page width, keeps the lines that fit and can draw them through a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using RichTextEdit;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 带托管排版的 RichTextBox: Rtf 按 \uN? 读写中文, FormatRange 和字符位置由托管代码排版得出
    /// (Mono 没有 EM_FORMATRANGE, 未显示的控件报告的位置都是 (0,1))
    /// </summary>
    public class RichTextBoxEx : System.Windows.Forms.RichTextBox
    {
        private RtfText _cache;
        private List<RtfText.Line> _lines;
        private int _linesWrap;

        /// <summary>控件内容的 RTF</summary>
        public new string Rtf
        {
            get { return RtfText.FromBox(this).ToRtf(); }
            set
            {
                RtfText.Parse(value).ToBox(this);
                _cache = null;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _cache = null;
            base.OnTextChanged(e);
        }

        private RtfText Content()
        {
            if (_cache == null)
            {
                _cache = RtfText.FromBox(this);
                // The cached lines belong to the old snapshot, so they are dropped with it.
                _lines = null;
            }
            return _cache;
        }

        /// <summary>
        /// 在 e.MarginBounds 内从 charFrom 起按该宽度折行排字, 放得下几行就画几行 (至少一行),
        /// measureOnly 时只量不画; 返回最后放下的字符之后的索引
        /// </summary>
        public int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
        {
            RtfText text = Content();
            int to = Math.Min(charTo, text.Chars.Count);
            // An empty or reversed range draws nothing; e.g. charFrom 50 with 40 characters
            // returns 50, and charFrom -1 returns the clamped end.
            if (charFrom < 0 || charFrom >= to)
            {
                return Math.Max(charFrom, to);
            }
            Rectangle rc = e.MarginBounds;
            List<RtfText.Line> lines = text.Layout(charFrom, to, rc.Width, false);
            int used = 0, n = 0;
            // The first line is always kept, even if it is taller than the page, so a print loop
            // always advances; e.g. with page height 100 and lines of 30, three lines are kept and
            // used is 90.
            while (n < lines.Count && (n == 0 || used + lines[n].Height <= rc.Height))
            {
                lines[n].Top = used;
                used += lines[n].Height;
                n++;
            }
            // A Bitmap needs a positive size, so a zero-size page only measures.
            if (!measureOnly && rc.Width > 0 && rc.Height > 0)
            {
                using (Bitmap bmp = new Bitmap(rc.Width, rc.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        text.Draw(g, lines.GetRange(0, n), 0, 0);
                    }
                    RtfText.Threshold(bmp, true);
                    e.Graphics.DrawImage(bmp, rc.X, rc.Y, rc.Width, rc.Height);
                }
            }
            // A print loop passes this back as the next charFrom.
            return lines[n - 1].End;
        }

        /// <summary>按 RightMargin (为 0 时按控件宽) 折行后的各行, 以换行符结尾时后面还有一个空行</summary>
        private List<RtfText.Line> BoxLines()
        {
            RtfText text = Content();
            int wrap = RightMargin > 0 ? RightMargin : ClientSize.Width;
            if (_lines == null || _linesWrap != wrap)
            {
                int count = text.Chars.Count;
                _lines = text.Layout(0, count, wrap, false);
                // After a final newline the caret sits on an empty line; laying out the empty
                // range at the end adds that line.
                if (count > 0 && text.Chars[count - 1].Ch == '\n')
                {
                    _lines.AddRange(text.Layout(count, count, wrap, false));
                }
                int y = 0;
                foreach (RtfText.Line ln in _lines)
                {
                    ln.Top = y;
                    y += ln.Height;
                }
                _linesWrap = wrap;
            }
            return _lines;
        }

        /// <summary>字符左上角的位置 (与 RichEdit 一样从 (1,1) 起), index 为文字长度时是末字之后</summary>
        public override Point GetPositionFromCharIndex(int index)
        {
            List<RtfText.Line> lines = BoxLines();
            if (index < 0 || index > Content().Chars.Count)
            {
                return Point.Empty;
            }
            foreach (RtfText.Line ln in lines)
            {
                // An index equal to a line's End belongs to the next line; an index past every End
                // falls to the last line.
                if (index < ln.End || ln == lines[lines.Count - 1])
                {
                    int k = index - ln.Start;
                    // Example: line Start 10, X {0,8,16}, W {8,8,9} and index 13 give k 3, past
                    // the last char, so x is 16+9 = 25 and the point is (26, Top+1); an empty line
                    // gives x 0.
                    int x = k < ln.X.Length ? ln.X[k] : (k > 0 ? ln.X[k - 1] + ln.W[k - 1] : 0);
                    return new Point(x + 1, ln.Top + 1);
                }
            }
            return Point.Empty;
        }

        /// <summary>第 lineNumber 行 (折行后) 的首字索引, 没有这一行时为 -1</summary>
        public new int GetFirstCharIndexFromLine(int lineNumber)
        {
            List<RtfText.Line> lines = BoxLines();
            return lineNumber >= 0 && lineNumber < lines.Count ? lines[lineNumber].Start : -1;
        }
    }
}
