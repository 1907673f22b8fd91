using System;
using System.IO;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 固件升级 (通讯模式 0/1) with the chosen *.bin file. The serial frames that would carry a
    /// firmware file are not in the program (ComF60 has none), so after the connection test,
    /// which shows the card's version, the dialog says that the upgrade goes over the network.
    /// </summary>
    public partial class UpdateSerForm : Form
    {
        public UpdateSerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 升级文件 (*.bin)
        /// </summary>
        public string UpDateFile
        {
            get { return Filetxt.Text; }
            set { Filetxt.Text = value; }
        }

        public virtual void LoadLanguage()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("MainForm", "Setupmni_Update_Text");
            Filelbl.Text = NetCommand.Lang("UpdateSerForm", "Update_File_Text");
            Sendbtn.Text = NetCommand.Lang("MainForm", "Sendtsb_Text");
            Closebtn.Text = NetCommand.Lang("Button", "Const_Close_btn");
        }

        /// <summary>
        /// 升级: the file's bytes to the card
        /// </summary>
        protected virtual void SendFile(byte[] pfile)
        {
            Infolbl.Text = NetCommand.Lang("UpdateForm", "Send_Conn_Text");
            Application.DoEvents();
            ConstPara.C_SerialSend.SInterrupt = false;
            if (!ConstPara.C_SerialSend.TstCmdFrame(false))
            {
                Infolbl.Text = NetCommand.Lang("Message", "Message_Timeout");
                return;
            }
            Infolbl.Text = ConstPara.C_SerialSend.HardVersion + ": " + NetCommand.Lang("UpdateSerForm", "Update_Serial_Text");
        }

        private void Sendbtn_Click(object sender, EventArgs e)
        {
            if (!File.Exists(UpDateFile) || new FileInfo(UpDateFile).Length == 0)
            {
                UserAPI.ShowError(UserAPI.UserErrorType.User, NetCommand.Lang("UpdateSerForm", "Update_NoFile_Text"));
                return;
            }
            Sendpgb.Value = 0;
            Sendbtn.Enabled = false;
            SendFile(File.ReadAllBytes(UpDateFile));
            Sendbtn.Enabled = true;
        }

        private void Browsebtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = NetCommand.Lang("UpdateSerForm", "Update_Filter_Text");
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                UpDateFile = openFileDialog.FileName;
            }
        }

        private void Closebtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UpdateSerForm_Shown(object sender, EventArgs e)
        {
            LoadLanguage();
            Infolbl.Text = string.Empty;
            Sendpgb.Value = 0;
        }
    }
}
