/*
 * A dialog that sends one command frame to the controller at ConstPara.CurIP and waits for
 * WinMainForm.psendturnon to become true as the acknowledgement. The caller sets uType (which
 * frame) and uTitle, may call LoadLanguage for localized captions, then shows the form. The Shown
 * handler replaces the window caption with uTitle and clears the label. button1 checks the
 * network, asks to change the local IP if the controller is on another subnet, sends the frame and
 * polls up to three seconds. button2 writes a fixed 2048-byte block, DES-encrypted eight bytes at
 * a time, to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Security.Cryptography;


namespace TelveNo.F60.UserForms
{
    public partial class ClearProForm : Form
    {
        /// <summary>
        /// Chooses the frame in button1_Click: 0 sends the clear frame, 1 and 2 send a switch frame
        /// whose one data byte is 1 or 2.
        /// </summary>
        int _type = 0;
        private string _title = string.Empty;
        /// <summary>
        /// Write-only; read back only in ClearProForm_Shown, where it becomes the caption.
        /// </summary>
        public string uTitle
        {
            set { this._title = value; }
        }
        public int uType
        {
            set { this._type = value; }
        }

        public ClearProForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each caption is read from the INI file ConstPara.LanguageFile; a missing key yields
        /// "unknow". The 255-character buffer caps each text. The caption set here is overwritten
        /// by _title once the form is shown.
        /// </summary>
        public  void LoadLanguage()
        {
           StringBuilder tmpStr = new StringBuilder(255);

            this.Font = ConstPara.AppFont;
            this.label1.Font = ConstPara.AppFont;
            this.button2.Font = ConstPara.AppFont;
            this.button1.Font = ConstPara.AppFont;
            this.button3.Font = ConstPara.AppFont;

            SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Restart_Title", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.Text = tmpStr.ToString();

            SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str1", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.label1.Text = tmpStr.ToString();

            SystemAPI.GetPrivateProfileString("MainForm", "Exporttsb_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.button2.Text = tmpStr.ToString();

            SystemAPI.GetPrivateProfileString("MainForm", "Sendtsb_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.button1.Text = tmpStr.ToString();

            SystemAPI.GetPrivateProfileString("Button", "Const_Cancel_btn", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.button3.Text = tmpStr.ToString();
        }


        /// <summary>
        /// The key must be an ASCII string of exactly 8 bytes, as DES requires. Because of zero
        /// padding, an input whose length is a multiple of 8 comes back with the same length, which
        /// button2_Click relies on when it writes 8 bytes per block.
        /// </summary>
        private byte[] EncryptByte(byte[] InputByte, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            des.Padding = System.Security.Cryptography.PaddingMode.Zeros;
            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            des.IV = new byte[8] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
            System.Security.Cryptography.ICryptoTransform transform = des.CreateEncryptor();
            byte[] value = transform.TransformFinalBlock(InputByte, 0, InputByte.Length);
            return value;
        }

        /// <summary>
        /// Mirrors EncryptByte with the same key, IV and padding. Zero padding is not stripped, so
        /// the output is as long as the input.
        /// </summary>
        public byte[] DecryptByte(byte[] InPut, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            des.Padding = System.Security.Cryptography.PaddingMode.Zeros;
            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            des.IV = new byte[8] { 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };
            ICryptoTransform transform = des.CreateDecryptor();
            byte[] value = transform.TransformFinalBlock(InPut, 0, InPut.Length);
            return value;
        }

        /// <summary>
        /// Any missing address, or a failed ReQueryCurNet, triggers one QueryCurNet refresh; if any
        /// address is still zero afterwards, the label shows the no-network text and nothing is
        /// sent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder tmpStr = new StringBuilder(255);
            string nullNetWork = string.Empty;
            string nCarName = string.Empty;
            string nCarInfo = string.Empty;

            SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str2", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            nullNetWork = tmpStr.ToString();

            IPAddress curClientIP = new IPAddress(ConstPara.CurIP);
            if ((ConstPara.LocalIP == null) || (ConstPara.LocalIP.Address == 0) ||
                (ConstPara.LocalSubnet == null) || (ConstPara.LocalSubnet.Address == 0) ||
                (curClientIP.Address == 0) || (!LocalNetWork.ReQueryCurNet()))
            {
                LocalNetWork.QueryCurNet();
            }
            curClientIP = new IPAddress(ConstPara.CurIP);
            if (curClientIP.Address == 0)
            {
                this.label1.Text = nullNetWork;
                return;
            }
            if ((ConstPara.LocalIP == null) || (ConstPara.LocalIP.Address == 0))
            {
                this.label1.Text = nullNetWork;
                return;
            }
            if ((ConstPara.LocalSubnet == null) || (ConstPara.LocalSubnet.Address == 0))
            {
                this.label1.Text = nullNetWork;
                return;
            }

            // Lets the label update before the button is disabled and the send starts.
            Application.DoEvents();
            this.button1.Enabled = false;

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Ing_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            nullNetWork = tmpStr.ToString();
            this.label1.Text = nullNetWork;
            this.progressBar1.Value = 5;
            // Cleared before sending so that only a change made after this point ends the wait
            // loop below.
            WinMainForm.psendturnon = false;
            this.progressBar1.Value = 10;

            IPAddress networkIP = new IPAddress(ConstPara.CurIP);
            IPAddress subnet = new IPAddress(ConstPara.CurMask);
            long netAddr = networkIP.Address & subnet.Address;
            long localNetAddr = ConstPara.LocalIP.Address & ConstPara.LocalSubnet.Address;
            if (localNetAddr != netAddr)
            {
                SystemAPI.GetPrivateProfileString("CartForm", "Cart_Info_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
                nCarName = tmpStr.ToString();
                SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str3", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
                nCarInfo = tmpStr.ToString();

                if (MessageBox.Show(nCarInfo,
                                        nCarName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // OK applies the new local IP and continues only if SetCurIP succeeds; Cancel
                    // closes the whole dialog.
                    if (!LocalNetWork.SetCurIP())
                    {
                        return;
                    }
                }
                else
                {
                    this.Close();
                    return;
                }
            }
            this.progressBar1.Value = 15;
            ConstPara.CurSocket.LocalIP = ConstPara.LocalIP;
            ConstPara.CurSocket.ClientIP = new IPAddress(ConstPara.CurIP);
            byte[] theBlock = null;
            switch (_type )
            {
                case 1:
                    byte[] OpenData = new byte[] { 1 };
                    theBlock = GenerateData.pGetSwitchFrame(OpenData);
                    break;
                case 2:
                    byte[] CloseData = new byte[] { 2 };
                    theBlock = GenerateData.pGetSwitchFrame(CloseData);
                    break;
                case 0:
                    theBlock = GenerateData.pGetClearFrame();
                    break;
            }
                
            // The client connection is opened for this single frame and closed right after it; the
            // reply is not read here but signalled through WinMainForm.psendturnon.
            ConstPara.CurSocket.OpenClient();
            ConstPara.CurSocket.SendClientData(theBlock);
            ConstPara.CurSocket.CloseClient();
            this.progressBar1.Value = 30;

            // Polls for at most 3000 ms, pumping messages so the flag can be set and the UI stays
            // live. The int subtraction stays correct even if TickCount wraps, since C# arithmetic
            // is unchecked by default.
            int tickCount = Environment.TickCount;
            while (!WinMainForm.psendturnon)
            {
                if ((Environment.TickCount - tickCount) > 3000)
                {
                    break;
                }
                Application.DoEvents();
            }
            if (!WinMainForm.psendturnon)
            {
                this.button1.Enabled = true;
                SystemAPI.GetPrivateProfileString("Message", "Message_Timeout", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
                this.label1.Text = tmpStr.ToString();
            }
            else
            {
                SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Finish_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
                this.label1.Text = tmpStr.ToString();
                this.progressBar1.Value = 100;
                this.button1.Visible = false;
                this.button3.Text = tmpStr.ToString();
            }
            // Reset so that a later send starts from false again.
            WinMainForm.psendturnon = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StringBuilder tmpStr = new StringBuilder(255);
            SaveFileDialog sDialog = new SaveFileDialog();
            sDialog.FileName = @"UFLEDCON.LED";
            if (sDialog.ShowDialog(this) != DialogResult.OK)
                return;
            string fileName = sDialog.FileName;

            SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Make_Text", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.label1.Text = tmpStr.ToString();

            this.progressBar1.Value = 5;

            // Layout: bytes 0–15 zero, byte 16 zero, 17–20 zero, 21 zero, 22–51 zero, 52 zero,
            // 53–58 zero, byte 59 set to 2, leaving nPos at 60. Everything after that stays zero
            // up to 2048. The copies of zero arrays only keep these offsets explicit.
            byte[] fileData = new byte[2048];
            string skey = "CHANGEME";
            int nPos = 0;
            byte[] pTime = new byte[16];
            pTime.CopyTo(fileData, 0);
            nPos = pTime.Length;

            fileData[nPos] = 0;
            nPos = nPos + 1;
            byte[] bFiles = new byte[4];
            bFiles.CopyTo(fileData, nPos);
            nPos = nPos + bFiles.Length;
            this.progressBar1.Value = 10;

            fileData[nPos] = 0;
            nPos = nPos + 1;
            byte[] bFill = new byte[30];
            bFill.CopyTo(fileData, nPos);
            nPos = nPos + bFill.Length;

            fileData[nPos] = 0;
            nPos = nPos + 1;
            byte[] bFillR = new byte[6];
            bFillR.CopyTo(fileData, nPos);
            nPos = nPos + bFillR.Length;

            fileData[nPos] = 2;
            nPos = nPos + 1;
            this.progressBar1.Value = 15;

            FileStream eStream = new FileStream(fileName, FileMode.Create);
            MemoryStream ms = new MemoryStream(fileData);
            int i = 0;
            byte[] onedata = new byte[8];
            // 2048 is a multiple of 8, so this runs 256 times. Each block is encrypted alone with
            // a fresh transform and the same key and IV, so equal plaintext blocks give equal
            // ciphertext.
            do
            {
                ms.Read(onedata, 0, 8);
                eStream.Write(EncryptByte(onedata, skey), 0, 8);
                i = i + 8;
            } while (i < fileData.Length);


            this.progressBar1.Value = 90;

            // The file is complete only after eStream is closed; the progress jump to 100 follows
            // that.
            ms.Dispose();
            eStream.Close();

            this.progressBar1.Value = 100;
            SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Finish_Info", "unknow", tmpStr, tmpStr.Capacity, ConstPara.LanguageFile);
            this.label1.Text = tmpStr.ToString();
            MessageBox.Show(this.label1.Text);
        }


        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after LoadLanguage, so the caller's title wins over the localized caption, and any
        /// leftover label text is cleared.
        /// </summary>
        private void ClearProForm_Shown(object sender, EventArgs e)
        {
            this.Text = _title;
            this.label1.Text = string.Empty;
            Application.DoEvents();
        }
    }
}
