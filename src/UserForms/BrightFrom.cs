using System;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 亮度设置 (通讯模式 2): LightSetForm's level sent over the network (GenerateData 0x38, the
    /// light table of ScrLightOperation as the serial send has it), waiting for the card's reply
    /// (psendbright).
    /// </summary>
    public partial class BrightFrom : LightSetForm
    {
        public BrightFrom()
        {
            InitializeComponent();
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
