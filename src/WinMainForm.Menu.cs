/*
 * Handles the main window's menu and toolbar commands: moving the selected element, starting up,
 * project file handling, sending to the controller and switching language. Project state lives in
 * static ConstPara fields; the file handlers call ProjApplication, copy its Out* results back into
 * ConstPara, then rebuild the project tree. Most send and setup commands branch on
 * FileHeaderCommMode. Mode 2 opens a dedicated form, and every other mode sets SendCurType (plus
 * any value it needs) on the shared UserSendForm before showing it. The constructor picks a
 * language file from the saved culture and reports each startup stage on the splash screen; on
 * failure it logs, shows which stage it reached and closes.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using TelveNo.F60.UserForms;
using TelveNo.F60.UserFace;
namespace TelveNo.F60
{
    public partial class WinMainForm : Form
    {
        private int _ZoomCurNum = 2;
        private Size _OldSize = new Size();
        private Point _OldLoca = new Point(0, 0);
        private Rectangle _OldRect = new Rectangle();
        private TriStateTreeNode SelScrNode = new TriStateTreeNode();
        /// <summary>
        /// These dialogs are created once with the main form and reused on every click. Values they
        /// hold, such as the send type on UserSendForm or the level on UserLightSetForm, therefore
        /// carry over from one opening to the next.
        /// </summary>
        private PreviewForm UserPreviewForm = new PreviewForm();
        private ScrSetForm UserScrSetForm = new ScrSetForm();
        private AboutForm UserAboutForm = new AboutForm();
        private SendForm UserSendForm = new SendForm();
        private PictFrom UserPictForm = new PictFrom();
        private CartFormB UserCartForm = new CartFormB();
        private TimingForm UserTimingForm = new TimingForm();
        private ExportForm UserExportForm = new ExportForm();
        private LightSetForm UserLightSetForm = new LightSetForm();
        private NewAboutForm UserNAboutForm = new NewAboutForm();

        /// <summary>
        /// Moves the selected data entity up by one unit, keeping its X, width and height. The
        /// rectangle is applied with ChangeElemSize and then raised through uChangeSizeEvent, so
        /// any subscriber gets the same bounds.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int m_BorderWidth = 0;
                // A border reserves its width at the edges only when the active area uses one and
                // FileHeaderWCard is set; otherwise the entity may reach row 0.
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    m_BorderWidth = ConstPara.C_ActArea.BorderEff.s_width;
                }
                // Example: Y is 3 and the border width is 4, so the new Y of 2 falls inside the
                // border and is raised to 4. Repeated clicks leave the entity pinned there.
                int m_height = ConstPara.C_DataEntity.DataEntityLocation.Y - 1;
                if (m_height < m_BorderWidth)
                {
                    m_height = m_BorderWidth;
                }

                Rectangle _new = new Rectangle(ConstPara.C_DataEntity.DataEntityLocation.X, m_height, ConstPara.C_DataEntity.DataEntitySize.Width, ConstPara.C_DataEntity.DataEntitySize.Height);
                ChangeElemSize(_new);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(_new);
                }
            }
        }

        /// <summary>
        /// Moves the selected data entity down by one unit, clamped so that its bottom edge stays
        /// above the bottom border of the screen height held in FileHeaderHeight.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_DataEntity != null)
            {
                int m_BorderWidth = 0;
                if (ConstPara.C_ActArea.IsUseBorder && ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    m_BorderWidth = ConstPara.C_ActArea.BorderEff.s_width;
                }
                int m_height = ConstPara.C_DataEntity.DataEntityLocation.Y + 1;
                // Example: the header height is 32, the entity height 16, the border 2 and Y is
                // 14. The new Y of 15 gives a bottom of 31, which is past 30, so Y is set to 32 -
                // 16 - 2 = 14 and the entity does not move.
                if (m_height + ConstPara.C_DataEntity.DataEntitySize.Height > (ConstPara.C_FileHeaer.FileHeaderHeight - m_BorderWidth))
                {
                    m_height = ConstPara.C_FileHeaer.FileHeaderHeight - ConstPara.C_DataEntity.DataEntitySize.Height - m_BorderWidth;
                }
                Rectangle _new = new Rectangle(ConstPara.C_DataEntity.DataEntityLocation.X, m_height, ConstPara.C_DataEntity.DataEntitySize.Width, ConstPara.C_DataEntity.DataEntitySize.Height);
                ChangeElemSize(_new);
                if (this.uChangeSizeEvent != null)
                {
                    this.uChangeSizeEvent(_new);
                }
            }
        }
        private Point UserLocation = new Point(0, 0);
        #region 构造及界面事件
        /// <summary>
        /// Full path of the language file chosen in the constructor. It is used only for the splash
        /// messages here; the menu handlers read ConstPara.LanguageFile instead.
        /// </summary>
        string LanguageFileConf = string.Empty;
        /// <summary>
        /// Startup runs in fixed stages, each announced on the splash screen before its work.
        /// m_Step records the last stage that finished, and the error box shows it; it stays empty
        /// if the failure happens before InitUseVar returns.
        /// </summary>
        public WinMainForm(string[] Args)
        {
            string m_Step = string.Empty;
            try
            {
                // One buffer is reused for every profile read. Each call overwrites it, and text
                // longer than its capacity is truncated by GetPrivateProfileString.
                StringBuilder m_SB = new StringBuilder(255);
                string m_ConfPath = @"Language\en-US.ini";
                string m_ConfFile = System.Windows.Forms.Application.StartupPath + @"\" + ConstPara.AppConfigFile;
                // Reads the saved culture name from the application's config file next to the
                // executable, falling back to "en-US" when the key is absent.
                SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Language", "en-US", m_SB, m_SB.Capacity, m_ConfFile);
                // An unknown culture name makes GetCultureInfo throw, which goes to the catch
                // below with m_Step still empty.
                System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo(m_SB.ToString());
                // Any culture not listed keeps the en-US file set above. ar-SA is mapped to the
                // en-US file explicitly.
                switch (System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name)
                {
                    case "en-US":
                        m_ConfPath = @"Language\en-US.ini";
                        break;
                    case "zh-CN":
                        m_ConfPath = @"Language\zh-CN.ini";
                        break;
                    case "zh-TW":
                        m_ConfPath = @"Language\zh-TW.ini";
                        break;
                    case "es-ES":
                        m_ConfPath = @"Language\es-ES.ini";
                        break;
                    case "ar-SA":
                        m_ConfPath = @"Language\en-US.ini";
                        break;

                    case "de-DE":
                        m_ConfPath = @"Language\de-DE.ini";
                        break;
                    case "ru-RU":
                        m_ConfPath = @"Language\ru-RU.ini";
                        break;
                    case "pt-PT":
                        m_ConfPath = @"Language\pt-PT.ini";
                        break;
                    case "fa-IR":
                        m_ConfPath = @"Language\fa-IR.ini";
                        break;
                    case "tr-TR":
                        m_ConfPath = @"Language\tr-TR.ini";
                        break;
                }
                LanguageFileConf = System.Windows.Forms.Application.StartupPath + @"\" + m_ConfPath;
                // The "unknow" default is what the splash shows when a message key is missing from
                // the language file.
                SystemAPI.GetPrivateProfileString("Message", "Message_Info1", "unknow", m_SB, m_SB.Capacity, LanguageFileConf);
                Splash.Status = m_SB.ToString();

                this.InitializeComponent();
                SystemAPI.GetPrivateProfileString("Message", "Message_Info2", "unknow", m_SB, m_SB.Capacity, LanguageFileConf);
                Splash.Status = m_SB.ToString();
                // The command-line arguments passed to the form are handed on here.
                this.InitUseVar(Args);
                m_Step = "1";
                SystemAPI.GetPrivateProfileString("Message", "Message_Info3", "unknow", m_SB, m_SB.Capacity, LanguageFileConf);
                Splash.Status = m_SB.ToString();
                //初始化TreeView树型菜单
                this.RefreshProjListtvw();
                m_Step = "2";
                SystemAPI.GetPrivateProfileString("Message", "Message_Info4", "unknow", m_SB, m_SB.Capacity, LanguageFileConf);
                Splash.Status = m_SB.ToString();
                //初始化窗体事件加载过程
                this.LoadFormEvent();
                m_Step = "3";
                SystemAPI.GetPrivateProfileString("Message", "Message_Info5", "unknow", m_SB, m_SB.Capacity, LanguageFileConf);
                Splash.Status = m_SB.ToString();
                //初始化菜单图标
                this.InitMenuIco();
                //初始化完成  
                Splash.MPtr = this.Handle;
                Splash.Close();
                m_Step = "4";
                //窗体直接发生在最前端  
                this.TopMost = true;
                //窗体直接发生在最前端  
                SystemAPI.SetForegroundWindow(Process.GetCurrentProcess().MainWindowHandle);
            }
            catch (Exception ex)
            {
                // Any startup failure is appended to LogFile.txt beside the executable and
                // reported with the stage number. The shared socket and this form are then closed.
                UserAPI.SaveErrorToFile(ex, System.Windows.Forms.Application.StartupPath + @"\LogFile.txt");
                MessageBox.Show("应用程序发生异常" + m_Step);
                ConstPara.CurSocket.Close();
                this.Close();
            }
        }
        //新建项目
        private void FileNewmni_Click(object sender, System.EventArgs e)
        {
            // Creates a project at the chosen path from the current ConstPara objects. Cancelling
            // leaves everything unchanged except the path refresh at the end.
            SaveFileDialog SaveOpenFileDialog = new SaveFileDialog();
            StringBuilder m_SB = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_New_Text", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
            SaveOpenFileDialog.Title = m_SB.ToString();
            SaveOpenFileDialog.Filter = "F70 File|*.F70Proj";
            SaveOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (SaveOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // CreateProj has to run first: the new application, header, data and active area
                // are read afterwards from ProjApplication's Out* properties.
                ProjApplication.CreateProj(ConstPara.C_AppProj, ConstPara.C_FileHeaer, ConstPara.C_FileData, SaveOpenFileDialog.FileName, ConstPara.AppConfigFile);
                ConstPara.ProjCurFile = SaveOpenFileDialog.FileName;
                ConstPara.C_AppProj = ProjApplication.OutAppProj;
                ConstPara.C_FileHeaer = ProjApplication.OutSubProjHeader;
                ConstPara.C_FileData = ProjApplication.OutSubProjData;
                ConstPara.C_ActArea = ProjApplication.OutSubActArea;
                // GetCartValue loads the settings for the header's card into CartCurrent. Card
                // indexes below 100 take their unit config from C_AllUnitConf, all others from
                // C_AllUnitConfW.
                CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
                if (CartXMLOperation.CartCurrent.Index < 100)
                {
                    ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConf);
                }
                else
                {
                    ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConfW);
                }
                //初始化TreeView树型菜单
                this.RefreshProjListtvw();
                ConstPara.ProjCurPath = Path.GetDirectoryName(SaveOpenFileDialog.FileName);
            }
            // Runs whether or not the dialog was confirmed.
            ShowProjPath();
        }
        //打开项目
        private void FileOpenmni_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog SaveOpenFileDialog = new OpenFileDialog();
            StringBuilder m_SB = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Open_Text", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
            SaveOpenFileDialog.Title = m_SB.ToString();
            SaveOpenFileDialog.Filter = "F70 File|*.F70Proj";
            SaveOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (SaveOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A null result means the open failed: the project on screen, its file and path
                // stay current, and the method returns before ShowProjPath.
                if (ProjApplication.OpenProj(SaveOpenFileDialog.FileName, ConstPara.AppConfigFile) == null)
                {
                    return;
                }
                ConstPara.ProjCurFile = SaveOpenFileDialog.FileName;
                ConstPara.ProjCurPath = Path.GetDirectoryName(SaveOpenFileDialog.FileName);
                // When the version stored in the project differs from this assembly's version,
                // InitProjFile runs before the loaded project is adopted.
                if (ProjApplication.OutAppProj.ProjVersion != System.Reflection.Assembly.GetExecutingAssembly().GetName().Version)
                {
                    InitProjFile();
                }
                // Only the application project is copied into ConstPara here; the header, data and
                // active area are not reassigned by this handler.
                ConstPara.C_AppProj = ProjApplication.OutAppProj;
                //初始化TreeView树型菜单
                this.RefreshProjListtvw();
            }
            ShowProjPath();
        }
        //保存项目
        private void FileSavemni_Click(object sender, System.EventArgs e)
        {
            // Saves only when the current project file exists on disk. Otherwise nothing happens
            // and the edit flag keeps its value.
            if (File.Exists(ProjApplication.ProjFileName))
            {
                ConstPara.ProjCurFile = ProjApplication.ProjFileName;
                ProjApplication.SaveProj(ProjApplication.ProjFileName, ConstPara.AppConfigFile);
                ConstPara.C_IsProjEdit = false;
            }
        }
        //保存指定项目
        private void FileSaveasmni_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog SaveOpenFileDialog = new SaveFileDialog();
            StringBuilder m_SB = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Save_Text", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
            SaveOpenFileDialog.Title = m_SB.ToString();
            SaveOpenFileDialog.Filter = "F70 File|*.F70Proj";
            SaveOpenFileDialog.InitialDirectory = Path.GetDirectoryName(ProjApplication.ProjFileName);
            if (SaveOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The source Resources folder is taken from the current project path before that
                // path is switched to the new location.
                string m_Resoue = ConstPara.ProjCurPath + @"\Resources";
                string m_ResouePath = Path.GetDirectoryName(SaveOpenFileDialog.FileName) + @"\Resources\";
                ConstPara.ProjCurFile = SaveOpenFileDialog.FileName;
                ProjApplication.SaveProj(SaveOpenFileDialog.FileName, ConstPara.AppConfigFile);
                // Resources are copied only when the project moves to another folder. Top-level
                // files are copied and overwrite same-named files; subfolders are not copied.
                if (ConstPara.ProjCurPath != Path.GetDirectoryName(SaveOpenFileDialog.FileName))
                {
                    if (!Directory.Exists(m_ResouePath))
                    {
                        Directory.CreateDirectory(m_ResouePath);
                    }
                    string[] files = Directory.GetFiles(m_Resoue);
                    foreach (string file in files)
                    {
                        File.Copy(file, m_ResouePath + Path.GetFileName(file), true);
                    }
                }
                // The new file, its folder and its Resources folder are the project's from now on.
                ProjApplication.ProjFileName = SaveOpenFileDialog.FileName;
                ProjApplication.ProjResource = Path.Combine(Path.GetDirectoryName(SaveOpenFileDialog.FileName), "Resources");
                ConstPara.ProjCurPath = Path.GetDirectoryName(SaveOpenFileDialog.FileName);
                ConstPara.C_IsProjEdit = false;
            }
            ShowProjPath();
        }
        //退出
        private void FileQuitmni_Click(object sender, System.EventArgs e)
        {
            // Quitting saves to the current project file without asking, clears the edit flag, and
            // then closes and disposes the form.
            ProjApplication.SaveProj(ProjApplication.ProjFileName, ConstPara.AppConfigFile);
            ConstPara.C_IsProjEdit = false;
            this.Close();
            this.Dispose();
        }
        //屏幕设置
        private void SetupScrmni_Click(object sender, System.EventArgs e)
        {
            // The screen count is captured before the dialog so that a cancelled dialog can still
            // be detected as having added or removed screens.
            int m_ScreenCount = ConstPara.C_AppProj.ProjScrData.Count;
            DialogResult _Result = UserScrSetForm.ShowDialog(this);
            if (_Result == DialogResult.OK)
            {
                //初始化TreeView树型菜单
                this.RefreshProjListtvw();
                // On OK the tree is rebuilt and the card effects are reinitialised from the card
                // settings returned by GetCartValue.
                this.InitCardEff(CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard));
            }
            else
            {
                if (m_ScreenCount != ConstPara.C_AppProj.ProjScrData.Count)
                {//初始化TreeView树型菜单
                    this.RefreshProjListtvw();
                }
            }
        }
        //开机过程        
        private void SetupSysmni_Click(object sender, System.EventArgs e)
        {
            StringBuilder m_SB = new StringBuilder(255);
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                UserSendForm.SendCurType = SendForm.SendType.Clear;
                UserSendForm.ShowDialog(this);
            }
            else
            {
                SystemAPI.GetPrivateProfileString("ExportFrom", "Export_Restart_Title", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                ClearProForm f = new ClearProForm();
                f.LoadLanguage();
                f.uTitle = m_SB.ToString();
                f.uType = 0;
                f.ShowDialog();
            }
        }
        //固件升级
        private void SetupUpdatemni_Click(object sender, System.EventArgs e)
        {
            // Mode 2 upgrades through UpdateSckForm. Other modes first ask for a .bin file and do
            // nothing if it is cancelled.
            if (ConstPara.C_FileHeaer.FileHeaderCommMode == 2)
            {
                UpdateSckForm f = new UpdateSckForm();
                f.LoadLanguage();
                f.ShowDialog();
            }
            else
            {
                OpenFileDialog _OpenFileDialog = new OpenFileDialog();
                _OpenFileDialog.Filter = "升级文件(*.BIN)|*.bin";
                if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    UpdateSerForm f = new UpdateSerForm();
                    f.UpDateFile = _OpenFileDialog.FileName;
                    f.ShowDialog();
                }
            }
        }
        //发送至控制器
        private void SendSermni_Click(object sender, System.EventArgs e)
        {
            try
            {
                CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);// 获取当前卡设置属性
                // The overlap check applies only to card indexes below 100 and to 107 and 108;
                // other cards skip it.
                if (CartXMLOperation.CartCurrent.Index < 100 || CartXMLOperation.CartCurrent.Index == 107 || CartXMLOperation.CartCurrent.Index == 108)
                {
                    if (IsExistOverlap() == true)
                    {
                        StringBuilder m_SB = new StringBuilder(255);
                        SystemAPI.GetPrivateProfileString("Message", "Message_Region", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                        UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                        return;
                    }
                }
                if (IsExistNullAct())
                {
                    StringBuilder m_SB = new StringBuilder(255);
                    SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                    UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                    return;
                }
                // This check reports a problem when it returns true, and the send is then stopped
                // with the missing-file message.
                if (IxExistCartfile())
                {
                    StringBuilder m_SB = new StringBuilder(255);
                    SystemAPI.GetPrivateProfileString("Message", "动画文件不存在", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                    UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                    return;
                }
                // Modes 0 and 1 both send through the shared form with SendType.All. Any other
                // mode shows ProgressFrom.
                if (ConstPara.C_FileHeaer.FileHeaderCommMode == 0)
                {
                    UserSendForm.SendCurType = SendForm.SendType.All;
                    UserSendForm.ShowDialog(this);
                }
                else if (ConstPara.C_FileHeaer.FileHeaderCommMode == 1)
                {
                    // The serial sender is created on the first send in mode 1 and kept in
                    // ConstPara for later sends.
                    if (ConstPara.C_SerialSend == null)
                    {
                        int m_BaudRate = SystemAPI.GetPrivateProfileInt("SerPort", "Ser_BaudRate", 9600, ConstPara.AppConfigFile);
                        m_BaudRate = 115200; //临时处理
                        ConstPara.C_SerialSend = new SerialSendData(m_BaudRate);
                    }
                    UserSendForm.SendCurType = SendForm.SendType.All;
                    UserSendForm.ShowDialog(this);
                }
                else
                {
                    ProgressFrom f = new ProgressFrom();
                    f.LoadLanguage();
                    f.ShowDialog(this);
                }
            }
            catch
            {
                StringBuilder m_SB = new StringBuilder(255);
                SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
            }
            finally { ReDrawAct(true); }
        }
        //发送到Sock
        private void SendSocmni_Click(object sender, System.EventArgs e)
        {
            DevicesList _DevicesList = new DevicesList();
            _DevicesList.LoadLanguage();
            _DevicesList.ShowDialog(this);
        }
        //生成至Flash
        private void SendFlashmni_Click(object sender, System.EventArgs e)
        {
            try
            {
                CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);// 获取当前卡设置属性
                if (CartXMLOperation.CartCurrent.Index < 100)
                {
                    if (IsExistOverlap() == true)
                    {
                        StringBuilder m_SB = new StringBuilder(255);
                        SystemAPI.GetPrivateProfileString("Message", "Message_Region", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                        UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                        return;
                    }
                }
                if (IsExistNullAct())
                {
                    StringBuilder m_SB = new StringBuilder(255);
                    SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                    UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                    return;
                }
                if (IxExistCartfile())
                {
                    StringBuilder m_SB = new StringBuilder(255);
                    SystemAPI.GetPrivateProfileString("Message", "动画文件不存在", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                    UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
                    return;
                }
                UserExportForm.ShowDialog(this);
            }
            catch
            {
                StringBuilder m_SB = new StringBuilder(255);
                SystemAPI.GetPrivateProfileString("Message", "Message_ExportErr", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                UserAPI.ShowError(UserAPI.UserErrorType.User, m_SB.ToString());
            }
            finally { ReDrawAct(true); }
        }
        //校正时间
        private void SendTimemni_Click(object sender, System.EventArgs e)
        {
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                // The controller time is the whole number of seconds from 2000-01-01 00:00 to the
                // local time now. Example: 2000-01-02 00:00:30 gives 86430. Convert.ToUInt32
                // rounds the fractional seconds to the nearest whole number.
                DateTime TimeStandard = System.DateTime.Now;
                DateTime TimeStandard2000 = new DateTime(2000, 1, 1, 0, 0, 0);
                TimeSpan TimeSpan = TimeStandard - TimeStandard2000;
                uint m_TimeSet = System.Convert.ToUInt32(TimeSpan.TotalSeconds);
                UserSendForm.SendCurType = SendForm.SendType.Time;
                UserSendForm.SendCurTime = m_TimeSet;
                UserSendForm.ShowDialog(this);
            }
            else
            {
                CorrTimeForm f = new CorrTimeForm();
                f.LoadLanguage();
                f.ShowDialog(this);
            }
        }
        //校正亮度
        private void SendLightmni_Click(object sender, System.EventArgs e)
        {
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                // The brightness is sent only when the level dialog returns OK, using the LightLv
                // it last held.
                DialogResult _Result = UserLightSetForm.ShowDialog(this);
                if (_Result == DialogResult.OK)
                {
                    UserSendForm.SendCurType = SendForm.SendType.Light;
                    UserSendForm.SendLight = UserLightSetForm.LightLv;
                    UserSendForm.ShowDialog(this);
                }
            }
            else
            {
                BrightFrom f = new BrightFrom();
                f.LoadLanguage();
                f.ShowDialog();
            }
        }
        //开屏
        private void SendOnmni_Click(object sender, System.EventArgs e)
        {
            // Mode 2 shows ClearProForm with uType 1 and the screen-on title; other modes send
            // OnOffType ON through the shared form.
            StringBuilder m_SB = new StringBuilder(255);
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                UserSendForm.SendCurType = SendForm.SendType.OnOff;
                UserSendForm.SendOnOff = SerialSendData.ONOFFType.ON;
                UserSendForm.ShowDialog(this);
            }
            else
            {
                SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_ON_Text", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                ClearProForm f = new ClearProForm();
                f.LoadLanguage();
                f.uTitle = m_SB.ToString();
                f.uType = 1;
                f.ShowDialog();
            }
        }
        //关屏
        private void SendOFFmni_Click(object sender, System.EventArgs e)
        {
            // Mode 2 shows ClearProForm with uType 2 and the screen-off title; other modes send
            // OnOffType OFF.
            StringBuilder m_SB = new StringBuilder(255);
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                UserSendForm.SendCurType = SendForm.SendType.OnOff;
                UserSendForm.SendOnOff = SerialSendData.ONOFFType.OFF;
                UserSendForm.ShowDialog(this);
            }
            else
            {
                SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_OFF_Text", "unknow", m_SB, m_SB.Capacity, ConstPara.LanguageFile);
                ClearProForm f = new ClearProForm();
                f.LoadLanguage();
                f.uTitle = m_SB.ToString();
                f.uType = 2;
                f.ShowDialog();
            }
        }
        //定时-开关屏
        private void Sendtimingmni_Click(object sender, System.EventArgs e)
        {
            if (ConstPara.C_FileHeaer.FileHeaderCommMode != 2)
            {
                // The timed on/off command is sent only after the timing dialog returns OK. Mode 2
                // opens TrunTimgingForm instead.
                DialogResult _Result = UserTimingForm.ShowDialog(this);
                if (_Result == DialogResult.OK)
                {
                    UserSendForm.SendCurType = SendForm.SendType.Timing;
                    UserSendForm.ShowDialog(this);
                }
            }
            else
            {
                TrunTimgingForm f = new TrunTimgingForm();
                f.LoadLanguage();
                f.ShowDialog();
            }
        }
        //菜单中英文简体
        private void LangSimpZHmni_Click(object sender, System.EventArgs e)
        {
            // Each language item sets the application culture and then calls LanguageChanged to
            // apply it.
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
            LanguageChanged();
        }
        //菜单中英文繁体
        private void LangTradZHmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("zh-TW");
            LanguageChanged();
        }
        //菜单English
        private void LangAmerENmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            LanguageChanged();
        }
        //菜单Español
        private void LangEsESmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("es-ES");
            LanguageChanged();
        }
        //菜单العربية
        private void LangErSAmni_Click(object sender, System.EventArgs e)
        {
            // When this culture is saved and the program restarts, the constructor maps ar-SA to
            // the en-US language file.
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("ar-SA");
            LanguageChanged();
        }
        //菜单deutsch
        private void LangDeDEmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            LanguageChanged();
        }
        //菜单русский
        private void LangRuRumni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("ru-RU");
            LanguageChanged();
        }
        //菜单português
        private void LangPtPTmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("pt-PT");
            LanguageChanged();
        }
        //菜单türkçe
        private void LangtrTRmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("tr-TR");
            LanguageChanged();
        }
        //菜单فارسی
        private void LangfaIRmni_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.GetCultureInfo("fa-IR");
            LanguageChanged();
        }

        //语言
        private void ApplyResource()
        {
            // Resources are applied by name to each control directly in Controls. Nested child
            // controls and the form itself are not visited by this loop.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinMainForm));
            foreach (Control ctl in Controls)
            {
                resources.ApplyResources(ctl, ctl.Name);
            }
        }
        #endregion
    }
}
