namespace TelveNo.F60.UserControls.F70D
{
    partial class DProgram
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Weeklbl = new System.Windows.Forms.Label();
            this.Week0chk = new System.Windows.Forms.CheckBox();
            this.Week1chk = new System.Windows.Forms.CheckBox();
            this.Week2chk = new System.Windows.Forms.CheckBox();
            this.Week3chk = new System.Windows.Forms.CheckBox();
            this.Week4chk = new System.Windows.Forms.CheckBox();
            this.Week5chk = new System.Windows.Forms.CheckBox();
            this.Week6chk = new System.Windows.Forms.CheckBox();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Timingchk = new System.Windows.Forms.CheckBox();
            this.TurnOnlbl = new System.Windows.Forms.Label();
            this.TurnOndtp = new System.Windows.Forms.DateTimePicker();
            this.TurnOfflbl = new System.Windows.Forms.Label();
            this.TurnOffdtp = new System.Windows.Forms.DateTimePicker();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.ProgNametxt = new System.Windows.Forms.TextBox();
            this.PlayNumlbl = new System.Windows.Forms.Label();
            this.PlayNumnud = new System.Windows.Forms.NumericUpDown();
            this.PlayLonglbl = new System.Windows.Forms.Label();
            this.PlayLongnud = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayNumnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayLongnud)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 245);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.faceDashedPanel3);
            this.panel3.Controls.Add(this.faceDashedPanel2);
            this.panel3.Controls.Add(this.faceDashedPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 224);
            this.panel3.TabIndex = 9;
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.ProgNametxt);
            this.faceDashedPanel1.Controls.Add(this.PlayNumlbl);
            this.faceDashedPanel1.Controls.Add(this.PlayNumnud);
            this.faceDashedPanel1.Controls.Add(this.PlayLonglbl);
            this.faceDashedPanel1.Controls.Add(this.PlayLongnud);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(155, 224);
            this.faceDashedPanel1.TabIndex = 6;
            // 
            // MTextlNamelbl
            // 
            this.MTextlNamelbl.AutoSize = true;
            this.MTextlNamelbl.Location = new System.Drawing.Point(15, 15);
            this.MTextlNamelbl.Name = "MTextlNamelbl";
            this.MTextlNamelbl.Size = new System.Drawing.Size(29, 12);
            this.MTextlNamelbl.TabIndex = 0;
            this.MTextlNamelbl.Text = "名称";
            // 
            // ProgNametxt
            // 
            this.ProgNametxt.Location = new System.Drawing.Point(17, 31);
            this.ProgNametxt.Name = "ProgNametxt";
            this.ProgNametxt.Size = new System.Drawing.Size(123, 21);
            this.ProgNametxt.TabIndex = 1;
            this.ProgNametxt.TextChanged += new System.EventHandler(this.ProgNametxt_TextChanged);
            // 
            // PlayNumlbl
            // 
            this.PlayNumlbl.AutoSize = true;
            this.PlayNumlbl.Location = new System.Drawing.Point(15, 62);
            this.PlayNumlbl.Name = "PlayNumlbl";
            this.PlayNumlbl.Size = new System.Drawing.Size(53, 12);
            this.PlayNumlbl.TabIndex = 2;
            this.PlayNumlbl.Text = "播放次数";
            // 
            // PlayNumnud
            // 
            this.PlayNumnud.Location = new System.Drawing.Point(17, 78);
            this.PlayNumnud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PlayNumnud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PlayNumnud.Name = "PlayNumnud";
            this.PlayNumnud.Size = new System.Drawing.Size(123, 21);
            this.PlayNumnud.TabIndex = 3;
            this.PlayNumnud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PlayNumnud.ValueChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // PlayLonglbl
            // 
            this.PlayLonglbl.AutoSize = true;
            this.PlayLonglbl.Location = new System.Drawing.Point(15, 109);
            this.PlayLonglbl.Name = "PlayLonglbl";
            this.PlayLonglbl.Size = new System.Drawing.Size(53, 12);
            this.PlayLonglbl.TabIndex = 4;
            this.PlayLonglbl.Text = "播放时长";
            // 
            // PlayLongnud
            // 
            this.PlayLongnud.Location = new System.Drawing.Point(17, 125);
            this.PlayLongnud.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PlayLongnud.Name = "PlayLongnud";
            this.PlayLongnud.Size = new System.Drawing.Size(123, 21);
            this.PlayLongnud.TabIndex = 5;
            this.PlayLongnud.ValueChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.Timingchk);
            this.faceDashedPanel2.Controls.Add(this.TurnOnlbl);
            this.faceDashedPanel2.Controls.Add(this.TurnOndtp);
            this.faceDashedPanel2.Controls.Add(this.TurnOfflbl);
            this.faceDashedPanel2.Controls.Add(this.TurnOffdtp);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // Timingchk
            // 
            this.Timingchk.AutoSize = true;
            this.Timingchk.Location = new System.Drawing.Point(17, 15);
            this.Timingchk.Name = "Timingchk";
            this.Timingchk.Size = new System.Drawing.Size(96, 16);
            this.Timingchk.TabIndex = 0;
            this.Timingchk.Text = "定时播放";
            this.Timingchk.UseVisualStyleBackColor = true;
            this.Timingchk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // TurnOnlbl
            // 
            this.TurnOnlbl.AutoSize = true;
            this.TurnOnlbl.Location = new System.Drawing.Point(15, 44);
            this.TurnOnlbl.Name = "TurnOnlbl";
            this.TurnOnlbl.Size = new System.Drawing.Size(53, 12);
            this.TurnOnlbl.TabIndex = 1;
            this.TurnOnlbl.Text = "开始时间";
            // 
            // TurnOndtp
            // 
            this.TurnOndtp.CustomFormat = "HH:mm";
            this.TurnOndtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TurnOndtp.ShowUpDown = true;
            this.TurnOndtp.Location = new System.Drawing.Point(17, 60);
            this.TurnOndtp.Name = "TurnOndtp";
            this.TurnOndtp.Size = new System.Drawing.Size(123, 21);
            this.TurnOndtp.TabIndex = 2;
            this.TurnOndtp.ValueChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // TurnOfflbl
            // 
            this.TurnOfflbl.AutoSize = true;
            this.TurnOfflbl.Location = new System.Drawing.Point(15, 91);
            this.TurnOfflbl.Name = "TurnOfflbl";
            this.TurnOfflbl.Size = new System.Drawing.Size(53, 12);
            this.TurnOfflbl.TabIndex = 3;
            this.TurnOfflbl.Text = "结束时间";
            // 
            // TurnOffdtp
            // 
            this.TurnOffdtp.CustomFormat = "HH:mm";
            this.TurnOffdtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TurnOffdtp.ShowUpDown = true;
            this.TurnOffdtp.Location = new System.Drawing.Point(17, 107);
            this.TurnOffdtp.Name = "TurnOffdtp";
            this.TurnOffdtp.Size = new System.Drawing.Size(123, 21);
            this.TurnOffdtp.TabIndex = 4;
            this.TurnOffdtp.ValueChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.Weeklbl);
            this.faceDashedPanel3.Controls.Add(this.Week0chk);
            this.faceDashedPanel3.Controls.Add(this.Week1chk);
            this.faceDashedPanel3.Controls.Add(this.Week2chk);
            this.faceDashedPanel3.Controls.Add(this.Week3chk);
            this.faceDashedPanel3.Controls.Add(this.Week4chk);
            this.faceDashedPanel3.Controls.Add(this.Week5chk);
            this.faceDashedPanel3.Controls.Add(this.Week6chk);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(172, 224);
            this.faceDashedPanel3.TabIndex = 8;
            // 
            // Weeklbl
            // 
            this.Weeklbl.AutoSize = true;
            this.Weeklbl.Location = new System.Drawing.Point(15, 15);
            this.Weeklbl.Name = "Weeklbl";
            this.Weeklbl.Size = new System.Drawing.Size(53, 12);
            this.Weeklbl.TabIndex = 0;
            this.Weeklbl.Text = "播放日";
            // 
            // Week0chk
            // 
            this.Week0chk.AutoSize = true;
            this.Week0chk.Location = new System.Drawing.Point(17, 38);
            this.Week0chk.Name = "Week0chk";
            this.Week0chk.Size = new System.Drawing.Size(60, 16);
            this.Week0chk.TabIndex = 1;
            this.Week0chk.Text = "星期日";
            this.Week0chk.UseVisualStyleBackColor = true;
            this.Week0chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week1chk
            // 
            this.Week1chk.AutoSize = true;
            this.Week1chk.Location = new System.Drawing.Point(87, 38);
            this.Week1chk.Name = "Week1chk";
            this.Week1chk.Size = new System.Drawing.Size(60, 16);
            this.Week1chk.TabIndex = 2;
            this.Week1chk.Text = "星期一";
            this.Week1chk.UseVisualStyleBackColor = true;
            this.Week1chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week2chk
            // 
            this.Week2chk.AutoSize = true;
            this.Week2chk.Location = new System.Drawing.Point(17, 64);
            this.Week2chk.Name = "Week2chk";
            this.Week2chk.Size = new System.Drawing.Size(60, 16);
            this.Week2chk.TabIndex = 3;
            this.Week2chk.Text = "星期二";
            this.Week2chk.UseVisualStyleBackColor = true;
            this.Week2chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week3chk
            // 
            this.Week3chk.AutoSize = true;
            this.Week3chk.Location = new System.Drawing.Point(87, 64);
            this.Week3chk.Name = "Week3chk";
            this.Week3chk.Size = new System.Drawing.Size(60, 16);
            this.Week3chk.TabIndex = 4;
            this.Week3chk.Text = "星期三";
            this.Week3chk.UseVisualStyleBackColor = true;
            this.Week3chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week4chk
            // 
            this.Week4chk.AutoSize = true;
            this.Week4chk.Location = new System.Drawing.Point(17, 90);
            this.Week4chk.Name = "Week4chk";
            this.Week4chk.Size = new System.Drawing.Size(60, 16);
            this.Week4chk.TabIndex = 5;
            this.Week4chk.Text = "星期四";
            this.Week4chk.UseVisualStyleBackColor = true;
            this.Week4chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week5chk
            // 
            this.Week5chk.AutoSize = true;
            this.Week5chk.Location = new System.Drawing.Point(87, 90);
            this.Week5chk.Name = "Week5chk";
            this.Week5chk.Size = new System.Drawing.Size(60, 16);
            this.Week5chk.TabIndex = 6;
            this.Week5chk.Text = "星期五";
            this.Week5chk.UseVisualStyleBackColor = true;
            this.Week5chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // Week6chk
            // 
            this.Week6chk.AutoSize = true;
            this.Week6chk.Location = new System.Drawing.Point(17, 116);
            this.Week6chk.Name = "Week6chk";
            this.Week6chk.Size = new System.Drawing.Size(60, 16);
            this.Week6chk.TabIndex = 7;
            this.Week6chk.Text = "星期六";
            this.Week6chk.UseVisualStyleBackColor = true;
            this.Week6chk.CheckedChanged += new System.EventHandler(this.Prog_Changed);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.faceTitlePanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 21);
            this.panel2.TabIndex = 8;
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
            this.faceTitlePanel1.TitleStr = "节目";
            // 
            // DProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DProgram";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayNumnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayLongnud)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private TelveNo.F60.UserFace.FaceTitlePanel faceTitlePanel1;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel1;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel2;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel3;
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.TextBox ProgNametxt;
        private System.Windows.Forms.Label PlayNumlbl;
        private System.Windows.Forms.NumericUpDown PlayNumnud;
        private System.Windows.Forms.Label PlayLonglbl;
        private System.Windows.Forms.NumericUpDown PlayLongnud;
        private System.Windows.Forms.CheckBox Timingchk;
        private System.Windows.Forms.Label TurnOnlbl;
        private System.Windows.Forms.DateTimePicker TurnOndtp;
        private System.Windows.Forms.Label TurnOfflbl;
        private System.Windows.Forms.DateTimePicker TurnOffdtp;
        private System.Windows.Forms.Label Weeklbl;
        private System.Windows.Forms.CheckBox Week0chk;
        private System.Windows.Forms.CheckBox Week1chk;
        private System.Windows.Forms.CheckBox Week2chk;
        private System.Windows.Forms.CheckBox Week3chk;
        private System.Windows.Forms.CheckBox Week4chk;
        private System.Windows.Forms.CheckBox Week5chk;
        private System.Windows.Forms.CheckBox Week6chk;
    }
}
