namespace TelveNo.F60.UserControls.F70W
{
    partial class CProgram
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
            this.BackFilelbl = new System.Windows.Forms.Label();
            this.BackFilebtn = new System.Windows.Forms.Button();
            this.BackSpeednud = new System.Windows.Forms.NumericUpDown();
            this.BackSpeedlbl = new System.Windows.Forms.Label();
            this.BackNamecmd = new System.Windows.Forms.ComboBox();
            this.BackUsechk = new System.Windows.Forms.CheckBox();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.BorderSpeednud = new System.Windows.Forms.NumericUpDown();
            this.BorderSpeedlbl = new System.Windows.Forms.Label();
            this.BorderNamecmd = new System.Windows.Forms.ComboBox();
            this.BorderUsechk = new System.Windows.Forms.CheckBox();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.ProgNamelbl = new System.Windows.Forms.Label();
            this.ProgNametxt = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSpeednud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BorderSpeednud)).BeginInit();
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
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.BackFilelbl);
            this.faceDashedPanel3.Controls.Add(this.BackFilebtn);
            this.faceDashedPanel3.Controls.Add(this.BackSpeednud);
            this.faceDashedPanel3.Controls.Add(this.BackSpeedlbl);
            this.faceDashedPanel3.Controls.Add(this.BackNamecmd);
            this.faceDashedPanel3.Controls.Add(this.BackUsechk);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(305, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(150, 224);
            this.faceDashedPanel3.TabIndex = 9;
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
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.BorderSpeednud);
            this.faceDashedPanel2.Controls.Add(this.BorderSpeedlbl);
            this.faceDashedPanel2.Controls.Add(this.BorderNamecmd);
            this.faceDashedPanel2.Controls.Add(this.BorderUsechk);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(150, 224);
            this.faceDashedPanel2.TabIndex = 8;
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
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.ProgNamelbl);
            this.faceDashedPanel1.Controls.Add(this.ProgNametxt);
            this.faceDashedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel1.Location = new System.Drawing.Point(0, 0);
            this.faceDashedPanel1.Name = "faceDashedPanel1";
            this.faceDashedPanel1.Size = new System.Drawing.Size(155, 224);
            this.faceDashedPanel1.TabIndex = 6;
            // 
            // ProgNamelbl
            // 
            this.ProgNamelbl.AutoSize = true;
            this.ProgNamelbl.Location = new System.Drawing.Point(15, 15);
            this.ProgNamelbl.Name = "ProgNamelbl";
            this.ProgNamelbl.Size = new System.Drawing.Size(29, 12);
            this.ProgNamelbl.TabIndex = 0;
            this.ProgNamelbl.Text = "名称";
            // 
            // ProgNametxt
            // 
            this.ProgNametxt.Location = new System.Drawing.Point(17, 31);
            this.ProgNametxt.Name = "ProgNametxt";
            this.ProgNametxt.Size = new System.Drawing.Size(123, 21);
            this.ProgNametxt.TabIndex = 1;
            this.ProgNametxt.TextChanged += new System.EventHandler(this.ProgNametxt_TextChanged);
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
            this.faceTitlePanel1.TitleStr = "节目-1";
            // 
            // CProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "CProgram";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSpeednud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BorderSpeednud)).EndInit();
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
        private System.Windows.Forms.Label ProgNamelbl;
        private System.Windows.Forms.TextBox ProgNametxt;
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
