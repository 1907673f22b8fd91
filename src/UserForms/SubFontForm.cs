/*
 * Lets a user pick a font name, a size in pixels, bold or italic, underline or strikeout and a
 * colour from a fixed palette, and hands the choice back through read-only properties. A caller
 * sets ScrColor, may seed the fields with InitFontObj, then calls ShowDialogFont. That call loads
 * the interface texts and the palette for the screen mode, fills the controls from the fields and
 * shows the form modally. Every control change redraws the sample, but only OKbtn_Click writes the
 * controls back to the fields, so after Cancel the properties keep their earlier values.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 字体选择窗口：字体、大小(像素)、字形、效果和颜色；颜色只列出屏幕颜色模式能显示的颜色。
    /// </summary>
    public partial class SubFontForm : Form
    {
        /// <summary>
        /// 颜色表，下标与 UserAPI.IndexToColor 的颜色索引相同：红、绿、蓝、黄、紫、青、白。
        /// </summary>
        private static readonly Color[] _Colors = new Color[]
        {
            Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255),
            Color.FromArgb(255, 255, 0), Color.FromArgb(255, 0, 255), Color.FromArgb(0, 255, 255),
            Color.FromArgb(255, 255, 255)
        };

        /// <summary>
        /// Any value other than 双色 or 彩色 gives the one-colour palette in LoadLanguage.
        /// </summary>
        private string _scrColor = "单色";
        private string _fontName = "Arial";
        private float _fontSize = 12;
        private FontStyle _fontStyle = FontStyle.Regular;
        private FontStyle _fontEffect = FontStyle.Regular;
        private Color _fontColor = Color.FromArgb(255, 0, 0);
        /// <summary>
        /// 颜色下拉框各项在 _Colors 中的下标。
        /// </summary>
        private int[] _colorIndex = new int[] { 0 };

        public SubFontForm()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 屏幕颜色模式(单色/双色/彩色)，决定可选的颜色。
        /// </summary>
        public string ScrColor
        {
            // Set this before ShowDialogFont, because LoadLanguage reads it when it builds the
            // colour list.
            get { return _scrColor; }
            set { _scrColor = value; }
        }
        /// <summary>
        /// Returns the name seeded by InitFontObj, or the one chosen when OK was last pressed.
        /// </summary>
        public string FontNmae
        {
            get { return _fontName; }
        }
        /// <summary>
        /// 字体大小，单位像素(调用者以 GraphicsUnit.Pixel 建立字体)。
        /// </summary>
        public float FontSize
        {
            get { return _fontSize; }
        }
        /// <summary>
        /// 字形：粗体、斜体。
        /// </summary>
        public FontStyle FontStyle
        {
            get { return _fontStyle; }
        }
        /// <summary>
        /// 效果：下划线、删除线。
        /// </summary>
        public FontStyle FontEffect
        {
            get { return _fontEffect; }
        }
        public Color FontColor
        {
            get { return _fontColor; }
        }
        #endregion

        /// <summary>
        /// 设置窗口打开时显示的字体和颜色。
        /// </summary>
        public void InitFontObj(Font pfont, Color pcolor)
        {
            _fontName = pfont.Name;
            // Sizes are pixels; a font made in points (e.g. 宋体 12pt = 16 px) is shown as pixels.
            _fontSize = pfont.Unit == GraphicsUnit.Pixel ? pfont.Size : (float)Math.Round(pfont.SizeInPoints * 96 / 72);
            // Only Bold and Italic are kept, so the value lies in 0..3 and can serve directly as
            // the style combo index.
            _fontStyle = pfont.Style & (FontStyle.Bold | FontStyle.Italic);
            _fontEffect = pfont.Style & (FontStyle.Underline | FontStyle.Strikeout);
            _fontColor = pcolor;
        }

        /// <summary>
        /// 显示窗口，确定时返回 DialogResult.OK，所选字体由各属性读出。
        /// </summary>
        public DialogResult ShowDialogFont()
        {
            LoadLanguage();
            FontNamecmb.Items.Clear();
            foreach (FontFamily ff in FontFamily.Families)
            {
                FontNamecmb.Items.Add(ff.Name);
            }
            // A font that is not installed is still offered as the first item, so SelectedItem can
            // find it.
            if (!FontNamecmb.Items.Contains(_fontName))
            {
                FontNamecmb.Items.Insert(0, _fontName);
            }
            FontNamecmb.SelectedItem = _fontName;
            // The size is clamped to the spin box range: 300 becomes 256 and 3 becomes 5.
            FontSizenud.Value = Math.Max(FontSizenud.Minimum, Math.Min(FontSizenud.Maximum, (decimal)_fontSize));
            // Bold = 1, Italic = 2 and Bold|Italic = 3, so the combo must hold at least four items
            // for this index.
            FontStylecmb.SelectedIndex = (int)_fontStyle;
            Underlinechk.Checked = (_fontEffect & FontStyle.Underline) != 0;
            Strikeoutchk.Checked = (_fontEffect & FontStyle.Strikeout) != 0;
            // Red (position 0) is the fallback. ToArgb is compared because Color equality also
            // compares names, and a named colour would not equal its FromArgb twin.
            FontColorcmb.SelectedIndex = 0;
            for (int i = 0; i < _colorIndex.Length; i++)
            {
                if (_Colors[_colorIndex[i]].ToArgb() == _fontColor.ToArgb())
                {
                    FontColorcmb.SelectedIndex = i;
                }
            }
            // Called explicitly because setting an unchanged value raises no event, and earlier
            // events returned early while other combos had no selection yet.
            ShowSample();
            return ShowDialog();
        }

        /// <summary>
        /// 载入界面文字和当前颜色模式的颜色列表。
        /// </summary>
        private void LoadLanguage()
        {
            // A single buffer of 255 characters is reused for every lookup, and each line passes
            // "unknow" as the default text for its key.
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Title", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Name_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FontNamelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Size_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FontSizelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Style_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FontStylelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Effect_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FontEffectgrp.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Underline_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Underlinechk.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Strikeout_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Strikeoutchk.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Color_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FontColorlbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_OK_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            OKbtn.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("Button", "Const_Cancel_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Cancelbtn.Text = sb.ToString();

            // Regular, Bold, Italic, Bold Italic: the item index is the FontStyle value.
            SystemAPI.GetPrivateProfileString("SubFontForm", "Font_Style_Cmb", "Regular,Bold,Italic,Bold Italic", sb, sb.Capacity, ConstPara.LanguageFile);
            FontStylecmb.Items.Clear();
            // The comma-separated names keep their order, so the position of an item equals its
            // FontStyle value.
            FontStylecmb.Items.AddRange(sb.ToString().Split(','));

            // The colours a screen can show: 单色 red, 双色 red, green and yellow, 彩色 all seven.
            switch (_scrColor)
            {
                case "双色":
                    _colorIndex = new int[] { 0, 1, 3 };
                    break;
                case "彩色":
                    _colorIndex = new int[] { 0, 1, 2, 3, 4, 5, 6 };
                    break;
                default:
                    _colorIndex = new int[] { 0 };
                    break;
            }
            SystemAPI.GetPrivateProfileString("Title", "Full_fColor", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            string[] names = sb.ToString().Split(',');
            FontColorcmb.Items.Clear();
            foreach (int i in _colorIndex)
            {
                // Names are taken by palette index, not by list position. When the list is too
                // short, Color.Name gives the hex ARGB text of the FromArgb colour.
                FontColorcmb.Items.Add(i < names.Length ? names[i] : _Colors[i].Name);
            }
        }

        /// <summary>
        /// 用所选字体显示样例文字。
        /// </summary>
        private void ShowSample()
        {
            // Guards against the events that fire while ShowDialogFont is still filling the
            // controls, when a combo has been cleared and has no selection yet.
            if (FontNamecmb.SelectedItem == null || FontStylecmb.SelectedIndex < 0 || FontColorcmb.SelectedIndex < 0)
            {
                return;
            }
            FontStyle style = (FontStyle)FontStylecmb.SelectedIndex;
            if (Underlinechk.Checked) style |= FontStyle.Underline;
            if (Strikeoutchk.Checked) style |= FontStyle.Strikeout;
            // Uses pixels as the unit so the sample matches the FontSize property.
            Samplelbl.Font = new Font(FontNamecmb.SelectedItem.ToString(), (float)FontSizenud.Value, style, GraphicsUnit.Pixel);
            // The combo position is mapped through _colorIndex. In 双色 mode, position 2 gives index
            // 3, which is yellow.
            Samplelbl.ForeColor = _Colors[_colorIndex[FontColorcmb.SelectedIndex]];
        }

        private void Font_Changed(object sender, EventArgs e)
        {
            ShowSample();
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // The fields change only here, and the controls are expected to have selections, as
            // ShowDialogFont sets them.
            _fontName = FontNamecmb.SelectedItem.ToString();
            _fontSize = (float)FontSizenud.Value;
            _fontStyle = (FontStyle)FontStylecmb.SelectedIndex;
            _fontEffect = FontStyle.Regular;
            if (Underlinechk.Checked) _fontEffect |= FontStyle.Underline;
            if (Strikeoutchk.Checked) _fontEffect |= FontStyle.Strikeout;
            _fontColor = _Colors[_colorIndex[FontColorcmb.SelectedIndex]];
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        private void Cancelbtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
