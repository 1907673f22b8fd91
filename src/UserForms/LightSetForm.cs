using System;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 亮度设置 (通讯模式 0/1): the level for SendForm's Light send. The level is the screen's
    /// (LedFileHeader.FileHeaderLight, which the program's header carries too), so the dialog
    /// opens on it and keeps the chosen one there.
    /// </summary>
    public partial class LightSetForm : Form
    {
        public LightSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 亮度等级 0-5, as ScrLightOperation.GetLightBytes takes it
        /// </summary>
        public int LightLv
        {
            get { return Levelcmb.SelectedIndex; }
        }

        public virtual void LoadLanguage()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("MainForm", "Sendmni_Light_Text");
            Levellbl.Text = NetCommand.Lang("LightSetForm", "Light_Level_Text");
            OKbtn.Text = NetCommand.Lang("LightSetForm", "Light_OK_btn");
            Cancelbtn.Text = NetCommand.Lang("Button", "Const_Cancel_btn");
            Levelcmb.Items.Clear();
            for (int i = 0; i <= 5; i++)
            {
                Levelcmb.Items.Add(NetCommand.Lang("LightSetForm", "Light_Lv" + i));
            }
        }

        /// <summary>
        /// 显示当前屏的亮度
        /// </summary>
        protected virtual void ControlRefresh()
        {
            Levelcmb.SelectedIndex = Math.Max(0, Math.Min(5, ConstPara.C_FileHeaer.FileHeaderLight));
        }

        protected void SetHeaderLight()
        {
            if (ConstPara.C_FileHeaer.FileHeaderLight != LightLv)
            {
                ConstPara.C_FileHeaer.FileHeaderLight = LightLv;
                ConstPara.C_IsProjEdit = true;
            }
        }

        /// <summary>
        /// OK: the level goes to the screen, SendForm sends it
        /// </summary>
        protected virtual void Accept()
        {
            SetHeaderLight();
            this.DialogResult = DialogResult.OK;
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void LightSetForm_Shown(object sender, EventArgs e)
        {
            LoadLanguage();
            ControlRefresh();
        }
    }
}
