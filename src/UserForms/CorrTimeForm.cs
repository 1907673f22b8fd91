using System;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 校正时间 (通讯模式 2): sets the card's clock to this computer's time over the network
    /// (GenerateData 0x37 with the serial Time send's value: seconds since 2000-01-01 00:00 local,
    /// low byte first), waiting for the card's reply (psendtiming).
    /// </summary>
    public partial class CorrTimeForm : Form
    {
        public CorrTimeForm()
        {
            InitializeComponent();
        }

        public void LoadLanguage()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("MainForm", "Sendmni_Time_Text");
            Timelbl.Text = NetCommand.Lang("CorrTimeForm", "CorrTime_Info_Text");
            Sendbtn.Text = NetCommand.Lang("MainForm", "Sendtsb_Text");
            Closebtn.Text = NetCommand.Lang("Button", "Const_Close_btn");
        }

        private void Sendbtn_Click(object sender, EventArgs e)
        {
            TimeSpan timeSpan = DateTime.Now - new DateTime(2000, 1, 1, 0, 0, 0);
            byte[] time = BitConverter.GetBytes(Convert.ToUInt32(timeSpan.TotalSeconds));
            NetCommand.SendCommand(this, Infolbl, Sendpgb, Sendbtn, GenerateData.pGetTimingFrame(time), ref WinMainForm.psendtiming);
        }

        private void Closebtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CorrTimeForm_Shown(object sender, EventArgs e)
        {
            Infolbl.Text = string.Empty;
            Sendpgb.Value = 0;
        }
    }
}
