/*
 * Connects a time element's data entity to this panel's controls in both directions.
 * ControlRefresh takes ConstPara.C_DataEntity, calls LanguageChanged to refill the lists and
 * select the stored format, then fills the name, area and length boxes. ChangViewSize refreshes
 * only the area boxes. While code sets control values, _isAuto is false so the handlers skip
 * write-back. When it is true, user edits go into the entity and raise AttrChangEvent,
 * SizeChangEvent or NameChangEvent. DataEntityStr is read as comma-separated fields: mode, date,
 * week, time, spacing, then color index.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TelveNo.F60.UserForms;

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    /// 时间元素(EntityType.Time)的属性面板：名称、位置、大小，以及 DataEntityStr 中的格式
    /// (显示方式,日期格式,星期格式,时间格式,行距,颜色索引)、字体和显示时长。
    /// </summary>
    public partial class DTime : UserControl
    {
        /// <summary>
        /// 各下拉框的格式值，即 TimeCode.GetTimeBitmap 识别的字符串；空串表示不显示这一部分。
        /// </summary>
        private static readonly string[] _Modes = new string[] { "多行显示", "单行显示" };
        /// <summary>
        /// Array order is combo order: FillCombo adds these in sequence, so Datecmb index i always
        /// means _Dates[i], and reordering changes what ShowFormat and Format_Changed map.
        /// </summary>
        private static readonly string[] _Dates = new string[] { "", "YYYY年MM月DD日", "YY年MM月DD日", "MM/DD/YYYY", "YYYY/MM/DD", "YYYY-MM-DD", "YY.MM.DD" };
        private static readonly string[] _Weeks = new string[] { "", "星期X", "Mon" };
        private static readonly string[] _Times = new string[] { "", "HH时mm分ss秒", "HH时mm分", "HH時mm分ss秒", "HH時mm分", "HH:mm:ss", "HH:mm" };

        public DTime()
        {
            InitializeComponent();
        }

        #region 事件定义
        public delegate void AttrEventHandler();
        public event AttrEventHandler AttrChangEvent;
        public event AttrEventHandler SizeChangEvent;
        public event AttrEventHandler NameChangEvent;
        #endregion

        /// <summary>
        /// False while code fills controls, so their change events don't write half-loaded values
        /// back into the entity.
        /// </summary>
        private bool _isAuto = true;
        /// <summary>
        /// Null until ControlRefresh or ChangViewSize runs; every handler checks it first.
        /// </summary>
        private DataEntity _timeEntity;
        /// <summary>
        /// Set by InitArea in ControlRefresh and passed to SetArea on every area edit.
        /// </summary>
        private Size _scrSize = new Size(64, 32);

        /// <summary>
        /// 载入当前语言的文字和格式列表。
        /// </summary>
        public void LanguageChanged()
        {
            // The old value is saved and restored because ControlRefresh calls this with _isAuto
            // already false; clearing and reselecting combos fires SelectedIndexChanged, which
            // must not rewrite DataEntityStr.
            bool isAuto = _isAuto;
            _isAuto = false;
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("DTime", "Time_Title_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            faceTitlePanel1.TitleStr = sb.ToString();
            SetLabel(MTextlNamelbl, "Time_Name_Text", sb);
            SetLabel(SizeWlbl, "Time_Width_Text", sb);
            SetLabel(SizeHlbl, "Time_Height_Text", sb);
            SetLabel(Modelbl, "Time_Mode_Text", sb);
            SetLabel(Datelbl, "Time_Date_Text", sb);
            SetLabel(Weeklbl, "Time_Week_Text", sb);
            SetLabel(Timelbl, "Time_Time_Text", sb);
            SetLabel(Spacelbl, "Time_Space_Text", sb);
            SetLabel(Lengthlbl, "Time_Length_Text", sb);
            SystemAPI.GetPrivateProfileString("DTime", "Time_Font_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            Fontbtn.Font = ConstPara.AppFont;
            Fontbtn.Text = sb.ToString();
            TimeNametxt.Font = ConstPara.AppFont;

            SystemAPI.GetPrivateProfileString("DTime", "Time_None_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            string none = sb.ToString();
            // The mode list comes from the language file as comma-separated names, matched by
            // position to _Modes.
            SystemAPI.GetPrivateProfileString("DTime", "Time_Mode_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            FillCombo(Modecmb, sb.ToString().Split(','), none);
            FillCombo(Datecmb, _Dates, none);
            FillCombo(Weekcmb, _Weeks, none);
            FillCombo(Timecmb, _Times, none);
            // Refilling cleared every selection, so the stored format is selected again.
            if (_timeEntity != null)
            {
                ShowFormat();
            }
            _isAuto = isAuto;
        }

        private void SetLabel(Label plabel, string pkey, StringBuilder sb)
        {
            SystemAPI.GetPrivateProfileString("DTime", pkey, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            plabel.Font = ConstPara.AppFont;
            plabel.Text = sb.ToString();
        }

        /// <summary>
        /// Empty entries show the localized "none" text, but the item count and order still match
        /// pitems.
        /// </summary>
        private void FillCombo(ComboBox pcmb, string[] pitems, string pnone)
        {
            pcmb.Font = ConstPara.AppFont;
            pcmb.Items.Clear();
            foreach (string s in pitems)
            {
                pcmb.Items.Add(s == "" ? pnone : s);
            }
        }

        /// <summary>
        /// 载入当前元素(ConstPara.C_DataEntity)。
        /// </summary>
        public void ControlRefresh()
        {
            _isAuto = false;
            _timeEntity = ConstPara.C_DataEntity;
            LanguageChanged();
            // When InitArea returns true, SizeChangEvent is raised at the end, after _isAuto is
            // back on.
            bool IsChang = DAreaOperation.InitArea(_timeEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud, out _scrSize);
            TimeNametxt.Text = _timeEntity.DataEntityName;
            // The stored value is clamped to 1..6000 because setting Value outside Minimum/Maximum
            // throws; 0 becomes 1 and 9000 becomes 6000.
            Lengthnud.Value = Math.Max(Lengthnud.Minimum, Math.Min(Lengthnud.Maximum, _timeEntity.DataEntityEffStop));
            _isAuto = true;
            if (IsChang && SizeChangEvent != null) SizeChangEvent();
        }

        /// <summary>
        /// 对象控件布局更改（画布上移动或改变大小之后调用）
        /// </summary>
        public void ChangViewSize()
        {
            _isAuto = false;
            _timeEntity = ConstPara.C_DataEntity;
            // No events fire here, since _isAuto is false while ShowArea sets the boxes.
            DAreaOperation.ShowArea(_timeEntity, LocationXnud, LocationYnud, SizeWnud, SizeHnud);
            _isAuto = true;
        }

        /// <summary>
        /// 显示 DataEntityStr 中的格式；不在列表中的值不选中任何项。
        /// </summary>
        private void ShowFormat()
        {
            string[] strs = _timeEntity.DataEntityStr.Split(',');
            // Any mode other than 多行显示 is drawn on one line.
            Modecmb.SelectedIndex = strs[0] == _Modes[0] ? 0 : 1;
            // IndexOf gives -1 for a value not in the list, which leaves the combo with no
            // selection; e.g. a time field of "HH.mm" shows Timecmb blank.
            Datecmb.SelectedIndex = Array.IndexOf(_Dates, strs[1]);
            Weekcmb.SelectedIndex = Array.IndexOf(_Weeks, strs[2]);
            Timecmb.SelectedIndex = Array.IndexOf(_Times, strs[3]);
            // Spacing is parsed as an int and clamped to 0..100, so 150 shows as 100.
            Spacenud.Value = Math.Max(Spacenud.Minimum, Math.Min(Spacenud.Maximum, Convert.ToInt32(strs[4])));
        }

        #region 控件响应函数
        private void TimeNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _timeEntity != null)
            {
                _timeEntity.DataEntityName = TimeNametxt.Text;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        private void Area_ValueChanged(object sender, EventArgs e)
        {
            // SetArea's return value decides whether both AttrChangEvent and SizeChangEvent are
            // raised.
            if (_isAuto && _timeEntity != null &&
                DAreaOperation.SetArea(_timeEntity, _scrSize, sender, LocationXnud, LocationYnud, SizeWnud, SizeHnud))
            {
                if (AttrChangEvent != null) AttrChangEvent();
                if (SizeChangEvent != null) SizeChangEvent();
            }
        }

        /// <summary>
        /// 格式、行距或时长改变：重写 DataEntityStr 的前五项(颜色索引不变)和 DataEntityEffStop。
        /// </summary>
        private void Format_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _timeEntity != null)
            {
                string[] strs = _timeEntity.DataEntityStr.Split(',');
                // With no mode selected (-1), the first mode is written. An unselected date, week
                // or time combo keeps its existing field, so a format not in the lists survives an
                // unrelated edit.
                strs[0] = _Modes[Math.Max(0, Modecmb.SelectedIndex)];
                if (Datecmb.SelectedIndex >= 0) strs[1] = _Dates[Datecmb.SelectedIndex];
                if (Weekcmb.SelectedIndex >= 0) strs[2] = _Weeks[Weekcmb.SelectedIndex];
                if (Timecmb.SelectedIndex >= 0) strs[3] = _Times[Timecmb.SelectedIndex];
                // The decimal spacing is truncated to an integer string.
                strs[4] = ((int)Spacenud.Value).ToString();
                // Field 5, the color index, and any later fields are rejoined unchanged.
                _timeEntity.DataEntityStr = string.Join(",", strs);
                _timeEntity.DataEntityEffStop = (int)Lengthnud.Value;
                if (AttrChangEvent != null) AttrChangEvent();
            }
        }

        /// <summary>
        /// 字体和颜色：颜色以颜色索引存入 DataEntityStr 的第六项。
        /// </summary>
        private void Fontbtn_Click(object sender, EventArgs e)
        {
            if (_timeEntity == null)
            {
                return;
            }
            // Fields are split before the dialog opens; field 5 is converted from an index to a
            // Color to seed the dialog.
            string[] strs = _timeEntity.DataEntityStr.Split(',');
            SubFontForm sff = new SubFontForm();
            sff.StartPosition = FormStartPosition.CenterParent;
            sff.ScrColor = ConstPara.C_FileHeaer.FileHeaderColor;
            sff.InitFontObj(_timeEntity.DataEntityFont, UserAPI.IndexToColor(strs[5]));
            if (sff.ShowDialogFont() == DialogResult.OK)
            {
                // The font is built in pixel units, with style and effect flags ORed together.
                // Cancelling leaves the entity unchanged.
                _timeEntity.DataEntityFont = new Font(sff.FontNmae, sff.FontSize, sff.FontStyle | sff.FontEffect, GraphicsUnit.Pixel);
                // The chosen color is stored back as an index in field 5, keeping the other
                // fields.
                strs[5] = UserAPI.ColorToIndex(sff.FontColor).ToString();
                _timeEntity.DataEntityStr = string.Join(",", strs);
                if (AttrChangEvent != null) AttrChangEvent();
            }
        }
        #endregion
    }
}
