/*
 * Edits the current program's name and its play header: play count, play length, timed start and
 * end stored as BCD, and weekday bits. ControlRefresh loads ConstPara.C_ActArea into the controls
 * with _isAuto cleared, so the change handlers, which all check _isAuto, do not write the loaded
 * values back. After that, each user edit goes through ProgNametxt_TextChanged or Prog_Changed,
 * which write into the held ActArea and raise NameChangEvent or SizeChangEvent. Display texts come
 * from the DProgram section of the language file.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    /// 节目(ConstPara.C_ActArea)的属性面板(非 W 卡)：名称，以及写入卡数据节目头的播放次数、
    /// 播放时长、定时开始/结束时间和播放日。
    /// </summary>
    public partial class DProgram : UserControl
    {
        public DProgram()
        {
            InitializeComponent();
            // Array order fixes the bit index: Week0chk is bit 0. Built after InitializeComponent,
            // since the boxes do not exist before it.
            _weekchk = new CheckBox[] { Week0chk, Week1chk, Week2chk, Week3chk, Week4chk, Week5chk, Week6chk };
        }

        #region 事件定义
        public delegate void AttrEventHandler();
        /// <summary>
        /// 节目参数变更事件(主窗口以此标记项目已修改)
        /// </summary>
        public event AttrEventHandler SizeChangEvent;
        /// <summary>
        /// 名称变更事件
        /// </summary>
        public event AttrEventHandler NameChangEvent;
        #endregion

        /// <summary>
        /// Cleared while ControlRefresh fills the controls so the handlers ignore those changes.
        /// </summary>
        private bool _isAuto = true;
        /// <summary>
        /// Null until ControlRefresh runs, so the handlers do nothing before the first load.
        /// </summary>
        private ActArea _actArea;
        /// <summary>
        /// 星期日到星期六，对应 WeekOn 的第 0 到第 6 位。
        /// </summary>
        private CheckBox[] _weekchk;

        /// <summary>
        /// 载入当前语言的文字。
        /// </summary>
        public void LanguageChanged()
        {
            StringBuilder sb = new StringBuilder(255);
            // The same buffer is reused for every key; "unknow" is the text when a key is missing.
            SystemAPI.GetPrivateProfileString("DProgram", "Prog_Title_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            faceTitlePanel1.TitleStr = sb.ToString();
            SetText(MTextlNamelbl, "Prog_Name_Text", sb);
            SetText(PlayNumlbl, "Prog_PlayNum_Text", sb);
            SetText(PlayLonglbl, "Prog_PlayLong_Text", sb);
            SetText(Timingchk, "Prog_Timing_Text", sb);
            SetText(TurnOnlbl, "Prog_TurnOn_Text", sb);
            SetText(TurnOfflbl, "Prog_TurnOff_Text", sb);
            SetText(Weeklbl, "Prog_Week_Text", sb);
            ProgNametxt.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("DProgram", "Prog_Week_Cmb", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            // The comma-separated names go to the boxes in Sunday-first order; missing names leave
            // a box empty and extra ones are ignored.
            string[] days = sb.ToString().Split(',');
            for (int i = 0; i < _weekchk.Length; i++)
            {
                _weekchk[i].Font = ConstPara.AppFont;
                _weekchk[i].Text = i < days.Length ? days[i] : "";
            }
        }

        private void SetText(Control pctrl, string pkey, StringBuilder sb)
        {
            SystemAPI.GetPrivateProfileString("DProgram", pkey, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            pctrl.Font = ConstPara.AppFont;
            pctrl.Text = sb.ToString();
        }

        /// <summary>
        /// 载入当前节目(ConstPara.C_ActArea)。
        /// </summary>
        public void ControlRefresh()
        {
            _isAuto = false;
            _actArea = ConstPara.C_ActArea;
            LanguageChanged();
            ProgNametxt.Text = _actArea.ActAreaName;
            // A stored count of 0 is shown as the box minimum 1, since a value below Minimum would
            // throw.
            PlayNumnud.Value = Math.Max(PlayNumnud.Minimum, _actArea.PlayNum);
            PlayLongnud.Value = _actArea.PlayLong;
            // 0xffff in both times means no timed play.
            Timingchk.Checked = _actArea.TurnOn != 0xffff || _actArea.TurnOff != 0xffff;
            // 0xffff becomes 00:00 through FromBCD, so the disabled pickers show midnight.
            TurnOndtp.Value = FromBCD(_actArea.TurnOn);
            TurnOffdtp.Value = FromBCD(_actArea.TurnOff);
            TurnOndtp.Enabled = Timingchk.Checked;
            TurnOffdtp.Enabled = Timingchk.Checked;
            for (int i = 0; i < _weekchk.Length; i++)
            {
                // Only bits 0 to 6 are shown; higher bits of WeekOn are left as they are.
                _weekchk[i].Checked = (_actArea.WeekOn & (1 << i)) != 0;
            }
            _isAuto = true;
        }

        /// <summary>
        /// 时间转为卡数据用的 BCD 码 0xHHMM，例如 13:45 为 0x1345(与 SendForm.GetTimingBytes 相同)。
        /// </summary>
        private static ushort ToBCD(DateTime ptime)
        {
            // Each decimal digit goes into one nibble; e.g. 09:05: hour 9 becomes 0x09 shifted to
            // 0x0900, minute 5 adds 0x05, giving 0x0905.
            return (ushort)(((ptime.Hour / 10 * 16 + ptime.Hour % 10) << 8) + ptime.Minute / 10 * 16 + ptime.Minute % 10);
        }

        /// <summary>
        /// BCD 码 0xHHMM 转为时间；不是有效时间(如 0xffff)时为 00:00。
        /// </summary>
        private static DateTime FromBCD(ushort pbcd)
        {
            // The high byte holds the hour and the low byte the minute; e.g. 0x0830 gives hour
            // 0*10+8 = 8 and minute 3*10+0 = 30.
            int hour = (pbcd >> 12) * 10 + ((pbcd >> 8) & 0x0f);
            int minute = ((pbcd >> 4) & 0x0f) * 10 + (pbcd & 0x0f);
            if (hour > 23 || minute > 59)
            {
                hour = 0;
                minute = 0;
            }
            // Only the time of day matters; ToBCD ignores the date.
            return DateTime.Today.AddHours(hour).AddMinutes(minute);
        }

        #region 控件响应函数
        private void ProgNametxt_TextChanged(object sender, EventArgs e)
        {
            if (_isAuto && _actArea != null)
            {
                _actArea.ActAreaName = ProgNametxt.Text;
                if (NameChangEvent != null) NameChangEvent();
            }
        }

        /// <summary>
        /// 任一节目参数改变：全部写回节目。不定时播放时开始和结束时间为 0xffff；播放日只改动
        /// 第 0 到第 6 位。
        /// </summary>
        private void Prog_Changed(object sender, EventArgs e)
        {
            if (_isAuto && _actArea != null)
            {
                // The box ranges (1 to 255 and 0 to 65535) keep these casts within byte and
                // ushort.
                _actArea.PlayNum = (byte)PlayNumnud.Value;
                _actArea.PlayLong = (ushort)PlayLongnud.Value;
                // Timingchk also raises this handler, so the pickers are enabled or disabled here.
                TurnOndtp.Enabled = Timingchk.Checked;
                TurnOffdtp.Enabled = Timingchk.Checked;
                // When untimed, the picker values stay on screen but 0xffff is stored.
                _actArea.TurnOn = Timingchk.Checked ? ToBCD(TurnOndtp.Value) : (ushort)0xffff;
                _actArea.TurnOff = Timingchk.Checked ? ToBCD(TurnOffdtp.Value) : (ushort)0xffff;
                // Starting from the stored value keeps bits 7 and up; e.g. WeekOn 0x0180 with only
                // Monday ticked becomes 0x0182.
                int week = _actArea.WeekOn;
                for (int i = 0; i < _weekchk.Length; i++)
                {
                    week = _weekchk[i].Checked ? week | (1 << i) : week & ~(1 << i);
                }
                _actArea.WeekOn = (ushort)week;
                // Raised once, after all fields are written, even if only one control changed.
                if (SizeChangEvent != null) SizeChangEvent();
            }
        }
        #endregion
    }
}
