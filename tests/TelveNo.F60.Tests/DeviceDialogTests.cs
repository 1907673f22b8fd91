/*
 * Runs the device dialogs non-modally and presses their buttons, then checks what reached the card
 * by reading the card.log written by the CardStub process. StartCard launches that process under
 * mono and waits for its "ready" line. It then opens the serial port named in the INI and starts a
 * LedSocket whose replies go to WinMainForm's private reply handler. Modal message boxes and
 * progress forms that appear during a click are answered by a timer inside Run. Dispose closes the
 * serial port and socket held in ConstPara, kills the process and deletes the temp folder, so no
 * state carries into the next test.
 */
using System;
using System.Diagnostics;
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
    /// The device dialogs driven through their controls, shown non-modally, against the
    /// card stand-in (stubs/bin/CardStub.exe, "dotnet build stubs/CardStub"), as CommTests starts
    /// it; the serial ones need the run started with LD_PRELOAD=stubs/bin/ptyshim.so.
    /// </summary>
    public class DeviceDialogTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "DeviceDialogTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The CardStub process; it stays null in tests that need no card, such as the export
        /// tests.
        /// </summary>
        private Process _card;
        /// <summary>
        /// Counts the message boxes Run answered, across every click in one test.
        /// </summary>
        private int _boxes;

        public DeviceDialogTests()
        {
            // ConstPara as InitUseVar sets it, on a new project made from the copied INI
            Directory.CreateDirectory(_dir);
            // No card, colour or width overrides, so the INI's own screen settings apply.
            TestProgram.Start(_dir);
            TestProgram.NewProject(Path.Combine(_dir, "App1.F70Proj"));
            // Network addresses cleared so that each test starts from no selected adapter or
            // device.
            ConstPara.LocalIP = null;
            ConstPara.LocalSubnet = null;
            ConstPara.CurIP = new byte[4];
            ConstPara.CurMask = new byte[4];
        }

        public void Dispose()
        {
            // Shared ConstPara connections are closed and nulled so the next test, which reuses
            // the same static state, opens its own.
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
            // Killed only if still running, then waited on so the folder delete below is not
            // racing the process's open log file.
            if (_card != null && !_card.HasExited)
            {
                _card.Kill();
                _card.WaitForExit();
            }
            Directory.Delete(_dir, true);
        }

        #region helpers
        /// <summary>
        /// The stand-in on a loopback address of its own, then its port opened and the network
        /// side joined to WinMainForm's reply parser, as InitUseVar does.
        /// </summary>
        private void StartCard(params string[] args)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder containing stubs is found.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            string exe = Path.Combine(root, "stubs", "bin", "CardStub.exe");
            Assert.True(File.Exists(exe), "build the stand-in: dotnet build stubs/CardStub");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --ini \"" + ConstPara.AppConfigFile
                + "\" --dir \"" + _dir + "\" --ip 127.0.0." + new Random().Next(3, 255)
                + " --version " + new string(ConstPara.C_FileHeaer.FileHeaderVersion) + " " + string.Join(" ", args));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // Set from the output reader thread when the process prints a line starting with
            // "ready"; the test fails after 30 seconds without it.
            ManualResetEvent ready = new ManualResetEvent(false);
            _card = Process.Start(info);
            _card.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("ready")) ready.Set(); };
            _card.BeginOutputReadLine();
            Assert.True(ready.WaitOne(30000), "the stand-in did not start");

            StringBuilder comName = new StringBuilder(255);
            // The serial port name comes from the same INI the card was given, so both sides use
            // the same device.
            SystemAPI.GetPrivateProfileString("SerPort", "Ser_ComName", "设备未就绪", comName, comName.Capacity, ConstPara.AppConfigFile);
            ConstPara.C_SerialSend = new SerialSendData(9600);
            Assert.True(ConstPara.C_SerialSend.ReSerialSendData(comName.ToString()),
                "the port did not open: run the tests with LD_PRELOAD=<repo>/stubs/bin/ptyshim.so");

            // Created without running its constructor, so no main window or designer controls are
            // built; only the private reply handler is needed.
            WinMainForm main = (WinMainForm)FormatterServices.GetUninitializedObject(typeof(WinMainForm));
            // The object was never constructed, so its finalizer must not run on it.
            GC.SuppressFinalize(main);
            ConstPara.CurSocket = new LedSocket();
            // Binds the socket's ReceiveEvent to WinMainForm's private bsocket_ReceiveEvent
            // through reflection, as the main form wires its own socket.
            ConstPara.CurSocket.ReceiveEvent += (LedSocket.ReceiveHandle)Delegate.CreateDelegate(typeof(LedSocket.ReceiveHandle), main,
                typeof(WinMainForm).GetMethod("bsocket_ReceiveEvent", BindingFlags.Instance | BindingFlags.NonPublic));
            ConstPara.CurSocket.Start();
            // Fills the local adapter list after the socket is running, so the dialogs can find
            // the card's loopback address.
            LocalNetWork.GetLoacalIPList();
        }

        /// <summary>
        /// Runs a job, answering (OK) and counting the message boxes it shows; a ProgressFrom is
        /// closed once it says it has finished.
        /// </summary>
        private void Run(Action job)
        {
            // A ProgressFrom whose title equals this language string has finished and is closed.
            string finished = Lang("OtherWForm", "OtherWForm_Str15");
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // Copied into a list first, because answering or closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        _boxes++;
                        // Setting DialogResult on a modal form ends its ShowDialog, which lets the
                        // click that opened it carry on.
                        open.DialogResult = DialogResult.OK;
                    }
                    else if (open is ProgressFrom && open.Text == finished)
                    {
                        open.Close();
                    }
                }
            };
            timer.Start();
            // The job may block in a modal loop; the timer keeps ticking inside that loop, and
            // Pump afterwards lets late replies and closes be handled.
            job();
            Pump();
            timer.Stop();
            timer.Dispose();
        }

        private static void Pump()
        {
            // Ten rounds of DoEvents with 10 ms sleeps, about 100 ms, give queued messages and
            // socket replies time to arrive.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The dialog shown non-modally after its LoadLanguage (the Shown handler calls it too
        /// where no caller does), its Shown handler run.
        /// </summary>
        private static T Show<T>(T form) where T : Form
        {
            // Found only when LoadLanguage is public; dialogs without it are shown as they are.
            MethodInfo load = typeof(T).GetMethod("LoadLanguage");
            if (load != null)
            {
                load.Invoke(form, null);
            }
            form.Show();
            Pump();
            return form;
        }

        private static TC Get<TC>(Form form, string name) where TC : Control
        {
            return (TC)form.Controls.Find(name, true)[0];
        }

        private void Click(Form form, string button)
        {
            Run(() => Get<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// SendForm's serial send, as WinMainForm shows it after the dialog's OK
        /// </summary>
        private static bool Send(SendForm.SendType type, int light = 0)
        {
            using (SendForm form = new SendForm())
            {
                form.SendCurType = type;
                form.SendLight = light;
                form.Show();
                Pump();
                // Counts as success when the form was not closed during sending and its button4
                // has become visible.
                return !form.IsDisposed && Get<Button>(form, "button4").Visible;
            }
        }

        private string[] CardLog()
        {
            return File.ReadAllLines(Path.Combine(_dir, "card.log"));
        }

        private static string Lang(string section, string key)
        {
            StringBuilder sb = new StringBuilder(255);
            // Missing keys return "unknow", which would make any comparison against a dialog label
            // fail.
            SystemAPI.GetPrivateProfileString(section, key, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            return sb.ToString();
        }

        private static string Hex(byte[] bytes)
        {
            // BitConverter writes bytes as "0A-FF"; removing the dashes gives "0AFF", the form the
            // card log uses.
            return BitConverter.ToString(bytes).Replace("-", "");
        }
        #endregion

        [Fact]
        public void BrightnessLevelIsChosenAndSentOverSerial()
        {
            StartCard();
            using (LightSetForm form = Show(new LightSetForm()))
            {
                // The dialog opens on the brightness level already stored in the file header.
                Assert.Equal(ConstPara.C_FileHeaer.FileHeaderLight, Get<ComboBox>(form, "Levelcmb").SelectedIndex);
                Get<ComboBox>(form, "Levelcmb").SelectedIndex = 4;
                Click(form, "OKbtn");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(4, form.LightLv);
                Assert.Equal(4, ConstPara.C_FileHeaer.FileHeaderLight);
                Assert.True(Send(SendForm.SendType.Light, form.LightLv));
            }
            // The log entry holds the bytes GetLightBytes builds for level 4 from the unit
            // configuration, so the test stays independent of that encoding.
            Assert.Contains("serial 08 light " + Hex(ScrLightOperation.GetLightBytes(ConstPara.C_UnitConfig, 4)), CardLog());
        }

        [Fact]
        public void TimedOnOffIsSetAndSentOverSerial()
        {
            StartCard();
            using (TimingForm form = Show(new TimingForm()))
            {
                Get<CheckBox>(form, "UseOnOffchk").Checked = true;
                // 7.5 and 22.25 hours give 07:30 and 22:15.
                Get<DateTimePicker>(form, "Ondtp").Value = DateTime.Today.AddHours(7.5);
                Get<DateTimePicker>(form, "Offdtp").Value = DateTime.Today.AddHours(22.25);
                Get<CheckBox>(form, "Week0chk").Checked = false;
                Get<CheckBox>(form, "Week6chk").Checked = false;
                Click(form, "OKbtn");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.True(ConstPara.C_FileHeaer.FileHeaderUseOnOff);
            // Week0chk and Week6chk clear bits 0 and 6 of 0x7F, leaving 0x3E.
            Assert.Equal(0x3E, ConstPara.C_FileHeaer.FileHeaderWeekOn);
            Assert.True(Send(SendForm.SendType.Timing));
            // The payload is 30 07, 15 22, 3E and 00: minutes then hours in BCD for on and off,
            // then the week bits.
            Assert.Contains("serial 10 timing 300715223E00", CardLog());
        }

        [Fact]
        public void ClockIsSetOverTheNetwork()
        {
            StartCard();
            // Seconds since 2000-01-01 taken before sending, the same count the card receives.
            uint before = Convert.ToUInt32((DateTime.Now - new DateTime(2000, 1, 1)).TotalSeconds);
            using (CorrTimeForm form = Show(new CorrTimeForm()))
            {
                Click(form, "Sendbtn");
                Assert.Equal(100, Get<ProgressBar>(form, "Sendpgb").Value);
            }
            string line = CardLog().Single(l => l.StartsWith("net 37 time "));
            // The four hex bytes after the 12-character "net 37 time " prefix are decoded in the
            // machine's byte order into the sent seconds.
            uint sent = BitConverter.ToUInt32(Enumerable.Range(0, 4).Select(i => Convert.ToByte(line.Substring(12 + 2 * i, 2), 16)).ToArray(), 0);
            // One second earlier to five seconds later allows for rounding and for the time the
            // send takes.
            Assert.InRange(sent, before - 1, before + 5);
        }

        [Fact]
        public void BrightnessIsSetOverTheNetwork()
        {
            StartCard();
            using (BrightFrom form = Show(new BrightFrom()))
            {
                Get<ComboBox>(form, "Levelcmb").SelectedIndex = 2;
                Click(form, "OKbtn");
                Assert.Equal(100, Get<ProgressBar>(form, "Sendpgb").Value);
            }
            Assert.Contains("net 38 light " + Hex(ScrLightOperation.GetLightBytes(ConstPara.C_UnitConfig, 2)), CardLog());
        }

        [Fact]
        public void TimedOnOffIsSetOverTheNetwork()
        {
            StartCard();
            using (TrunTimgingForm form = Show(new TrunTimgingForm()))
            {
                Get<CheckBox>(form, "UseOnOffchk").Checked = true;
                Get<DateTimePicker>(form, "Ondtp").Value = DateTime.Today.AddHours(6);
                Get<DateTimePicker>(form, "Offdtp").Value = DateTime.Today.AddHours(23.5);
                Click(form, "OKbtn");
                Assert.Equal(100, Get<ProgressBar>(form, "Sendpgb").Value);
            }
            // 06:00 and 23:30 give 00 06 and 30 23; all seven week bits stay set as 7F.
            Assert.Contains("net 3A timing 000630237F00", CardLog());
        }

        [Fact]
        public void NetworkCommandWithNoCardAnsweringSendsNothing()
        {
            // In --silent mode the card does not answer, so the dialog must stop after its search
            // and report the language string OtherWForm_Str2.
            StartCard("--silent");
            using (CorrTimeForm form = Show(new CorrTimeForm()))
            {
                Click(form, "Sendbtn");
                Assert.Equal(Lang("OtherWForm", "OtherWForm_Str2"), Get<Label>(form, "Infolbl").Text);
            }
            Assert.DoesNotContain(CardLog(), l => l.StartsWith("net 37"));
        }

        [Fact]
        public void ProgramsAreExportedToAFolder()
        {
            string disk = Path.Combine(_dir, "udisk");
            Directory.CreateDirectory(disk);
            using (ExportForm form = Show(new ExportForm()))
            {
                Get<ComboBox>(form, "Diskcmb").Text = disk;
                Click(form, "Exportbtn");
            }
            // One message box is expected, the one shown after the export.
            Assert.Equal(1, _boxes);
            LedFileSerial data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, null);
            data.F60XGetLedFileSerialBytes();
            byte[] file = File.ReadAllBytes(Path.Combine(disk, "LEDSCR.DAT"));
            byte[] block = new byte[4096];
            // The first 4096 bytes of the file are a header block that is decrypted 8 bytes at a
            // time with DecryptByte.
            for (int i = 0; i < 4096; i += 8)
            {
                Array.Copy(data.DecryptByte(file.Skip(i).Take(8).ToArray(), "KEY_HERE"), 0, block, i, 8);
            }
            // Rounds the data length up to a multiple of 512: for example 1000 bytes gives 1536 /
            // 512 * 512 = 1024.
            int dataLength = (data.DataBytes.Length + 511) / 512 * 512;
            // Header block layout: 16 zero bytes, the int 4096 at offset 16, the padded data
            // length at 20, then the header bytes from 24.
            Assert.Equal(new byte[16], block.Take(16));
            Assert.Equal(4096, BitConverter.ToInt32(block, 16));
            Assert.Equal(dataLength, BitConverter.ToInt32(block, 20));
            Assert.Equal(data.HeaderBytes, block.Skip(24).Take(data.HeaderBytes.Length));
            // After the header block the file holds the data followed by zeros up to the padded
            // length.
            Assert.Equal(data.DataBytes.Concat(new byte[dataLength - data.DataBytes.Length]), file.Skip(4096));
        }

        [Fact]
        public void ExportWithoutADiskWritesNothing()
        {
            using (ExportForm form = Show(new ExportForm()))
            {
                Get<ComboBox>(form, "Diskcmb").Text = Path.Combine(_dir, "no-such-disk");
                Click(form, "Exportbtn");
            }
            Assert.Equal(1, _boxes);
            Assert.Empty(Directory.GetFiles(_dir, "LEDSCR.DAT", SearchOption.AllDirectories));
        }

        [Fact]
        public void DeviceListFindsTheCardAndTheProgramsGoToIt()
        {
            StartCard();
            using (DevicesList form = Show(new DevicesList()))
            {
                ListView list = Get<ListView>(form, "Deviceslvw");
                Click(form, "Searchbtn");
                // The search must list exactly one device, the one at the address LocalNetWork
                // chose, with the card's hardware address in column 3.
                Assert.Equal(LocalNetWork.GetDeviceIP().ToString(), list.Items.Cast<ListViewItem>().Single().Text);
                Assert.Equal("02-00-7F-00-00-02", list.Items[0].SubItems[3].Text);
                list.Items[0].Selected = true;
                Click(form, "Sendbtn");
            }
            // A successful send shows no message box.
            Assert.Equal(0, _boxes);
            LedFileSerial data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, null);
            data.F60XGetLedFileSerialBytes();
            // The card saves the uploaded header and data bytes exactly as
            // F60XGetLedFileSerialBytes builds them.
            Assert.Equal(data.HeaderBytes.Concat(data.DataBytes), File.ReadAllBytes(Path.Combine(_dir, "upload.bin")));
        }

        [Fact]
        public void DeviceListWithNoCardAnsweringIsEmpty()
        {
            StartCard("--silent");
            using (DevicesList form = Show(new DevicesList()))
            {
                Click(form, "Searchbtn");
                Assert.Empty(Get<ListView>(form, "Deviceslvw").Items);
                Assert.Equal(Lang("OtherWForm", "OtherWForm_Str13"), Get<Label>(form, "Infolbl").Text);
                Assert.False(Get<Button>(form, "Sendbtn").Enabled);
            }
        }

        [Fact]
        public void FirmwareFileReachesTheCardOverTheNetwork()
        {
            StartCard();
            // 1300 random bytes make the card report an upgrade start of 3 packages, and the saved
            // firmware must match byte for byte.
            byte[] firmware = new byte[1300];
            new Random().NextBytes(firmware);
            string bin = Path.Combine(_dir, "F70.bin");
            File.WriteAllBytes(bin, firmware);
            using (UpdateSckForm form = Show(new UpdateSckForm()))
            {
                form.UpDateFile = bin;
                Click(form, "Sendbtn");
                Assert.Equal(Lang("OtherWForm", "OtherWForm_Str15"), Get<Label>(form, "Infolbl").Text);
            }
            Assert.Contains("net 3B upgrade 02007F000002", CardLog());
            Assert.Contains("net 22 upgrade-start 3 packages", CardLog());
            Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(_dir, "firmware.bin")));
        }

        [Fact]
        public void SerialUpgradeStopsAfterTheConnectionTest()
        {
            StartCard();
            string bin = Path.Combine(_dir, "F70.bin");
            File.WriteAllBytes(bin, new byte[100]);
            using (UpdateSerForm form = Show(new UpdateSerForm()))
            {
                form.UpDateFile = bin;
                Click(form, "Sendbtn");
                // The label starts with the card's version string and a colon, taken from its
                // connection test reply.
                Assert.StartsWith(new string(ConstPara.C_FileHeaer.FileHeaderVersion) + ": ", Get<Label>(form, "Infolbl").Text);
            }
            // Apart from the first log line, the only card entry is the serial test, so nothing
            // past the connection test is sent.
            Assert.Equal(new[] { "serial 01 test" }, CardLog().Skip(1));
        }

        [Fact]
        public void UpgradeWithoutAFileSendsNothing()
        {
            StartCard();
            using (UpdateSerForm form = Show(new UpdateSerForm()))
            {
                form.UpDateFile = Path.Combine(_dir, "none.bin");
                Click(form, "Sendbtn");
            }
            // A missing file shows one message box and leaves card.log with only its first line.
            Assert.Equal(1, _boxes);
            Assert.Single(CardLog());
        }
    }
}
