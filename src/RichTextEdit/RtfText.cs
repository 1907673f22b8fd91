using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TelveNo.F60;

namespace RichTextEdit
{
    /// <summary>
    /// 富文本的字符表: RTF 读写与 LED 排版描画, 全部是托管代码。
    /// Mono 的 RichTextBox 把非 ASCII 字符写成无效的 \'XXXX, 读 \uN? 时格式会错位,
    /// 对未显示的控件也量不出字符位置, 所以 RtfPaging、RichTextBoxEx 和编辑器都经过这里。
    /// </summary>
    internal sealed class RtfText
    {
        /// <summary>一个字符及其格式, Font 以磅为单位 (与 RichTextBox 相同)</summary>
        internal sealed class TextChar
        {
            public char Ch;
            /// <summary>
            /// Comes from GetFont's cache and is shared between characters, so ToBox groups runs
            /// with Equals on these instances.
            /// </summary>
            public Font Font;
            public Color Color;
            public HorizontalAlignment Align;
        }

        /// <summary>排好的一行, 字符 [Start, End) 含行尾的换行符</summary>
        internal sealed class Line
        {
            public int Start;
            public int End;
            /// <summary>
            /// X and W have one entry per character in [Start, End), including a trailing newline
            /// of width 0. X is measured from the line's left edge after alignment.
            /// </summary>
            public int[] X;
            public int[] W;
            /// <summary>
            /// Right edge of the last non-whitespace character, in pixels; 0 when the line is
            /// blank.
            /// </summary>
            public int Width;
            public int Ascent;
            /// <summary>
            /// Ascent and Height are pixel values rounded up from the largest font ascent and
            /// descent on the line.
            /// </summary>
            public int Height;
            /// <summary>
            /// Set by RtfPaging, not by Layout; Draw adds it to the page origin.
            /// </summary>
            public int Top;
        }

        public const string DefaultFontName = "宋体";
        public const float DefaultFontSize = 12f;
        public static readonly Color DefaultColor = Color.FromArgb(255, 0, 0);

        /// <summary>
        /// Public and mutable; RtfPaging builds a filtered copy by adding to it directly.
        /// </summary>
        public readonly List<TextChar> Chars = new List<TextChar>();

        private static readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();
        private static readonly Dictionary<Font, Font> _pixFonts = new Dictionary<Font, Font>();
        /// <summary>
        /// Width cache per pixel font and character. It uses the shared _measure Graphics, which is
        /// only touched inside this lock.
        /// </summary>
        private static readonly Dictionary<Font, Dictionary<char, int>> _widths = new Dictionary<Font, Dictionary<char, int>>();
        private static readonly Graphics _measure = Graphics.FromImage(new Bitmap(1, 1));
        private static readonly StringFormat _format = CreateFormat();

        private static StringFormat CreateFormat()
        {
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            // The typographic clone drops the extra padding, MeasureTrailingSpaces gives a lone
            // space a real width, and NoWrap keeps single-character measuring on one line.
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            return sf;
        }

