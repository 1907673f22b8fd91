/*
 * Writes the current programs to a chosen removable drive or folder. When shown, the form
 * localizes its texts and lists the ready removable drives. Export checks that the target folder
 * exists, then builds a LedFileSerial from the ConstPara header, data and unit config. It
 * generates the bytes first and then saves them as LEDSCR.DAT. Progress from both steps drives one
 * bar, and the serializer is disposed whatever the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 生成至Flash: writes the current screen's programs (LedFileSerial header and data) onto a
    /// U-disk (a removable drive or a folder) as the file the card reads from it, encrypted as
    /// LedFileSerial.SaveFileDat writes it.
    /// </summary>
    public partial class ExportForm : Form
    {
        /// <summary>
        /// 控制卡从 U 盘读取的节目文件 (F60XBaseClass writes it to a drive's root too)
        /// </summary>
        private const string UDiskFile = "LEDSCR.DAT";

        public ExportForm()
        {
            InitializeComponent();
        }

        private void LanguageChanged()
        {
            this.Font = ConstPara.AppFont;
            this.Text = NetCommand.Lang("MainForm", "Sendmni_Flash_Text");
            Disklbl.Text = NetCommand.Lang("ExportForm", "Export_Disk_Text");
            Exportbtn.Text = NetCommand.Lang("MainForm", "Exporttsb_Text");
            Closebtn.Text = NetCommand.Lang("Button", "Const_Close_btn");
        }

        /// <summary>
        /// 可移动磁盘: the ready removable drives to choose from
        /// </summary>
        private void ControlRefresh()
        {
            Diskcmb.Items.Clear();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Drives without ready media are left out of the list.
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                {
                    Diskcmb.Items.Add(drive.RootDirectory.FullName);
                }
            }
            // The first drive is preselected only when the box has no text. If no removable drive
            // exists, the box stays empty and Export reports that no disk was chosen.
            if (Diskcmb.Text.Length == 0 && Diskcmb.Items.Count > 0)
            {
                Diskcmb.SelectedIndex = 0;
            }
            Infolbl.Text = string.Empty;
            Exportpgb.Value = 0;
        }

        private void Exportbtn_Click(object sender, EventArgs e)
        {
            string disk = Diskcmb.Text.Trim();
            // Any existing folder is accepted, whether a drive root such as E:\ or a folder picked
            // with Browse.
            if (disk.Length == 0 || !Directory.Exists(disk))
            {
                UserAPI.ShowError(UserAPI.UserErrorType.User, NetCommand.Lang("ExportForm", "Export_NoDisk_Text"));
                return;
            }
            // The finally block re-enables the button on every exit: success, the handled error
            // return, or an exception that propagates.
            Exportbtn.Enabled = false;
            Infolbl.Text = NetCommand.Lang("ExportFrom", "Export_Make_Text");
            LedFileSerial data = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, this);
            data.ProgressEvent += new LedFileSerial.ProgressEventHandle(Data_ProgressEvent);
            // Generation and saving report to the same handler, so the bar rescales to each
            // phase's total.
            data.SaveProgressEvent += new LedFileSerial.ProgressEventHandle(Data_ProgressEvent);
            try
            {
                data.F60XGetLedFileSerialBytes();
                data.SaveFileDat(Path.Combine(disk, UDiskFile), new byte[0x10]);
            }
            catch (Exception ee) when (ee is IOException || ee is UnauthorizedAccessException)
            {
                Infolbl.Text = string.Empty;
                UserAPI.ShowError(UserAPI.UserErrorType.User, ee.Message);
                return;
            }
            finally
            {
                data.Dispose();
                Exportbtn.Enabled = true;
            }
            Infolbl.Text = NetCommand.Lang("ExportFrom", "Export_Finish_Info");
            MessageBox.Show(Infolbl.Text);
        }

        /// <summary>
        /// 生成与保存的进度
        /// </summary>
        private void Data_ProgressEvent(int prel, int rtot)
        {
            // Maximum is set before Value because a Value above the current Maximum throws. For
            // example, with Maximum 100 and a report of (150, 300), setting Value first would
            // fail.
            Exportpgb.Maximum = rtot;
            Exportpgb.Value = prel;
            // Repaints the bar while the export runs synchronously on the UI thread.
            Application.DoEvents();
        }

        private void Browsebtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = Diskcmb.Text;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                Diskcmb.Text = folderDialog.SelectedPath;
            }
        }

        private void Closebtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExportForm_Shown(object sender, EventArgs e)
        {
            LanguageChanged();
            // Runs on every Shown event, so the drive list reflects the drives present when the
            // form appears.
            ControlRefresh();
        }
    }
}
