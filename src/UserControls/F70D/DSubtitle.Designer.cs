namespace TelveNo.F60.UserControls.F70D
{
    partial class DSubtitle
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
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Stopnud = new System.Windows.Forms.NumericUpDown();
            this.Stoplbl = new System.Windows.Forms.Label();
            this.Speednud = new System.Windows.Forms.NumericUpDown();
            this.Speedlbl = new System.Windows.Forms.Label();
            this.EffNamecmd = new System.Windows.Forms.ComboBox();
            this.EffNamelbl = new System.Windows.Forms.Label();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SubNametxt = new System.Windows.Forms.TextBox();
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
            this.faceDashedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stopnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speednud)).BeginInit();
            this.faceDashedPanel1.SuspendLayout();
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
            this.panel3.Controls.Add(this.faceDashedPanel2);
            this.panel3.Controls.Add(this.faceDashedPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 224);
            this.panel3.TabIndex = 9;
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.Stopnud);
            this.faceDashedPanel2.Controls.Add(this.Stoplbl);
            this.faceDashedPanel2.Controls.Add(this.Speednud);
            this.faceDashedPanel2.Controls.Add(this.Speedlbl);
            this.faceDashedPanel2.Controls.Add(this.EffNamecmd);
            this.faceDashedPanel2.Controls.Add(this.EffNamelbl);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // EffNamelbl
            // 
            this.EffNamelbl.AutoSize = true;
            this.EffNamelbl.Location = new System.Drawing.Point(15, 15);
            this.EffNamelbl.Name = "EffNamelbl";
            this.EffNamelbl.Size = new System.Drawing.Size(53, 12);
            this.EffNamelbl.TabIndex = 0;
            this.EffNamelbl.Text = "入场特技";
            // 
            // EffNamecmd
            // 
            this.EffNamecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffNamecmd.FormattingEnabled = true;
            this.EffNamecmd.Location = new System.Drawing.Point(17, 31);
            this.EffNamecmd.Name = "EffNamecmd";
            this.EffNamecmd.Size = new System.Drawing.Size(160, 20);
            this.EffNamecmd.TabIndex = 1;
            this.EffNamecmd.SelectedIndexChanged += new System.EventHandler(this.Effect_Changed);
            // 
            // Speedlbl
            // 
            this.Speedlbl.AutoSize = true;
            this.Speedlbl.Location = new System.Drawing.Point(15, 62);
            this.Speedlbl.Name = "Speedlbl";
            this.Speedlbl.Size = new System.Drawing.Size(29, 12);
            this.Speedlbl.TabIndex = 2;
            this.Speedlbl.Text = "速度";
            // 
            // Speednud
            // 
            this.Speednud.Location = new System.Drawing.Point(17, 78);
            this.Speednud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Speednud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Speednud.Name = "Speednud";
            this.Speednud.Size = new System.Drawing.Size(100, 21);
            this.Speednud.TabIndex = 3;
            this.Speednud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Speednud.ValueChanged += new System.EventHandler(this.Effect_Changed);
            // 
            // Stoplbl
            // 
            this.Stoplbl.AutoSize = true;
            this.Stoplbl.Location = new System.Drawing.Point(15, 109);
            this.Stoplbl.Name = "Stoplbl";
            this.Stoplbl.Size = new System.Drawing.Size(53, 12);
            this.Stoplbl.TabIndex = 5;
            this.Stoplbl.Text = "停留时间";
            // 
            // Stopnud
            // 
            this.Stopnud.Location = new System.Drawing.Point(17, 125);
            this.Stopnud.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Stopnud.Name = "Stopnud";
            this.Stopnud.Size = new System.Drawing.Size(100, 21);
            this.Stopnud.TabIndex = 6;
            this.Stopnud.ValueChanged += new System.EventHandler(this.Effect_Changed);
            // 
            // faceDashedPanel1
            // 
            this.faceDashedPanel1.Controls.Add(this.SizeHnud);
            this.faceDashedPanel1.Controls.Add(this.MTextlNamelbl);
            this.faceDashedPanel1.Controls.Add(this.SizeWnud);
            this.faceDashedPanel1.Controls.Add(this.SubNametxt);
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
            // MTextlNamelbl
            // 
            this.MTextlNamelbl.AutoSize = true;
            this.MTextlNamelbl.Location = new System.Drawing.Point(15, 15);
            this.MTextlNamelbl.Name = "MTextlNamelbl";
            this.MTextlNamelbl.Size = new System.Drawing.Size(29, 12);
            this.MTextlNamelbl.TabIndex = 0;
            this.MTextlNamelbl.Text = "名称";
            // 
            // SubNametxt
            // 
            this.SubNametxt.Location = new System.Drawing.Point(17, 31);
            this.SubNametxt.Name = "SubNametxt";
            this.SubNametxt.Size = new System.Drawing.Size(123, 21);
            this.SubNametxt.TabIndex = 1;
            this.SubNametxt.TextChanged += new System.EventHandler(this.SubNametxt_TextChanged);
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
            this.LocationXnud.TabIndex = 5;
            this.LocationXnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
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
            this.LocationYnud.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.LocationYnud.Name = "LocationYnud";
            this.LocationYnud.Size = new System.Drawing.Size(123, 21);
            this.LocationYnud.TabIndex = 6;
            this.LocationYnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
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
            this.SizeWnud.TabIndex = 9;
            this.SizeWnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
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
            this.SizeHnud.TabIndex = 10;
            this.SizeHnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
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
            this.faceTitlePanel1.TitleStr = "字幕";
            // 
            // DSubtitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DSubtitle";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stopnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speednud)).EndInit();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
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
        private System.Windows.Forms.Label MTextlNamelbl;
        private System.Windows.Forms.TextBox SubNametxt;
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
        private System.Windows.Forms.Label Speedlbl;
        private System.Windows.Forms.NumericUpDown Speednud;
        private System.Windows.Forms.Label Stoplbl;
        private System.Windows.Forms.NumericUpDown Stopnud;
    }
}
