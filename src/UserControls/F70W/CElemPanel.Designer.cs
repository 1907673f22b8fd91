namespace TelveNo.F60.UserControls.F70W
{
    partial class CElemPanel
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
            this.faceDashedPanel4 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.BackFilelbl = new System.Windows.Forms.Label();
            this.BackFilebtn = new System.Windows.Forms.Button();
            this.BackSpeednud = new System.Windows.Forms.NumericUpDown();
            this.BackSpeedlbl = new System.Windows.Forms.Label();
            this.BackNamecmd = new System.Windows.Forms.ComboBox();
            this.BackUsechk = new System.Windows.Forms.CheckBox();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.BorderSpeednud = new System.Windows.Forms.NumericUpDown();
            this.BorderSpeedlbl = new System.Windows.Forms.Label();
            this.BorderNamecmd = new System.Windows.Forms.ComboBox();
            this.BorderUsechk = new System.Windows.Forms.CheckBox();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.EffStopnud = new System.Windows.Forms.NumericUpDown();
            this.EffStoplbl = new System.Windows.Forms.Label();
            this.EffSpeednud = new System.Windows.Forms.NumericUpDown();
            this.EffSpeedlbl = new System.Windows.Forms.Label();
            this.EffNamecmd = new System.Windows.Forms.ComboBox();
            this.EffNamelbl = new System.Windows.Forms.Label();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.ElemNametxt = new System.Windows.Forms.TextBox();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel4.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSpeednud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BorderSpeednud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffStopnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffSpeednud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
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
            this.panel3.Controls.Add(this.faceDashedPanel4);
            this.panel3.Controls.Add(this.faceDashedPanel3);
            this.panel3.Controls.Add(this.faceDashedPanel2);
            this.panel3.Controls.Add(this.faceDashedPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 224);
            this.panel3.TabIndex = 9;
            // 
            // faceDashedPanel4
            // 
            this.faceDashedPanel4.Controls.Add(this.BackFilelbl);
            this.faceDashedPanel4.Controls.Add(this.BackFilebtn);
            this.faceDashedPanel4.Controls.Add(this.BackSpeednud);
            this.faceDashedPanel4.Controls.Add(this.BackSpeedlbl);
            this.faceDashedPanel4.Controls.Add(this.BackNamecmd);
            this.faceDashedPanel4.Controls.Add(this.BackUsechk);
            this.faceDashedPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel4.Location = new System.Drawing.Point(455, 0);
            this.faceDashedPanel4.Name = "faceDashedPanel4";
            this.faceDashedPanel4.Size = new System.Drawing.Size(150, 224);
            this.faceDashedPanel4.TabIndex = 9;
            // 
            // BackFilelbl
            // 
            this.BackFilelbl.AutoSize = true;
            this.BackFilelbl.Location = new System.Drawing.Point(15, 137);
            this.BackFilelbl.Name = "BackFilelbl";
            this.BackFilelbl.Size = new System.Drawing.Size(0, 12);
            this.BackFilelbl.TabIndex = 5;
            // 
            // BackFilebtn
            // 
            this.BackFilebtn.Location = new System.Drawing.Point(17, 108);
            this.BackFilebtn.Name = "BackFilebtn";
            this.BackFilebtn.Size = new System.Drawing.Size(120, 23);
            this.BackFilebtn.TabIndex = 4;
            this.BackFilebtn.Text = "图片";
            this.BackFilebtn.UseVisualStyleBackColor = true;
            this.BackFilebtn.Click += new System.EventHandler(this.BackFilebtn_Click);
            // 
            // BackSpeednud
            // 
            this.BackSpeednud.Location = new System.Drawing.Point(17, 78);
            this.BackSpeednud.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.BackSpeednud.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.BackSpeednud.Name = "BackSpeednud";
            this.BackSpeednud.Size = new System.Drawing.Size(120, 21);
            this.BackSpeednud.TabIndex = 3;
            this.BackSpeednud.Value = new decimal(new int[] {1, 0, 0, 0});
            this.BackSpeednud.ValueChanged += new System.EventHandler(this.BackSpeednud_ValueChanged);
            // 
            // BackSpeedlbl
            // 
            this.BackSpeedlbl.AutoSize = true;
            this.BackSpeedlbl.Location = new System.Drawing.Point(15, 63);
            this.BackSpeedlbl.Name = "BackSpeedlbl";
            this.BackSpeedlbl.Size = new System.Drawing.Size(29, 12);
            this.BackSpeedlbl.TabIndex = 2;
            this.BackSpeedlbl.Text = "速度";
            // 
            // BackNamecmd
            // 
            this.BackNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BackNamecmd.FormattingEnabled = true;
            this.BackNamecmd.Location = new System.Drawing.Point(17, 37);
            this.BackNamecmd.Name = "BackNamecmd";
            this.BackNamecmd.Size = new System.Drawing.Size(120, 20);
            this.BackNamecmd.TabIndex = 1;
            this.BackNamecmd.SelectedIndexChanged += new System.EventHandler(this.BackNamecmd_SelectedIndexChanged);
            // 
            // BackUsechk
            // 
            this.BackUsechk.AutoSize = true;
            this.BackUsechk.Location = new System.Drawing.Point(17, 13);
            this.BackUsechk.Name = "BackUsechk";
            this.BackUsechk.Size = new System.Drawing.Size(48, 16);
            this.BackUsechk.TabIndex = 0;
            this.BackUsechk.Text = "背景";
            this.BackUsechk.UseVisualStyleBackColor = true;
            this.BackUsechk.CheckedChanged += new System.EventHandler(this.BackUsechk_CheckedChanged);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.BorderSpeednud);
            this.faceDashedPanel3.Controls.Add(this.BorderSpeedlbl);
            this.faceDashedPanel3.Controls.Add(this.BorderNamecmd);
            this.faceDashedPanel3.Controls.Add(this.BorderUsechk);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(305, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(150, 224);
            this.faceDashedPanel3.TabIndex = 8;
            // 
            // BorderSpeednud
            // 
            this.BorderSpeednud.Location = new System.Drawing.Point(17, 78);
            this.BorderSpeednud.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.BorderSpeednud.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.BorderSpeednud.Name = "BorderSpeednud";
            this.BorderSpeednud.Size = new System.Drawing.Size(120, 21);
            this.BorderSpeednud.TabIndex = 3;
            this.BorderSpeednud.Value = new decimal(new int[] {1, 0, 0, 0});
            this.BorderSpeednud.ValueChanged += new System.EventHandler(this.BorderSpeednud_ValueChanged);
            // 
            // BorderSpeedlbl
            // 
            this.BorderSpeedlbl.AutoSize = true;
            this.BorderSpeedlbl.Location = new System.Drawing.Point(15, 63);
            this.BorderSpeedlbl.Name = "BorderSpeedlbl";
            this.BorderSpeedlbl.Size = new System.Drawing.Size(29, 12);
            this.BorderSpeedlbl.TabIndex = 2;
            this.BorderSpeedlbl.Text = "速度";
            // 
            // BorderNamecmd
            // 
            this.BorderNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BorderNamecmd.FormattingEnabled = true;
            this.BorderNamecmd.Location = new System.Drawing.Point(17, 37);
            this.BorderNamecmd.Name = "BorderNamecmd";
            this.BorderNamecmd.Size = new System.Drawing.Size(120, 20);
            this.BorderNamecmd.TabIndex = 1;
            this.BorderNamecmd.SelectedIndexChanged += new System.EventHandler(this.BorderNamecmd_SelectedIndexChanged);
            // 
            // BorderUsechk
            // 
            this.BorderUsechk.AutoSize = true;
            this.BorderUsechk.Location = new System.Drawing.Point(17, 13);
            this.BorderUsechk.Name = "BorderUsechk";
            this.BorderUsechk.Size = new System.Drawing.Size(48, 16);
            this.BorderUsechk.TabIndex = 0;
            this.BorderUsechk.Text = "边框";
            this.BorderUsechk.UseVisualStyleBackColor = true;
            this.BorderUsechk.CheckedChanged += new System.EventHandler(this.BorderUsechk_CheckedChanged);
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.EffStopnud);
            this.faceDashedPanel2.Controls.Add(this.EffStoplbl);
            this.faceDashedPanel2.Controls.Add(this.EffSpeednud);
            this.faceDashedPanel2.Controls.Add(this.EffSpeedlbl);
            this.faceDashedPanel2.Controls.Add(this.EffNamecmd);
            this.faceDashedPanel2.Controls.Add(this.EffNamelbl);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(150, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // EffStopnud
            // 
            this.EffStopnud.Location = new System.Drawing.Point(17, 109);
            this.EffStopnud.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.EffStopnud.Name = "EffStopnud";
            this.EffStopnud.Size = new System.Drawing.Size(120, 21);
            this.EffStopnud.TabIndex = 5;
            this.EffStopnud.ValueChanged += new System.EventHandler(this.EffStopnud_ValueChanged);
            // 
            // EffStoplbl
            // 
            this.EffStoplbl.AutoSize = true;
            this.EffStoplbl.Location = new System.Drawing.Point(15, 94);
            this.EffStoplbl.Name = "EffStoplbl";
            this.EffStoplbl.Size = new System.Drawing.Size(53, 12);
            this.EffStoplbl.TabIndex = 4;
            this.EffStoplbl.Text = "停留时间";
            // 
            // EffSpeednud
            // 
            this.EffSpeednud.Location = new System.Drawing.Point(17, 70);
            this.EffSpeednud.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.EffSpeednud.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.EffSpeednud.Name = "EffSpeednud";
            this.EffSpeednud.Size = new System.Drawing.Size(120, 21);
            this.EffSpeednud.TabIndex = 3;
            this.EffSpeednud.Value = new decimal(new int[] {1, 0, 0, 0});
            this.EffSpeednud.ValueChanged += new System.EventHandler(this.EffSpeednud_ValueChanged);
            // 
            // EffSpeedlbl
            // 
            this.EffSpeedlbl.AutoSize = true;
            this.EffSpeedlbl.Location = new System.Drawing.Point(15, 55);
            this.EffSpeedlbl.Name = "EffSpeedlbl";
            this.EffSpeedlbl.Size = new System.Drawing.Size(29, 12);
            this.EffSpeedlbl.TabIndex = 2;
            this.EffSpeedlbl.Text = "速度";
            // 
            // EffNamecmd
            // 
            this.EffNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffNamecmd.FormattingEnabled = true;
            this.EffNamecmd.Location = new System.Drawing.Point(17, 31);
            this.EffNamecmd.Name = "EffNamecmd";
            this.EffNamecmd.Size = new System.Drawing.Size(120, 20);
            this.EffNamecmd.TabIndex = 1;
            this.EffNamecmd.SelectedIndexChanged += new System.EventHandler(this.EffNamecmd_SelectedIndexChanged);
            // 
            // EffNamelbl
            // 
            this.EffNamelbl.AutoSize = true;
            this.EffNamelbl.Location = new System.Drawing.Point(15, 15);
            this.EffNamelbl.Name = "EffNamelbl";
            this.EffNamelbl.Size = new System.Drawing.Size(53, 12);
            this.EffNamelbl.TabIndex = 0;
            this.EffNamelbl.Text = "显示特技";
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.SizeHnud);
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWnud);
            this.faceDashedPanel1.Controls.Add(this.ElemNametxt);
            this.faceDashedPanel1.Controls.Add(this.SizeHlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationXlbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationYlbl);
            this.faceDashedPanel1.Controls.Add(this.LocationYnud);
            this.faceDashedPanel1.Controls.Add(this.LocationXnud);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(155, 224);
            this.faceDashedPanel1.TabIndex = 6;
            // 
            // SizeHnud
            // 
            this.SizeHnud.Location = new System.Drawing.Point(17, 187);
            this.SizeHnud.Maximum = new decimal(new int[] {5000, 0, 0, 0});
            this.SizeHnud.Name = "SizeHnud";
            this.SizeHnud.Size = new System.Drawing.Size(123, 21);
            this.SizeHnud.TabIndex = 10;
            this.SizeHnud.ValueChanged += new System.EventHandler(this.Geometry_ValueChanged);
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
            // SizeWnud
            // 
            this.SizeWnud.Location = new System.Drawing.Point(17, 148);
            this.SizeWnud.Maximum = new decimal(new int[] {5000, 0, 0, 0});
            this.SizeWnud.Name = "SizeWnud";
            this.SizeWnud.Size = new System.Drawing.Size(123, 21);
            this.SizeWnud.TabIndex = 9;
            this.SizeWnud.ValueChanged += new System.EventHandler(this.Geometry_ValueChanged);
            // 
            // ElemNametxt
            // 
            this.ElemNametxt.Location = new System.Drawing.Point(17, 31);
            this.ElemNametxt.Name = "ElemNametxt";
            this.ElemNametxt.Size = new System.Drawing.Size(123, 21);
            this.ElemNametxt.TabIndex = 1;
            this.ElemNametxt.TextChanged += new System.EventHandler(this.ElemNametxt_TextChanged);
            // 
            // SizeHlbl
            // 
            this.SizeHlbl.AutoSize = true;
            this.SizeHlbl.Location = new System.Drawing.Point(15, 172);
            this.SizeHlbl.Name = "SizeHlbl";
            this.SizeHlbl.Size = new System.Drawing.Size(29, 12);
            this.SizeHlbl.TabIndex = 8;
            this.SizeHlbl.Text = "高度";
            // 
            // LocationXlbl
            // 
            this.LocationXlbl.AutoSize = true;
            this.LocationXlbl.Location = new System.Drawing.Point(15, 55);
            this.LocationXlbl.Name = "LocationXlbl";
            this.LocationXlbl.Size = new System.Drawing.Size(11, 12);
            this.LocationXlbl.TabIndex = 3;
            this.LocationXlbl.Text = "X";
            // 
            // SizeWlbl
            // 
            this.SizeWlbl.AutoSize = true;
            this.SizeWlbl.Location = new System.Drawing.Point(15, 133);
            this.SizeWlbl.Name = "SizeWlbl";
            this.SizeWlbl.Size = new System.Drawing.Size(29, 12);
            this.SizeWlbl.TabIndex = 7;
            this.SizeWlbl.Text = "宽度";
            // 
            // LocationYlbl
            // 
            this.LocationYlbl.AutoSize = true;
            this.LocationYlbl.Location = new System.Drawing.Point(15, 94);
            this.LocationYlbl.Name = "LocationYlbl";
            this.LocationYlbl.Size = new System.Drawing.Size(11, 12);
            this.LocationYlbl.TabIndex = 4;
            this.LocationYlbl.Text = "Y";
            // 
            // LocationYnud
            // 
            this.LocationYnud.Location = new System.Drawing.Point(17, 109);
            this.LocationYnud.Maximum = new decimal(new int[] {5000, 0, 0, 0});
            this.LocationYnud.Name = "LocationYnud";
            this.LocationYnud.Size = new System.Drawing.Size(123, 21);
            this.LocationYnud.TabIndex = 6;
            this.LocationYnud.ValueChanged += new System.EventHandler(this.Geometry_ValueChanged);
            // 
            // LocationXnud
            // 
            this.LocationXnud.Location = new System.Drawing.Point(17, 70);
            this.LocationXnud.Maximum = new decimal(new int[] {5000, 0, 0, 0});
            this.LocationXnud.Name = "LocationXnud";
            this.LocationXnud.Size = new System.Drawing.Size(123, 21);
            this.LocationXnud.TabIndex = 5;
            this.LocationXnud.ValueChanged += new System.EventHandler(this.Geometry_ValueChanged);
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
            this.faceTitlePanel1.TitleStr = "字幕-1";
            // 
            // CElemPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "CElemPanel";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel4.ResumeLayout(false);
            this.faceDashedPanel4.PerformLayout();
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSpeednud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BorderSpeednud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffStopnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffSpeednud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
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
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel4;
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.TextBox ElemNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private System.Windows.Forms.Label EffNamelbl;
        private System.Windows.Forms.ComboBox EffNamecmd;
        private System.Windows.Forms.Label EffSpeedlbl;
        private System.Windows.Forms.NumericUpDown EffSpeednud;
        private System.Windows.Forms.Label EffStoplbl;
        private System.Windows.Forms.NumericUpDown EffStopnud;
        private System.Windows.Forms.CheckBox BorderUsechk;
        private System.Windows.Forms.ComboBox BorderNamecmd;
        private System.Windows.Forms.Label BorderSpeedlbl;
        private System.Windows.Forms.NumericUpDown BorderSpeednud;
        private System.Windows.Forms.CheckBox BackUsechk;
        private System.Windows.Forms.ComboBox BackNamecmd;
        private System.Windows.Forms.Label BackSpeedlbl;
        private System.Windows.Forms.NumericUpDown BackSpeednud;
        private System.Windows.Forms.Button BackFilebtn;
        private System.Windows.Forms.Label BackFilelbl;
    }
}
