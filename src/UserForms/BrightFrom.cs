using System;
using System.Drawing;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 亮度设置 (通讯模式 2): LightSetForm's level sent over the network (GenerateData 0x38, the
    /// light table of ScrLightOperation as the serial send has it), waiting for the card's reply
    /// (psendbright).
    /// </summary>
    public class BrightFrom : LightSetForm
    {
        public BrightFrom()
        {
            // the send's state and progress, which LightSetForm keeps hidden below its buttons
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
            SetHeaderLight();
            NetCommand.SendCommand(this, Infolbl, Sendpgb, OKbtn,
                GenerateData.pGetBrightFrame(ScrLightOperation.GetLightBytes(ConstPara.C_UnitConfig, LightLv)), ref WinMainForm.psendbright);
        }
    }
}
