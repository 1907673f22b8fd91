using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TelveNo.F60.UserFace;

using TelveNo.F60.UserControls.F70W;
using TelveNo.F60.UserControls.F70D;

namespace TelveNo.F60
{
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinMainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ScrListtvw = new TelveNo.F60.UserFace.TriStateTreeView();
            this.ScrColorigl = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.viewControl1 = new TelveNo.F60.UserControls.F70W.ViewControl();
            this.panel11 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.faceTitlePanel2 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cTable1 = new TelveNo.F60.UserControls.F70W.CTable();
            this.dTimer1 = new TelveNo.F60.UserControls.F70D.DTimer();
            this.dTime1 = new TelveNo.F60.UserControls.F70D.DTime();
            this.dSubtitle1 = new TelveNo.F60.UserControls.F70D.DSubtitle();
            this.dClock1 = new TelveNo.F60.UserControls.F70D.DClock();
            this.dProgram1 = new TelveNo.F60.UserControls.F70D.DProgram();
            this.dScreen1 = new TelveNo.F60.UserControls.F70D.DScreen();
            this.dCart1 = new TelveNo.F60.UserControls.F70D.DCart();
            this.cTimer1 = new TelveNo.F60.UserControls.F70W.CTimer();
            this.cTime1 = new TelveNo.F60.UserControls.F70W.CTime();
            this.cScreen1 = new TelveNo.F60.UserControls.F70W.CScreen();
            this.cCart1 = new TelveNo.F60.UserControls.F70W.CCart();
            this.cPicture1 = new TelveNo.F60.UserControls.F70W.CPicture();
            this.cText1 = new TelveNo.F60.UserControls.F70W.CText();
            this.cTemperature1 = new TelveNo.F60.UserControls.F70W.CTemperature();
            this.cLunar1 = new TelveNo.F60.UserControls.F70W.CLunar();
            this.cClock1 = new TelveNo.F60.UserControls.F70W.CClock();
            this.cProgram1 = new TelveNo.F60.UserControls.F70W.CProgram();
            this.cSubtitle1 = new TelveNo.F60.UserControls.F70W.CSubtitle();
            this.panel9 = new System.Windows.Forms.Panel();
            this.faceTitlePanel3 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.Mainmns = new TelveNo.F60.UserFace.MenuStripEx();
            this.Filemni = new System.Windows.Forms.ToolStripMenuItem();
            this.FileNewmni = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenmni = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSavemni = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveasmni = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FileQuitmni = new System.Windows.Forms.ToolStripMenuItem();
            this.Setupmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SetupScrmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SetupSysmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SetupUpdatemni = new System.Windows.Forms.ToolStripMenuItem();
            this.Sendmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SendSermni = new System.Windows.Forms.ToolStripMenuItem();
            this.SendSocmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SendFlashmni = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SendTimemni = new System.Windows.Forms.ToolStripMenuItem();
            this.SendLightmni = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SendOnmni = new System.Windows.Forms.ToolStripMenuItem();
            this.SendOFFmni = new System.Windows.Forms.ToolStripMenuItem();
            this.Sendtimingmni = new System.Windows.Forms.ToolStripMenuItem();
            this.Languagemni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangSimpZHmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangTradZHmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangAmerENmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangEsESmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangErSAmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangDeDEmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangRuRumni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangPtPTmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangtrTRmni = new System.Windows.Forms.ToolStripMenuItem();
            this.LangfaIRmni = new System.Windows.Forms.ToolStripMenuItem();
            this.Aboutmni = new System.Windows.Forms.ToolStripMenuItem();
            this.Maintsp = new System.Windows.Forms.ToolStripPanel();
            this.Operationtsr = new System.Windows.Forms.ToolStrip();
            this.Sendtsb = new System.Windows.Forms.ToolStripButton();
            this.Timingtsb = new System.Windows.Forms.ToolStripButton();
            this.Lighttsb = new System.Windows.Forms.ToolStripButton();
            this.Exporttsb = new System.Windows.Forms.ToolStripButton();
            this.Acttsr = new System.Windows.Forms.ToolStrip();
            this.Acttsb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Carttsb = new System.Windows.Forms.ToolStripButton();
            this.STexttsb = new System.Windows.Forms.ToolStripButton();
            this.MTexttsb = new System.Windows.Forms.ToolStripButton();
            this.Tabltsb = new System.Windows.Forms.ToolStripButton();
            this.Picttsb = new System.Windows.Forms.ToolStripButton();
            this.Timetsb = new System.Windows.Forms.ToolStripButton();
            this.Clocktsb = new System.Windows.Forms.ToolStripButton();
            this.Timertsb = new System.Windows.Forms.ToolStripButton();
            this.Tempertsb = new System.Windows.Forms.ToolStripButton();
            this.Lunartsb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.Deletsb = new System.Windows.Forms.ToolStripButton();
            this.ScrElemigl = new System.Windows.Forms.ImageList(this.components);
            this.Mainssr = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Scrcms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ScrToActcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ScrToTopcmsi = new System.Windows.Forms.ToolStripMenuItem();
            this.ScrToButtomcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ScrToSendcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.ScrToExportcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ScrToDelcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.Actcms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ActToTopcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.ActToButtomcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ActToCopycsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.ActToPastecsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.ActToGifcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.ActToDelcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.Textcms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TextToEditcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.TextToTopcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.TextToButtomcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.TextToCopycsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.TextToPastecsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.TextToDelcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.Pictcms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PictToAddcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.PictToTopcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.PictToButtomcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.PictToCopycsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.PictToPastecsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.PictToDelcsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.Csmigl = new System.Windows.Forms.ImageList(this.components);
            this.Operigl = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.Mainmns.SuspendLayout();
            this.Maintsp.SuspendLayout();
            this.Operationtsr.SuspendLayout();
            this.Acttsr.SuspendLayout();
            this.Mainssr.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Scrcms.SuspendLayout();
            this.Actcms.SuspendLayout();
            this.Textcms.SuspendLayout();
            this.Pictcms.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel3.Controls.Add(this.ScrListtvw);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ScrListtvw
            // 
            resources.ApplyResources(this.ScrListtvw, "ScrListtvw");
            this.ScrListtvw.HideSelection = false;
            this.ScrListtvw.ImageList = this.ScrColorigl;
            this.ScrListtvw.Name = "ScrListtvw";
            this.ScrListtvw.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ScrListtvw.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("ScrListtvw.Nodes1")))});
            this.ScrListtvw.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ScrListtvw_AfterSelect);
            this.ScrListtvw.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ScrListtvw_NodeMouseClick);
            // 
            // ScrColorigl
            // 
            this.ScrColorigl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ScrColorigl.ImageStream")));
            this.ScrColorigl.TransparentColor = System.Drawing.Color.Transparent;
            this.ScrColorigl.Images.SetKeyName(0, "scolore.gif");
            this.ScrColorigl.Images.SetKeyName(1, "scolord.gif");
            this.ScrColorigl.Images.SetKeyName(2, "dcolore.gif");
            this.ScrColorigl.Images.SetKeyName(3, "dcolord.gif");
            this.ScrColorigl.Images.SetKeyName(4, "fcolore.gif");
            this.ScrColorigl.Images.SetKeyName(5, "fcolord.gif");
            this.ScrColorigl.Images.SetKeyName(6, "添加节目副本.png");
            this.ScrColorigl.Images.SetKeyName(7, "动画副本.png");
            this.ScrColorigl.Images.SetKeyName(8, "字幕副本.png");
            this.ScrColorigl.Images.SetKeyName(9, "文本副本.png");
            this.ScrColorigl.Images.SetKeyName(10, "图片副本.png");
            this.ScrColorigl.Images.SetKeyName(11, "时钟副本.png");
            this.ScrColorigl.Images.SetKeyName(12, "表盘副本.png");
            this.ScrColorigl.Images.SetKeyName(13, "计时副本.png");
            this.ScrColorigl.Images.SetKeyName(14, "温度副本.png");
            this.ScrColorigl.Images.SetKeyName(15, "农历副本.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel2.Controls.Add(this.faceTitlePanel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // faceTitlePanel1
            // 
            this.faceTitlePanel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.faceTitlePanel1, "faceTitlePanel1");
            this.faceTitlePanel1.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel1.Name = "faceTitlePanel1";
            this.faceTitlePanel1.TitleDirection = TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Horizontal;
            this.faceTitlePanel1.TitleStr = "显示屏列表";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.panel7);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.viewControl1);
            this.panel8.Controls.Add(this.panel11);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // viewControl1
            // 
            resources.ApplyResources(this.viewControl1, "viewControl1");
            this.viewControl1.Name = "viewControl1";
            this.viewControl1.uDownPointEvent += new TelveNo.F60.UserControls.F70W.ViewControl.PointHandler(this.viewControl1_uDownPointEvent);
            this.viewControl1.uDoublePointEvent += new TelveNo.F60.UserControls.F70W.ViewControl.PointHandler(this.viewControl1_uDoublePointEvent);
            this.viewControl1.uMovePointEvent += new TelveNo.F60.UserControls.F70W.ViewControl.PointHandler(this.viewControl1_uMovePointEvent);
            this.viewControl1.uUpPointEvent += new TelveNo.F60.UserControls.F70W.ViewControl.PointHandler(this.viewControl1_uUpPointEvent);
            this.viewControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewControl1_KeyDown);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panel11.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator16,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator17,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripSeparator18,
            this.toolStripButton10,
            this.toolStripButton11});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton8
            // 
            resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton9
            // 
            resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // toolStripButton10
            // 
            resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton11
            // 
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel7.Controls.Add(this.faceTitlePanel2);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // faceTitlePanel2
            // 
            this.faceTitlePanel2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.faceTitlePanel2, "faceTitlePanel2");
            this.faceTitlePanel2.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel2.Name = "faceTitlePanel2";
            this.faceTitlePanel2.TitleDirection = TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Horizontal;
            this.faceTitlePanel2.TitleStr = "编辑区";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Controls.Add(this.panel9);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.cTable1);
            this.panel10.Controls.Add(this.dTimer1);
            this.panel10.Controls.Add(this.dTime1);
            this.panel10.Controls.Add(this.dSubtitle1);
            this.panel10.Controls.Add(this.dClock1);
            this.panel10.Controls.Add(this.dProgram1);
            this.panel10.Controls.Add(this.dScreen1);
            this.panel10.Controls.Add(this.dCart1);
            this.panel10.Controls.Add(this.cTimer1);
            this.panel10.Controls.Add(this.cTime1);
            this.panel10.Controls.Add(this.cScreen1);
            this.panel10.Controls.Add(this.cCart1);
            this.panel10.Controls.Add(this.cPicture1);
            this.panel10.Controls.Add(this.cText1);
            this.panel10.Controls.Add(this.cTemperature1);
            this.panel10.Controls.Add(this.cLunar1);
            this.panel10.Controls.Add(this.cClock1);
            this.panel10.Controls.Add(this.cProgram1);
            this.panel10.Controls.Add(this.cSubtitle1);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // cTable1
            // 
            resources.ApplyResources(this.cTable1, "cTable1");
            this.cTable1.Name = "cTable1";
            // 
            // dTimer1
            // 
            resources.ApplyResources(this.dTimer1, "dTimer1");
            this.dTimer1.Name = "dTimer1";
            // 
            // dTime1
            // 
            resources.ApplyResources(this.dTime1, "dTime1");
            this.dTime1.Name = "dTime1";
            // 
            // dSubtitle1
            // 
            resources.ApplyResources(this.dSubtitle1, "dSubtitle1");
            this.dSubtitle1.Name = "dSubtitle1";
            // 
            // dClock1
            // 
            resources.ApplyResources(this.dClock1, "dClock1");
            this.dClock1.Name = "dClock1";
            // 
            // dProgram1
            // 
            resources.ApplyResources(this.dProgram1, "dProgram1");
            this.dProgram1.Name = "dProgram1";
            // 
            // dScreen1
            // 
            resources.ApplyResources(this.dScreen1, "dScreen1");
            this.dScreen1.Name = "dScreen1";
            // 
            // dCart1
            // 
            resources.ApplyResources(this.dCart1, "dCart1");
            this.dCart1.Name = "dCart1";
            // 
            // cTimer1
            // 
            resources.ApplyResources(this.cTimer1, "cTimer1");
            this.cTimer1.Name = "cTimer1";
            // 
            // cTime1
            // 
            resources.ApplyResources(this.cTime1, "cTime1");
            this.cTime1.Name = "cTime1";
            // 
            // cScreen1
            // 
            resources.ApplyResources(this.cScreen1, "cScreen1");
            this.cScreen1.Name = "cScreen1";
            // 
            // cCart1
            // 
            resources.ApplyResources(this.cCart1, "cCart1");
            this.cCart1.Name = "cCart1";
            // 
            // cPicture1
            // 
            resources.ApplyResources(this.cPicture1, "cPicture1");
            this.cPicture1.Name = "cPicture1";
            // 
            // cText1
            // 
            resources.ApplyResources(this.cText1, "cText1");
            this.cText1.Name = "cText1";
            // 
            // cTemperature1
            // 
            resources.ApplyResources(this.cTemperature1, "cTemperature1");
            this.cTemperature1.Name = "cTemperature1";
            // 
            // cLunar1
            // 
            resources.ApplyResources(this.cLunar1, "cLunar1");
            this.cLunar1.Name = "cLunar1";
            // 
            // cClock1
            // 
            resources.ApplyResources(this.cClock1, "cClock1");
            this.cClock1.Name = "cClock1";
            // 
            // cProgram1
            // 
            resources.ApplyResources(this.cProgram1, "cProgram1");
            this.cProgram1.Name = "cProgram1";
            // 
            // cSubtitle1
            // 
            resources.ApplyResources(this.cSubtitle1, "cSubtitle1");
            this.cSubtitle1.Name = "cSubtitle1";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel9.Controls.Add(this.faceTitlePanel3);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // faceTitlePanel3
            // 
            this.faceTitlePanel3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(this.faceTitlePanel3, "faceTitlePanel3");
            this.faceTitlePanel3.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel3.Name = "faceTitlePanel3";
            this.faceTitlePanel3.TitleDirection = TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Vertical;
            this.faceTitlePanel3.TitleStr = "综合信息";
            // 
            // Mainmns
            // 
            this.Mainmns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Filemni,
            this.Setupmni,
            this.Sendmni,
            this.Languagemni,
            this.Aboutmni});
            resources.ApplyResources(this.Mainmns, "Mainmns");
            this.Mainmns.Name = "Mainmns";
            // 
            // Filemni
            // 
            this.Filemni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileNewmni,
            this.FileOpenmni,
            this.FileSavemni,
            this.FileSaveasmni,
            this.toolStripSeparator1,
            this.FileQuitmni});
            this.Filemni.Name = "Filemni";
            resources.ApplyResources(this.Filemni, "Filemni");
            // 
            // FileNewmni
            // 
            this.FileNewmni.Name = "FileNewmni";
            resources.ApplyResources(this.FileNewmni, "FileNewmni");
            this.FileNewmni.Click += new System.EventHandler(this.FileNewmni_Click);
            // 
            // FileOpenmni
            // 
            this.FileOpenmni.Name = "FileOpenmni";
            resources.ApplyResources(this.FileOpenmni, "FileOpenmni");
            this.FileOpenmni.Click += new System.EventHandler(this.FileOpenmni_Click);
            // 
            // FileSavemni
            // 
            this.FileSavemni.Name = "FileSavemni";
            resources.ApplyResources(this.FileSavemni, "FileSavemni");
            this.FileSavemni.Click += new System.EventHandler(this.FileSavemni_Click);
            // 
            // FileSaveasmni
            // 
            this.FileSaveasmni.Name = "FileSaveasmni";
            resources.ApplyResources(this.FileSaveasmni, "FileSaveasmni");
            this.FileSaveasmni.Click += new System.EventHandler(this.FileSaveasmni_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // FileQuitmni
            // 
            this.FileQuitmni.Name = "FileQuitmni";
            resources.ApplyResources(this.FileQuitmni, "FileQuitmni");
            this.FileQuitmni.Click += new System.EventHandler(this.FileQuitmni_Click);
            // 
            // Setupmni
            // 
            this.Setupmni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetupScrmni,
            this.SetupSysmni,
            this.SetupUpdatemni});
            this.Setupmni.Name = "Setupmni";
            resources.ApplyResources(this.Setupmni, "Setupmni");
            // 
            // SetupScrmni
            // 
            this.SetupScrmni.Name = "SetupScrmni";
            resources.ApplyResources(this.SetupScrmni, "SetupScrmni");
            this.SetupScrmni.Click += new System.EventHandler(this.SetupScrmni_Click);
            // 
            // SetupSysmni
            // 
            this.SetupSysmni.Name = "SetupSysmni";
            resources.ApplyResources(this.SetupSysmni, "SetupSysmni");
            this.SetupSysmni.Click += new System.EventHandler(this.SetupSysmni_Click);
            // 
            // SetupUpdatemni
            // 
            this.SetupUpdatemni.Name = "SetupUpdatemni";
            resources.ApplyResources(this.SetupUpdatemni, "SetupUpdatemni");
            this.SetupUpdatemni.Click += new System.EventHandler(this.SetupUpdatemni_Click);
            // 
            // Sendmni
            // 
            this.Sendmni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SendSermni,
            this.SendSocmni,
            this.SendFlashmni,
            this.toolStripSeparator2,
            this.SendTimemni,
            this.SendLightmni,
            this.toolStripSeparator3,
            this.SendOnmni,
            this.SendOFFmni,
            this.Sendtimingmni});
            this.Sendmni.Name = "Sendmni";
            resources.ApplyResources(this.Sendmni, "Sendmni");
            // 
            // SendSermni
            // 
            this.SendSermni.Name = "SendSermni";
            resources.ApplyResources(this.SendSermni, "SendSermni");
            this.SendSermni.Click += new System.EventHandler(this.SendSermni_Click);
            // 
            // SendSocmni
            // 
            this.SendSocmni.Name = "SendSocmni";
            resources.ApplyResources(this.SendSocmni, "SendSocmni");
            this.SendSocmni.Click += new System.EventHandler(this.SendSocmni_Click);
            // 
            // SendFlashmni
            // 
            this.SendFlashmni.Name = "SendFlashmni";
            resources.ApplyResources(this.SendFlashmni, "SendFlashmni");
            this.SendFlashmni.Click += new System.EventHandler(this.SendFlashmni_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // SendTimemni
            // 
            this.SendTimemni.Name = "SendTimemni";
            resources.ApplyResources(this.SendTimemni, "SendTimemni");
            this.SendTimemni.Click += new System.EventHandler(this.SendTimemni_Click);
            // 
            // SendLightmni
            // 
            this.SendLightmni.Name = "SendLightmni";
            resources.ApplyResources(this.SendLightmni, "SendLightmni");
            this.SendLightmni.Click += new System.EventHandler(this.SendLightmni_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // SendOnmni
            // 
            this.SendOnmni.Name = "SendOnmni";
            resources.ApplyResources(this.SendOnmni, "SendOnmni");
            this.SendOnmni.Click += new System.EventHandler(this.SendOnmni_Click);
            // 
            // SendOFFmni
            // 
            this.SendOFFmni.Name = "SendOFFmni";
            resources.ApplyResources(this.SendOFFmni, "SendOFFmni");
            this.SendOFFmni.Click += new System.EventHandler(this.SendOFFmni_Click);
            // 
            // Sendtimingmni
            // 
            this.Sendtimingmni.Name = "Sendtimingmni";
            resources.ApplyResources(this.Sendtimingmni, "Sendtimingmni");
            this.Sendtimingmni.Click += new System.EventHandler(this.Sendtimingmni_Click);
            // 
            // Languagemni
            // 
            this.Languagemni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LangSimpZHmni,
            this.LangTradZHmni,
            this.LangAmerENmni,
            this.LangEsESmni,
            this.LangErSAmni,
            this.LangDeDEmni,
            this.LangRuRumni,
            this.LangPtPTmni,
            this.LangtrTRmni,
            this.LangfaIRmni});
            this.Languagemni.Name = "Languagemni";
            resources.ApplyResources(this.Languagemni, "Languagemni");
            // 
            // LangSimpZHmni
            // 
            this.LangSimpZHmni.Name = "LangSimpZHmni";
            resources.ApplyResources(this.LangSimpZHmni, "LangSimpZHmni");
            this.LangSimpZHmni.Click += new System.EventHandler(this.LangSimpZHmni_Click);
            // 
            // LangTradZHmni
            // 
            this.LangTradZHmni.Name = "LangTradZHmni";
            resources.ApplyResources(this.LangTradZHmni, "LangTradZHmni");
            this.LangTradZHmni.Click += new System.EventHandler(this.LangTradZHmni_Click);
            // 
            // LangAmerENmni
            // 
            this.LangAmerENmni.Name = "LangAmerENmni";
            resources.ApplyResources(this.LangAmerENmni, "LangAmerENmni");
            this.LangAmerENmni.Click += new System.EventHandler(this.LangAmerENmni_Click);
            // 
            // LangEsESmni
            // 
            this.LangEsESmni.Name = "LangEsESmni";
            resources.ApplyResources(this.LangEsESmni, "LangEsESmni");
            this.LangEsESmni.Click += new System.EventHandler(this.LangEsESmni_Click);
            // 
            // LangErSAmni
            // 
            this.LangErSAmni.Name = "LangErSAmni";
            resources.ApplyResources(this.LangErSAmni, "LangErSAmni");
            this.LangErSAmni.Click += new System.EventHandler(this.LangErSAmni_Click);
            // 
            // LangDeDEmni
            // 
            this.LangDeDEmni.Name = "LangDeDEmni";
            resources.ApplyResources(this.LangDeDEmni, "LangDeDEmni");
            this.LangDeDEmni.Click += new System.EventHandler(this.LangDeDEmni_Click);
            // 
            // LangRuRumni
            // 
            this.LangRuRumni.Name = "LangRuRumni";
            resources.ApplyResources(this.LangRuRumni, "LangRuRumni");
            this.LangRuRumni.Click += new System.EventHandler(this.LangRuRumni_Click);
            // 
            // LangPtPTmni
            // 
            this.LangPtPTmni.Name = "LangPtPTmni";
            resources.ApplyResources(this.LangPtPTmni, "LangPtPTmni");
            this.LangPtPTmni.Click += new System.EventHandler(this.LangPtPTmni_Click);
            // 
            // LangtrTRmni
            // 
            this.LangtrTRmni.Name = "LangtrTRmni";
            resources.ApplyResources(this.LangtrTRmni, "LangtrTRmni");
            this.LangtrTRmni.Click += new System.EventHandler(this.LangtrTRmni_Click);
            // 
            // LangfaIRmni
            // 
            this.LangfaIRmni.Name = "LangfaIRmni";
            resources.ApplyResources(this.LangfaIRmni, "LangfaIRmni");
            this.LangfaIRmni.Click += new System.EventHandler(this.LangfaIRmni_Click);
            // 
            // Aboutmni
            // 
            this.Aboutmni.Name = "Aboutmni";
            resources.ApplyResources(this.Aboutmni, "Aboutmni");
            this.Aboutmni.Click += new System.EventHandler(this.Aboutmni_Click);
            // 
            // Maintsp
            // 
            this.Maintsp.Controls.Add(this.Operationtsr);
            this.Maintsp.Controls.Add(this.Acttsr);
            resources.ApplyResources(this.Maintsp, "Maintsp");
            this.Maintsp.Name = "Maintsp";
            this.Maintsp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Maintsp.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // Operationtsr
            // 
            this.Operationtsr.AllowMerge = false;
            this.Operationtsr.CanOverflow = false;
            resources.ApplyResources(this.Operationtsr, "Operationtsr");
            this.Operationtsr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Operationtsr.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Operationtsr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sendtsb,
            this.Timingtsb,
            this.Lighttsb,
            this.Exporttsb});
            this.Operationtsr.Name = "Operationtsr";
            // 
            // Sendtsb
            // 
            resources.ApplyResources(this.Sendtsb, "Sendtsb");
            this.Sendtsb.Name = "Sendtsb";
            this.Sendtsb.Click += new System.EventHandler(this.Sendtsb_Click);
            // 
            // Timingtsb
            // 
            resources.ApplyResources(this.Timingtsb, "Timingtsb");
            this.Timingtsb.Name = "Timingtsb";
            this.Timingtsb.Click += new System.EventHandler(this.Timingtsb_Click);
            // 
            // Lighttsb
            // 
            resources.ApplyResources(this.Lighttsb, "Lighttsb");
            this.Lighttsb.Name = "Lighttsb";
            this.Lighttsb.Click += new System.EventHandler(this.Lighttsb_Click);
            // 
            // Exporttsb
            // 
            resources.ApplyResources(this.Exporttsb, "Exporttsb");
            this.Exporttsb.Name = "Exporttsb";
            this.Exporttsb.Click += new System.EventHandler(this.Exporttsb_Click);
            // 
            // Acttsr
            // 
            resources.ApplyResources(this.Acttsr, "Acttsr");
            this.Acttsr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Acttsr.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Acttsr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Acttsb,
            this.toolStripSeparator4,
            this.Carttsb,
            this.STexttsb,
            this.MTexttsb,
            this.Tabltsb,
            this.Picttsb,
            this.Timetsb,
            this.Clocktsb,
            this.Timertsb,
            this.Tempertsb,
            this.Lunartsb,
            this.toolStripSeparator5,
            this.Deletsb});
            this.Acttsr.Name = "Acttsr";
            // 
            // Acttsb
            // 
            resources.ApplyResources(this.Acttsb, "Acttsb");
            this.Acttsb.Name = "Acttsb";
            this.Acttsb.Click += new System.EventHandler(this.Acttsb_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // Carttsb
            // 
            resources.ApplyResources(this.Carttsb, "Carttsb");
            this.Carttsb.Name = "Carttsb";
            this.Carttsb.Click += new System.EventHandler(this.Carttsb_Click);
            // 
            // STexttsb
            // 
            resources.ApplyResources(this.STexttsb, "STexttsb");
            this.STexttsb.Name = "STexttsb";
            this.STexttsb.Click += new System.EventHandler(this.STexttsb_Click);
            // 
            // MTexttsb
            // 
            resources.ApplyResources(this.MTexttsb, "MTexttsb");
            this.MTexttsb.Name = "MTexttsb";
            this.MTexttsb.Click += new System.EventHandler(this.MTexttsb_Click);
            // 
            // Tabltsb
            // 
            resources.ApplyResources(this.Tabltsb, "Tabltsb");
            this.Tabltsb.Name = "Tabltsb";
            this.Tabltsb.Click += new System.EventHandler(this.Tabltsb_Click);
            // 
            // Picttsb
            // 
            resources.ApplyResources(this.Picttsb, "Picttsb");
            this.Picttsb.Name = "Picttsb";
            this.Picttsb.Click += new System.EventHandler(this.Picttsb_Click);
            // 
            // Timetsb
            // 
            resources.ApplyResources(this.Timetsb, "Timetsb");
            this.Timetsb.Name = "Timetsb";
            this.Timetsb.Click += new System.EventHandler(this.Timetsb_Click);
            // 
            // Clocktsb
            // 
            resources.ApplyResources(this.Clocktsb, "Clocktsb");
            this.Clocktsb.Name = "Clocktsb";
            this.Clocktsb.Click += new System.EventHandler(this.Clocktsb_Click);
            // 
            // Timertsb
            // 
            resources.ApplyResources(this.Timertsb, "Timertsb");
            this.Timertsb.Name = "Timertsb";
            this.Timertsb.Click += new System.EventHandler(this.Timertsb_Click);
            // 
            // Tempertsb
            // 
            resources.ApplyResources(this.Tempertsb, "Tempertsb");
            this.Tempertsb.Name = "Tempertsb";
            this.Tempertsb.Click += new System.EventHandler(this.Tempertsb_Click);
            // 
            // Lunartsb
            // 
            resources.ApplyResources(this.Lunartsb, "Lunartsb");
            this.Lunartsb.Name = "Lunartsb";
            this.Lunartsb.Click += new System.EventHandler(this.Lunartsb_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // Deletsb
            // 
            resources.ApplyResources(this.Deletsb, "Deletsb");
            this.Deletsb.Name = "Deletsb";
            this.Deletsb.Click += new System.EventHandler(this.Deletsb_Click);
            // 
            // ScrElemigl
            // 
            this.ScrElemigl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ScrElemigl.ImageStream")));
            this.ScrElemigl.TransparentColor = System.Drawing.Color.Transparent;
            this.ScrElemigl.Images.SetKeyName(0, "添加节目副本.png");
            this.ScrElemigl.Images.SetKeyName(1, "动画副本.png");
            this.ScrElemigl.Images.SetKeyName(2, "字幕副本.png");
            this.ScrElemigl.Images.SetKeyName(3, "文本副本.png");
            this.ScrElemigl.Images.SetKeyName(4, "图片副本.png");
            this.ScrElemigl.Images.SetKeyName(5, "时钟副本.png");
            this.ScrElemigl.Images.SetKeyName(6, "表盘副本.png");
            this.ScrElemigl.Images.SetKeyName(7, "计时副本.png");
            this.ScrElemigl.Images.SetKeyName(8, "温度副本.png");
            this.ScrElemigl.Images.SetKeyName(9, "农历副本.png");
            this.ScrElemigl.Images.SetKeyName(10, "删除副本.png");
            this.ScrElemigl.Images.SetKeyName(11, "自定义特效副本.png");
            // 
            // Mainssr
            // 
            this.Mainssr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            resources.ApplyResources(this.Mainssr, "Mainssr");
            this.Mainssr.Name = "Mainssr";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Spring = true;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Scrcms
            // 
            this.Scrcms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ScrToActcsmi,
            this.toolStripSeparator6,
            this.ScrToTopcmsi,
            this.ScrToButtomcsmi,
            this.toolStripSeparator7,
            this.ScrToSendcsmi,
            this.ScrToExportcsmi,
            this.toolStripSeparator8,
            this.ScrToDelcsmi});
            this.Scrcms.Name = "Scrcms";
            resources.ApplyResources(this.Scrcms, "Scrcms");
            // 
            // ScrToActcsmi
            // 
            this.ScrToActcsmi.Name = "ScrToActcsmi";
            resources.ApplyResources(this.ScrToActcsmi, "ScrToActcsmi");
            this.ScrToActcsmi.Click += new System.EventHandler(this.ScrToActcsmi_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // ScrToTopcmsi
            // 
            this.ScrToTopcmsi.Name = "ScrToTopcmsi";
            resources.ApplyResources(this.ScrToTopcmsi, "ScrToTopcmsi");
            this.ScrToTopcmsi.Click += new System.EventHandler(this.ScrToTopcmsi_Click);
            // 
            // ScrToButtomcsmi
            // 
            this.ScrToButtomcsmi.Name = "ScrToButtomcsmi";
            resources.ApplyResources(this.ScrToButtomcsmi, "ScrToButtomcsmi");
            this.ScrToButtomcsmi.Click += new System.EventHandler(this.ScrToButtomcsmi_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // ScrToSendcsmi
            // 
            this.ScrToSendcsmi.Name = "ScrToSendcsmi";
            resources.ApplyResources(this.ScrToSendcsmi, "ScrToSendcsmi");
            this.ScrToSendcsmi.Click += new System.EventHandler(this.ScrToSendcsmi_Click);
            // 
            // ScrToExportcsmi
            // 
            this.ScrToExportcsmi.Name = "ScrToExportcsmi";
            resources.ApplyResources(this.ScrToExportcsmi, "ScrToExportcsmi");
            this.ScrToExportcsmi.Click += new System.EventHandler(this.ScrToExportcsmi_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // ScrToDelcsmi
            // 
            this.ScrToDelcsmi.Name = "ScrToDelcsmi";
            resources.ApplyResources(this.ScrToDelcsmi, "ScrToDelcsmi");
            this.ScrToDelcsmi.Click += new System.EventHandler(this.ScrToDelcsmi_Click);
            // 
            // Actcms
            // 
            this.Actcms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActToTopcsmi,
            this.ActToButtomcsmi,
            this.toolStripSeparator9,
            this.ActToCopycsmi,
            this.ActToPastecsmi,
            this.ActToGifcsmi,
            this.toolStripSeparator10,
            this.ActToDelcsmi});
            this.Actcms.Name = "Actcms";
            resources.ApplyResources(this.Actcms, "Actcms");
            // 
            // ActToTopcsmi
            // 
            this.ActToTopcsmi.Name = "ActToTopcsmi";
            resources.ApplyResources(this.ActToTopcsmi, "ActToTopcsmi");
            this.ActToTopcsmi.Click += new System.EventHandler(this.ActToTopcsmi_Click);
            // 
            // ActToButtomcsmi
            // 
            this.ActToButtomcsmi.Name = "ActToButtomcsmi";
            resources.ApplyResources(this.ActToButtomcsmi, "ActToButtomcsmi");
            this.ActToButtomcsmi.Click += new System.EventHandler(this.ActToButtomcsmi_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // ActToCopycsmi
            // 
            this.ActToCopycsmi.Name = "ActToCopycsmi";
            resources.ApplyResources(this.ActToCopycsmi, "ActToCopycsmi");
            this.ActToCopycsmi.Click += new System.EventHandler(this.ActToCopycsmi_Click);
            // 
            // ActToPastecsmi
            // 
            this.ActToPastecsmi.Name = "ActToPastecsmi";
            resources.ApplyResources(this.ActToPastecsmi, "ActToPastecsmi");
            this.ActToPastecsmi.Click += new System.EventHandler(this.ActToPastecsmi_Click);
            // 
            // ActToGifcsmi
            // 
            this.ActToGifcsmi.Name = "ActToGifcsmi";
            resources.ApplyResources(this.ActToGifcsmi, "ActToGifcsmi");
            this.ActToGifcsmi.Click += new System.EventHandler(this.ActToGifcsmi_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // ActToDelcsmi
            // 
            this.ActToDelcsmi.Name = "ActToDelcsmi";
            resources.ApplyResources(this.ActToDelcsmi, "ActToDelcsmi");
            this.ActToDelcsmi.Click += new System.EventHandler(this.ActToDelcsmi_Click);
            // 
            // Textcms
            // 
            this.Textcms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TextToEditcsmi,
            this.toolStripSeparator11,
            this.TextToTopcsmi,
            this.TextToButtomcsmi,
            this.toolStripSeparator12,
            this.TextToCopycsmi,
            this.TextToPastecsmi,
            this.TextToDelcsmi});
            this.Textcms.Name = "Textcms";
            resources.ApplyResources(this.Textcms, "Textcms");
            // 
            // TextToEditcsmi
            // 
            this.TextToEditcsmi.Name = "TextToEditcsmi";
            resources.ApplyResources(this.TextToEditcsmi, "TextToEditcsmi");
            this.TextToEditcsmi.Click += new System.EventHandler(this.TextToEditcsmi_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // TextToTopcsmi
            // 
            this.TextToTopcsmi.Name = "TextToTopcsmi";
            resources.ApplyResources(this.TextToTopcsmi, "TextToTopcsmi");
            this.TextToTopcsmi.Click += new System.EventHandler(this.TextToTopcsmi_Click);
            // 
            // TextToButtomcsmi
            // 
            this.TextToButtomcsmi.Name = "TextToButtomcsmi";
            resources.ApplyResources(this.TextToButtomcsmi, "TextToButtomcsmi");
            this.TextToButtomcsmi.Click += new System.EventHandler(this.TextToButtomcsmi_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // TextToCopycsmi
            // 
            this.TextToCopycsmi.Name = "TextToCopycsmi";
            resources.ApplyResources(this.TextToCopycsmi, "TextToCopycsmi");
            this.TextToCopycsmi.Click += new System.EventHandler(this.TextToCopycsmi_Click);
            // 
            // TextToPastecsmi
            // 
            this.TextToPastecsmi.Name = "TextToPastecsmi";
            resources.ApplyResources(this.TextToPastecsmi, "TextToPastecsmi");
            this.TextToPastecsmi.Click += new System.EventHandler(this.TextToPastecsmi_Click);
            // 
            // TextToDelcsmi
            // 
            this.TextToDelcsmi.Name = "TextToDelcsmi";
            resources.ApplyResources(this.TextToDelcsmi, "TextToDelcsmi");
            this.TextToDelcsmi.Click += new System.EventHandler(this.TextToDelcsmi_Click);
            // 
            // Pictcms
            // 
            this.Pictcms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PictToAddcsmi,
            this.toolStripSeparator13,
            this.PictToTopcsmi,
            this.PictToButtomcsmi,
            this.toolStripSeparator14,
            this.PictToCopycsmi,
            this.PictToPastecsmi,
            this.PictToDelcsmi});
            this.Pictcms.Name = "Pictcms";
            resources.ApplyResources(this.Pictcms, "Pictcms");
            // 
            // PictToAddcsmi
            // 
            this.PictToAddcsmi.Name = "PictToAddcsmi";
            resources.ApplyResources(this.PictToAddcsmi, "PictToAddcsmi");
            this.PictToAddcsmi.Click += new System.EventHandler(this.PictToAddcsmi_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // PictToTopcsmi
            // 
            this.PictToTopcsmi.Name = "PictToTopcsmi";
            resources.ApplyResources(this.PictToTopcsmi, "PictToTopcsmi");
            this.PictToTopcsmi.Click += new System.EventHandler(this.PictToTopcsmi_Click);
            // 
            // PictToButtomcsmi
            // 
            this.PictToButtomcsmi.Name = "PictToButtomcsmi";
            resources.ApplyResources(this.PictToButtomcsmi, "PictToButtomcsmi");
            this.PictToButtomcsmi.Click += new System.EventHandler(this.PictToButtomcsmi_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // PictToCopycsmi
            // 
            this.PictToCopycsmi.Name = "PictToCopycsmi";
            resources.ApplyResources(this.PictToCopycsmi, "PictToCopycsmi");
            this.PictToCopycsmi.Click += new System.EventHandler(this.PictToCopycsmi_Click);
            // 
            // PictToPastecsmi
            // 
            this.PictToPastecsmi.Name = "PictToPastecsmi";
            resources.ApplyResources(this.PictToPastecsmi, "PictToPastecsmi");
            this.PictToPastecsmi.Click += new System.EventHandler(this.PictToPastecsmi_Click);
            // 
            // PictToDelcsmi
            // 
            this.PictToDelcsmi.Name = "PictToDelcsmi";
            resources.ApplyResources(this.PictToDelcsmi, "PictToDelcsmi");
            this.PictToDelcsmi.Click += new System.EventHandler(this.PictToDelcsmi_Click);
            // 
            // Csmigl
            // 
            this.Csmigl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Csmigl.ImageStream")));
            this.Csmigl.TransparentColor = System.Drawing.Color.Transparent;
            this.Csmigl.Images.SetKeyName(0, "添加节目副本.png");
            this.Csmigl.Images.SetKeyName(1, "Copy.ico");
            this.Csmigl.Images.SetKeyName(2, "Paste.ico");
            this.Csmigl.Images.SetKeyName(3, "删除副本.png");
            this.Csmigl.Images.SetKeyName(4, "上移副本.png");
            this.Csmigl.Images.SetKeyName(5, "下移副本.png");
            this.Csmigl.Images.SetKeyName(6, "导出副本.png");
            this.Csmigl.Images.SetKeyName(7, "字幕副本.png");
            this.Csmigl.Images.SetKeyName(8, "动画副本.png");
            // 
            // Operigl
            // 
            this.Operigl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Operigl.ImageStream")));
            this.Operigl.TransparentColor = System.Drawing.Color.Transparent;
            this.Operigl.Images.SetKeyName(0, "发送副本.png");
            this.Operigl.Images.SetKeyName(1, "校时副本.png");
            this.Operigl.Images.SetKeyName(2, "亮度副本.png");
            this.Operigl.Images.SetKeyName(3, "导出副本.png");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WinMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.Mainssr);
            this.Controls.Add(this.Maintsp);
            this.Controls.Add(this.Mainmns);
            this.MainMenuStrip = this.Mainmns;
            this.Name = "WinMainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.WinMainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WinMainForm_FormClosed);
            this.Load += new System.EventHandler(this.WinMainForm_Load);
            this.Shown += new System.EventHandler(this.WinMainForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.Mainmns.ResumeLayout(false);
            this.Mainmns.PerformLayout();
            this.Maintsp.ResumeLayout(false);
            this.Maintsp.PerformLayout();
            this.Operationtsr.ResumeLayout(false);
            this.Operationtsr.PerformLayout();
            this.Acttsr.ResumeLayout(false);
            this.Acttsr.PerformLayout();
            this.Mainssr.ResumeLayout(false);
            this.Mainssr.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.Scrcms.ResumeLayout(false);
            this.Actcms.ResumeLayout(false);
            this.Textcms.ResumeLayout(false);
            this.Pictcms.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
