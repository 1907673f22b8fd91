using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelveNo.F60;
using TelveNo.F60.UserForms;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// Sending to the card: SendForm over the serial port, ClearProForm and
    /// ProgressFrom over the network, each against the card stand-in (stubs/bin/CardStub.exe,
    /// built by "dotnet build stubs/CardStub"), which a test starts with its own INI and folder.
    /// The serial tests need the test run started with LD_PRELOAD=stubs/bin/ptyshim.so.
    /// </summary>
    public class CommTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CommTests-" + Guid.NewGuid().ToString("N"));
        private Process _card;
        private int _boxes;

        public CommTests()
        {
            Directory.CreateDirectory(_dir);
            // ConstPara as InitUseVar sets it, with the INI copied to the test's folder and a new
            // project (one screen, from [ScrDefault]) as the start makes when there is none
            TestProgram.Start(_dir, "Scr_Width", "256", "Scr_Height", "64");
            TestProgram.NewProject(Path.Combine(_dir, "App1.F70Proj"));
            ConstPara.LocalIP = null;
            ConstPara.LocalSubnet = null;
            ConstPara.CurIP = new byte[4];
            ConstPara.CurMask = new byte[4];
        }

        public void Dispose()
        {
            if (ConstPara.C_SerialSend != null)
            {
                ConstPara.C_SerialSend.CloseSerPort();
                ConstPara.C_SerialSend = null;
            }
            if (ConstPara.CurSocket != null)
            {
                ConstPara.CurSocket.Close();
                ConstPara.CurSocket = null;
            }
            if (_card != null && !_card.HasExited)
            {
                _card.Kill();
                _card.WaitForExit();
            }
            Directory.Delete(_dir, true);
        }

        #region helpers
        /// <summary>
        /// Starts the stand-in, then opens the port it names in the INI as InitUseVar does.
        /// </summary>
        private void StartCard(params string[] args)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            string exe = Path.Combine(root, "stubs", "bin", "CardStub.exe");
            Assert.True(File.Exists(exe), "build the stand-in: dotnet build stubs/CardStub");
            // an address of its own, apart from a stand-in a user may have running on 127.0.0.2
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --ini \"" + ConstPara.AppConfigFile
                + "\" --dir \"" + _dir + "\" --ip 127.0.0." + new Random().Next(3, 255)
                + " --version " + new string(ConstPara.C_FileHeaer.FileHeaderVersion) + " " + string.Join(" ", args));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            ManualResetEvent ready = new ManualResetEvent(false);
            _card = Process.Start(info);
            _card.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("ready")) ready.Set(); };
            _card.BeginOutputReadLine();
            Assert.True(ready.WaitOne(30000), "the stand-in did not start");

            StringBuilder comName = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("SerPort", "Ser_ComName", "设备未就绪", comName, comName.Capacity, ConstPara.AppConfigFile);
            ConstPara.C_SerialSend = new SerialSendData(SystemAPI.GetPrivateProfileInt("SerPort", "Ser_BaudRate", 9600, ConstPara.AppConfigFile));
            Assert.True(ConstPara.C_SerialSend.ReSerialSendData(comName.ToString()),
                "the port did not open: run the tests with LD_PRELOAD=<repo>/stubs/bin/ptyshim.so");
        }

        /// <summary>
        /// The network side as InitUseVar joins it: LedSocket, with the replies going to
        /// WinMainForm's parser (on an uninitialised WinMainForm: the parser uses no field of it).
        /// </summary>
        private void StartSocket()
        {
            WinMainForm main = (WinMainForm)FormatterServices.GetUninitializedObject(typeof(WinMainForm));
            GC.SuppressFinalize(main);
            ConstPara.CurSocket = new LedSocket();
            ConstPara.CurSocket.ReceiveEvent += (LedSocket.ReceiveHandle)Delegate.CreateDelegate(typeof(LedSocket.ReceiveHandle), main,
                typeof(WinMainForm).GetMethod("bsocket_ReceiveEvent", BindingFlags.Instance | BindingFlags.NonPublic));
            ConstPara.CurSocket.Start();
            LocalNetWork.GetLoacalIPList();
        }

        /// <summary>
        /// Runs a job, closing (OK) and counting the message boxes it shows.
        /// </summary>
        private void Run(Action job)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    _boxes++;
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            job();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// SendForm as WinMainForm shows it for one job; true when it ends showing success.
        /// </summary>
        private bool Send(SendForm.SendType type, Action<SendForm> set = null)
        {
            using (SendForm form = new SendForm())
            {
                form.SendCurType = type;
                if (set != null)
                {
                    set(form);
                }
                Run(() => form.Show());
                bool done = !form.IsDisposed && form.Controls.Find("button4", true)[0].Visible;
                if (!form.IsDisposed)
                {
                    form.Close();
                }
                return done;
            }
        }

        /// <summary>
        /// A picture over the whole screen in the program, as AddObjData adds it (about 2 KB).
        /// </summary>
        private static void AddPicture()
        {
            DataEntity pict = new DataEntity(ConstPara.C_ActArea.GetDataIndex(), DataEntity.EntityType.Pict, new Point(0, 0), new Size(256, 64));
            ConstPara.C_ActArea.DataAdd(pict);
            ConstPara.C_ActArea.RecordAdd(new RecordDescription(pict.DataEntityIndex.ToString()));
            pict.DataEntityStr = "\\logo.bmp";
            Bitmap bmp = new Bitmap(256, 64);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Red);
                g.FillEllipse(Brushes.Black, 10, 5, 200, 50);
            }
            pict.DataEntityBitmap = bmp;
        }

        /// <summary>
        /// The screen's bytes as SendForm and ProgressFrom generate them: HeaderBytes + DataBytes.
        /// </summary>
        private static byte[] Generated()
        {
            using (Form owner = new Form())
            {
                LedFileSerial data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, owner);
                data.F60XGetLedFileSerialBytes();
                byte[] bytes = data.HeaderBytes.Concat(data.DataBytes).ToArray();
                data.Dispose();
                return bytes;
            }
        }

        /// <summary>
        /// The upload as the stand-in reassembled it.
        /// </summary>
        private byte[] Kept()
        {
            return File.ReadAllBytes(Path.Combine(_dir, "upload.bin"));
        }

        private string[] CardLog()
        {
            return File.ReadAllLines(Path.Combine(_dir, "card.log"));
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
        #endregion

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void SerialProgramsAreSent(int commMode)
        {
            ConstPara.C_FileHeaer.FileHeaderCommMode = commMode;
            AddPicture();
            StartCard();
            Assert.True(Send(SendForm.SendType.All));
            Assert.Equal(Generated(), Kept());
        }

        [Fact]
        public void SerialCardWithTooLittleCapacityIsRefused()
        {
            // the capacity in KB must exceed the bytes' whole KB
            AddPicture();
            StartCard("--capacity", (Generated().Length / 1024).ToString());
            Assert.False(Send(SendForm.SendType.All));
            Assert.Equal(1, _boxes);
            Assert.Equal(new[] { "serial 01 test" }, CardLog().Skip(1));
        }

        [Fact]
        public void SerialClockIsSet()
        {
            StartCard();
            uint seconds = Convert.ToUInt32((DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds);
            Assert.True(Send(SendForm.SendType.Time, f => f.SendCurTime = seconds));
            Assert.Contains(CardLog(), l => l.StartsWith("serial 07 time " + Hex(BitConverter.GetBytes(seconds)) + " "));
        }

        [Fact]
        public void SerialChipIdIsAnswered()
        {
            StartCard();
            Assert.True(ConstPara.C_SerialSend.ChipIdCmdFrame());
            Assert.Contains("serial 11 chip-id", CardLog());
        }

        [Fact]
        public void SerialScreenTurnsOff()
        {
            StartCard();
            Assert.True(Send(SendForm.SendType.OnOff, f => f.SendOnOff = SerialSendData.ONOFFType.OFF));
            Assert.Contains("serial 09 onoff 02", CardLog());
        }

        [Fact]
        public void SerialBrightnessIsSet()
        {
            StartCard();
            string light = Hex(ScrLightOperation.GetLightBytes(ConstPara.C_UnitConfig, 3));
            Assert.True(Send(SendForm.SendType.Light, f => f.SendLight = 3));
            Assert.Contains("serial 08 light " + light, CardLog());
        }

        [Fact]
        public void SerialTimedOnOffIsSet()
        {
            StartCard();
            ConstPara.C_FileHeaer.FileHeaderUseOnOff = true;
            ConstPara.C_FileHeaer.FileHeaderOn = new DateTime(2000, 1, 1, 7, 30, 0);
            ConstPara.C_FileHeaer.FileHeaderOff = new DateTime(2000, 1, 1, 22, 15, 0);
            ConstPara.C_FileHeaer.FileHeaderWeekOn = 0x7F;
            Assert.True(Send(SendForm.SendType.Timing));
            Assert.Contains("serial 10 timing 300715227F00", CardLog());
        }

        [Fact]
        public void SerialCardIsCleared()
        {
            StartCard();
            Assert.True(Send(SendForm.SendType.Clear));
            Assert.Contains("serial 0A clear", CardLog());
        }

        [Fact]
        public void SerialCardThatDoesNotAnswerTimesOut()
        {
            StartCard("--silent");
            Assert.False(Send(SendForm.SendType.OnOff, f => f.SendOnOff = SerialSendData.ONOFFType.ON));
            // the connection test written four times, the time-out shown, nothing else sent
            Assert.Equal(new[] { "serial 01 test", "serial 01 repeat", "serial 01 repeat", "serial 01 repeat" }, CardLog().Skip(1));
            Assert.Equal(1, _boxes);
        }

        /// <summary>
        /// WinMainForm shows one SendForm for every send: after a send that timed out, the next
        /// ShowDialog starts its send and the bytes reach the card.
        /// </summary>
        [Fact]
        public void SerialSendAfterATimeOutStarts()
        {
            AddPicture();
            StartCard("--silent");
            using (SendForm form = new SendForm())
            {
                form.SendCurType = SendForm.SendType.All;
                Assert.False(ShowDialog(form));
                _card.Kill();
                _card.WaitForExit();
                ConstPara.C_SerialSend.CloseSerPort();
                StartCard();
                Assert.True(ShowDialog(form));
            }
            Assert.Equal(Generated(), Kept());
        }

        /// <summary>
        /// ShowDialog as WinMainForm calls it; true when the send ends showing success (the
        /// dialog is then closed), false when the dialog closes itself or does nothing for 20 s.
        /// </summary>
        private bool ShowDialog(SendForm form)
        {
            bool done = false;
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                done = form.Visible && form.Controls.Find("button4", true)[0].Visible;
                if (done || ++ticks == 200)
                {
                    timer.Stop();
                    form.Close();
                }
            };
            timer.Start();
            Run(() => form.ShowDialog());
            timer.Dispose();
            return done;
        }

        [Fact]
        public void NetworkProgramsAreSent()
        {
            ConstPara.C_FileHeaer.FileHeaderCommMode = 2;
            AddPicture();
            StartCard();
            StartSocket();
            using (ProgressFrom form = new ProgressFrom())
            {
                form.LoadLanguage();
                Run(() => form.Show());
                ProgressBar bar = (ProgressBar)form.Controls.Find("progressBar1", true)[0];
                Assert.Equal(bar.Maximum, bar.Value);
            }
            Assert.Equal(0, _boxes);
            Assert.Equal(ConstPara.C_SendData.HeaderBytes.Concat(ConstPara.C_SendData.DataBytes), Kept());
        }

        [Fact]
        public void NetworkScreenTurnsOff()
        {
            StartCard();
            StartSocket();
            ConstPara.C_FileHeaer.FileHeaderCommMode = 2;
            using (ClearProForm form = new ClearProForm())
            {
                form.LoadLanguage();
                form.uType = 2;
                form.Show();
                Run(() => ((Button)form.Controls.Find("button1", true)[0]).PerformClick());
                Assert.Equal(100, ((ProgressBar)form.Controls.Find("progressBar1", true)[0]).Value);
            }
            Assert.Equal(LocalNetWork.GetDeviceIP(), new IPAddress(ConstPara.CurIP));
            Assert.Contains("net 39 onoff 02", CardLog());
        }

        [Fact]
        public void NetworkCardIsRestarted()
        {
            StartCard();
            StartSocket();
            using (ClearProForm form = new ClearProForm())
            {
                form.LoadLanguage();
                form.uType = 0;
                form.Show();
                Run(() => ((Button)form.Controls.Find("button1", true)[0]).PerformClick());
                Assert.Equal(100, ((ProgressBar)form.Controls.Find("progressBar1", true)[0]).Value);
            }
            Assert.Contains("net 3F clear", CardLog());
        }
    }
}
