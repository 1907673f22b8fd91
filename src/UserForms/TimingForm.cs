/*
 * Edits the timed on/off settings stored in the shared ConstPara.C_FileHeaer object. When the form
 * is first shown, it loads the localized texts and then copies the header's on/off flag, its two
 * times and its week bitmask into the controls. OK writes the control values back into the same
 * header and marks the project as edited. A subclass overrides LoadLanguage, ControlRefresh and
 * Accept to send the values over the network instead.
 */
using System;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 定时开关屏 (通讯模式 0/1): the screen's timed on/off in ConstPara.C_FileHeaer
    /// (FileHeaderUseOnOff, FileHeaderOn, FileHeaderOff, FileHeaderWeekOn), which SendForm's
    /// Timing send then reads. Week day bit n is DayOfWeek n (Sunday first, as the card's week
    /// day glyphs are).
    /// </summary>
    public partial class TimingForm : Form
    {
        /// <summary>
        /// Array index i is both the week-day bit and the DayOfWeek value, so the order must stay
        /// Week0chk through Week6chk.
        /// </summary>
        private CheckBox[] _WeekChecks;

        public TimingForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the checkbox fields are null until it runs.
            _WeekChecks = new CheckBox[] { Week0chk, Week1chk, Week2chk, Week3chk, Week4chk, Week5chk, Week6chk };
        }

        public virtual void LoadLanguage()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("MainForm", "Sendmni_Timing_Text");
            UseOnOffchk.Text = NetCommand.Lang("TimingForm", "Timing_Use_Text");
            Onlbl.Text = NetCommand.Lang("TimingForm", "Timing_On_Text");
            Offlbl.Text = NetCommand.Lang("TimingForm", "Timing_Off_Text");
            Weeklbl.Text = NetCommand.Lang("TimingForm", "Timing_Week_Text");
            for (int i = 0; i < _WeekChecks.Length; i++)
            {
                _WeekChecks[i].Text = NetCommand.Lang("TimingForm", "Timing_Week" + i);
            }
            OKbtn.Text = NetCommand.Lang("TimingForm", "Timing_OK_btn");
            Cancelbtn.Text = NetCommand.Lang("Button", "Const_Cancel_btn");
        }

        /// <summary>
        /// 显示当前屏的定时开关屏
        /// </summary>
        protected virtual void ControlRefresh()
        {
            LedFileHeader header = ConstPara.C_FileHeaer;
            UseOnOffchk.Checked = header.FileHeaderUseOnOff;
            // Only the time of day is kept, and it is placed on today's date for the picker.
            Ondtp.Value = DateTime.Today.Add(header.FileHeaderOn.TimeOfDay);
            Offdtp.Value = DateTime.Today.Add(header.FileHeaderOff.TimeOfDay);
            for (int i = 0; i < _WeekChecks.Length; i++)
            {
                // For example, FileHeaderWeekOn = 0x41 sets bits 0 and 6, which checks Sunday and
                // Saturday.
                _WeekChecks[i].Checked = (header.FileHeaderWeekOn & (1 << i)) != 0;
            }
        }

        protected void SetHeaderTiming()
        {
            LedFileHeader header = ConstPara.C_FileHeaer;
            ushort week = 0;
            for (int i = 0; i < _WeekChecks.Length; i++)
            {
                if (_WeekChecks[i].Checked)
                {
                    // Only bits 0 to 6 can be set, so the highest value is 0x7F.
                    week |= (ushort)(1 << i);
                }
            }
            header.FileHeaderUseOnOff = UseOnOffchk.Checked;
            // The stored value includes today's date, but its readers only use the time of day or
            // Hour and Minute.
            header.FileHeaderOn = Ondtp.Value;
            header.FileHeaderOff = Offdtp.Value;
            header.FileHeaderWeekOn = week;
            ConstPara.C_IsProjEdit = true;
        }

        /// <summary>
        /// OK: the times go to the screen, SendForm sends them
        /// </summary>
        protected virtual void Accept()
        {
            SetHeaderTiming();
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void TimingForm_Shown(object sender, EventArgs e)
        {
            LoadLanguage();
            // Runs after LoadLanguage, so a subclass's reset of the status text and progress bar
            // happens last.
            ControlRefresh();
        }
    }
}
