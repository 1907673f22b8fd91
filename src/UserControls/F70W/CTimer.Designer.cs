namespace TelveNo.F60.UserControls.F70W
{
    partial class CTimer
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
            this.TimerNametxt = new System.Windows.Forms.TextBox();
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
            this.Alignlbl = new System.Windows.Forms.Label();
            this.Aligncmb = new System.Windows.Forms.ComboBox();
            this.TextShowchk = new System.Windows.Forms.CheckBox();
            this.Texttxt = new System.Windows.Forms.TextBox();
            this.Fontbtn = new System.Windows.Forms.Button();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.DestTimelbl = new System.Windows.Forms.Label();
            this.DestTimedtp = new System.Windows.Forms.DateTimePicker();
            this.TimeColorlbl = new System.Windows.Forms.Label();
            this.TimeColorcmb = new System.Windows.Forms.ComboBox();
            this.Unitchk = new System.Windows.Forms.CheckBox();
            this.Daychk = new System.Windows.Forms.CheckBox();
            this.DayStrtxt = new System.Windows.Forms.TextBox();
            this.Hourchk = new System.Windows.Forms.CheckBox();
            this.HourStrtxt = new System.Windows.Forms.TextBox();
            this.Minutechk = new System.Windows.Forms.CheckBox();
            this.MinuteStrtxt = new System.Windows.Forms.TextBox();
            this.Secondchk = new System.Windows.Forms.CheckBox();
            this.SecondStrtxt = new System.Windows.Forms.TextBox();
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
            this.faceTitlePanel1.TitleStr = "计时-1";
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
            this.faceDashedPanel1.Controls.Add(this.TimerNametxt);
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
            // TimerNametxt
            // 
            this.TimerNametxt.Location = new System.Drawing.Point(17, 31);
            this.TimerNametxt.Name = "TimerNametxt";
            this.TimerNametxt.Size = new System.Drawing.Size(123, 21);
            this.TimerNametxt.TabIndex = 1;
            this.TimerNametxt.TextChanged += new System.EventHandler(this.TimerNametxt_TextChanged);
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
            this.faceDashedPanel2.Controls.Add(this.Alignlbl);
            this.faceDashedPanel2.Controls.Add(this.Aligncmb);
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
            // Alignlbl
            // 
            this.Alignlbl.AutoSize = true;
            this.Alignlbl.Location = new System.Drawing.Point(15, 40);
            this.Alignlbl.Name = "Alignlbl";
            this.Alignlbl.Size = new System.Drawing.Size(24, 12);
            this.Alignlbl.TabIndex = 1;
            this.Alignlbl.Text = "对齐";
            // 
            // Aligncmb
            // 
            this.Aligncmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Aligncmb.FormattingEnabled = true;
            this.Aligncmb.Items.AddRange(new object[] {
            "左对齐",
            "居中",
            "右对齐"});
            this.Aligncmb.Location = new System.Drawing.Point(17, 55);
            this.Aligncmb.Name = "Aligncmb";
            this.Aligncmb.Size = new System.Drawing.Size(120, 20);
            this.Aligncmb.TabIndex = 2;
            this.Aligncmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TextShowchk
            // 
            this.TextShowchk.AutoSize = true;
            this.TextShowchk.Location = new System.Drawing.Point(17, 84);
            this.TextShowchk.Name = "TextShowchk";
            this.TextShowchk.Size = new System.Drawing.Size(48, 12);
            this.TextShowchk.TabIndex = 3;
            this.TextShowchk.UseVisualStyleBackColor = true;
            this.TextShowchk.Text = "显示文字";
            this.TextShowchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Texttxt
            // 
            this.Texttxt.Location = new System.Drawing.Point(17, 104);
            this.Texttxt.Name = "Texttxt";
            this.Texttxt.Size = new System.Drawing.Size(160, 21);
            this.Texttxt.TabIndex = 4;
            this.Texttxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Fontbtn
            // 
            this.Fontbtn.Location = new System.Drawing.Point(17, 133);
            this.Fontbtn.Name = "Fontbtn";
            this.Fontbtn.Size = new System.Drawing.Size(80, 23);
            this.Fontbtn.TabIndex = 5;
            this.Fontbtn.UseVisualStyleBackColor = true;
            this.Fontbtn.Text = "字体";
            this.Fontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.DestTimelbl);
            this.faceDashedPanel3.Controls.Add(this.DestTimedtp);
            this.faceDashedPanel3.Controls.Add(this.TimeColorlbl);
            this.faceDashedPanel3.Controls.Add(this.TimeColorcmb);
            this.faceDashedPanel3.Controls.Add(this.Unitchk);
            this.faceDashedPanel3.Controls.Add(this.Daychk);
            this.faceDashedPanel3.Controls.Add(this.DayStrtxt);
            this.faceDashedPanel3.Controls.Add(this.Hourchk);
            this.faceDashedPanel3.Controls.Add(this.HourStrtxt);
            this.faceDashedPanel3.Controls.Add(this.Minutechk);
            this.faceDashedPanel3.Controls.Add(this.MinuteStrtxt);
            this.faceDashedPanel3.Controls.Add(this.Secondchk);
            this.faceDashedPanel3.Controls.Add(this.SecondStrtxt);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(300, 224);
            this.faceDashedPanel3.TabIndex = 2;
            // 
            // DestTimelbl
            // 
            this.DestTimelbl.AutoSize = true;
            this.DestTimelbl.Location = new System.Drawing.Point(15, 15);
            this.DestTimelbl.Name = "DestTimelbl";
            this.DestTimelbl.Size = new System.Drawing.Size(48, 12);
            this.DestTimelbl.TabIndex = 0;
            this.DestTimelbl.Text = "目标时间";
            // 
            // DestTimedtp
            // 
            this.DestTimedtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DestTimedtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DestTimedtp.Location = new System.Drawing.Point(17, 31);
            this.DestTimedtp.Name = "DestTimedtp";
            this.DestTimedtp.Size = new System.Drawing.Size(170, 21);
            this.DestTimedtp.TabIndex = 1;
            this.DestTimedtp.ValueChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TimeColorlbl
            // 
            this.TimeColorlbl.AutoSize = true;
            this.TimeColorlbl.Location = new System.Drawing.Point(200, 15);
            this.TimeColorlbl.Name = "TimeColorlbl";
            this.TimeColorlbl.Size = new System.Drawing.Size(24, 12);
            this.TimeColorlbl.TabIndex = 2;
            this.TimeColorlbl.Text = "颜色";
            // 
            // TimeColorcmb
            // 
            this.TimeColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeColorcmb.FormattingEnabled = true;
            this.TimeColorcmb.Location = new System.Drawing.Point(202, 31);
            this.TimeColorcmb.Name = "TimeColorcmb";
            this.TimeColorcmb.Size = new System.Drawing.Size(70, 20);
            this.TimeColorcmb.TabIndex = 3;
            this.TimeColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Unitchk
            // 
            this.Unitchk.AutoSize = true;
            this.Unitchk.Location = new System.Drawing.Point(17, 62);
            this.Unitchk.Name = "Unitchk";
            this.Unitchk.Size = new System.Drawing.Size(48, 12);
            this.Unitchk.TabIndex = 4;
            this.Unitchk.UseVisualStyleBackColor = true;
            this.Unitchk.Text = "显示单位";
            this.Unitchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Daychk
            // 
            this.Daychk.AutoSize = true;
            this.Daychk.Location = new System.Drawing.Point(17, 90);
            this.Daychk.Name = "Daychk";
            this.Daychk.Size = new System.Drawing.Size(12, 12);
            this.Daychk.TabIndex = 5;
            this.Daychk.UseVisualStyleBackColor = true;
            this.Daychk.Text = "天";
            this.Daychk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // DayStrtxt
            // 
            this.DayStrtxt.Location = new System.Drawing.Point(120, 88);
            this.DayStrtxt.Name = "DayStrtxt";
            this.DayStrtxt.Size = new System.Drawing.Size(50, 21);
            this.DayStrtxt.TabIndex = 6;
            this.DayStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Hourchk
            // 
            this.Hourchk.AutoSize = true;
            this.Hourchk.Location = new System.Drawing.Point(17, 117);
            this.Hourchk.Name = "Hourchk";
            this.Hourchk.Size = new System.Drawing.Size(12, 12);
            this.Hourchk.TabIndex = 7;
            this.Hourchk.UseVisualStyleBackColor = true;
            this.Hourchk.Text = "时";
            this.Hourchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HourStrtxt
            // 
            this.HourStrtxt.Location = new System.Drawing.Point(120, 115);
            this.HourStrtxt.Name = "HourStrtxt";
            this.HourStrtxt.Size = new System.Drawing.Size(50, 21);
            this.HourStrtxt.TabIndex = 8;
            this.HourStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Minutechk
            // 
            this.Minutechk.AutoSize = true;
            this.Minutechk.Location = new System.Drawing.Point(17, 144);
            this.Minutechk.Name = "Minutechk";
            this.Minutechk.Size = new System.Drawing.Size(12, 12);
            this.Minutechk.TabIndex = 9;
            this.Minutechk.UseVisualStyleBackColor = true;
            this.Minutechk.Text = "分";
            this.Minutechk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // MinuteStrtxt
            // 
            this.MinuteStrtxt.Location = new System.Drawing.Point(120, 142);
            this.MinuteStrtxt.Name = "MinuteStrtxt";
            this.MinuteStrtxt.Size = new System.Drawing.Size(50, 21);
            this.MinuteStrtxt.TabIndex = 10;
            this.MinuteStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Secondchk
            // 
            this.Secondchk.AutoSize = true;
            this.Secondchk.Location = new System.Drawing.Point(17, 171);
            this.Secondchk.Name = "Secondchk";
            this.Secondchk.Size = new System.Drawing.Size(12, 12);
            this.Secondchk.TabIndex = 11;
            this.Secondchk.UseVisualStyleBackColor = true;
            this.Secondchk.Text = "秒";
            this.Secondchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // SecondStrtxt
            // 
            this.SecondStrtxt.Location = new System.Drawing.Point(120, 169);
            this.SecondStrtxt.Name = "SecondStrtxt";
            this.SecondStrtxt.Size = new System.Drawing.Size(50, 21);
            this.SecondStrtxt.TabIndex = 12;
            this.SecondStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // CTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CTimer";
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
        private System.Windows.Forms.TextBox TimerNametxt;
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
        private System.Windows.Forms.Label Alignlbl;
        private System.Windows.Forms.ComboBox Aligncmb;
        private System.Windows.Forms.CheckBox TextShowchk;
        private System.Windows.Forms.TextBox Texttxt;
        private System.Windows.Forms.Button Fontbtn;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel3;
        private System.Windows.Forms.Label DestTimelbl;
        private System.Windows.Forms.DateTimePicker DestTimedtp;
        private System.Windows.Forms.Label TimeColorlbl;
        private System.Windows.Forms.ComboBox TimeColorcmb;
        private System.Windows.Forms.CheckBox Unitchk;
        private System.Windows.Forms.CheckBox Daychk;
        private System.Windows.Forms.TextBox DayStrtxt;
        private System.Windows.Forms.CheckBox Hourchk;
        private System.Windows.Forms.TextBox HourStrtxt;
        private System.Windows.Forms.CheckBox Minutechk;
        private System.Windows.Forms.TextBox MinuteStrtxt;
        private System.Windows.Forms.CheckBox Secondchk;
        private System.Windows.Forms.TextBox SecondStrtxt;
    }
}
