namespace TelveNo.F60.UserControls.F70W
{
    partial class CClock
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.ClockNametxt = new System.Windows.Forms.TextBox();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.MarkSizelbl = new System.Windows.Forms.Label();
            this.MarkColorlbl = new System.Windows.Forms.Label();
            this.CMarklbl = new System.Windows.Forms.Label();
            this.CSizenud = new System.Windows.Forms.NumericUpDown();
            this.CColorcmb = new System.Windows.Forms.ComboBox();
            this.HMarklbl = new System.Windows.Forms.Label();
            this.HSizenud = new System.Windows.Forms.NumericUpDown();
            this.HColorcmb = new System.Windows.Forms.ComboBox();
            this.MMarklbl = new System.Windows.Forms.Label();
            this.MSizenud = new System.Windows.Forms.NumericUpDown();
            this.MColorcmb = new System.Windows.Forms.ComboBox();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.PinSizelbl = new System.Windows.Forms.Label();
            this.PinColorlbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.HpinSizenud = new System.Windows.Forms.NumericUpDown();
            this.HpinColorcmb = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MpinSizenud = new System.Windows.Forms.NumericUpDown();
            this.MpinColorcmb = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SpinSizenud = new System.Windows.Forms.NumericUpDown();
            this.SpinColorcmb = new System.Windows.Forms.ComboBox();
            this.faceDashedPanel4 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.ShowXlbl = new System.Windows.Forms.Label();
            this.ShowYlbl = new System.Windows.Forms.Label();
            this.TextShowchk = new System.Windows.Forms.CheckBox();
            this.Texttxt = new System.Windows.Forms.TextBox();
            this.TextFontbtn = new System.Windows.Forms.Button();
            this.TextXnud = new System.Windows.Forms.NumericUpDown();
            this.TextYnud = new System.Windows.Forms.NumericUpDown();
            this.DateShowchk = new System.Windows.Forms.CheckBox();
            this.DateFormatcmb = new System.Windows.Forms.ComboBox();
            this.DateFontbtn = new System.Windows.Forms.Button();
            this.DateXnud = new System.Windows.Forms.NumericUpDown();
            this.DateYnud = new System.Windows.Forms.NumericUpDown();
            this.WeekShowchk = new System.Windows.Forms.CheckBox();
            this.WeekFormatcmb = new System.Windows.Forms.ComboBox();
            this.WeekFontbtn = new System.Windows.Forms.Button();
            this.WeekXnud = new System.Windows.Forms.NumericUpDown();
            this.WeekYnud = new System.Windows.Forms.NumericUpDown();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            this.faceDashedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CSizenud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HSizenud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSizenud)).BeginInit();
            this.faceDashedPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HpinSizenud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MpinSizenud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinSizenud)).BeginInit();
            this.faceDashedPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekYnud)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.faceTitlePanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 21);
            this.panel2.TabIndex = 0;
            // 
            // faceTitlePanel1
            // 
            this.faceTitlePanel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.faceTitlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faceTitlePanel1.FaceBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.faceTitlePanel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.faceTitlePanel1.ForeColor = System.Drawing.Color.Black;
            this.faceTitlePanel1.Location = new System.Drawing.Point(0, 0);
            this.faceTitlePanel1.Name = "faceTitlePanel1";
            this.faceTitlePanel1.Size = new System.Drawing.Size(850, 21);
            this.faceTitlePanel1.TabIndex = 0;
            this.faceTitlePanel1.TitleDirection = TelveNo.F60.UserFace.FaceTitlePanel.TitlePanelDirection.Horizontal;
            this.faceTitlePanel1.TitleStr = "表盘-1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.faceDashedPanel4);
            this.panel1.Controls.Add(this.faceDashedPanel3);
            this.panel1.Controls.Add(this.faceDashedPanel2);
            this.panel1.Controls.Add(this.faceDashedPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 224);
            this.panel1.TabIndex = 1;
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.ClockNametxt);
            this.faceDashedPanel1.Controls.Add(this.LocationXlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationXnud);
            this.faceDashedPanel1.Controls.Add(this.LocationYlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationYnud);
            this.faceDashedPanel1.Controls.Add(this.SizeWlbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWnud);
            this.faceDashedPanel1.Controls.Add(this.SizeHlbl);
            this.faceDashedPanel1.Controls.Add(this.SizeHnud);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(155, 224);
            this.faceDashedPanel1.TabIndex = 0;
            // 
            // MTextlNamelbl
            // 
            this.MTextlNamelbl.AutoSize = true;
            this.MTextlNamelbl.Location = new System.Drawing.Point(15, 15);
            this.MTextlNamelbl.Name = "MTextlNamelbl";
            this.MTextlNamelbl.Size = new System.Drawing.Size(24, 12);
            this.MTextlNamelbl.TabIndex = 0;
            this.MTextlNamelbl.Text = "名称";
            // 
            // ClockNametxt
            // 
            this.ClockNametxt.Location = new System.Drawing.Point(17, 31);
            this.ClockNametxt.Name = "ClockNametxt";
            this.ClockNametxt.Size = new System.Drawing.Size(123, 21);
            this.ClockNametxt.TabIndex = 1;
            this.ClockNametxt.TextChanged += new System.EventHandler(this.ClockNametxt_TextChanged);
            // 
            // LocationXlbl
            // 
            this.LocationXlbl.AutoSize = true;
            this.LocationXlbl.Location = new System.Drawing.Point(15, 55);
            this.LocationXlbl.Name = "LocationXlbl";
            this.LocationXlbl.Size = new System.Drawing.Size(12, 12);
            this.LocationXlbl.TabIndex = 2;
            this.LocationXlbl.Text = "X";
            // 
            // LocationXnud
            // 
            this.LocationXnud.Location = new System.Drawing.Point(17, 70);
            this.LocationXnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.LocationXnud.Name = "LocationXnud";
            this.LocationXnud.Size = new System.Drawing.Size(123, 21);
            this.LocationXnud.TabIndex = 3;
            this.LocationXnud.ValueChanged += new System.EventHandler(this.Place_ValueChanged);
            // 
            // LocationYlbl
            // 
            this.LocationYlbl.AutoSize = true;
            this.LocationYlbl.Location = new System.Drawing.Point(15, 94);
            this.LocationYlbl.Name = "LocationYlbl";
            this.LocationYlbl.Size = new System.Drawing.Size(12, 12);
            this.LocationYlbl.TabIndex = 4;
            this.LocationYlbl.Text = "Y";
            // 
            // LocationYnud
            // 
            this.LocationYnud.Location = new System.Drawing.Point(17, 109);
            this.LocationYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.LocationYnud.Name = "LocationYnud";
            this.LocationYnud.Size = new System.Drawing.Size(123, 21);
            this.LocationYnud.TabIndex = 5;
            this.LocationYnud.ValueChanged += new System.EventHandler(this.Place_ValueChanged);
            // 
            // SizeWlbl
            // 
            this.SizeWlbl.AutoSize = true;
            this.SizeWlbl.Location = new System.Drawing.Point(15, 133);
            this.SizeWlbl.Name = "SizeWlbl";
            this.SizeWlbl.Size = new System.Drawing.Size(24, 12);
            this.SizeWlbl.TabIndex = 6;
            this.SizeWlbl.Text = "宽度";
            // 
            // SizeWnud
            // 
            this.SizeWnud.Location = new System.Drawing.Point(17, 148);
            this.SizeWnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.SizeWnud.Name = "SizeWnud";
            this.SizeWnud.Size = new System.Drawing.Size(123, 21);
            this.SizeWnud.TabIndex = 7;
            this.SizeWnud.ValueChanged += new System.EventHandler(this.Place_ValueChanged);
            // 
            // SizeHlbl
            // 
            this.SizeHlbl.AutoSize = true;
            this.SizeHlbl.Location = new System.Drawing.Point(15, 172);
            this.SizeHlbl.Name = "SizeHlbl";
            this.SizeHlbl.Size = new System.Drawing.Size(24, 12);
            this.SizeHlbl.TabIndex = 8;
            this.SizeHlbl.Text = "高度";
            // 
            // SizeHnud
            // 
            this.SizeHnud.Location = new System.Drawing.Point(17, 187);
            this.SizeHnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.SizeHnud.Name = "SizeHnud";
            this.SizeHnud.Size = new System.Drawing.Size(123, 21);
            this.SizeHnud.TabIndex = 9;
            this.SizeHnud.ValueChanged += new System.EventHandler(this.Place_ValueChanged);
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.MarkSizelbl);
            this.faceDashedPanel2.Controls.Add(this.MarkColorlbl);
            this.faceDashedPanel2.Controls.Add(this.CMarklbl);
            this.faceDashedPanel2.Controls.Add(this.CSizenud);
            this.faceDashedPanel2.Controls.Add(this.CColorcmb);
            this.faceDashedPanel2.Controls.Add(this.HMarklbl);
            this.faceDashedPanel2.Controls.Add(this.HSizenud);
            this.faceDashedPanel2.Controls.Add(this.HColorcmb);
            this.faceDashedPanel2.Controls.Add(this.MMarklbl);
            this.faceDashedPanel2.Controls.Add(this.MSizenud);
            this.faceDashedPanel2.Controls.Add(this.MColorcmb);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(175, 224);
            this.faceDashedPanel2.TabIndex = 1;
            // 
            // MarkSizelbl
            // 
            this.MarkSizelbl.AutoSize = true;
            this.MarkSizelbl.Location = new System.Drawing.Point(63, 15);
            this.MarkSizelbl.Name = "MarkSizelbl";
            this.MarkSizelbl.Size = new System.Drawing.Size(24, 12);
            this.MarkSizelbl.TabIndex = 0;
            this.MarkSizelbl.Text = "尺寸";
            // 
            // MarkColorlbl
            // 
            this.MarkColorlbl.AutoSize = true;
            this.MarkColorlbl.Location = new System.Drawing.Point(113, 15);
            this.MarkColorlbl.Name = "MarkColorlbl";
            this.MarkColorlbl.Size = new System.Drawing.Size(24, 12);
            this.MarkColorlbl.TabIndex = 1;
            this.MarkColorlbl.Text = "颜色";
            // 
            // CMarklbl
            // 
            this.CMarklbl.AutoSize = true;
            this.CMarklbl.Location = new System.Drawing.Point(10, 35);
            this.CMarklbl.Name = "CMarklbl";
            this.CMarklbl.Size = new System.Drawing.Size(96, 12);
            this.CMarklbl.TabIndex = 2;
            this.CMarklbl.Text = "3/6/9/12";
            // 
            // CSizenud
            // 
            this.CSizenud.Location = new System.Drawing.Point(65, 31);
            this.CSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.CSizenud.Name = "CSizenud";
            this.CSizenud.Size = new System.Drawing.Size(45, 21);
            this.CSizenud.TabIndex = 3;
            this.CSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // CColorcmb
            // 
            this.CColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CColorcmb.FormattingEnabled = true;
            this.CColorcmb.Location = new System.Drawing.Point(115, 31);
            this.CColorcmb.Name = "CColorcmb";
            this.CColorcmb.Size = new System.Drawing.Size(55, 20);
            this.CColorcmb.TabIndex = 4;
            this.CColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HMarklbl
            // 
            this.HMarklbl.AutoSize = true;
            this.HMarklbl.Location = new System.Drawing.Point(10, 74);
            this.HMarklbl.Name = "HMarklbl";
            this.HMarklbl.Size = new System.Drawing.Size(24, 12);
            this.HMarklbl.TabIndex = 5;
            this.HMarklbl.Text = "时标";
            // 
            // HSizenud
            // 
            this.HSizenud.Location = new System.Drawing.Point(65, 70);
            this.HSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.HSizenud.Name = "HSizenud";
            this.HSizenud.Size = new System.Drawing.Size(45, 21);
            this.HSizenud.TabIndex = 6;
            this.HSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HColorcmb
            // 
            this.HColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HColorcmb.FormattingEnabled = true;
            this.HColorcmb.Location = new System.Drawing.Point(115, 70);
            this.HColorcmb.Name = "HColorcmb";
            this.HColorcmb.Size = new System.Drawing.Size(55, 20);
            this.HColorcmb.TabIndex = 7;
            this.HColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // MMarklbl
            // 
            this.MMarklbl.AutoSize = true;
            this.MMarklbl.Location = new System.Drawing.Point(10, 113);
            this.MMarklbl.Name = "MMarklbl";
            this.MMarklbl.Size = new System.Drawing.Size(24, 12);
            this.MMarklbl.TabIndex = 8;
            this.MMarklbl.Text = "分标";
            // 
            // MSizenud
            // 
            this.MSizenud.Location = new System.Drawing.Point(65, 109);
            this.MSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.MSizenud.Name = "MSizenud";
            this.MSizenud.Size = new System.Drawing.Size(45, 21);
            this.MSizenud.TabIndex = 9;
            this.MSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // MColorcmb
            // 
            this.MColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MColorcmb.FormattingEnabled = true;
            this.MColorcmb.Location = new System.Drawing.Point(115, 109);
            this.MColorcmb.Name = "MColorcmb";
            this.MColorcmb.Size = new System.Drawing.Size(55, 20);
            this.MColorcmb.TabIndex = 10;
            this.MColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.PinSizelbl);
            this.faceDashedPanel3.Controls.Add(this.PinColorlbl);
            this.faceDashedPanel3.Controls.Add(this.label8);
            this.faceDashedPanel3.Controls.Add(this.HpinSizenud);
            this.faceDashedPanel3.Controls.Add(this.HpinColorcmb);
            this.faceDashedPanel3.Controls.Add(this.label9);
            this.faceDashedPanel3.Controls.Add(this.MpinSizenud);
            this.faceDashedPanel3.Controls.Add(this.MpinColorcmb);
            this.faceDashedPanel3.Controls.Add(this.label10);
            this.faceDashedPanel3.Controls.Add(this.SpinSizenud);
            this.faceDashedPanel3.Controls.Add(this.SpinColorcmb);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(330, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(175, 224);
            this.faceDashedPanel3.TabIndex = 2;
            // 
            // PinSizelbl
            // 
            this.PinSizelbl.AutoSize = true;
            this.PinSizelbl.Location = new System.Drawing.Point(63, 15);
            this.PinSizelbl.Name = "PinSizelbl";
            this.PinSizelbl.Size = new System.Drawing.Size(24, 12);
            this.PinSizelbl.TabIndex = 0;
            this.PinSizelbl.Text = "尺寸";
            // 
            // PinColorlbl
            // 
            this.PinColorlbl.AutoSize = true;
            this.PinColorlbl.Location = new System.Drawing.Point(113, 15);
            this.PinColorlbl.Name = "PinColorlbl";
            this.PinColorlbl.Size = new System.Drawing.Size(24, 12);
            this.PinColorlbl.TabIndex = 1;
            this.PinColorlbl.Text = "颜色";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "时针";
            // 
            // HpinSizenud
            // 
            this.HpinSizenud.Location = new System.Drawing.Point(65, 31);
            this.HpinSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.HpinSizenud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HpinSizenud.Name = "HpinSizenud";
            this.HpinSizenud.Size = new System.Drawing.Size(45, 21);
            this.HpinSizenud.TabIndex = 3;
            this.HpinSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HpinColorcmb
            // 
            this.HpinColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HpinColorcmb.FormattingEnabled = true;
            this.HpinColorcmb.Location = new System.Drawing.Point(115, 31);
            this.HpinColorcmb.Name = "HpinColorcmb";
            this.HpinColorcmb.Size = new System.Drawing.Size(55, 20);
            this.HpinColorcmb.TabIndex = 4;
            this.HpinColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "分针";
            // 
            // MpinSizenud
            // 
            this.MpinSizenud.Location = new System.Drawing.Point(65, 70);
            this.MpinSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.MpinSizenud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MpinSizenud.Name = "MpinSizenud";
            this.MpinSizenud.Size = new System.Drawing.Size(45, 21);
            this.MpinSizenud.TabIndex = 6;
            this.MpinSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // MpinColorcmb
            // 
            this.MpinColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MpinColorcmb.FormattingEnabled = true;
            this.MpinColorcmb.Location = new System.Drawing.Point(115, 70);
            this.MpinColorcmb.Name = "MpinColorcmb";
            this.MpinColorcmb.Size = new System.Drawing.Size(55, 20);
            this.MpinColorcmb.TabIndex = 7;
            this.MpinColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "秒针";
            // 
            // SpinSizenud
            // 
            this.SpinSizenud.Location = new System.Drawing.Point(65, 109);
            this.SpinSizenud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.SpinSizenud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinSizenud.Name = "SpinSizenud";
            this.SpinSizenud.Size = new System.Drawing.Size(45, 21);
            this.SpinSizenud.TabIndex = 9;
            this.SpinSizenud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // SpinColorcmb
            // 
            this.SpinColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpinColorcmb.FormattingEnabled = true;
            this.SpinColorcmb.Location = new System.Drawing.Point(115, 109);
            this.SpinColorcmb.Name = "SpinColorcmb";
            this.SpinColorcmb.Size = new System.Drawing.Size(55, 20);
            this.SpinColorcmb.TabIndex = 10;
            this.SpinColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // faceDashedPanel4
            // 
            this.faceDashedPanel4.Controls.Add(this.ShowXlbl);
            this.faceDashedPanel4.Controls.Add(this.ShowYlbl);
            this.faceDashedPanel4.Controls.Add(this.TextShowchk);
            this.faceDashedPanel4.Controls.Add(this.Texttxt);
            this.faceDashedPanel4.Controls.Add(this.TextFontbtn);
            this.faceDashedPanel4.Controls.Add(this.TextXnud);
            this.faceDashedPanel4.Controls.Add(this.TextYnud);
            this.faceDashedPanel4.Controls.Add(this.DateShowchk);
            this.faceDashedPanel4.Controls.Add(this.DateFormatcmb);
            this.faceDashedPanel4.Controls.Add(this.DateFontbtn);
            this.faceDashedPanel4.Controls.Add(this.DateXnud);
            this.faceDashedPanel4.Controls.Add(this.DateYnud);
            this.faceDashedPanel4.Controls.Add(this.WeekShowchk);
            this.faceDashedPanel4.Controls.Add(this.WeekFormatcmb);
            this.faceDashedPanel4.Controls.Add(this.WeekFontbtn);
            this.faceDashedPanel4.Controls.Add(this.WeekXnud);
            this.faceDashedPanel4.Controls.Add(this.WeekYnud);
            this.faceDashedPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel4.Location = new System.Drawing.Point(505, 0);
            this.faceDashedPanel4.Name = "faceDashedPanel4";
            this.faceDashedPanel4.Size = new System.Drawing.Size(305, 224);
            this.faceDashedPanel4.TabIndex = 3;
            // 
            // ShowXlbl
            // 
            this.ShowXlbl.AutoSize = true;
            this.ShowXlbl.Location = new System.Drawing.Point(213, 15);
            this.ShowXlbl.Name = "ShowXlbl";
            this.ShowXlbl.Size = new System.Drawing.Size(12, 12);
            this.ShowXlbl.TabIndex = 0;
            this.ShowXlbl.Text = "X";
            // 
            // ShowYlbl
            // 
            this.ShowYlbl.AutoSize = true;
            this.ShowYlbl.Location = new System.Drawing.Point(253, 15);
            this.ShowYlbl.Name = "ShowYlbl";
            this.ShowYlbl.Size = new System.Drawing.Size(12, 12);
            this.ShowYlbl.TabIndex = 1;
            this.ShowYlbl.Text = "Y";
            // 
            // TextShowchk
            // 
            this.TextShowchk.AutoSize = true;
            this.TextShowchk.Location = new System.Drawing.Point(10, 33);
            this.TextShowchk.Name = "TextShowchk";
            this.TextShowchk.Size = new System.Drawing.Size(24, 12);
            this.TextShowchk.TabIndex = 2;
            this.TextShowchk.UseVisualStyleBackColor = true;
            this.TextShowchk.Text = "文字";
            this.TextShowchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Texttxt
            // 
            this.Texttxt.Location = new System.Drawing.Point(75, 31);
            this.Texttxt.Name = "Texttxt";
            this.Texttxt.Size = new System.Drawing.Size(80, 21);
            this.Texttxt.TabIndex = 3;
            this.Texttxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TextFontbtn
            // 
            this.TextFontbtn.Location = new System.Drawing.Point(160, 30);
            this.TextFontbtn.Name = "TextFontbtn";
            this.TextFontbtn.Size = new System.Drawing.Size(45, 23);
            this.TextFontbtn.TabIndex = 4;
            this.TextFontbtn.UseVisualStyleBackColor = true;
            this.TextFontbtn.Text = "字体";
            this.TextFontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // TextXnud
            // 
            this.TextXnud.Location = new System.Drawing.Point(215, 31);
            this.TextXnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.TextXnud.Name = "TextXnud";
            this.TextXnud.Size = new System.Drawing.Size(36, 21);
            this.TextXnud.TabIndex = 5;
            this.TextXnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TextYnud
            // 
            this.TextYnud.Location = new System.Drawing.Point(255, 31);
            this.TextYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.TextYnud.Name = "TextYnud";
            this.TextYnud.Size = new System.Drawing.Size(36, 21);
            this.TextYnud.TabIndex = 6;
            this.TextYnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateShowchk
            // 
            this.DateShowchk.AutoSize = true;
            this.DateShowchk.Location = new System.Drawing.Point(10, 72);
            this.DateShowchk.Name = "DateShowchk";
            this.DateShowchk.Size = new System.Drawing.Size(24, 12);
            this.DateShowchk.TabIndex = 7;
            this.DateShowchk.UseVisualStyleBackColor = true;
            this.DateShowchk.Text = "日期";
            this.DateShowchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateFormatcmb
            // 
            this.DateFormatcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateFormatcmb.FormattingEnabled = true;
            this.DateFormatcmb.Items.AddRange(new object[] {
            "MM月dd日",
            "yyyy年MM月dd日",
            "yyyy-MM-dd",
            "yyyy/MM/dd",
            "MM/dd/yyyy"});
            this.DateFormatcmb.Location = new System.Drawing.Point(75, 70);
            this.DateFormatcmb.Name = "DateFormatcmb";
            this.DateFormatcmb.Size = new System.Drawing.Size(80, 20);
            this.DateFormatcmb.TabIndex = 8;
            this.DateFormatcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateFontbtn
            // 
            this.DateFontbtn.Location = new System.Drawing.Point(160, 69);
            this.DateFontbtn.Name = "DateFontbtn";
            this.DateFontbtn.Size = new System.Drawing.Size(45, 23);
            this.DateFontbtn.TabIndex = 9;
            this.DateFontbtn.UseVisualStyleBackColor = true;
            this.DateFontbtn.Text = "字体";
            this.DateFontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // DateXnud
            // 
            this.DateXnud.Location = new System.Drawing.Point(215, 70);
            this.DateXnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.DateXnud.Name = "DateXnud";
            this.DateXnud.Size = new System.Drawing.Size(36, 21);
            this.DateXnud.TabIndex = 10;
            this.DateXnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateYnud
            // 
            this.DateYnud.Location = new System.Drawing.Point(255, 70);
            this.DateYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.DateYnud.Name = "DateYnud";
            this.DateYnud.Size = new System.Drawing.Size(36, 21);
            this.DateYnud.TabIndex = 11;
            this.DateYnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekShowchk
            // 
            this.WeekShowchk.AutoSize = true;
            this.WeekShowchk.Location = new System.Drawing.Point(10, 111);
            this.WeekShowchk.Name = "WeekShowchk";
            this.WeekShowchk.Size = new System.Drawing.Size(24, 12);
            this.WeekShowchk.TabIndex = 12;
            this.WeekShowchk.UseVisualStyleBackColor = true;
            this.WeekShowchk.Text = "星期";
            this.WeekShowchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekFormatcmb
            // 
            this.WeekFormatcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeekFormatcmb.FormattingEnabled = true;
            this.WeekFormatcmb.Items.AddRange(new object[] {
            "星期一",
            "Mon"});
            this.WeekFormatcmb.Location = new System.Drawing.Point(75, 109);
            this.WeekFormatcmb.Name = "WeekFormatcmb";
            this.WeekFormatcmb.Size = new System.Drawing.Size(80, 20);
            this.WeekFormatcmb.TabIndex = 13;
            this.WeekFormatcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekFontbtn
            // 
            this.WeekFontbtn.Location = new System.Drawing.Point(160, 108);
            this.WeekFontbtn.Name = "WeekFontbtn";
            this.WeekFontbtn.Size = new System.Drawing.Size(45, 23);
            this.WeekFontbtn.TabIndex = 14;
            this.WeekFontbtn.UseVisualStyleBackColor = true;
            this.WeekFontbtn.Text = "字体";
            this.WeekFontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // WeekXnud
            // 
            this.WeekXnud.Location = new System.Drawing.Point(215, 109);
            this.WeekXnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.WeekXnud.Name = "WeekXnud";
            this.WeekXnud.Size = new System.Drawing.Size(36, 21);
            this.WeekXnud.TabIndex = 15;
            this.WeekXnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekYnud
            // 
            this.WeekYnud.Location = new System.Drawing.Point(255, 109);
            this.WeekYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.WeekYnud.Name = "WeekYnud";
            this.WeekYnud.Size = new System.Drawing.Size(36, 21);
            this.WeekYnud.TabIndex = 16;
            this.WeekYnud.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // CClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CClock";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CSizenud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HSizenud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSizenud)).EndInit();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HpinSizenud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MpinSizenud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinSizenud)).EndInit();
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekYnud)).EndInit();
            this.faceDashedPanel4.ResumeLayout(false);
            this.faceDashedPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private TelveNo.F60.UserFace.FaceTitlePanel faceTitlePanel1;
        private System.Windows.Forms.Panel panel1;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel1;
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.TextBox ClockNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel2;
        private System.Windows.Forms.Label MarkSizelbl;
        private System.Windows.Forms.Label MarkColorlbl;
        private System.Windows.Forms.Label CMarklbl;
        private System.Windows.Forms.NumericUpDown CSizenud;
        private System.Windows.Forms.ComboBox CColorcmb;
        private System.Windows.Forms.Label HMarklbl;
        private System.Windows.Forms.NumericUpDown HSizenud;
        private System.Windows.Forms.ComboBox HColorcmb;
        private System.Windows.Forms.Label MMarklbl;
        private System.Windows.Forms.NumericUpDown MSizenud;
        private System.Windows.Forms.ComboBox MColorcmb;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel3;
        private System.Windows.Forms.Label PinSizelbl;
        private System.Windows.Forms.Label PinColorlbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown HpinSizenud;
        private System.Windows.Forms.ComboBox HpinColorcmb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown MpinSizenud;
        private System.Windows.Forms.ComboBox MpinColorcmb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown SpinSizenud;
        private System.Windows.Forms.ComboBox SpinColorcmb;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel4;
        private System.Windows.Forms.Label ShowXlbl;
        private System.Windows.Forms.Label ShowYlbl;
        private System.Windows.Forms.CheckBox TextShowchk;
        private System.Windows.Forms.TextBox Texttxt;
        private System.Windows.Forms.Button TextFontbtn;
        private System.Windows.Forms.NumericUpDown TextXnud;
        private System.Windows.Forms.NumericUpDown TextYnud;
        private System.Windows.Forms.CheckBox DateShowchk;
        private System.Windows.Forms.ComboBox DateFormatcmb;
        private System.Windows.Forms.Button DateFontbtn;
        private System.Windows.Forms.NumericUpDown DateXnud;
        private System.Windows.Forms.NumericUpDown DateYnud;
        private System.Windows.Forms.CheckBox WeekShowchk;
        private System.Windows.Forms.ComboBox WeekFormatcmb;
        private System.Windows.Forms.Button WeekFontbtn;
        private System.Windows.Forms.NumericUpDown WeekXnud;
        private System.Windows.Forms.NumericUpDown WeekYnud;
    }
}
