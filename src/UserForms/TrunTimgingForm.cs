using System;
using System.Drawing;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 定时开关屏 (通讯模式 2): TimingForm's times sent over the network (GenerateData 0x3A with
    /// the 6 bytes of the serial Timing send), waiting for the card's reply (psendturnon).
    /// </summary>
    public class TrunTimgingForm : TimingForm
    {
        public TrunTimgingForm()
        {
            // the send's state and progress, which TimingForm keeps hidden below its buttons
            Infolbl.Visible = true;
            Sendpgb.Visible = true;
            this.ClientSize = new Size(ClientSize.Width, Sendpgb.Bottom + ClientSize.Height - Cancelbtn.Bottom);
        }

        public override void LoadLanguage()
        {
            base.LoadLanguage();
            OKbtn.Text = NetCommand.Lang("MainForm", "Sendtsb_Text");
            Cancelbtn.Text = NetCommand.Lang("Button", "Const_Close_btn");
        }

        protected override void ControlRefresh()
        {
            base.ControlRefresh();
            Infolbl.Text = string.Empty;
            Sendpgb.Value = 0;
        }

        protected override void Accept()
        {
            SetHeaderTiming();
            NetCommand.SendCommand(this, Infolbl, Sendpgb, OKbtn, GenerateData.pGetONOFFFrame(GetTimingBytes()), ref WinMainForm.psendturnon);
        }

        /// <summary>
        /// 开机关机时间, as SendForm sends them: on and off time as BCD 0xHHMM (0xFFFF when not
        /// used) and the week days, each low byte first
        /// </summary>
        private static byte[] GetTimingBytes()
        {
            LedFileHeader header = ConstPara.C_FileHeaer;
            ushort usTimeOn = 0xFFFF;
            ushort usTimeOff = 0xFFFF;
            if (header.FileHeaderUseOnOff)
            {
                usTimeOn = (ushort)(((header.FileHeaderOn.Hour / 10 * 16 + header.FileHeaderOn.Hour % 10) << 8) + header.FileHeaderOn.Minute / 10 * 16 + header.FileHeaderOn.Minute % 10);
                usTimeOff = (ushort)(((header.FileHeaderOff.Hour / 10 * 16 + header.FileHeaderOff.Hour % 10) << 8) + header.FileHeaderOff.Minute / 10 * 16 + header.FileHeaderOff.Minute % 10);
            }
            byte[] bytes = new byte[6];
            BitConverter.GetBytes(usTimeOn).CopyTo(bytes, 0);
            BitConverter.GetBytes(usTimeOff).CopyTo(bytes, 2);
            BitConverter.GetBytes(header.FileHeaderWeekOn).CopyTo(bytes, 4);
            return bytes;
        }
    }
}
