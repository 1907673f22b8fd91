namespace TelveNo.F60.UserControls.F70D
{
    partial class DTime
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
            this.Spacelbl = new System.Windows.Forms.Label();
            this.Spacenud = new System.Windows.Forms.NumericUpDown();
            this.Lengthlbl = new System.Windows.Forms.Label();
            this.Lengthnud = new System.Windows.Forms.NumericUpDown();
            this.Fontbtn = new System.Windows.Forms.Button();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Modelbl = new System.Windows.Forms.Label();
            this.Modecmb = new System.Windows.Forms.ComboBox();
            this.Datelbl = new System.Windows.Forms.Label();
            this.Datecmb = new System.Windows.Forms.ComboBox();
            this.Weeklbl = new System.Windows.Forms.Label();
            this.Weekcmb = new System.Windows.Forms.ComboBox();
            this.Timelbl = new System.Windows.Forms.Label();
            this.Timecmb = new System.Windows.Forms.ComboBox();
            this.faceDashedPanel1 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.MTextlNamelbl = new System.Windows.Forms.Label();
            this.TimeNametxt = new System.Windows.Forms.TextBox();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spacenud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lengthnud)).BeginInit();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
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
            this.faceDashedPanel1.Controls.Add(this.TimeNametxt);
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
            // TimeNametxt
            // 
            this.TimeNametxt.Location = new System.Drawing.Point(17, 31);
            this.TimeNametxt.Name = "TimeNametxt";
            this.TimeNametxt.Size = new System.Drawing.Size(123, 21);
            this.TimeNametxt.TabIndex = 1;
            this.TimeNametxt.TextChanged += new System.EventHandler(this.TimeNametxt_TextChanged);
            // 
            // LocationXlbl
            // 
            this.LocationXlbl.AutoSize = true;
            this.LocationXlbl.Location = new System.Drawing.Point(15, 55);
            this.LocationXlbl.Name = "LocationXlbl";
            this.LocationXlbl.Size = new System.Drawing.Size(11, 12);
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
            this.LocationYnud.TabIndex = 5;
            this.LocationYnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
            // 
            // SizeWlbl
            // 
            this.SizeWlbl.AutoSize = true;
            this.SizeWlbl.Location = new System.Drawing.Point(15, 133);
            this.SizeWlbl.Name = "SizeWlbl";
            this.SizeWlbl.Size = new System.Drawing.Size(29, 12);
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
            this.SizeHnud.TabIndex = 9;
            this.SizeHnud.ValueChanged += new System.EventHandler(this.Area_ValueChanged);
            // 
            // faceDashedPanel2
            // 
            this.faceDashedPanel2.Controls.Add(this.Modelbl);
            this.faceDashedPanel2.Controls.Add(this.Modecmb);
            this.faceDashedPanel2.Controls.Add(this.Datelbl);
            this.faceDashedPanel2.Controls.Add(this.Datecmb);
            this.faceDashedPanel2.Controls.Add(this.Weeklbl);
            this.faceDashedPanel2.Controls.Add(this.Weekcmb);
            this.faceDashedPanel2.Controls.Add(this.Timelbl);
            this.faceDashedPanel2.Controls.Add(this.Timecmb);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // Modelbl
            // 
            this.Modelbl.AutoSize = true;
            this.Modelbl.Location = new System.Drawing.Point(15, 15);
            this.Modelbl.Name = "Modelbl";
            this.Modelbl.Size = new System.Drawing.Size(53, 12);
            this.Modelbl.TabIndex = 0;
            this.Modelbl.Text = "显示方式";
            // 
            // Modecmb
            // 
            this.Modecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Modecmb.FormattingEnabled = true;
            this.Modecmb.Location = new System.Drawing.Point(17, 31);
            this.Modecmb.Name = "Modecmb";
            this.Modecmb.Size = new System.Drawing.Size(160, 20);
            this.Modecmb.TabIndex = 1;
            this.Modecmb.SelectedIndexChanged += new System.EventHandler(this.Format_Changed);
            // 
            // Datelbl
            // 
            this.Datelbl.AutoSize = true;
            this.Datelbl.Location = new System.Drawing.Point(15, 62);
            this.Datelbl.Name = "Datelbl";
            this.Datelbl.Size = new System.Drawing.Size(53, 12);
            this.Datelbl.TabIndex = 2;
            this.Datelbl.Text = "日期格式";
            // 
            // Datecmb
            // 
            this.Datecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Datecmb.FormattingEnabled = true;
            this.Datecmb.Location = new System.Drawing.Point(17, 78);
            this.Datecmb.Name = "Datecmb";
            this.Datecmb.Size = new System.Drawing.Size(160, 20);
            this.Datecmb.TabIndex = 3;
            this.Datecmb.SelectedIndexChanged += new System.EventHandler(this.Format_Changed);
            // 
            // Weeklbl
            // 
            this.Weeklbl.AutoSize = true;
            this.Weeklbl.Location = new System.Drawing.Point(15, 109);
            this.Weeklbl.Name = "Weeklbl";
            this.Weeklbl.Size = new System.Drawing.Size(53, 12);
            this.Weeklbl.TabIndex = 4;
            this.Weeklbl.Text = "星期格式";
            // 
            // Weekcmb
            // 
            this.Weekcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Weekcmb.FormattingEnabled = true;
            this.Weekcmb.Location = new System.Drawing.Point(17, 125);
            this.Weekcmb.Name = "Weekcmb";
            this.Weekcmb.Size = new System.Drawing.Size(160, 20);
            this.Weekcmb.TabIndex = 5;
            this.Weekcmb.SelectedIndexChanged += new System.EventHandler(this.Format_Changed);
            // 
            // Timelbl
            // 
            this.Timelbl.AutoSize = true;
            this.Timelbl.Location = new System.Drawing.Point(15, 156);
            this.Timelbl.Name = "Timelbl";
            this.Timelbl.Size = new System.Drawing.Size(53, 12);
            this.Timelbl.TabIndex = 6;
            this.Timelbl.Text = "时间格式";
            // 
            // Timecmb
            // 
            this.Timecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Timecmb.FormattingEnabled = true;
            this.Timecmb.Location = new System.Drawing.Point(17, 172);
            this.Timecmb.Name = "Timecmb";
            this.Timecmb.Size = new System.Drawing.Size(160, 20);
            this.Timecmb.TabIndex = 7;
            this.Timecmb.SelectedIndexChanged += new System.EventHandler(this.Format_Changed);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.Spacelbl);
            this.faceDashedPanel3.Controls.Add(this.Spacenud);
            this.faceDashedPanel3.Controls.Add(this.Lengthlbl);
            this.faceDashedPanel3.Controls.Add(this.Lengthnud);
            this.faceDashedPanel3.Controls.Add(this.Fontbtn);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(172, 224);
            this.faceDashedPanel3.TabIndex = 8;
            // 
            // Spacelbl
            // 
            this.Spacelbl.AutoSize = true;
            this.Spacelbl.Location = new System.Drawing.Point(15, 15);
            this.Spacelbl.Name = "Spacelbl";
            this.Spacelbl.Size = new System.Drawing.Size(29, 12);
            this.Spacelbl.TabIndex = 0;
            this.Spacelbl.Text = "行距";
            // 
            // Spacenud
            // 
            this.Spacenud.Location = new System.Drawing.Point(17, 31);
            this.Spacenud.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.Spacenud.Name = "Spacenud";
            this.Spacenud.Size = new System.Drawing.Size(123, 21);
            this.Spacenud.TabIndex = 1;
            this.Spacenud.ValueChanged += new System.EventHandler(this.Format_Changed);
            // 
            // Lengthlbl
            // 
            this.Lengthlbl.AutoSize = true;
            this.Lengthlbl.Location = new System.Drawing.Point(15, 62);
            this.Lengthlbl.Name = "Lengthlbl";
            this.Lengthlbl.Size = new System.Drawing.Size(53, 12);
            this.Lengthlbl.TabIndex = 2;
            this.Lengthlbl.Text = "显示时长";
            // 
            // Lengthnud
            // 
            this.Lengthnud.Location = new System.Drawing.Point(17, 78);
            this.Lengthnud.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.Lengthnud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Lengthnud.Name = "Lengthnud";
            this.Lengthnud.Size = new System.Drawing.Size(123, 21);
            this.Lengthnud.TabIndex = 3;
            this.Lengthnud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Lengthnud.ValueChanged += new System.EventHandler(this.Format_Changed);
            // 
            // Fontbtn
            // 
            this.Fontbtn.Location = new System.Drawing.Point(17, 125);
            this.Fontbtn.Name = "Fontbtn";
            this.Fontbtn.Size = new System.Drawing.Size(123, 23);
            this.Fontbtn.TabIndex = 4;
            this.Fontbtn.Text = "字体";
            this.Fontbtn.UseVisualStyleBackColor = true;
            this.Fontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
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
            this.faceTitlePanel1.TitleStr = "时间";
            // 
            // DTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DTime";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spacenud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lengthnud)).EndInit();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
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
        private System.Windows.Forms.TextBox TimeNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private System.Windows.Forms.Label Modelbl;
        private System.Windows.Forms.ComboBox Modecmb;
        private System.Windows.Forms.Label Datelbl;
        private System.Windows.Forms.ComboBox Datecmb;
        private System.Windows.Forms.Label Weeklbl;
        private System.Windows.Forms.ComboBox Weekcmb;
        private System.Windows.Forms.Label Timelbl;
        private System.Windows.Forms.ComboBox Timecmb;
        private System.Windows.Forms.Label Spacelbl;
        private System.Windows.Forms.NumericUpDown Spacenud;
        private System.Windows.Forms.Label Lengthlbl;
        private System.Windows.Forms.NumericUpDown Lengthnud;
        private System.Windows.Forms.Button Fontbtn;
    }
}
