using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TelveNo.F60
{
    /// <summary>
    /// 串口发送 (ConstPara.C_SerialSend): SendForm 的通讯模式 0 和 1. The commands are ComF60's;
    /// the program upload runs 开始配置 → 配置数据 → 开始动态区 → 动态数据 → 结束. Mono raises no
    /// DataReceived, so CommRetry reads each reply itself before ComF60 checks it.
    /// </summary>
    public class SerialSendData : ComF60
    {
        public delegate void TimeOutEventHandle();
        /// <summary>
        /// 发送超时: a frame could not be written out within the wait time.
        /// </summary>
        public event TimeOutEventHandle TimeOutEvent;

        // 配置数据帧 LEN = 96B, 动态数据帧 LEN = 0-100B (ComF60)
        private const int ConfFrameLen = 96;
        private const int ActFrameLen = 100;
        // 回复已收齐: 串口静止的毫秒数
        private const int ReplyQuiet = 5;

        public SerialSendData(int baudRate) : base()
        {
            BaudRate = baudRate;
        }

        /// <summary>
        /// 中断发送: stops the retries of the command being sent.
        /// </summary>
        public bool SInterrupt
        {
            get { return sendInterrupt; }
            set { sendInterrupt = value; }
        }

        public bool IsCommunication { get; set; }

        public int CardFrameType { get; set; }

        /// <summary>
        /// 测试后需先下载: the HW test reply carries no such request, so always false.
        /// </summary>
        public bool TstResultW
        {
            get { return false; }
        }

        /// <summary>
        /// 重新打开串口; false when the port cannot be opened (for example "设备未就绪").
        /// </summary>
        public bool ReSerialSendData(string portName)
        {
            try
            {
                CloseSerPort();
                PortName = portName;
                // SerialPort.Open without ComF60's DataReceived handler: CommRetry reads the replies.
                ((System.IO.Ports.SerialPort)this).Open();
            }
            catch (Exception)
            {
            }
            return IsOpen;
        }

        public void CloseSerPort()
        {
            if (IsOpen)
            {
                Close();
            }
        }

        /// <summary>
        /// 连接测试: fills HardVersion and HardCapacity. pflag: false at every call.
        /// </summary>
        public bool TstCmdFrame(bool pflag)
        {
            return PortCmd(TstCmdFrame);
        }

        // 通讯模式 1: the same HW frames as mode 0 (pflag is false at every call)
        public bool TimeCmdFrame(uint times, bool pflag)
        {
            return PortCmd(() => TimeCmdFrame(times));
        }

        public bool OnOffCmdFrame(ONOFFType poper, bool pflag)
        {
            return PortCmd(() => OnOffCmdFrame(poper));
        }

        public bool TimingCmdFrame(byte[] timingbytes, bool pflag)
        {
            return PortCmd(() => TimingCmdFrame(timingbytes));
        }

        public bool LightCmdFrame(byte[] lightbytes, bool pflag)
        {
            return PortCmd(() => LightCmdFrame(lightbytes));
        }

        /// <summary>
        /// 清空: SendForm sends it without a connection test, so a closed port gives false.
        /// </summary>
        public override bool ClearCmdFrame()
        {
            return PortCmd(base.ClearCmdFrame);
        }

        /// <summary>
        /// 数据下载 (SendForm, after a failed mode-1 send): the mobile module's own frames are not
        /// in the code; on the HW link it connects to the card again before the resend.
        /// </summary>
        public bool WriteMobileFrame(bool pflag)
        {
            return TstCmdFrame(pflag);
        }

        public bool _SerPort_DataSend(Label plabel, LedFileSerial pdata)
        {
            return PortCmd(() => Upload(plabel, pdata));
        }

        public bool _SerPort_DataSend(Label plabel, LedFileSerial pdata, bool pflag)
        {
            return PortCmd(() => Upload(plabel, pdata));
        }

        public bool _SerPort_DataSendU1(Label plabel, LedFileSerial pdata)
        {
            return PortCmd(() => Upload(plabel, pdata));
        }

        /// <summary>
        /// 发送节目: header in Conf frames, data in Act frames; plabel shows "sent/total" bytes.
        /// </summary>
        private bool Upload(Label plabel, LedFileSerial pdata)
        {
            byte[] header = pdata.HeaderBytes;
            byte[] data = pdata.DataBytes;
            int count = header.Length + data.Length;
            int sent = 0;
            plabel.Text = "0/" + count.ToString();
            if (!SConfCmdFrame())
            {
                return false;
            }
            for (int i = 0; i < header.Length; i += ConfFrameLen)
            {
                // ConfCmdFrame1 sends the first (length - 100) bytes of its array
                byte[] part = new byte[Math.Min(ConfFrameLen, header.Length - i) + 100];
                Array.Copy(header, i, part, 0, part.Length - 100);
                if (!ConfCmdFrame1(part))
                {
                    return false;
                }
                sent += part.Length - 100;
                plabel.Text = sent.ToString() + "/" + count.ToString();
            }
            if (!SProgramCmdFrame())
            {
                return false;
            }
            for (int i = 0; i < data.Length; i += ActFrameLen)
            {
                byte[] part = new byte[Math.Min(ActFrameLen, data.Length - i)];
                Array.Copy(data, i, part, 0, part.Length);
                if (!ProgramCmdFrame(part))
                {
                    return false;
                }
                sent += part.Length;
                plabel.Text = sent.ToString() + "/" + count.ToString();
            }
            return EndCmdFrame();
        }

        /// <summary>
        /// 等待回复: waits up to _retryWait ms for the reply, reads it once the port has been quiet
        /// for ReplyQuiet ms, then ComF60 checks it and sets the command's flag.
        /// </summary>
        protected override void CommRetry()
        {
            int start = Environment.TickCount;
            int last = start;
            int count = 0;
            while (!sendInterrupt)
            {
                Application.DoEvents();
                Thread.Sleep(1);
                int now = Environment.TickCount;
                if (BytesToRead != count)
                {
                    count = BytesToRead;
                    last = now;
                }
                if ((count > 0 && now - last >= ReplyQuiet) || now - start > _retryWait)
                {
                    break;
                }
            }
            if (count > 0)
            {
                ComF60_DataReceived(this, null);
            }
            // With no reply there is nothing to check, unless the frame is still not written out.
            if (count > 0 || BytesToWrite > 0)
            {
                try
                {
                    base.CommRetry();
                }
                catch (TimeoutException)
                {
                    if (TimeOutEvent != null)
                    {
                        TimeOutEvent();
                    }
                }
            }
        }

        /// <summary>
        /// 串口未打开或已断开时命令失败, 不抛出.
        /// </summary>
        private bool PortCmd(Func<bool> pcmd)
        {
            try
            {
                return pcmd();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
