namespace TelveNo.F60.UserControls.F70D
{
    partial class DTimer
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
            this.CurTimelbl = new System.Windows.Forms.Label();
            this.CurTimedtp = new System.Windows.Forms.DateTimePicker();
            this.ShowUnitchk = new System.Windows.Forms.CheckBox();
            this.ShowDatechk = new System.Windows.Forms.CheckBox();
            this.StrDatetxt = new System.Windows.Forms.TextBox();
            this.ShowHchk = new System.Windows.Forms.CheckBox();
            this.StrHtxt = new System.Windows.Forms.TextBox();
            this.ShowMchk = new System.Windows.Forms.CheckBox();
            this.StrMtxt = new System.Windows.Forms.TextBox();
            this.ShowSchk = new System.Windows.Forms.CheckBox();
            this.StrStxt = new System.Windows.Forms.TextBox();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Textlbl = new System.Windows.Forms.Label();
            this.Texttxt = new System.Windows.Forms.TextBox();
            this.Mulichk = new System.Windows.Forms.CheckBox();
            this.Alignlbl = new System.Windows.Forms.Label();
            this.Aligncmb = new System.Windows.Forms.ComboBox();
            this.TimeColorlbl = new System.Windows.Forms.Label();
            this.TimeColorcmb = new System.Windows.Forms.ComboBox();
            this.Fontbtn = new System.Windows.Forms.Button();
            this.Lengthlbl = new System.Windows.Forms.Label();
            this.Lengthnud = new System.Windows.Forms.NumericUpDown();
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.faceTitlePanel1 = new TelveNo.F60.UserFace.FaceTitlePanel(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.faceDashedPanel3.SuspendLayout();
            this.faceDashedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lengthnud)).BeginInit();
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
            this.faceDashedPanel2.Controls.Add(this.Textlbl);
            this.faceDashedPanel2.Controls.Add(this.Texttxt);
            this.faceDashedPanel2.Controls.Add(this.Mulichk);
            this.faceDashedPanel2.Controls.Add(this.Alignlbl);
            this.faceDashedPanel2.Controls.Add(this.Aligncmb);
            this.faceDashedPanel2.Controls.Add(this.TimeColorlbl);
            this.faceDashedPanel2.Controls.Add(this.TimeColorcmb);
            this.faceDashedPanel2.Controls.Add(this.Fontbtn);
            this.faceDashedPanel2.Controls.Add(this.Lengthlbl);
            this.faceDashedPanel2.Controls.Add(this.Lengthnud);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 7;
            // 
            // Textlbl
            // 
            this.Textlbl.AutoSize = true;
            this.Textlbl.Location = new System.Drawing.Point(15, 15);
            this.Textlbl.Name = "Textlbl";
            this.Textlbl.Size = new System.Drawing.Size(53, 12);
            this.Textlbl.TabIndex = 0;
            this.Textlbl.Text = "说明文字";
            // 
            // Texttxt
            // 
            this.Texttxt.Location = new System.Drawing.Point(17, 31);
            this.Texttxt.Name = "Texttxt";
            this.Texttxt.Size = new System.Drawing.Size(160, 21);
            this.Texttxt.TabIndex = 1;
            this.Texttxt.TextChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // Mulichk
            // 
            this.Mulichk.AutoSize = true;
            this.Mulichk.Location = new System.Drawing.Point(17, 58);
            this.Mulichk.Name = "Mulichk";
            this.Mulichk.Size = new System.Drawing.Size(72, 16);
            this.Mulichk.TabIndex = 2;
            this.Mulichk.Text = "多行显示";
            this.Mulichk.UseVisualStyleBackColor = true;
            this.Mulichk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // Alignlbl
            // 
            this.Alignlbl.AutoSize = true;
            this.Alignlbl.Location = new System.Drawing.Point(15, 82);
            this.Alignlbl.Name = "Alignlbl";
            this.Alignlbl.Size = new System.Drawing.Size(53, 12);
            this.Alignlbl.TabIndex = 3;
            this.Alignlbl.Text = "对齐方式";
            // 
            // Aligncmb
            // 
            this.Aligncmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Aligncmb.FormattingEnabled = true;
            this.Aligncmb.Location = new System.Drawing.Point(17, 98);
            this.Aligncmb.Name = "Aligncmb";
            this.Aligncmb.Size = new System.Drawing.Size(160, 20);
            this.Aligncmb.TabIndex = 4;
            this.Aligncmb.SelectedIndexChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // TimeColorlbl
            // 
            this.TimeColorlbl.AutoSize = true;
            this.TimeColorlbl.Location = new System.Drawing.Point(15, 126);
            this.TimeColorlbl.Name = "TimeColorlbl";
            this.TimeColorlbl.Size = new System.Drawing.Size(53, 12);
            this.TimeColorlbl.TabIndex = 5;
            this.TimeColorlbl.Text = "计时颜色";
            // 
            // TimeColorcmb
            // 
            this.TimeColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeColorcmb.FormattingEnabled = true;
            this.TimeColorcmb.Location = new System.Drawing.Point(17, 142);
            this.TimeColorcmb.Name = "TimeColorcmb";
            this.TimeColorcmb.Size = new System.Drawing.Size(75, 20);
            this.TimeColorcmb.TabIndex = 6;
            this.TimeColorcmb.SelectedIndexChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // Fontbtn
            // 
            this.Fontbtn.Location = new System.Drawing.Point(102, 140);
            this.Fontbtn.Name = "Fontbtn";
            this.Fontbtn.Size = new System.Drawing.Size(75, 23);
            this.Fontbtn.TabIndex = 7;
            this.Fontbtn.Text = "字体";
            this.Fontbtn.UseVisualStyleBackColor = true;
            this.Fontbtn.Click += new System.EventHandler(this.Fontbtn_Click);
            // 
            // Lengthlbl
            // 
            this.Lengthlbl.AutoSize = true;
            this.Lengthlbl.Location = new System.Drawing.Point(15, 172);
            this.Lengthlbl.Name = "Lengthlbl";
            this.Lengthlbl.Size = new System.Drawing.Size(53, 12);
            this.Lengthlbl.TabIndex = 8;
            this.Lengthlbl.Text = "显示时长";
            // 
            // Lengthnud
            // 
            this.Lengthnud.Location = new System.Drawing.Point(17, 188);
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
            this.Lengthnud.Size = new System.Drawing.Size(160, 21);
            this.Lengthnud.TabIndex = 9;
            this.Lengthnud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Lengthnud.ValueChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // faceDashedPanel3
            // 
            this.faceDashedPanel3.Controls.Add(this.CurTimelbl);
            this.faceDashedPanel3.Controls.Add(this.CurTimedtp);
            this.faceDashedPanel3.Controls.Add(this.ShowUnitchk);
            this.faceDashedPanel3.Controls.Add(this.ShowDatechk);
            this.faceDashedPanel3.Controls.Add(this.StrDatetxt);
            this.faceDashedPanel3.Controls.Add(this.ShowHchk);
            this.faceDashedPanel3.Controls.Add(this.StrHtxt);
            this.faceDashedPanel3.Controls.Add(this.ShowMchk);
            this.faceDashedPanel3.Controls.Add(this.StrMtxt);
            this.faceDashedPanel3.Controls.Add(this.ShowSchk);
            this.faceDashedPanel3.Controls.Add(this.StrStxt);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(220, 224);
            this.faceDashedPanel3.TabIndex = 8;
            // 
            // CurTimelbl
            // 
            this.CurTimelbl.AutoSize = true;
            this.CurTimelbl.Location = new System.Drawing.Point(15, 15);
            this.CurTimelbl.Name = "CurTimelbl";
            this.CurTimelbl.Size = new System.Drawing.Size(53, 12);
            this.CurTimelbl.TabIndex = 0;
            this.CurTimelbl.Text = "计时时间";
            // 
            // CurTimedtp
            // 
            this.CurTimedtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.CurTimedtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CurTimedtp.Location = new System.Drawing.Point(17, 31);
            this.CurTimedtp.Name = "CurTimedtp";
            this.CurTimedtp.Size = new System.Drawing.Size(180, 21);
            this.CurTimedtp.TabIndex = 1;
            this.CurTimedtp.ValueChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // ShowUnitchk
            // 
            this.ShowUnitchk.AutoSize = true;
            this.ShowUnitchk.Location = new System.Drawing.Point(17, 60);
            this.ShowUnitchk.Name = "ShowUnitchk";
            this.ShowUnitchk.Size = new System.Drawing.Size(72, 16);
            this.ShowUnitchk.TabIndex = 2;
            this.ShowUnitchk.Text = "显示单位";
            this.ShowUnitchk.UseVisualStyleBackColor = true;
            this.ShowUnitchk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // ShowDatechk
            // 
            this.ShowDatechk.AutoSize = true;
            this.ShowDatechk.Location = new System.Drawing.Point(17, 86);
            this.ShowDatechk.Name = "ShowDatechk";
            this.ShowDatechk.Size = new System.Drawing.Size(48, 16);
            this.ShowDatechk.TabIndex = 3;
            this.ShowDatechk.Text = "天";
            this.ShowDatechk.UseVisualStyleBackColor = true;
            this.ShowDatechk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // StrDatetxt
            // 
            this.StrDatetxt.Location = new System.Drawing.Point(110, 84);
            this.StrDatetxt.Name = "StrDatetxt";
            this.StrDatetxt.Size = new System.Drawing.Size(87, 21);
            this.StrDatetxt.TabIndex = 4;
            this.StrDatetxt.TextChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // ShowHchk
            // 
            this.ShowHchk.AutoSize = true;
            this.ShowHchk.Location = new System.Drawing.Point(17, 116);
            this.ShowHchk.Name = "ShowHchk";
            this.ShowHchk.Size = new System.Drawing.Size(48, 16);
            this.ShowHchk.TabIndex = 5;
            this.ShowHchk.Text = "时";
            this.ShowHchk.UseVisualStyleBackColor = true;
            this.ShowHchk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // StrHtxt
            // 
            this.StrHtxt.Location = new System.Drawing.Point(110, 114);
            this.StrHtxt.Name = "StrHtxt";
            this.StrHtxt.Size = new System.Drawing.Size(87, 21);
            this.StrHtxt.TabIndex = 6;
            this.StrHtxt.TextChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // ShowMchk
            // 
            this.ShowMchk.AutoSize = true;
            this.ShowMchk.Location = new System.Drawing.Point(17, 146);
            this.ShowMchk.Name = "ShowMchk";
            this.ShowMchk.Size = new System.Drawing.Size(48, 16);
            this.ShowMchk.TabIndex = 7;
            this.ShowMchk.Text = "分";
            this.ShowMchk.UseVisualStyleBackColor = true;
            this.ShowMchk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // StrMtxt
            // 
            this.StrMtxt.Location = new System.Drawing.Point(110, 144);
            this.StrMtxt.Name = "StrMtxt";
            this.StrMtxt.Size = new System.Drawing.Size(87, 21);
            this.StrMtxt.TabIndex = 8;
            this.StrMtxt.TextChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // ShowSchk
            // 
            this.ShowSchk.AutoSize = true;
            this.ShowSchk.Location = new System.Drawing.Point(17, 176);
            this.ShowSchk.Name = "ShowSchk";
            this.ShowSchk.Size = new System.Drawing.Size(48, 16);
            this.ShowSchk.TabIndex = 9;
            this.ShowSchk.Text = "秒";
            this.ShowSchk.UseVisualStyleBackColor = true;
            this.ShowSchk.CheckedChanged += new System.EventHandler(this.Timer_Changed);
            // 
            // StrStxt
            // 
            this.StrStxt.Location = new System.Drawing.Point(110, 174);
            this.StrStxt.Name = "StrStxt";
            this.StrStxt.Size = new System.Drawing.Size(87, 21);
            this.StrStxt.TabIndex = 10;
            this.StrStxt.TextChanged += new System.EventHandler(this.Timer_Changed);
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
            this.faceTitlePanel1.TitleStr = "计时";
            // 
            // DTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DTimer";
            this.Size = new System.Drawing.Size(850, 245);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.faceDashedPanel3.ResumeLayout(false);
            this.faceDashedPanel3.PerformLayout();
            this.faceDashedPanel2.ResumeLayout(false);
            this.faceDashedPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lengthnud)).EndInit();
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
        private System.Windows.Forms.TextBox TimerNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private System.Windows.Forms.Label Textlbl;
        private System.Windows.Forms.TextBox Texttxt;
        private System.Windows.Forms.CheckBox Mulichk;
        private System.Windows.Forms.Label Alignlbl;
        private System.Windows.Forms.ComboBox Aligncmb;
        private System.Windows.Forms.Label TimeColorlbl;
        private System.Windows.Forms.ComboBox TimeColorcmb;
        private System.Windows.Forms.Button Fontbtn;
        private System.Windows.Forms.Label Lengthlbl;
        private System.Windows.Forms.NumericUpDown Lengthnud;
        private System.Windows.Forms.Label CurTimelbl;
        private System.Windows.Forms.DateTimePicker CurTimedtp;
        private System.Windows.Forms.CheckBox ShowUnitchk;
        private System.Windows.Forms.CheckBox ShowDatechk;
        private System.Windows.Forms.TextBox StrDatetxt;
        private System.Windows.Forms.CheckBox ShowHchk;
        private System.Windows.Forms.TextBox StrHtxt;
        private System.Windows.Forms.CheckBox ShowMchk;
        private System.Windows.Forms.TextBox StrMtxt;
        private System.Windows.Forms.CheckBox ShowSchk;
        private System.Windows.Forms.TextBox StrStxt;
    }
}
