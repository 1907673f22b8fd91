/*
 * Declares the fields of the application's main Windows Forms window and the cleanup that runs
 * when it is disposed. The fields cover a menu strip with file, setup, send, language and about
 * entries, several tool strips and buttons, a status strip, nested panels with a split container
 * and splitter, a tri-state tree view, context menus, image lists and a set of C- and D-prefixed
 * controls from the project's control namespaces. Private fields alongside them hold screen sizes,
 * a selection value, play state and a preview object. Dispose frees the components container
 * before handing off to the Form base class.
 */
using System.Drawing;
using System.Windows.Forms;

using TelveNo.F60.UserFace;
using TelveNo.F60.UserControls.F70D;
using TelveNo.F60.UserControls.F70W;

namespace TelveNo.F60
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class WinMainForm : Form
    {
        /// <summary>
        /// Container for components owned by the form; Dispose releases it only when it is
        /// non-null, so the form still disposes if it was never assigned.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Top-level menu strip, typed as the project's MenuStripEx rather than the stock
        /// MenuStrip; the ToolStripMenuItem fields after it are the menu entries.
        /// </summary>
        private MenuStripEx Mainmns;
        private ToolStripMenuItem Filemni;
        private ToolStripMenuItem Setupmni;
        private ToolStripMenuItem Sendmni;
        private ToolStripMenuItem Languagemni;
        private ToolStripMenuItem Aboutmni;
        private ToolStripMenuItem FileNewmni;
        private ToolStripMenuItem FileOpenmni;
        private ToolStripMenuItem FileSavemni;
        private ToolStripMenuItem FileSaveasmni;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem FileQuitmni;
        private ToolStripMenuItem SetupScrmni;
        private ToolStripMenuItem SetupSysmni;
        private ToolStripMenuItem SetupUpdatemni;
        private ToolStripMenuItem SendSermni;
        private ToolStripMenuItem SendFlashmni;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem SendTimemni;
        private ToolStripMenuItem SendLightmni;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem SendOnmni;
        private ToolStripMenuItem SendOFFmni;
        private ToolStripMenuItem Sendtimingmni;
        /// <summary>
        /// Ten fields whose names start with Lang are declared in this class, each a separate menu
        /// item for one display language.
        /// </summary>
        private ToolStripMenuItem LangSimpZHmni;
        private ToolStripMenuItem LangTradZHmni;
        private ToolStripMenuItem LangAmerENmni;
        /// <summary>
        /// Tool strip panel; Acttsr and Operationtsr are the two tool strips whose buttons follow.
        /// </summary>
        private ToolStripPanel Maintsp;
        private ToolStrip Acttsr;
        private ToolStripButton Acttsb;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton Carttsb;
        private ToolStripButton STexttsb;
        private ToolStripButton MTexttsb;
        private ToolStripButton Picttsb;
        private ToolStripButton Timetsb;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton Deletsb;
        private ToolStrip Operationtsr;
        private ToolStripButton Sendtsb;
        private ToolStripButton Timingtsb;
        private ToolStripButton Lighttsb;
        private ToolStripButton Exporttsb;
        /// <summary>
        /// ScrElemigl is one of four image lists here, with ScrColorigl, Csmigl and Operigl, held
        /// as separate fields.
        /// </summary>
        private ImageList ScrElemigl;
        private StatusStrip Mainssr;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Tree view of the project's TriStateTreeView type; Scrcms, Actcms, Textcms and Pictcms
        /// are the four context menus declared below it.
        /// </summary>
        private TriStateTreeView ScrListtvw;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel8;
        private Panel panel7;
        private Panel panel10;
        private Panel panel9;
        private ImageList ScrColorigl;
        /// <summary>
        /// Each item field sits after the context menu whose name prefix it shares: Scr, Act, Text
        /// or Pict.
        /// </summary>
        private ContextMenuStrip Scrcms;
        private ToolStripMenuItem ScrToActcsmi;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ScrToTopcmsi;
        private ToolStripMenuItem ScrToButtomcsmi;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem ScrToSendcsmi;
        private ToolStripMenuItem ScrToExportcsmi;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem ScrToDelcsmi;
        private ContextMenuStrip Actcms;
        private ToolStripMenuItem ActToTopcsmi;
        private ToolStripMenuItem ActToButtomcsmi;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem ActToCopycsmi;
        private ToolStripMenuItem ActToPastecsmi;
        private ContextMenuStrip Textcms;
        private ContextMenuStrip Pictcms;
        private ToolStripMenuItem ActToGifcsmi;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem ActToDelcsmi;
        private ToolStripMenuItem TextToEditcsmi;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem TextToTopcsmi;
        private ToolStripMenuItem TextToButtomcsmi;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem TextToCopycsmi;
        private ToolStripMenuItem TextToPastecsmi;
        private ToolStripMenuItem TextToDelcsmi;
        private ToolStripMenuItem PictToAddcsmi;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem PictToTopcsmi;
        private ToolStripMenuItem PictToButtomcsmi;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem PictToCopycsmi;
        private ToolStripMenuItem PictToPastecsmi;
        private ToolStripMenuItem PictToDelcsmi;
        private ImageList Csmigl;
        /// <summary>
        /// Three FaceTitlePanel instances from the UserFace namespace, declared as separate
        /// numbered fields.
        /// </summary>
        private FaceTitlePanel faceTitlePanel1;
        private FaceTitlePanel faceTitlePanel2;
        private FaceTitlePanel faceTitlePanel3;
        private ImageList Operigl;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripButton Clocktsb;
        private ToolStripMenuItem LangEsESmni;
        private ToolStripMenuItem LangErSAmni;
        private ToolStripButton Timertsb;
        private ToolStripButton Tabltsb;
        private ToolStripMenuItem LangDeDEmni;
        private ToolStripMenuItem LangRuRumni;
        private ToolStripMenuItem LangPtPTmni;
        /// <summary>
        /// Project controls from the F70D and F70W namespaces; the C-prefixed and D-prefixed fields
        /// are declared as distinct instances even where names match, such as cClock1 and dClock1.
        /// </summary>
        private CSubtitle cSubtitle1;
        private Splitter splitter1;
        private Panel panel11;
        private ViewControl viewControl1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolStripButton10;
        /// <summary>
        /// Timer field; the Timer type is resolved through this file's using directives.
        /// </summary>
        private Timer timer1;
        private ToolStripButton toolStripButton11;
        private CProgram cProgram1;
        private CClock cClock1;
        private ToolStripButton Lunartsb;
        private CLunar cLunar1;
        private ToolStripButton Tempertsb;
        private CTemperature cTemperature1;
        private CCart cCart1;
        private CPicture cPicture1;
        private CText cText1;
        private CScreen cScreen1;
        private CTimer cTimer1;
        private CTime cTime1;
        private DCart dCart1;
        private DScreen dScreen1;
        private DProgram dProgram1;
        private DClock dClock1;
        private DSubtitle dSubtitle1;
        private DTime dTime1;
        private DTimer dTimer1;
        private ToolStripMenuItem LangtrTRmni;
        private ToolStripMenuItem SendSocmni;
        private CTable cTable1;
        private ToolStripMenuItem LangfaIRmni;


        /// <summary>
        /// Both flags are explicitly initialised to false, which a bool field would also get by
        /// default.
        /// </summary>
        bool _isMoveEvent = false;
        bool _isZoomEvent = false;
        /// <summary>
        /// Two width and height pairs, with the Old pair held as separate fields next to the
        /// current values.
        /// </summary>
        private int _ScreenWid, _ScreenHei;
        private int _OldScreenWid, _OldScreenHei; 
        /// <summary>
        /// These fields have no initialiser, so they start at 0, false or null: _PlayBmp and
        /// previewclass are null until something assigns them.
        /// </summary>
        private int _SelStat;
        private int _PlayTime;
        private bool _IsPlayStatus;
        private Bitmap _PlayBmp;
        /// <summary>
        /// Preview object typed as F70BasePreview, so it can hold that type or anything derived
        /// from it.
        /// </summary>
        private F70BasePreview previewclass;
        /// <summary>
        /// Three NameEventHandle fields and one SizeEventHandle field, each a separate instance.
        /// </summary>
        private NameEventHandle nameEventHandle1;
        private NameEventHandle nameEventHandle2;
        private SizeEventHandle sizeEventHandle1;
        private NameEventHandle nameEventHandle3;

        /// <summary>
        /// Standard Windows Forms dispose pattern: disposing is true when called through Dispose()
        /// and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the disposing path, because during
            // finalization they may already have been collected.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Runs on both paths so the Form base class always releases its own handle and
            // resources.
            base.Dispose(disposing);
        }
    }
}