        /// <summary>只有空白 (或没有字符) 时为空</summary>
        public bool IsEmpty
        {
            // A list that is empty or holds only spaces, tabs and newlines counts as empty.
            get
            {
                foreach (TextChar c in Chars)
                {
                    if (!char.IsWhiteSpace(c.Ch))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public static Font GetFont(string name, float size, FontStyle style)
        {
            // Invariant formatting keeps the key the same under any culture: size 10.5 with Bold
            // gives the suffix "|10.5|1".
            string key = name + "|" + size.ToString(CultureInfo.InvariantCulture) + "|" + (int)style;
            lock (_fonts)
            {
                Font f;
                if (!_fonts.TryGetValue(key, out f))
                {
                    try
                    {
                        f = new Font(name, size, style);
                    }
                    catch (ArgumentException)
                    {
                        // 没有这种字形的字体
                        f = new Font(FontFamily.GenericSansSerif, size, style);
                    }
                    _fonts[key] = f;
                }
                return f;
            }
        }

        #region 颜色
        /// <summary>屏幕颜色模式: 0 单色, 1 双色, 2 彩色 (FileHeaderColor)</summary>
        public static int ColorMode(string pcolor)
        {
            if (pcolor == "双色")
            {
                return 1;
            }
            // Any string other than these two gives mode 0.
            return pcolor == "彩色" ? 2 : 0;
        }

        /// <summary>该颜色模式能显示的颜色: 单色只有红, 双色红绿黄, 彩色七色</summary>
        public static Color[] ScreenColors(int pmode)
        {
            // Mode 0 takes colour index 0, mode 1 takes indices 0, 1 and 3, and any other mode
            // takes all of 0 to 6.
            int[] idx = pmode == 0 ? new int[] { 0 } : (pmode == 1 ? new int[] { 0, 1, 3 } : new int[] { 0, 1, 2, 3, 4, 5, 6 });
            Color[] cols = new Color[idx.Length];
            for (int i = 0; i < idx.Length; i++)
            {
                // Rebuilding from ARGB drops any known-colour identity, so the result compares
                // equal to other FromArgb colours with the same value.
                cols[i] = Color.FromArgb(F70BaseStatic.IndextoColor(idx[i]).ToArgb());
            }
            return cols;
        }

        /// <summary>把颜色换成该颜色模式能显示的纯色 (各分量过半为亮), 全暗时为红</summary>
        public static Color LimitColor(Color pcol, int pmode)
        {
            // Each channel of 128 or more counts as lit. In mode 2, (200, 100, 0) becomes (255, 0,
            // 0). In mode 0, pure green loses G, ends fully dark and becomes red.
            bool r = pcol.R >= 128, g = pcol.G >= 128, b = pcol.B >= 128;
            if (pmode == 0)
            {
                g = false;
                b = false;
            }
            else if (pmode == 1)
            {
                b = false;
            }
            if (!r && !g && !b)
            {
                r = true;
            }
            return Color.FromArgb(r ? 255 : 0, g ? 255 : 0, b ? 255 : 0);
        }

        /// <summary>LED 位图不要抗锯齿: 每个分量过半为 255, 否则为 0; ptransparent 时全暗像素透明</summary>
        public static unsafe void Threshold(Bitmap pbmp, bool ptransparent)
        {
            // Locking as 32bppArgb fixes the byte layout the loop expects: four bytes per pixel,
            // with alpha at offset 3.
            BitmapData bd = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bd.Height; y++)
            {
                byte* p = (byte*)bd.Scan0.ToPointer() + y * bd.Stride;
                for (int x = 0; x < bd.Width; x++, p += 4)
                {
                    bool lit = false;
                    for (int k = 0; k < 3; k++)
                    {
                        // 半透明的边缘像素按覆盖度计亮度
                        p[k] = (byte)(p[k] * p[3] / 255 >= 128 ? 255 : 0);
                        lit |= p[k] != 0;
                    }
                    // Alpha becomes 255 unless transparency was requested and all three channels
                    // ended at 0.
                    p[3] = (byte)(lit || !ptransparent ? 255 : 0);
                }
            }
            // Unlocking writes the changed pixels back into the bitmap.
            pbmp.UnlockBits(bd);
        }
        #endregion

        #region RTF 读
        /// <summary>
        /// Because this is a struct, Push stores a copy, and popping at '}' restores the formatting
        /// from before the group.
        /// </summary>
        private struct State
        {
            public int Font;
            public float Size;
            public int Color;
            public bool B, I, U, S;
            public HorizontalAlignment Align;
            public int Uc;
            public int Dest;   // 0 正文, 1 字体表, 2 颜色表, 3 跳过
        }

        /// <summary>
        /// Only entered when the control word is the first token of its group; the whole group is
        /// then discarded.
        /// </summary>
        private static readonly string[] _skipDest = { "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr",
            "footerl", "footerr", "object", "listtable", "listoverridetable", "rsidtbl", "themedata", "colorschememapping",
            "latentstyles", "datastore", "xmlnstbl", "fldinst", "generator", "filetbl", "revtbl" };

        /// <summary>读 RTF (Windows RichEdit 的 \'xx 按 \ansicpg 解码, \uN 直接取字); 不是 RTF 时按纯文本</summary>
        public static RtfText Parse(string prtf)
        {
            RtfText text = new RtfText();
            // Null or empty input gives an empty text.
            if (string.IsNullOrEmpty(prtf))
            {
                return text;
            }
            if (!prtf.StartsWith("{\\rtf"))
            {
                // CRLF is folded to '\n'; a lone '\r' stays as a character. Every character gets
                // the default font, colour and left alignment.
                foreach (char ch in prtf.Replace("\r\n", "\n"))
                {
                    text.Add(ch, GetFont(DefaultFontName, DefaultFontSize, FontStyle.Regular), DefaultColor, HorizontalAlignment.Left);
                }
                return text;
            }
            Dictionary<int, string> fonts = new Dictionary<int, string>();
            List<Color> colors = new List<Color>();
            StringBuilder fname = new StringBuilder();
            List<byte> bytes = new List<byte>();
            // Starts as Latin-1 and changes only when \ansicpg names a known code page.
            Encoding enc = Encoding.GetEncoding("iso-8859-1");
            Stack<State> stack = new Stack<State>();
            State st = new State();
            st.Size = DefaultFontSize;
            st.Uc = 1;
            int deff = 0, fnum = 0, skip = 0, r = 0, g = 0, b = 0;
            // groupStart is true only right after '{', so first tells whether a control word opens
            // its group.
            bool rgb = false, groupStart = false;
            int i = 0;
            Action<char> emit = null;
            // Routes each character by destination. Body text becomes a TextChar with a resolved
            // font, colour and style; the font table collects a name until ';'; the colour table
            // commits an entry at ';'; and destination 3 drops the character.
            emit = delegate (char ch)
            {
                switch (st.Dest)
                {
                    case 0:
                        string name;
                        if (!fonts.TryGetValue(st.Font, out name) && !fonts.TryGetValue(deff, out name))
                        {
                            name = DefaultFontName;
                        }
                        // Index 0, out-of-range indices and entries with no rgb (stored as
                        // Color.Empty) give DefaultColor. With the table ";\red0\green255\blue0;",
                        // colors is [Empty, green], so \cf1 is green and \cf0 is red.
                        Color col = st.Color > 0 && st.Color < colors.Count && !colors[st.Color].IsEmpty ? colors[st.Color] : DefaultColor;
                        FontStyle fs = (st.B ? FontStyle.Bold : 0) | (st.I ? FontStyle.Italic : 0) | (st.U ? FontStyle.Underline : 0) | (st.S ? FontStyle.Strikeout : 0);
                        text.Add(ch, GetFont(name, st.Size, fs), col, st.Align);
                        break;
                    case 1:
                        if (ch == ';')
                        {
                            fonts[fnum] = fname.ToString().Trim();
                            fname.Length = 0;
                        }
                        else
                        {
                            fname.Append(ch);
                        }
                        break;
                    case 2:
                        if (ch == ';')
                        {
                            colors.Add(rgb ? Color.FromArgb(r, g, b) : Color.Empty);
                            r = g = b = 0;
                            rgb = false;
                        }
                        break;
                }
            };
            // Pending \'xx bytes are decoded together, so a double-byte code page turns a pair
            // into one character. Every path that emits anything calls flush first, which keeps
            // characters in order.
            Action flush = delegate ()
            {
                if (bytes.Count > 0)
                {
                    foreach (char ch in enc.GetString(bytes.ToArray()))
                    {
                        emit(ch);
                    }
                    bytes.Clear();
                }
            };
            while (i < prtf.Length)
            {
                char c = prtf[i];
                if (c == '{' || c == '}')
                {
                    flush();
                    skip = 0;
                    if (c == '{')
                    {
                        stack.Push(st);
                        groupStart = true;
                    }
                    else if (stack.Count > 0)
                    {
                        st = stack.Pop();
                    }
                    i++;
                    continue;
                }
                bool first = groupStart;
                groupStart = false;
                // Raw line breaks in RTF source are not content.
                if (c == '\r' || c == '\n')
                {
                    i++;
                    continue;
                }
                if (c != '\\' || i + 1 >= prtf.Length)
                {
                    flush();
                    i++;
                    if (skip > 0)
                    {
                        skip--;
                    }
                    else
                    {
                        emit(c);
                    }
                    continue;
                }
                char n = prtf[i + 1];
                if (n == '\'')
                {
                    int hex;
                    i += 2;
                    // Consumes two hex digits; if they are not hex, only the backslash and quote
                    // are consumed. Consecutive \'xx bytes build up without a flush, so they
                    // decode as one sequence.
                    if (i + 2 <= prtf.Length && int.TryParse(prtf.Substring(i, 2), NumberStyles.HexNumber, null, out hex))
                    {
                        i += 2;
                        if (skip > 0)
                        {
                            skip--;
                        }
                        else
                        {
                            bytes.Add((byte)hex);
                        }
                    }
                    continue;
                }
                flush();
                if (!char.IsLetter(n))
                {
                    i += 2;
                    switch (n)
                    {
                        case '*':
                            // Marks an ignorable destination: everything up to the group's '}' is
                            // dropped, after which the popped state restores the destination.
                            st.Dest = 3;
                            break;
                        case '~':
                            emit(' ');
                            break;
                        case '_':
                            emit('-');
                            break;
                        // A backslash followed by a line break is a paragraph break.
                        case '\r':
                        case '\n':
                            emit('\n');
                            break;
                        case '\\':
                        case '{':
                        case '}':
                            // Escaped braces and backslashes also count as fallback characters
                            // while skipping.
                            if (skip > 0)
                            {
                                skip--;
                            }
                            else
                            {
                                emit(n);
                            }
                            break;
                    }
                    continue;
                }
                // 控制字: 字母, 可带负号的数字参数, 一个可选的空格分隔符
                int s = i + 1;
                i = s;
                while (i < prtf.Length && char.IsLetter(prtf[i]))
                {
                    i++;
                }
                string word = prtf.Substring(s, i - s);
                int ps = i;
                if (i < prtf.Length && prtf[i] == '-')
                {
                    i++;
                }
                while (i < prtf.Length && char.IsDigit(prtf[i]))
                {
                    i++;
                }
                // A lone '-' with no digits is not a parameter. "\fs24 " gives word fs and par 24
                // and consumes the space; "\b0" gives par 0.
                bool hasPar = i > ps && !(i == ps + 1 && prtf[ps] == '-');
                int par = hasPar ? int.Parse(prtf.Substring(ps, i - ps), CultureInfo.InvariantCulture) : 0;
                if (i < prtf.Length && prtf[i] == ' ')
                {
                    i++;
                }
                if (word != "u")
                {
                    skip = 0;
                }
                // A bare word or a non-zero parameter turns a toggle on: \b sets bold, and \b0
                // clears it.
                bool on = !hasPar || par != 0;
                switch (word)
                {
                    case "fonttbl": st.Dest = 1; break;
                    case "colortbl": st.Dest = 2; break;
                    case "red": r = par; rgb = true; break;
                    case "green": g = par; rgb = true; break;
                    case "blue": b = par; rgb = true; break;
                    // \deff also selects that font for the following text.
                    case "deff": deff = par; st.Font = par; break;
                    case "ansicpg":
                        // An unknown code page leaves the current encoding in place.
                        try { enc = Encoding.GetEncoding(par); }
                        catch (Exception) { }
                        break;
                    case "uc": st.Uc = par; break;
                    case "u":
                        if (st.Dest != 3)
                        {
                            // Negative values wrap to unsigned 16-bit: -1 gives 65535, matching
                            // how AppendEscaped writes characters above 32767.
                            emit((char)(par < 0 ? par + 65536 : par));
                        }
                        // skip is set even inside a discarded destination, so the fallback
                        // characters are dropped there too.
                        skip = st.Uc;
                        break;
                    case "f":
                        // Inside the font table, \f numbers the entry being read; elsewhere it
                        // selects a font.
                        if (st.Dest == 1)
                        {
                            fnum = par;
                        }
                        else
                        {
                            st.Font = par;
                        }
                        break;
                    // The parameter is in half-points: \fs24 gives 12 points. A missing or zero
                    // value gives the default size.
                    case "fs": st.Size = hasPar && par > 0 ? par / 2f : DefaultFontSize; break;
                    case "cf": st.Color = par; break;
                    case "b": st.B = on; break;
                    case "i": st.I = on; break;
                    case "ul": st.U = on; break;
                    case "ulnone": st.U = false; break;
                    case "strike": st.S = on; break;
                    case "plain":
                        // Resets character formatting to the \deff font, but keeps alignment and
                        // destination.
                        st.Font = deff;
                        st.Size = DefaultFontSize;
                        st.Color = 0;
                        st.B = st.I = st.U = st.S = false;
                        break;
                    case "pard": st.Align = HorizontalAlignment.Left; break;
                    case "ql":
                    // Justified text is laid out as left-aligned.
                    case "qj": st.Align = HorizontalAlignment.Left; break;
                    case "qc": st.Align = HorizontalAlignment.Center; break;
                    case "qr": st.Align = HorizontalAlignment.Right; break;
                    case "par":
                    // \line becomes a paragraph break too, so it also ends an alignment span.
                    case "line": emit('\n'); break;
                    case "tab": emit('\t'); break;
                    case "emdash": emit('\u2014'); break;
                    case "endash": emit('\u2013'); break;
                    case "bullet": emit('\u2022'); break;
                    case "lquote": emit('\u2018'); break;
                    case "rquote": emit('\u2019'); break;
                    case "ldblquote": emit('\u201C'); break;
                    case "rdblquote": emit('\u201D'); break;
                    default:
                        // Requiring first means that "{\info ...}" is skipped, while the same word
                        // later in a group is ignored.
                        if (first && Array.IndexOf(_skipDest, word) >= 0)
                        {
                            st.Dest = 3;
                        }
                        break;
                }
            }
            flush();
            // 段落的对齐以段落结束 (\par) 时的状态为准, 末段以其最后一字时的状态为准
            HorizontalAlignment align = text.Chars.Count > 0 ? text.Chars[text.Chars.Count - 1].Align : HorizontalAlignment.Left;
            // Walks backwards, so each character takes the alignment of the next newline at or
            // after it. Characters after the last newline keep the alignment of the final
            // character.
            for (int k = text.Chars.Count - 1; k >= 0; k--)
            {
                if (text.Chars[k].Ch == '\n')
                {
                    align = text.Chars[k].Align;
                }
                text.Chars[k].Align = align;
            }
            return text;
        }

        public void Add(char pch, Font pfont, Color pcol, HorizontalAlignment palign)
        {
            TextChar tc = new TextChar();
            tc.Ch = pch;
            tc.Font = pfont;
            tc.Color = pcol;
            tc.Align = palign;
            Chars.Add(tc);
        }
        #endregion

        #region RTF 写
        /// <summary>写 RTF, 非 ASCII 字符 (包括字体名) 写成 \uN?</summary>
        public string ToRtf()
        {
            // Fonts are listed by name only, since size and style go into each format string.
            // Colours are stored as 24-bit RGB.
            List<string> fonts = new List<string>();
            List<int> colors = new List<int>();
            StringBuilder body = new StringBuilder();
            string last = null;
            bool paraStart = true;
            foreach (TextChar c in Chars)
            {
                if (paraStart)
                {
                    // Each paragraph opens with \pard and the alignment of its first character.
                    // Clearing last forces the format to be written again after \pard.
                    body.Append(c.Align == HorizontalAlignment.Center ? "\\pard\\qc" : (c.Align == HorizontalAlignment.Right ? "\\pard\\qr" : "\\pard\\ql"));
                    paraStart = false;
                    last = null;
                }
                int fi = fonts.IndexOf(c.Font.Name);
                if (fi < 0)
                {
                    fi = fonts.Count;
                    fonts.Add(c.Font.Name);
                }
                int ci = colors.IndexOf(c.Color.ToArgb() & 0xffffff);
                if (ci < 0)
                {
                    ci = colors.Count;
                    colors.Add(c.Color.ToArgb() & 0xffffff);
                }
                // \plain makes each run self-contained. Font 0, 12 pt bold and the first colour
                // give "\plain\f0\fs24\cf1\b". \cf is ci + 1 because the colour table starts with
                // an empty auto entry.
                string fmt = "\\plain\\f" + fi + "\\fs" + (int)Math.Round(c.Font.SizeInPoints * 2) + "\\cf" + (ci + 1)
                    + (c.Font.Bold ? "\\b" : "") + (c.Font.Italic ? "\\i" : "") + (c.Font.Underline ? "\\ul" : "") + (c.Font.Strikeout ? "\\strike" : "");
                if (fmt != last)
                {
                    // A format is written only when it changes; the trailing space ends the last
                    // control word.
                    body.Append(fmt).Append(' ');
                    last = fmt;
                }
                if (c.Ch == '\n')
                {
                    // The CRLF after \par only breaks the source line; Parse skips raw line
                    // breaks.
                    body.Append("\\par\r\n");
                    paraStart = true;
                }
                else
                {
                    AppendEscaped(body, c.Ch);
                }
            }
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1{\\fonttbl");
            for (int k = 0; k < fonts.Count; k++)
            {
                // \fnil leaves the font family unspecified; font names are escaped like body text.
                rtf.Append("{\\f").Append(k).Append("\\fnil ");
                foreach (char ch in fonts[k])
                {
                    AppendEscaped(rtf, ch);
                }
                rtf.Append(";}");
            }
            rtf.Append("}{\\colortbl ;");
            foreach (int col in colors)
            {
                rtf.Append("\\red").Append((col >> 16) & 0xff).Append("\\green").Append((col >> 8) & 0xff).Append("\\blue").Append(col & 0xff).Append(';');
            }
            rtf.Append("}\r\n").Append(body).Append('}');
            return rtf.ToString();
        }

        private static void AppendEscaped(StringBuilder psb, char pch)
        {
            if (pch == '\\' || pch == '{' || pch == '}')
            {
                psb.Append('\\').Append(pch);
            }
            else if (pch == '\t')
            {
                psb.Append("\\tab ");
            }
            else if (pch > 127 || pch < 32)
            {
                psb.Append("\\u").Append((short)pch).Append('?');
            }
            else
            {
                psb.Append(pch);
            }
        }
        #endregion

        #region RichTextBox 读写
        /// <summary>逐字读出控件里的字符、字体、颜色和段落对齐</summary>
        public static RtfText FromBox(RichTextBox pbox)
        {
            RtfText text = new RtfText();
            string str = pbox.Text;
            // The user's selection is saved here and restored after the per-character Select
            // calls.
            int ss = pbox.SelectionStart, sl = pbox.SelectionLength;
            Color col = DefaultColor;
            for (int i = 0; i < str.Length; i++)
            {
                pbox.Select(i, 1);
                // A null SelectionFont falls back to the box's own font.
                Font f = pbox.SelectionFont ?? pbox.Font;
                // 段落符在 Mono 下没有颜色, 沿用前一字的
                Color c = pbox.SelectionColor;
                // An empty or fully transparent colour keeps the previous character's colour,
                // which starts as DefaultColor.
                if (!c.IsEmpty && c.A != 0)
                {
                    col = Color.FromArgb(c.ToArgb());
                }
                // GetFont maps to a cached instance, so characters with equal formatting share one
                // Font object.
                text.Add(str[i], GetFont(f.Name, f.SizeInPoints, f.Style), col, pbox.SelectionAlignment);
            }
            pbox.Select(ss, sl);
            return text;
        }

        /// <summary>一段一段写进控件 (先插字再设格式, Mono 下插入点的格式不可靠)</summary>
        public void ToBox(RichTextBox pbox)
        {
            pbox.Clear();
            int i = 0;
            while (i < Chars.Count)
            {
                int j = i + 1;
                // A run grows while font and colour stay the same, and it may cross paragraph
                // breaks. Alignment is applied in the second pass below.
                while (j < Chars.Count && Chars[j].Font.Equals(Chars[i].Font) && Chars[j].Color.ToArgb() == Chars[i].Color.ToArgb())
                {
                    j++;
                }
                StringBuilder run = new StringBuilder();
                for (int k = i; k < j; k++)
                {
                    run.Append(Chars[k].Ch);
                }
                int start = pbox.TextLength;
                pbox.Select(start, 0);
                pbox.SelectedText = run.ToString();
                // Selects the inserted run again, so the font and colour apply to exactly those
                // characters.
                pbox.Select(start, run.Length);
                pbox.SelectionFont = Chars[i].Font;
                pbox.SelectionColor = Chars[i].Color;
                i = j;
            }
            for (int k = 0; k < Chars.Count; k++)
            {
                // Selects the first character of each paragraph whose alignment is not Left;
                // left-aligned paragraphs are not touched.
                if ((k == 0 || Chars[k - 1].Ch == '\n') && Chars[k].Align != HorizontalAlignment.Left)
                {
                    pbox.Select(k, 1);
                    pbox.SelectionAlignment = Chars[k].Align;
                }
            }
            // Leaves the caret at the end with nothing selected.
            pbox.Select(pbox.TextLength, 0);
        }
        #endregion

        #region 排版与描画
        /// <summary>LED 上的像素字体 (96 dpi)</summary>
        public static Font PixelFont(Font pfont)
        {
            lock (_pixFonts)
            {
                Font pf;
                if (!_pixFonts.TryGetValue(pfont, out pf))
                {
                    // Converts points to pixels at 96 dpi: 12 pt becomes a 16 px font. The result
                    // is cached per point-font instance.
                    pf = new Font(pfont.FontFamily, pfont.SizeInPoints * 96f / 72f, pfont.Style, GraphicsUnit.Pixel);
                    _pixFonts[pfont] = pf;
                }
                return pf;
            }
        }

        private static int CharWidth(TextChar pc)
        {
            if (pc.Ch == '\n')
            {
                // A newline has width 0, so it never affects wrapping or line width.
                return 0;
            }
            Font pf = PixelFont(pc.Font);
            lock (_widths)
            {
                Dictionary<char, int> map;
                if (!_widths.TryGetValue(pf, out map))
                {
                    map = new Dictionary<char, int>();
                    _widths[pf] = map;
                }
                int w;
                if (!map.TryGetValue(pc.Ch, out w))
                {
                    // A tab is measured as four spaces.
                    string s = pc.Ch == '\t' ? "    " : pc.Ch.ToString();
                    w = (int)Math.Round(_measure.MeasureString(s, pf, PointF.Empty, _format).Width);
                    // A visible glyph is at least 1 px wide, so it still gets a rectangle;
                    // whitespace may stay at 0.
                    if (w < 1 && !char.IsWhiteSpace(pc.Ch))
                    {
                        w = 1;
                    }
                    map[pc.Ch] = w;
                }
                return w;
            }
        }

        private static float Ascent(Font pf)
        {
            // Pixel ascent is the font size times the family's cell ascent divided by its em
            // height. Descent is computed the same way below.
            return pf.Size * pf.FontFamily.GetCellAscent(pf.Style) / pf.FontFamily.GetEmHeight(pf.Style);
        }

        private static float Descent(Font pf)
        {
            return pf.Size * pf.FontFamily.GetCellDescent(pf.Style) / pf.FontFamily.GetEmHeight(pf.Style);
        }

        private static bool IsWide(char pch)
        {
            // Every character from U+2E80 up counts as wide, and each one is a break opportunity
            // on either side.
            return pch >= '\u2E80';
        }

        /// <summary>
        /// 把字符 [pfrom, pto) 排成行: pwrap&gt;0 时按此宽度折行 (空格后、汉字前后可断),
        /// 行内按段落对齐, pscattered 时字符分散到整个宽度
        /// </summary>
        public List<Line> Layout(int pfrom, int pto, int pwrap, bool pscattered)
        {
            List<Line> lines = new List<Line>();
            int i = pfrom;
            // The do-while returns at least one line, even for an empty range; that line has no
            // characters.
            do
            {
                int x = 0, brk = -1, j = i;
                for (; j < pto; j++)
                {
                    TextChar c = Chars[j];
                    if (c.Ch == '\n')
                    {
                        // The newline stays in the line that it ends.
                        j++;
                        break;
                    }
                    int w = CharWidth(c);
                    // Breaks only on overflow, never at the line's first character (a too-wide
                    // character sits alone), and never at whitespace, so trailing spaces hang past
                    // the edge.
                    if (pwrap > 0 && x + w > pwrap && j > i && !char.IsWhiteSpace(c.Ch))
                    {
                        // Between two narrow characters, the line backs up to the last break point
                        // so the word moves down. With a wrap of 20 and 5 px glyphs, "ab cd"
                        // overflows at 'd', backs up to brk 3 and gives "ab " and "cd".
                        if (!IsWide(c.Ch) && !IsWide(Chars[j - 1].Ch) && brk > i)
                        {
                            j = brk;
                        }
                        break;
                    }
                    x += w;
                    if (char.IsWhiteSpace(c.Ch) || IsWide(c.Ch))
                    {
                        // A break is allowed right after whitespace or a wide character.
                        brk = j + 1;
                    }
                }
                lines.Add(MakeLine(i, j, pwrap, pscattered));
                // j is always past i for a non-empty range, so the loop keeps moving forward.
                i = j;
            }
            while (i < pto);
            return lines;
        }

        private Line MakeLine(int pstart, int pend, int pwrap, bool pscattered)
        {
            Line ln = new Line();
            ln.Start = pstart;
            ln.End = pend;
            int n = pend - pstart;
            ln.X = new int[n];
            ln.W = new int[n];
            int x = 0, vis = 0;
            float asc = 0, desc = 0;
            for (int k = 0; k < n; k++)
            {
                TextChar c = Chars[pstart + k];
                ln.X[k] = x;
                ln.W[k] = CharWidth(c);
                x += ln.W[k];
                // Width and vis follow the last non-whitespace character, so trailing spaces do
                // not count toward alignment.
                if (!char.IsWhiteSpace(c.Ch))
                {
                    ln.Width = x;
                    vis = k + 1;
                }
                // A newline does not set the height unless it is the only character, so a blank
                // line still gets its font's height.
                if (c.Ch != '\n' || n == 1)
                {
                    Font pf = PixelFont(c.Font);
                    asc = Math.Max(asc, Ascent(pf));
                    desc = Math.Max(desc, Descent(pf));
                }
            }
            if (n == 0)
            {
                // An empty line takes the previous character's font, or the default font at the
                // very start.
                Font pf = PixelFont(pstart > 0 ? Chars[pstart - 1].Font : GetFont(DefaultFontName, DefaultFontSize, FontStyle.Regular));
                asc = Ascent(pf);
                desc = Descent(pf);
            }
            ln.Ascent = (int)Math.Ceiling(asc);
            ln.Height = (int)Math.Ceiling(asc + desc);
            // Alignment applies only when wrapping, so the unwrapped single-line strip stays left
            // at 0.
            if (pwrap > 0 && n > 0)
            {
                HorizontalAlignment al = Chars[pstart].Align;
                if (pscattered && vis > 1)
                {
                    // With a wrap of 40 and three 10 px visible characters, Width is 30 and the
                    // gap is 5, giving X = 0, 15, 30. Characters after the last visible one take
                    // the same full shift, and an overflowing line gets a gap of 0.
                    float gap = Math.Max(0f, (float)(pwrap - ln.Width) / (vis - 1));
                    for (int k = 1; k < n; k++)
                    {
                        ln.X[k] += (int)Math.Round(gap * Math.Min(k, vis - 1));
                    }
                }
                else
                {
                    // A scattered line with one visible character is centred. Centre and right
                    // offsets are clamped at 0 when the line is wider than the wrap.
                    int off = (pscattered || al == HorizontalAlignment.Center) ? (pwrap - ln.Width) / 2 : (al == HorizontalAlignment.Right ? pwrap - ln.Width : 0);
                    off = Math.Max(0, off);
                    for (int k = 0; k < n; k++)
                    {
                        ln.X[k] += off;
                    }
                }
                if (n > 0 && ln.Width > 0)
                {
                    // Recomputes Width as the shifted right edge of the last visible character.
                    ln.Width = ln.X[vis - 1] + ln.W[vis - 1];
                }
            }
            return ln;
        }

        /// <summary>在 (px, py) 处画行 (行的 Top 已定), 返回每个可见字符的矩形</summary>
        public List<Rectangle> Draw(Graphics pg, IList<Line> plines, int px, int py)
        {
            List<Rectangle> rects = new List<Rectangle>();
            // Single-bit grid fitting draws glyphs without anti-aliasing.
            pg.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            foreach (Line ln in plines)
            {
                for (int k = 0; k < ln.X.Length; k++)
                {
                    TextChar c = Chars[ln.Start + k];
                    // Whitespace gets no glyph and no rectangle, so rectangles come only from
                    // visible characters.
                    if (char.IsWhiteSpace(c.Ch))
                    {
                        continue;
                    }
                    Font pf = PixelFont(c.Font);
                    // Lines up the baselines: with a line ascent of 14 and a font ascent of 10,
                    // the character is drawn 4 px lower.
                    int y = py + ln.Top + ln.Ascent - (int)Math.Ceiling(Ascent(pf));
                    using (SolidBrush br = new SolidBrush(c.Color))
                    {
                        pg.DrawString(c.Ch.ToString(), pf, br, px + ln.X[k], y, _format);
                    }
                    // Each rectangle covers the character's advance width and the full line
                    // height.
                    rects.Add(new Rectangle(px + ln.X[k], py + ln.Top, ln.W[k], ln.Height));
                }
            }
            return rects;
        }
        #endregion
    }
}
