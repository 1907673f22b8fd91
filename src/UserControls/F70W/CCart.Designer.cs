namespace TelveNo.F60.UserControls.F70W
{
    partial class CCart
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
            this.CartNametxt = new System.Windows.Forms.TextBox();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.EffNamecmd = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EffSpeednud = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.EffStopnud = new System.Windows.Forms.NumericUpDown();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            this.faceDashedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EffSpeednud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffStopnud)).BeginInit();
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
            this.faceTitlePanel1.TitleStr = "动画-1";
            // 
            // panel1
            // 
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
            this.faceDashedPanel1.Controls.Add(this.CartNametxt);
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
            // CartNametxt
            // 
            this.CartNametxt.Location = new System.Drawing.Point(17, 31);
            this.CartNametxt.Name = "CartNametxt";
            this.CartNametxt.Size = new System.Drawing.Size(123, 21);
            this.CartNametxt.TabIndex = 1;
            this.CartNametxt.TextChanged += new System.EventHandler(this.CartNametxt_TextChanged);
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
            this.faceDashedPanel2.Controls.Add(this.label4);
            this.faceDashedPanel2.Controls.Add(this.textBox1);
            this.faceDashedPanel2.Controls.Add(this.label1);
            this.faceDashedPanel2.Controls.Add(this.textBox2);
            this.faceDashedPanel2.Controls.Add(this.label5);
            this.faceDashedPanel2.Controls.Add(this.label7);
            this.faceDashedPanel2.Controls.Add(this.EffNamecmd);
            this.faceDashedPanel2.Controls.Add(this.label2);
            this.faceDashedPanel2.Controls.Add(this.EffSpeednud);
            this.faceDashedPanel2.Controls.Add(this.label3);
            this.faceDashedPanel2.Controls.Add(this.EffStopnud);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "帧数";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(17, 31);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 21);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "速率";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(17, 70);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 21);
            this.textBox2.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "(10ms/帧)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "显示样式";
            // 
            // EffNamecmd
            // 
            this.EffNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffNamecmd.FormattingEnabled = true;
            this.EffNamecmd.Location = new System.Drawing.Point(17, 109);
            this.EffNamecmd.Name = "EffNamecmd";
            this.EffNamecmd.Size = new System.Drawing.Size(160, 20);
            this.EffNamecmd.TabIndex = 6;
            this.EffNamecmd.SelectedIndexChanged += new System.EventHandler(this.EffNamecmd_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "速度";
            // 
            // EffSpeednud
            // 
            this.EffSpeednud.Location = new System.Drawing.Point(17, 148);
            this.EffSpeednud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.EffSpeednud.Name = "EffSpeednud";
            this.EffSpeednud.Size = new System.Drawing.Size(80, 21);
            this.EffSpeednud.TabIndex = 8;
            this.EffSpeednud.ValueChanged += new System.EventHandler(this.Eff_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "停留时间";
            // 
            // EffStopnud
            // 
            this.EffStopnud.Location = new System.Drawing.Point(17, 187);
            this.EffStopnud.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EffStopnud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.EffStopnud.Name = "EffStopnud";
            this.EffStopnud.Size = new System.Drawing.Size(80, 21);
            this.EffStopnud.TabIndex = 10;
            this.EffStopnud.ValueChanged += new System.EventHandler(this.Eff_ValueChanged);
            // 
            // CCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CCart";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EffSpeednud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffStopnud)).EndInit();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private TelveNo.F60.UserFace.FaceTitlePanel faceTitlePanel1;
        private System.Windows.Forms.Panel panel1;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel1;
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.TextBox CartNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox EffNamecmd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown EffSpeednud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown EffStopnud;
    }
}
