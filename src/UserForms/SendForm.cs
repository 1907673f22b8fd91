/*
 * A modal progress dialog that pushes one kind of data or command from the shared ConstPara state
 * to a controller card and shows progress while it does so. When the form is shown, it loads its
 * localized texts and then queues StartSend. StartSend probes the card with a test frame, then
 * either sends a clear command itself or hands off to SendCurTypeData. SendCurTypeData checks the
 * card model and version, builds and sends the payload for the chosen SendType, and swaps the
 * buttons to the finished state. All progress goes through label1's "current/total" text, which
 * its TextChanged handler mirrors into the progress bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// The caller sets SendCurType and whichever of SendCurTime, SendOnOff or SendLight that type
    /// needs before showing the form, because the send reads them only once the form is shown.
    /// </summary>
    public class SendForm : Form
    {
        /// <summary>
        /// All sends the full header and data payload; each other value sends one short command;
        /// Clear is sent by StartSend before SendCurTypeData is reached.
        /// </summary>
        public enum SendType : int
        {
            All=0,
            Time,
            OnOff,
            Light,
            Timing,
            Clear,
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because button1's DialogResult is Cancel, clicking it also closes a form shown with
        /// ShowDialog after its Click handler has set the interrupt flags.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(27, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(332, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(184, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "中断发送";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(53, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "1024/1024";
            this.label1.TextChanged += new System.EventHandler(this.label1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "完成进度";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(112, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "(Bytes)";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(284, 56);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "关闭";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(26, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(333, 16);
            this.panel2.TabIndex = 7;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(28, 56);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "数据下载";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // SendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 86);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "正在发送...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SendForm_FormClosed);
            this.Shown += new System.EventHandler(this.SendForm_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private SendType _sendCurType;
        public SendType SendCurType
        {
            get { return _sendCurType; }
            set { _sendCurType = value; }
        }

        private uint _sendCurTime;
        /// <summary>
        /// Time value passed unchanged to TimeCmdFrame for a Time send.
        /// </summary>
        public uint SendCurTime
        {
            get { return _sendCurTime; }
            set { _sendCurTime = value; }
        }
        private SerialSendData.ONOFFType _SendOnOff;
        public SerialSendData.ONOFFType SendOnOff
        {
            get { return _SendOnOff; }
            set { _SendOnOff = value; }
        }
        private int _SendLight;
        /// <summary>
        /// Brightness level turned into command bytes by ScrLightOperation.GetLightBytes for a
        /// Light send.
        /// </summary>
        public int SendLight
        {
            get { return _SendLight; }
            set { _SendLight = value; }
        }

        /// <summary>
        /// Localized messages filled by LanguageChanged: index 1 is the version warning, 2 the size
        /// warning and 3 the data-phase caption used by SendCurTypeData.
        /// </summary>
        private string[] _InfoText = new string[4];
        public SendForm()
        {
            // Any exception raised while building the controls is written to LogFile.txt and not
            // rethrown, so the constructor still returns a form.
            try
            {
                InitializeComponent();
            }
            catch (Exception ee)
            {
                UserAPI.SaveErrorToFile(ee, "LogFile.txt");
            }
        }
        /// <summary>
        /// 语言改变
        /// </summary>
        private void LanguageChanged()
        {
            // One builder with capacity 255 is reused for every lookup; each call overwrites it. A
            // missing key yields "unknow", so every text gets a value.
            StringBuilder strBuilder = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Ing_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            this.Text = strBuilder.ToString();

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Finish_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            label2.Font = ConstPara.AppFont;
            label2.Text = strBuilder.ToString();

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Interrupt_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            button1.Font = ConstPara.AppFont;
            button1.Text = strBuilder.ToString();

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Close_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            button4.Font = ConstPara.AppFont;
            button4.Text = strBuilder.ToString();

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Download_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            button2.Font = ConstPara.AppFont;
            button2.Text = strBuilder.ToString();

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Conn_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            _InfoText[0] = strBuilder.ToString();
            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Version_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            _InfoText[1] = strBuilder.ToString();
            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Size_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            _InfoText[2] = strBuilder.ToString();
            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Data_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            _InfoText[3] = strBuilder.ToString();
        }
        /// <summary>
        /// 发送过程中控件属性设置
        /// </summary>
        private void InitControl()
        {
            // This resets the bar for a new send and leaves only the interrupt button visible
            // until the send ends.
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            button4.Visible = false;
            button2.Visible = false;
            button1.Visible = true;

            // This hard-coded title is replaced right away by the localized title from
            // LanguageChanged.
            this.Text = "正在发送...";

            LanguageChanged();
        }
        /// <summary>
        /// 开始数据传送
        /// </summary>
        private void StartSend()
        {
            StringBuilder strBuilder = new StringBuilder(255);
            // Clears the download flag so that the version warning for the second card group can
            // appear again on this send.
            iswdownload = false;
            ConstPara.C_SerialSend.SInterrupt = false;
            // The interrupt flag is cleared before anything is sent, so a stale interrupt cannot
            // stop the new transfer.
            ConstPara.C_SerialSend.IsCommunication = ConstPara.C_FileHeaer.FileHeaderCommunication;

            SystemAPI.GetPrivateProfileString("UpdateForm", "Send_Ing_Text", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            this.Text = strBuilder.ToString();

            //传送清空指令
            if (_sendCurType == SendType.Clear)
            {
                // Each change to label1 also moves the progress bar, so "0/10" followed by "10/10"
                // shows an empty bar and then a full one around the single command.
                label1.Text = "0/10";
                ConstPara.C_SerialSend.ClearCmdFrame();
                label1.Text = "10/10";

                SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str15", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
                this.Text = strBuilder.ToString();

                ConstPara.C_SerialSend.SInterrupt = false;
                button1.Visible = false;
                button2.Visible = false;
                button4.Visible = true;
                button4.Select();

                return;
            }
            // This test frame decides the branch. TstResultW shows the download button. A true
            // return without TstResultW goes on to the real send. Any other result is treated as a
            // timeout, which shows an error and closes the form.
            bool isError = ConstPara.C_SerialSend.TstCmdFrame(false);
            if (ConstPara.C_SerialSend.TstResultW)
            {
                button2.Visible = true;
            }
            else if (isError&&!ConstPara.C_SerialSend.TstResultW)//查询无错误传送指令
            {
                // Only when the send fails in communication mode 1 is the download button offered,
                // so that button2_Click can retry after WriteMobileFrame.
                if (!SendCurTypeData()&&ConstPara.C_FileHeaer.FileHeaderCommMode==1)
                {
                    button2.Visible = true;
                }
            }
            else//查询超时
            {
                SystemAPI.GetPrivateProfileString("Message", "Message_Timeout", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
                UserAPI.ShowError(UserAPI.UserErrorType.User, strBuilder.ToString());
                Close();
            }
        }
        /// <summary>
        /// 按当前类型执行写指令
        /// </summary>
        /// <returns></returns>
        private bool SendCurTypeData()
        {
            bool bl = false;
            DialogResult dr = DialogResult.OK;

            #region 验证卡片型号
            // dr stays OK unless a version warning is shown. The first group of card models
            // compares the whole version string, and the second compares only its first four
            // characters.
            string plates = CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
            switch (plates)
            {
                case "F70-4A0":
                case "F70-4A1":
                case "F70-4A2":
                case "F70-4A3":

                case "F70-4U1":
                case "F70-4U2":
                case "F70-4U3":

                case "F70-5D0":
                case "F70-5D1":
                case "F70-5D2":
                case "F70-5D3":

                case "F70-5C1":
                case "F70-5C2":
                case "F70 4A0":

                if (ConstPara.C_SerialSend.HardVersion != new string(ConstPara.C_FileHeaer.FileHeaderVersion))
                {
                    dr = UserAPI.ShowWarning(_InfoText[1]);
                }
                break;

                case "F70-6W0":
                case "F70-6W1":
                case "F70-6W2":
                case "F70-6W3":

                case "F70-6D1":
                case "F70-6D2":
                case "F70-6D3":

                case "F70-6C2":

                case "F70-6U0":
                case "F70-6U1":

                // Example: a hardware version and a file version that begin with the same four
                // characters pass, even if the characters after them differ.
                if (ConstPara.C_SerialSend.HardVersion.Substring(0, 4) != new string(ConstPara.C_FileHeaer.FileHeaderVersion).Substring(0, 4))
                {
                    // After a successful download in button2_Click this warning is skipped for the
                    // second group only; the first group still checks the version.
                    if (!iswdownload)
                    {
                        dr = UserAPI.ShowWarning(_InfoText[1]);
                    }
                }
                break;
            }

            #endregion
            // The send goes ahead only if no warning was shown or the user answered it with OK;
            // otherwise the form closes and false is returned.
            if (dr != DialogResult.OK)
            {
                Close();
                return bl;
            }
            switch (_sendCurType)
            {
                case SendType.All:
                    #region 传送数据
                    //生成数据
                    ConstPara.C_SendData = new LedFileSerial(ConstPara.C_FileHeaer,
                        ConstPara.C_FileData, ConstPara.C_UnitConfig,this);
                    // The generator reports through SendData_ProgressEvent, so label1 shows
                    // generation progress before it shows send progress.
                    ConstPara.C_SendData.ProgressEvent += new LedFileSerial.ProgressEventHandle(SendData_ProgressEvent);

                    ConstPara.C_SendData.F60XGetLedFileSerialBytes();

                    // The size check uses whole kibibytes, rounded down. For example, 10,500 bytes
                    // gives 10, so any HardCapacity of 10 or less triggers the size warning and
                    // returns false.
                    int cursize = ConstPara.C_SendData.HeaderBytes.Length + ConstPara.C_SendData.DataBytes.Length;
                    if (ConstPara.C_SerialSend.HardCapacity <= cursize / 1024)//验证数据量
                    {
                        UserAPI.ShowWarning(_InfoText[2]);
                        return false;
                    }
                    label2.Text = _InfoText[3];
                    //F60串口通信方式
                    if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                    {
                        // In mode 0 the card version string chooses the frame type: the two listed
                        // versions get CardFrameType 1 and the U1 send routine, and every other
                        // version gets type 0.
                        string str=new string(ConstPara.C_FileHeaer.FileHeaderVersion);
                        if (str=="FUC0V100"||str=="FUB0V100")//判断传送的是不是U1卡
                        {
                            ConstPara.C_SerialSend.CardFrameType = 1;
                            bl = ConstPara.C_SerialSend._SerPort_DataSendU1(label1, ConstPara.C_SendData);
                        }
                        else
                        {
                            ConstPara.C_SerialSend.CardFrameType = 0;
                            bl = ConstPara.C_SerialSend._SerPort_DataSend(label1, ConstPara.C_SendData);
                        }
                    }
                    else
                    {
                        // Any mode other than 0 uses the general send routine with false as its
                        // third argument, and CardFrameType is left unchanged.
                        bl = ConstPara.C_SerialSend._SerPort_DataSend(label1, ConstPara.C_SendData,false);
                    }
                    //释放资源
                    ConstPara.C_SendData.Dispose();
                    // The payload object is released and cleared after the send, so the interrupt
                    // and close handlers see null once the transfer has finished.
                    ConstPara.C_SendData = null;
                    #endregion
                    break;
                case SendType.Time:
                    #region 时间同步
                    // Each single-command case follows the same pattern: mode 0 calls the command
                    // with its default, and other modes pass false.
                    label1.Text = "0/10";
                    if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                    {
                        bl = ConstPara.C_SerialSend.TimeCmdFrame(_sendCurTime);
                    }
                    else
                    {
                        bl = ConstPara.C_SerialSend.TimeCmdFrame(_sendCurTime,false);
                    }
                    label1.Text = "10/10";
                    #endregion
                    break;
                case SendType.OnOff:
                    #region 开关机
                    label1.Text = "0/10";
                    if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                    {
                        bl = ConstPara.C_SerialSend.OnOffCmdFrame(_SendOnOff);
                    }
                    else
                    {
                        bl = ConstPara.C_SerialSend.OnOffCmdFrame(_SendOnOff, false);
                    }
                    label1.Text = "10/10";
                    #endregion
                    break;
                // The clear command is already sent in StartSend, so this case only sets the
                // progress text.
                case SendType.Clear:
                    label1.Text = "0/10";
                    label1.Text = "10/10";
                    break;
                case SendType.Light:
                    #region 调节亮度
                    label1.Text = "0/10";
                    // The brightness bytes depend on the unit configuration as well as the
                    // requested level.
                    byte[] bytLight = ScrLightOperation.GetLightBytes(ConstPara.C_UnitConfig, _SendLight);
                    if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                    {
                        bl = ConstPara.C_SerialSend.LightCmdFrame(bytLight);
                    }
                    else
                    {
                        bl = ConstPara.C_SerialSend.LightCmdFrame(bytLight, false);
                    }
                    label1.Text = "10/10";
                    #endregion
                    break;
                case SendType.Timing:
                    #region 开关机时间
                    label1.Text = "0/10";
                    if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                    {
                        bl = ConstPara.C_SerialSend.TimingCmdFrame(GetTimingBytes());
                    }
                    else
                    {
                        bl = ConstPara.C_SerialSend.TimingCmdFrame(GetTimingBytes(),false);
                    }
                    label1.Text = "10/10";
                    #endregion
                    break;
            }
            // On failure the buttons keep their sending state and the caller decides what to show.
            if (!bl)
            {
                return bl;
            }
            StringBuilder strBuilder = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str15", "unknow", strBuilder, strBuilder.Capacity, ConstPara.LanguageFile);
            this.Text = strBuilder.ToString();

            // On success the title switches to the finished text, the interrupt flag is cleared,
            // and only the close button is left, with focus.
            ConstPara.C_SerialSend.SInterrupt = false;
            button1.Visible = false;
            button2.Visible = false;
            button4.Visible = true;
            button4.Select();

            return true;
        }
        /// <summary>
        /// 获取开机关机时间
        /// </summary>
        /// <returns></returns>
        private byte[] GetTimingBytes()
        {
            // The six-byte layout is on-time, off-time and week mask, each stored as two bytes,
            // low byte first.
            byte[] bytes = new byte[6];
            // 0xFFFF stays in both times when on/off control is disabled, so the first four bytes
            // are all 0xFF.
            ushort usTimeOn = 0xFFFF;
            ushort usTimeOff = 0xFFFF;
            ushort usWeek = ConstPara.C_FileHeaer.FileHeaderWeekOn;
            if (ConstPara.C_FileHeaer.FileHeaderUseOnOff)
            {
                // The hour and minute are each packed as two-digit BCD, with the hour in the high
                // byte. For example, 18:30 gives (16+8)<<8 = 0x1800, plus 3*16+0 = 0x30, which
                // makes 0x1830.
                usTimeOn = (ushort)((ConstPara.C_FileHeaer.FileHeaderOn.Hour / 10 * 16 + ConstPara.C_FileHeaer.FileHeaderOn.Hour % 10) << 8);
                usTimeOn += (ushort)(ConstPara.C_FileHeaer.FileHeaderOn.Minute / 10 * 16 + ConstPara.C_FileHeaer.FileHeaderOn.Minute % 10);

                usTimeOff = (ushort)((ConstPara.C_FileHeaer.FileHeaderOff.Hour / 10 * 16 + ConstPara.C_FileHeaer.FileHeaderOff.Hour % 10) << 8);
                usTimeOff += (ushort)(ConstPara.C_FileHeaer.FileHeaderOff.Minute / 10 * 16 + ConstPara.C_FileHeaer.FileHeaderOff.Minute % 10);
            }

            // Continuing the example, 0x1830 is stored as bytes[0]=0x30 and bytes[1]=0x18.
            bytes[0] = (byte)(usTimeOn % 256);
            bytes[1] = (byte)(usTimeOn / 256);

            bytes[2] = (byte)(usTimeOff % 256);
            bytes[3] = (byte)(usTimeOff / 256);

            bytes[4] = (byte)(usWeek % 256);
            bytes[5] = (byte)(usWeek / 256);

            return bytes;
        }
        /// <summary>
        /// 中断发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // C_SendData only exists during an All send, between its creation and its release in
            // SendCurTypeData, so it is checked before its own interrupt flag is set.
            if (ConstPara.C_SendData != null)
            {
                ConstPara.C_SendData.DInterrupt = true;
            }
            // The serial-level flag is set every time, because single commands have no payload
            // object.
            ConstPara.C_SerialSend.SInterrupt = true;
        }
        /// <summary>
        /// 窗体打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendForm_Shown(object sender, EventArgs e)
        {
            InitControl();
            // InitControl must run first so that the button texts and _InfoText are loaded before
            // SendCurTypeData uses them. The send starts after this handler: a Close() inside it
            // would keep Mono from raising Shown at the next ShowDialog of this form.
            BeginInvoke(new MethodInvoker(StartSend));
        }
        /// <summary>
        /// 数据生成时进度处理
        /// </summary>
        /// <param name="curpro">当前进度值</param>
        /// <param name="countpro">总进度长度</param>
        private void SendData_ProgressEvent(int curpro,int countpro)
        {
            // Generation progress replaces the caption and the counts; SendCurTypeData sets the
            // caption back to the data text afterwards.
            label2.Text = "生成数据";
            label1.Text = curpro.ToString() + "/" + countpro.ToString();
        }
        /// <summary>
        /// 进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_TextChanged(object sender, EventArgs e)
        {
            // label1 must hold "current/total" integers. Maximum is set before Value so the new
            // value falls inside the range; for example, "3/5" sets Maximum to 5 and Value to 3.
            string[] value = label1.Text.Split('/');
            progressBar1.Maximum = Convert.ToInt32(value[1]);
            progressBar1.Value = Convert.ToInt32(value[0]); 
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both interrupt flags are cleared on close, so an interrupted send does not block the
            // next one started from a new dialog.
            if (ConstPara.C_SendData != null)
            {
                ConstPara.C_SendData.DInterrupt = false;
            }
            if (ConstPara.C_SerialSend.SInterrupt)
            {
                ConstPara.C_SerialSend.SInterrupt = false;
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the download frame and the resend run on the UI
            // thread.
            this.button2.Enabled = false;
            if (ConstPara.C_SerialSend.WriteMobileFrame(false))
            {
                // A successful download marks the resend, so SendCurTypeData skips the version
                // warning for the second card group.
                iswdownload = true;
                SendCurTypeData();
            }
            this.button2.Enabled = true;
        }
        /// <summary>
        /// Set by button2_Click and cleared by StartSend; it is read only by the version check in
        /// SendCurTypeData.
        /// </summary>
        private bool iswdownload;
    }
}
