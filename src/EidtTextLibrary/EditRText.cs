/*
 * A LED text editor control that keeps its own list of formatted characters (_model) as the
 * content and mirrors it into the RichTextBox. When the user types, the box's text is compared
 * with the previous text and only the changed span of _model is replaced. Toolbar actions write
 * fonts, colors and alignment into _model, or into a pending caret format when nothing is
 * selected. After each change, RtfPaging lays the content out at LED size and its first page is
 * drawn enlarged below the editor, and FirstBmpChanged is raised. Handlers do nothing while
 * _loading is set, so programmatic updates to controls don't feed back into the model.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using RichTextEdit;
using TelveNo.F60;

namespace EidtTextLibrary
{
    /// <summary>
    /// LED 文字编辑控件: 上面是工具栏, 中间是 RichTextBox, 下面是元素第一页在 LED 上的样子
    /// </summary>
    public partial class EditRText : UserControl
    {
        /// <summary>
        /// The pagNum argument is the page count reported by RtfPaging; it is 0 when the content is
        /// empty.
        /// </summary>
        public delegate void BmpChangedEventHandler(int pagNum);
        /// <summary>
        /// 内容或排版改变 (第一页随之重画) 时发生, 参数为页数
        /// </summary>
        public event BmpChangedEventHandler FirstBmpChanged;

        /// <summary>单行文字的标志位 (ElemType 的最高位)</summary>
        private const uint SingleLine = 0x80000000;

        /// <summary>
        /// Bits 0–1 hold the color mode and bit 31 holds the single-line flag; the other bits are
        /// ignored here.
        /// </summary>
        private uint _elemType;
        private int _vertOff;
        private bool _scattered;
        private int _width = 64;
        private int _height = 32;
        /// <summary>
        /// Set while this code changes controls itself, so TextChanged, SelectionChanged,
        /// ValueChanged and the font list handler ignore those changes.
        /// </summary>
        private bool _loading;
        private string[] _tipTextStr;
        /// <summary>编辑的内容: 各字的格式以此为准 (Mono 的 RichTextBox 在行尾设的格式读不回来)</summary>
        private RtfText _model = new RtfText();
        /// <summary>
        /// The box's text at the last sync; rtbText_TextChanged diffs the new text against it.
        /// </summary>
        private string _modelText = "";
        /// <summary>没有选中时设的格式, 给接着在 _caretPos 处输入的字</summary>
        private RtfText.TextChar _caretFmt;
        /// <summary>
        /// A value of -1 means there is no pending caret format; otherwise _caretFmt applies to
        /// text typed at this index.
        /// </summary>
        private int _caretPos = -1;
        private ToolStripButton[] _colorButtons = new ToolStripButton[7];

        /// <summary>
        /// The constructor inserts the seven color buttons just before tsSep2, at indices at to
        /// at+6, so they sit between the two separators. ShowColorButtons runs only after all seven
        /// exist, and LoadModel starts from empty content.
        /// </summary>
        public EditRText()
        {
            InitializeComponent();
            foreach (FontFamily ff in FontFamily.Families)
            {
                cbFont.Items.Add(ff.Name);
            }
            int at = tsEdit.Items.IndexOf(tsSep2);
            for (int i = 0; i < _colorButtons.Length; i++)
            {
                ToolStripButton bt = new ToolStripButton();
                bt.DisplayStyle = ToolStripItemDisplayStyle.Image;
                bt.Image = Swatch(F70BaseStatic.IndextoColor(i));
                // The color is rebuilt from its ARGB value so it carries no known-color name,
                // because Color equality, which ShowColorButtons relies on, also compares that
                // name.
                bt.Tag = Color.FromArgb(F70BaseStatic.IndextoColor(i).ToArgb());
                bt.Click += new EventHandler(btColor_Click);
                _colorButtons[i] = bt;
                tsEdit.Items.Insert(at + i, bt);
            }
            btLeft.Image = AlignImage(0);
            btCenter.Image = AlignImage(1);
            btRight.Image = AlignImage(2);
            btScattered.Image = AlignImage(3);
            ShowColorButtons();
            rtbText.HandleCreated += new EventHandler(rtbText_HandleCreated);
            LoadModel(new RtfText());
        }

        #region 属性
        /// <summary>颜色模式 (0 单色, 1 双色, 2 彩色), 单行文字再或上 0x80000000</summary>
        public uint ElemType
        {
            get { return _elemType; }
            set
            {
                _elemType = value;
                ShowColorButtons();
            }
        }

        /// <summary>文字上下偏移 (像素)</summary>
        public int VertOff
        {
            get { return _vertOff; }
            set
            {
                _vertOff = value;
                _loading = true;
                // The value is clamped to the designer range of -999 to 999, but _vertOff keeps
                // the raw value: for 1200, the box shows 999 and _vertOff stays 1200.
                nudVertOff.Value = Math.Max(nudVertOff.Minimum, Math.Min(nudVertOff.Maximum, value));
                _loading = false;
            }
        }

        /// <summary>分散排列</summary>
        public bool Scattered
        {
            get { return _scattered; }
            set
            {
                _scattered = value;
                // Setting Checked in code doesn't raise Click, so the preview isn't redrawn here.
                btScattered.Checked = value;
            }
        }

        /// <summary>编辑的内容 (RTF, 非 ASCII 字符为 \uN?)</summary>
        public string ElemRtf
        {
            get { return _model.ToRtf(); }
        }

        /// <summary>没有可显示的字符</summary>
        public bool ElemEmpty
        {
            get { return _model.IsEmpty; }
        }

        /// <summary>工具栏提示, 35 条依次为 [TextForm] Text_Label_8..42</summary>
        public string[] TipTextStr
        {
            get { return _tipTextStr; }
            set
            {
                _tipTextStr = value;
                // 各按钮用的是第几条: 字体、字号、粗斜下划线、七种颜色、左中右对齐、分散、上下偏移
                ToolStripItem[] items = { cbFont, cbSize, btBold, btItalic, btUnderline,
                    _colorButtons[0], _colorButtons[1], _colorButtons[2], _colorButtons[3], _colorButtons[4], _colorButtons[5], _colorButtons[6],
                    btLeft, btCenter, btRight, btScattered, hostVertOff };
                // Entry i gives the index into value used for items[i]. Indices 5, 6, 14, 18–20
                // and anything from 23 up are unused, and an index past the end of value leaves
                // that tooltip unchanged.
                int[] tips = { 0, 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 15, 16, 17, 21, 22 };
                for (int i = 0; i < items.Length && value != null; i++)
                {
                    if (tips[i] < value.Length)
                    {
                        items[i].ToolTipText = value[tips[i]];
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 装入元素的 RTF, 显示区大小 pwidth×pheight; 屏幕显示不了的颜色换成能显示的
        /// </summary>
        public void LoadRtfText(string prtf, int pwidth, int pheight)
        {
            // Both sizes are kept at least 1, because RefreshPage divides by _height and builds
            // bitmaps from these sizes.
            _width = Math.Max(1, pwidth);
            _height = Math.Max(1, pheight);
            RtfText text = RtfText.Parse(prtf);
            foreach (RtfText.TextChar c in text.Chars)
            {
                c.Color = RtfText.LimitColor(c.Color, ColorMode);
            }
            LoadModel(text);
            // Loading redraws the preview without raising FirstBmpChanged.
            RefreshPage(false);
        }

        private void LoadModel(RtfText ptext)
        {
            _model = ptext;
            _caretPos = -1;
            FillBox();
        }

        /// <summary>把内容写进 RichTextBox 显示</summary>
        private void FillBox()
        {
            _loading = true;
            // With empty content, the box selection gets the default font and color, so the first
            // typed characters show in the default format.
            _model.ToBox(rtbText);
            if (_model.Chars.Count == 0)
            {
                rtbText.SelectionFont = RtfText.GetFont(RtfText.DefaultFontName, RtfText.DefaultFontSize, FontStyle.Regular);
                rtbText.SelectionColor = RtfText.DefaultColor;
            }
            // This is taken from the box rather than from _model, because the next diff compares
            // against what the box holds.
            _modelText = rtbText.Text;
            _loading = false;
            SyncToolBar();
        }

        private void rtbText_HandleCreated(object sender, EventArgs e)
        {
            // Mono 建立控件句柄后把字体和颜色都复位了: 建立之后把内容重新写一遍
            rtbText.BeginInvoke(new MethodInvoker(FillBox));
        }

        private int ColorMode
        {
            // Example: an ElemType of 0x80000002 gives mode 2.
            get { return (int)(_elemType & 3); }
        }

        private void ShowColorButtons()
        {
            Color[] cols = RtfText.ScreenColors(ColorMode);
            foreach (ToolStripButton bt in _colorButtons)
            {
                bt.Visible = Array.IndexOf(cols, (Color)bt.Tag) >= 0;
            }
        }

        /// <summary>按 LED 的排版重画第一页, praise 时报告给窗体</summary>
        private void RefreshPage(bool praise)
        {
            RtfPaging paging = new RtfPaging();
            paging.VertOff = _vertOff;
            paging.Scattered = _scattered;
            paging.LoadRtfPar(ElemRtf, _width, _height, (_elemType & SingleLine) != 0 ? ConstPara.EditText002 : ConstPara.EditText004);
            int pages = 0;
            // The zoom is 48 divided by the height, clamped to 1–4. A height of 16 gives 3, 8
            // gives 4 and 64 gives 1.
            int zoom = Math.Max(1, Math.Min(4, 48 / _height));
            Bitmap view = new Bitmap(_width * zoom, _height * zoom);
            using (Graphics g = Graphics.FromImage(view))
            {
                g.Clear(Color.Black);
                if (!paging.ElemEmpty)
                {
                    Bitmap all = null;
                    ArrayList share = null;
                    string[] pageno = null;
                    paging.GetAllPage(ref all, ref share, ref pageno);
                    pages = pageno.Length;
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    // Only the top-left _width×_height area of the combined page bitmap is scaled
                    // into the view. NearestNeighbor with a half-pixel offset keeps each LED pixel
                    // a sharp square.
                    g.DrawImage(all, new Rectangle(0, 0, view.Width, view.Height), new Rectangle(0, 0, _width, _height), GraphicsUnit.Pixel);
                    all.Dispose();
                }
            }
            // The old image is disposed before it is replaced, so the bitmaps made by each refresh
            // aren't leaked.
            if (picPage.Image != null)
            {
                picPage.Image.Dispose();
            }
            picPage.Image = view;
            // The height is the image height capped at 96, plus 8 for the 4-pixel margin on each
            // side, plus a scrollbar height when the image and its margins are wider than the
            // panel. Example: 64×32 at zoom 1 in a 742-wide panel gives 40.
            pnlPage.Height = Math.Min(view.Height, 96) + 8 + (view.Width + 8 > pnlPage.ClientSize.Width ? SystemInformation.HorizontalScrollBarHeight : 0);
            if (praise && FirstBmpChanged != null)
            {
                FirstBmpChanged(pages);
            }
        }

        #region 编辑
        private void rtbText_TextChanged(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }
            // 与上次的文字比, 去掉相同的头尾就是删掉和新输入的字; 新字用输入处的格式
            string now = rtbText.Text, old = _modelText;
            // Example: old "abc" and new "aXc" give p=1 and s=1, so one character is removed and
            // one is inserted. The suffix is bounded so it can't overlap the prefix: old "aa" and
            // new "aaa" give p=2 and s=0.
            int p = 0, s = 0;
            while (p < old.Length && p < now.Length && old[p] == now[p])
            {
                p++;
            }
            while (s < old.Length - p && s < now.Length - p && old[old.Length - 1 - s] == now[now.Length - 1 - s])
            {
                s++;
            }
            // The format is chosen before RemoveRange so FormatAt still sees the original
            // neighbor. The pending caret format is used only when the edit starts exactly at
            // _caretPos.
            RtfText.TextChar fmt = _caretFmt != null && _caretPos == p ? _caretFmt : FormatAt(p);
            _model.Chars.RemoveRange(p, old.Length - s - p);
            int added = now.Length - s - p;
            for (int k = 0; k < added; k++)
            {
                RtfText.TextChar c = new RtfText.TextChar();
                c.Ch = now[p + k];
                c.Font = fmt.Font;
                c.Color = fmt.Color;
                c.Align = fmt.Align;
                _model.Chars.Insert(p + k, c);
            }
            _modelText = now;
            // When the pending format was used, it moves to follow the inserted text so typing can
            // continue in it, and it is painted onto the box, which may show another format.
            if (fmt == _caretFmt)
            {
                _caretPos = p + added;
                ShowFormat(p, added, fmt.Font, fmt.Color);
            }
            RefreshPage(true);
        }

        /// <summary>在 ppos 输入的字沿用的格式: 前一字的, 在开头时为后一字的</summary>
        private RtfText.TextChar FormatAt(int ppos)
        {
            if (_model.Chars.Count == 0)
            {
                RtfText.TextChar c = new RtfText.TextChar();
                c.Font = RtfText.GetFont(RtfText.DefaultFontName, RtfText.DefaultFontSize, FontStyle.Regular);
                c.Color = RtfText.DefaultColor;
                return c;
            }
            // The index is ppos-1 clamped into range: ppos 0 takes the first character, and a
            // position past the end takes the last.
            return _model.Chars[Math.Max(0, Math.Min(ppos - 1, _model.Chars.Count - 1))];
        }

        /// <summary>RichTextBox 上也显示出格式 (Mono 在行尾可能显示不出, 内容以 _model 为准)</summary>
        private void ShowFormat(int pstart, int plen, Font pfont, Color pcol)
        {
            MethodInvoker show = delegate
            {
                // The user's selection is saved and restored around the painting. _loading keeps
                // SelectionChanged from clearing _caretPos meanwhile.
                int ss = rtbText.SelectionStart, sl = rtbText.SelectionLength;
                _loading = true;
                rtbText.Select(pstart, plen);
                if (pfont != null)
                {
                    rtbText.SelectionFont = pfont;
                }
                if (!pcol.IsEmpty)
                {
                    rtbText.SelectionColor = pcol;
                }
                rtbText.Select(ss, sl);
                _loading = false;
            };
            // 输入处理完之后再设
            if (rtbText.IsHandleCreated)
            {
                // Deferring the painting lets the current input message finish first.
                rtbText.BeginInvoke(show);
            }
            else
            {
                show();
            }
        }

        private void rtbText_SelectionChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                // The pending format is dropped only when the caret moves or a selection is made
                // without a text change. A length different from _modelText means typing that
                // TextChanged hasn't processed yet.
                if (_caretPos >= 0 && rtbText.TextLength == _modelText.Length && (rtbText.SelectionStart != _caretPos || rtbText.SelectionLength != 0))
                {
                    _caretPos = -1;
                }
                SyncToolBar();
            }
        }

        /// <summary>工具栏显示输入处的字体</summary>
        private void SyncToolBar()
        {
            // With a selection, FormatAt(start+1) returns the first selected character.
            Font f = (_caretPos >= 0 ? _caretFmt : FormatAt(rtbText.SelectionStart + (rtbText.SelectionLength > 0 ? 1 : 0))).Font;
            _loading = true;
            // A font name missing from the list gives index -1, so no entry is shown.
            cbFont.SelectedIndex = cbFont.Items.IndexOf(f.Name);
            cbSize.Text = f.SizeInPoints.ToString(CultureInfo.InvariantCulture);
            btBold.Checked = f.Bold;
            btItalic.Checked = f.Italic;
            btUnderline.Checked = f.Underline;
            _loading = false;
        }

        /// <summary>
        /// 改选中各字的格式; 没有选中时记下, 给接着输入的字
        /// </summary>
        private void ApplyFormat(Converter<Font, Font> pfont, Color pcol)
        {
            int ss = rtbText.SelectionStart, sl = rtbText.SelectionLength;
            // With nothing selected, the model is left alone. Only the caret format is recorded,
            // built on the existing pending one if the caret hasn't moved, and no redraw happens.
            if (sl == 0)
            {
                RtfText.TextChar cur = _caretPos == ss ? _caretFmt : FormatAt(ss);
                _caretFmt = new RtfText.TextChar();
                _caretFmt.Font = pfont == null ? cur.Font : pfont(cur.Font);
                _caretFmt.Color = pcol.IsEmpty ? cur.Color : pcol;
                _caretFmt.Align = cur.Align;
                _caretPos = ss;
                return;
            }
            for (int i = ss; i < ss + sl && i < _model.Chars.Count; i++)
            {
                RtfText.TextChar c = _model.Chars[i];
                if (pfont != null)
                {
                    // The new font is computed per character from that character's own font, so
                    // toggling bold keeps each character's size and name.
                    c.Font = pfont(c.Font);
                    ShowFormat(i, 1, c.Font, Color.Empty);
                }
                if (!pcol.IsEmpty)
                {
                    c.Color = pcol;
                }
            }
            if (!pcol.IsEmpty)
            {
                ShowFormat(ss, sl, null, pcol);
            }
            RefreshPage(true);
        }
        #endregion

        #region 工具栏
        private void cbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading && cbFont.SelectedItem != null)
            {
                string name = cbFont.SelectedItem.ToString();
                // Only the name changes; size and style come from each character's own font.
                ApplyFormat(f => RtfText.GetFont(name, f.SizeInPoints, f.Style), Color.Empty);
            }
        }

        private void cbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplySize();
        }

        private void cbSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ApplySize();
            }
        }

        private void ApplySize()
        {
            float size;
            // Only sizes from 1 to 500 points, parsed with invariant culture, are applied; other
            // text is ignored.
            if (!_loading && float.TryParse(cbSize.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out size) && size >= 1 && size <= 500)
            {
                ApplyFormat(f => RtfText.GetFont(f.Name, size, f.Style), Color.Empty);
            }
        }

        private void btStyle_Click(object sender, EventArgs e)
        {
            ToolStripButton bt = (ToolStripButton)sender;
            FontStyle fs = bt == btBold ? FontStyle.Bold : (bt == btItalic ? FontStyle.Italic : FontStyle.Underline);
            bool on = bt.Checked;
            // CheckOnClick has already toggled Checked, so on is the new state: true adds the
            // style bit and false removes it.
            ApplyFormat(f => RtfText.GetFont(f.Name, f.SizeInPoints, on ? f.Style | fs : f.Style & ~fs), Color.Empty);
        }

        private void btColor_Click(object sender, EventArgs e)
        {
            ApplyFormat(null, (Color)((ToolStripButton)sender).Tag);
        }

        private void btAlign_Click(object sender, EventArgs e)
        {
            HorizontalAlignment al = sender == btLeft ? HorizontalAlignment.Left : (sender == btCenter ? HorizontalAlignment.Center : HorizontalAlignment.Right);
            // 选中范围所在的各段
            int a = rtbText.SelectionStart, b = a + rtbText.SelectionLength;
            // The start moves back to just after the previous '\n', which is the start of its
            // paragraph.
            while (a > 0 && a <= _model.Chars.Count && _model.Chars[a - 1].Ch != '\n')
            {
                a--;
            }
            // Characters are set up to and including the first '\n' at or after the last selected
            // one. Example: in "ab\ncd" with "b" selected, indices 0–2 change and "cd" keeps its
            // alignment.
            for (int i = a; i < _model.Chars.Count; i++)
            {
                _model.Chars[i].Align = al;
                if (_model.Chars[i].Ch == '\n' && i >= b - 1)
                {
                    break;
                }
            }
            if (_caretFmt != null)
            {
                _caretFmt.Align = al;
            }
            _loading = true;
            rtbText.SelectionAlignment = al;
            _loading = false;
            RefreshPage(true);
        }

        private void nudVertOff_ValueChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                _vertOff = (int)nudVertOff.Value;
                RefreshPage(true);
            }
        }

        private void btScattered_Click(object sender, EventArgs e)
        {
            _scattered = btScattered.Checked;
            RefreshPage(true);
        }

        private static Bitmap Swatch(Color pcol)
        {
            // The swatch is a 16×16 transparent icon with a 12×12 filled square and a gray
            // outline.
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                using (SolidBrush br = new SolidBrush(pcol))
                {
                    g.FillRectangle(br, 2, 2, 12, 12);
                }
                g.DrawRectangle(Pens.Gray, 2, 2, 11, 11);
            }
            return bmp;
        }

        /// <summary>对齐按钮的图: 0 左, 1 中, 2 右, 3 分散</summary>
        private static Bitmap AlignImage(int pkind)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                for (int i = 0; i < 4; i++)
                {
                    // There are four rows at y 3, 6, 9 and 12, and the non-scattered lengths
                    // alternate 12 and 7. A centered 7 starts at x=2+5/2=4, and a right-aligned
                    // one at 14-7=7. The scattered kind draws four 2-pixel dashes per row.
                    int len = pkind == 3 ? 12 : (i % 2 == 0 ? 12 : 7);
                    int x = pkind == 1 ? 2 + (12 - len) / 2 : (pkind == 2 ? 14 - len : 2);
                    if (pkind == 3)
                    {
                        for (int k = 0; k < 4; k++)
                        {
                            g.FillRectangle(Brushes.Black, 2 + k * 4, 3 + i * 3, 2, 1);
                        }
                    }
                    else
                    {
                        g.FillRectangle(Brushes.Black, x, 3 + i * 3, len, 1);
                    }
                }
            }
            return bmp;
        }
        #endregion
    }
}
