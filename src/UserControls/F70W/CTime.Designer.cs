namespace TelveNo.F60.UserControls.F70W
{
    partial class CTime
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
            this.TimeNametxt = new System.Windows.Forms.TextBox();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Singlechk = new System.Windows.Forms.CheckBox();
            this.TextShowchk = new System.Windows.Forms.CheckBox();
            this.Texttxt = new System.Windows.Forms.TextBox();
            this.Fontbtn = new System.Windows.Forms.Button();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Formatlbl = new System.Windows.Forms.Label();
            this.Colorlbl = new System.Windows.Forms.Label();
            this.Datechk = new System.Windows.Forms.CheckBox();
            this.DateFormatcmb = new System.Windows.Forms.ComboBox();
            this.DateColorcmb = new System.Windows.Forms.ComboBox();
            this.Weekchk = new System.Windows.Forms.CheckBox();
            this.WeekFormatcmb = new System.Windows.Forms.ComboBox();
            this.WeekColorcmb = new System.Windows.Forms.ComboBox();
            this.Timechk = new System.Windows.Forms.CheckBox();
            this.TimeFormatcmb = new System.Windows.Forms.ComboBox();
            this.TimeColorcmb = new System.Windows.Forms.ComboBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.faceDashedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            this.faceDashedPanel2.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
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
            this.faceTitlePanel1.TitleStr = "时间-1";
            // 
            // panel1
            // 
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
            this.faceDashedPanel2.Controls.Add(this.Singlechk);
            this.faceDashedPanel2.Controls.Add(this.TextShowchk);
            this.faceDashedPanel2.Controls.Add(this.Texttxt);
            this.faceDashedPanel2.Controls.Add(this.Fontbtn);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 1;
            // 
            // Singlechk
            // 
            this.Singlechk.AutoSize = true;
            this.Singlechk.Location = new System.Drawing.Point(17, 15);
            this.Singlechk.Name = "Singlechk";
            this.Singlechk.Size = new System.Drawing.Size(48, 12);
            this.Singlechk.TabIndex = 0;
            this.Singlechk.UseVisualStyleBackColor = true;
            this.Singlechk.Text = "单行显示";
            this.Singlechk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TextShowchk
            // 
            this.TextShowchk.AutoSize = true;
            this.TextShowchk.Location = new System.Drawing.Point(17, 40);
            this.TextShowchk.Name = "TextShowchk";
            this.TextShowchk.Size = new System.Drawing.Size(48, 12);
            this.TextShowchk.TabIndex = 1;
            this.TextShowchk.UseVisualStyleBackColor = true;
            this.TextShowchk.Text = "显示文字";
            this.TextShowchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Texttxt
            // 
            this.Texttxt.Location = new System.Drawing.Point(17, 62);
            this.Texttxt.Name = "Texttxt";
            this.Texttxt.Size = new System.Drawing.Size(160, 21);
            this.Texttxt.TabIndex = 2;
            this.Texttxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Fontbtn
            // 
            this.Fontbtn.Location = new System.Drawing.Point(17, 94);
            this.Fontbtn.Name = "Fontbtn";
            this.Fontbtn.Size = new System.Drawing.Size(80, 23);
            this.Fontbtn.TabIndex = 3;
            this.Fontbtn.UseVisualStyleBackColor = true;
            this.Fontbtn.Text = "字体";
            this.Fontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.Formatlbl);
            this.faceDashedPanel3.Controls.Add(this.Colorlbl);
            this.faceDashedPanel3.Controls.Add(this.Datechk);
            this.faceDashedPanel3.Controls.Add(this.DateFormatcmb);
            this.faceDashedPanel3.Controls.Add(this.DateColorcmb);
            this.faceDashedPanel3.Controls.Add(this.Weekchk);
            this.faceDashedPanel3.Controls.Add(this.WeekFormatcmb);
            this.faceDashedPanel3.Controls.Add(this.WeekColorcmb);
            this.faceDashedPanel3.Controls.Add(this.Timechk);
            this.faceDashedPanel3.Controls.Add(this.TimeFormatcmb);
            this.faceDashedPanel3.Controls.Add(this.TimeColorcmb);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(330, 224);
            this.faceDashedPanel3.TabIndex = 2;
            // 
            // Formatlbl
            // 
            this.Formatlbl.AutoSize = true;
            this.Formatlbl.Location = new System.Drawing.Point(98, 15);
            this.Formatlbl.Name = "Formatlbl";
            this.Formatlbl.Size = new System.Drawing.Size(24, 12);
            this.Formatlbl.TabIndex = 0;
            this.Formatlbl.Text = "格式";
            // 
            // Colorlbl
            // 
            this.Colorlbl.AutoSize = true;
            this.Colorlbl.Location = new System.Drawing.Point(238, 15);
            this.Colorlbl.Name = "Colorlbl";
            this.Colorlbl.Size = new System.Drawing.Size(24, 12);
            this.Colorlbl.TabIndex = 1;
            this.Colorlbl.Text = "颜色";
            // 
            // Datechk
            // 
            this.Datechk.AutoSize = true;
            this.Datechk.Location = new System.Drawing.Point(17, 33);
            this.Datechk.Name = "Datechk";
            this.Datechk.Size = new System.Drawing.Size(24, 12);
            this.Datechk.TabIndex = 2;
            this.Datechk.UseVisualStyleBackColor = true;
            this.Datechk.Text = "日期";
            this.Datechk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateFormatcmb
            // 
            this.DateFormatcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateFormatcmb.FormattingEnabled = true;
            this.DateFormatcmb.Items.AddRange(new object[] {
            "yyyy年MM月dd日",
            "yyyy-MM-dd",
            "yyyy/MM/dd",
            "MM/dd/yyyy"});
            this.DateFormatcmb.Location = new System.Drawing.Point(100, 31);
            this.DateFormatcmb.Name = "DateFormatcmb";
            this.DateFormatcmb.Size = new System.Drawing.Size(130, 20);
            this.DateFormatcmb.TabIndex = 3;
            this.DateFormatcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DateColorcmb
            // 
            this.DateColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateColorcmb.FormattingEnabled = true;
            this.DateColorcmb.Location = new System.Drawing.Point(240, 31);
            this.DateColorcmb.Name = "DateColorcmb";
            this.DateColorcmb.Size = new System.Drawing.Size(70, 20);
            this.DateColorcmb.TabIndex = 4;
            this.DateColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Weekchk
            // 
            this.Weekchk.AutoSize = true;
            this.Weekchk.Location = new System.Drawing.Point(17, 72);
            this.Weekchk.Name = "Weekchk";
            this.Weekchk.Size = new System.Drawing.Size(24, 12);
            this.Weekchk.TabIndex = 5;
            this.Weekchk.UseVisualStyleBackColor = true;
            this.Weekchk.Text = "星期";
            this.Weekchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekFormatcmb
            // 
            this.WeekFormatcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeekFormatcmb.FormattingEnabled = true;
            this.WeekFormatcmb.Items.AddRange(new object[] {
            "星期一",
            "Mon"});
            this.WeekFormatcmb.Location = new System.Drawing.Point(100, 70);
            this.WeekFormatcmb.Name = "WeekFormatcmb";
            this.WeekFormatcmb.Size = new System.Drawing.Size(130, 20);
            this.WeekFormatcmb.TabIndex = 6;
            this.WeekFormatcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // WeekColorcmb
            // 
            this.WeekColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeekColorcmb.FormattingEnabled = true;
            this.WeekColorcmb.Location = new System.Drawing.Point(240, 70);
            this.WeekColorcmb.Name = "WeekColorcmb";
            this.WeekColorcmb.Size = new System.Drawing.Size(70, 20);
            this.WeekColorcmb.TabIndex = 7;
            this.WeekColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Timechk
            // 
            this.Timechk.AutoSize = true;
            this.Timechk.Location = new System.Drawing.Point(17, 111);
            this.Timechk.Name = "Timechk";
            this.Timechk.Size = new System.Drawing.Size(24, 12);
            this.Timechk.TabIndex = 8;
            this.Timechk.UseVisualStyleBackColor = true;
            this.Timechk.Text = "时间";
            this.Timechk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TimeFormatcmb
            // 
            this.TimeFormatcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeFormatcmb.FormattingEnabled = true;
            this.TimeFormatcmb.Items.AddRange(new object[] {
            "HH时mm分ss秒",
            "HH时mm分",
            "HH時mm分ss秒",
            "HH時mm分",
            "HH:mm:ss",
            "HH:mm"});
            this.TimeFormatcmb.Location = new System.Drawing.Point(100, 109);
            this.TimeFormatcmb.Name = "TimeFormatcmb";
            this.TimeFormatcmb.Size = new System.Drawing.Size(130, 20);
            this.TimeFormatcmb.TabIndex = 9;
            this.TimeFormatcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TimeColorcmb
            // 
            this.TimeColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeColorcmb.FormattingEnabled = true;
            this.TimeColorcmb.Location = new System.Drawing.Point(240, 109);
            this.TimeColorcmb.Name = "TimeColorcmb";
            this.TimeColorcmb.Size = new System.Drawing.Size(70, 20);
            this.TimeColorcmb.TabIndex = 10;
            this.TimeColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // CTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CTime";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            this.faceDashedPanel1.ResumeLayout(false);
            this.faceDashedPanel1.PerformLayout();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private TelveNo.F60.UserFace.FaceTitlePanel faceTitlePanel1;
        private System.Windows.Forms.Panel panel1;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel1;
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
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel2;
        private System.Windows.Forms.CheckBox Singlechk;
        private System.Windows.Forms.CheckBox TextShowchk;
        private System.Windows.Forms.TextBox Texttxt;
        private System.Windows.Forms.Button Fontbtn;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel3;
        private System.Windows.Forms.Label Formatlbl;
        private System.Windows.Forms.Label Colorlbl;
        private System.Windows.Forms.CheckBox Datechk;
        private System.Windows.Forms.ComboBox DateFormatcmb;
        private System.Windows.Forms.ComboBox DateColorcmb;
        private System.Windows.Forms.CheckBox Weekchk;
        private System.Windows.Forms.ComboBox WeekFormatcmb;
        private System.Windows.Forms.ComboBox WeekColorcmb;
        private System.Windows.Forms.CheckBox Timechk;
        private System.Windows.Forms.ComboBox TimeFormatcmb;
        private System.Windows.Forms.ComboBox TimeColorcmb;
    }
}
