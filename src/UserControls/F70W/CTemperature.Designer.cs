namespace TelveNo.F60.UserControls.F70W
{
    partial class CTemperature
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
            this.TemperNametxt = new System.Windows.Forms.TextBox();
            this.LocationXlbl = new System.Windows.Forms.Label();
            this.LocationXnud = new System.Windows.Forms.NumericUpDown();
            this.LocationYlbl = new System.Windows.Forms.Label();
            this.LocationYnud = new System.Windows.Forms.NumericUpDown();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.faceDashedPanel2 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Mulichk = new System.Windows.Forms.CheckBox();
            this.TextShowchk = new System.Windows.Forms.CheckBox();
            this.Texttxt = new System.Windows.Forms.TextBox();
            this.Fontbtn = new System.Windows.Forms.Button();
            this.faceDashedPanel3 = new TelveNo.F60.UserFace.FaceDashedPanel(this.components);
            this.Unitlbl = new System.Windows.Forms.Label();
            this.Colorlbl = new System.Windows.Forms.Label();
            this.Temperchk = new System.Windows.Forms.CheckBox();
            this.TemperStrtxt = new System.Windows.Forms.TextBox();
            this.TemperColorcmb = new System.Windows.Forms.ComboBox();
            this.Humiditychk = new System.Windows.Forms.CheckBox();
            this.HumidityStrtxt = new System.Windows.Forms.TextBox();
            this.HumidityColorcmb = new System.Windows.Forms.ComboBox();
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
            this.faceTitlePanel1.TitleStr = "温度-1";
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
            this.faceDashedPanel1.Controls.Add(this.TemperNametxt);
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
            // TemperNametxt
            // 
            this.TemperNametxt.Location = new System.Drawing.Point(17, 31);
            this.TemperNametxt.Name = "TemperNametxt";
            this.TemperNametxt.Size = new System.Drawing.Size(123, 21);
            this.TemperNametxt.TabIndex = 1;
            this.TemperNametxt.TextChanged += new System.EventHandler(this.TemperNametxt_TextChanged);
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
            this.faceDashedPanel2.Controls.Add(this.Mulichk);
            this.faceDashedPanel2.Controls.Add(this.TextShowchk);
            this.faceDashedPanel2.Controls.Add(this.Texttxt);
            this.faceDashedPanel2.Controls.Add(this.Fontbtn);
            this.faceDashedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel2.Location = new System.Drawing.Point(155, 0);
            this.faceDashedPanel2.Name = "faceDashedPanel2";
            this.faceDashedPanel2.Size = new System.Drawing.Size(200, 224);
            this.faceDashedPanel2.TabIndex = 1;
            // 
            // Mulichk
            // 
            this.Mulichk.AutoSize = true;
            this.Mulichk.Location = new System.Drawing.Point(17, 15);
            this.Mulichk.Name = "Mulichk";
            this.Mulichk.Size = new System.Drawing.Size(48, 12);
            this.Mulichk.TabIndex = 0;
            this.Mulichk.UseVisualStyleBackColor = true;
            this.Mulichk.Text = "多行显示";
            this.Mulichk.CheckedChanged += new System.EventHandler(this.Para_Changed);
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
            this.faceDashedPanel3.Controls.Add(this.Unitlbl);
            this.faceDashedPanel3.Controls.Add(this.Colorlbl);
            this.faceDashedPanel3.Controls.Add(this.Temperchk);
            this.faceDashedPanel3.Controls.Add(this.TemperStrtxt);
            this.faceDashedPanel3.Controls.Add(this.TemperColorcmb);
            this.faceDashedPanel3.Controls.Add(this.Humiditychk);
            this.faceDashedPanel3.Controls.Add(this.HumidityStrtxt);
            this.faceDashedPanel3.Controls.Add(this.HumidityColorcmb);
            this.faceDashedPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.faceDashedPanel3.Location = new System.Drawing.Point(355, 0);
            this.faceDashedPanel3.Name = "faceDashedPanel3";
            this.faceDashedPanel3.Size = new System.Drawing.Size(260, 224);
            this.faceDashedPanel3.TabIndex = 2;
            // 
            // Unitlbl
            // 
            this.Unitlbl.AutoSize = true;
            this.Unitlbl.Location = new System.Drawing.Point(118, 15);
            this.Unitlbl.Name = "Unitlbl";
            this.Unitlbl.Size = new System.Drawing.Size(24, 12);
            this.Unitlbl.TabIndex = 0;
            this.Unitlbl.Text = "单位";
            // 
            // Colorlbl
            // 
            this.Colorlbl.AutoSize = true;
            this.Colorlbl.Location = new System.Drawing.Point(178, 15);
            this.Colorlbl.Name = "Colorlbl";
            this.Colorlbl.Size = new System.Drawing.Size(24, 12);
            this.Colorlbl.TabIndex = 1;
            this.Colorlbl.Text = "颜色";
            // 
            // Temperchk
            // 
            this.Temperchk.AutoSize = true;
            this.Temperchk.Location = new System.Drawing.Point(17, 33);
            this.Temperchk.Name = "Temperchk";
            this.Temperchk.Size = new System.Drawing.Size(24, 12);
            this.Temperchk.TabIndex = 2;
            this.Temperchk.UseVisualStyleBackColor = true;
            this.Temperchk.Text = "温度";
            this.Temperchk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TemperStrtxt
            // 
            this.TemperStrtxt.Location = new System.Drawing.Point(120, 31);
            this.TemperStrtxt.Name = "TemperStrtxt";
            this.TemperStrtxt.Size = new System.Drawing.Size(50, 21);
            this.TemperStrtxt.TabIndex = 3;
            this.TemperStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // TemperColorcmb
            // 
            this.TemperColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemperColorcmb.FormattingEnabled = true;
            this.TemperColorcmb.Location = new System.Drawing.Point(178, 31);
            this.TemperColorcmb.Name = "TemperColorcmb";
            this.TemperColorcmb.Size = new System.Drawing.Size(70, 20);
            this.TemperColorcmb.TabIndex = 4;
            this.TemperColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // Humiditychk
            // 
            this.Humiditychk.AutoSize = true;
            this.Humiditychk.Location = new System.Drawing.Point(17, 72);
            this.Humiditychk.Name = "Humiditychk";
            this.Humiditychk.Size = new System.Drawing.Size(24, 12);
            this.Humiditychk.TabIndex = 5;
            this.Humiditychk.UseVisualStyleBackColor = true;
            this.Humiditychk.Text = "湿度";
            this.Humiditychk.CheckedChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HumidityStrtxt
            // 
            this.HumidityStrtxt.Location = new System.Drawing.Point(120, 70);
            this.HumidityStrtxt.Name = "HumidityStrtxt";
            this.HumidityStrtxt.Size = new System.Drawing.Size(50, 21);
            this.HumidityStrtxt.TabIndex = 6;
            this.HumidityStrtxt.TextChanged += new System.EventHandler(this.Para_Changed);
            // 
            // HumidityColorcmb
            // 
            this.HumidityColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HumidityColorcmb.FormattingEnabled = true;
            this.HumidityColorcmb.Location = new System.Drawing.Point(178, 70);
            this.HumidityColorcmb.Name = "HumidityColorcmb";
            this.HumidityColorcmb.Size = new System.Drawing.Size(70, 20);
            this.HumidityColorcmb.TabIndex = 7;
            this.HumidityColorcmb.SelectedIndexChanged += new System.EventHandler(this.Para_Changed);
            // 
            // CTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CTemperature";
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
        private System.Windows.Forms.TextBox TemperNametxt;
        private System.Windows.Forms.Label LocationXlbl;
        private System.Windows.Forms.NumericUpDown LocationXnud;
        private System.Windows.Forms.Label LocationYlbl;
        private System.Windows.Forms.NumericUpDown LocationYnud;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel2;
        private System.Windows.Forms.CheckBox Mulichk;
        private System.Windows.Forms.CheckBox TextShowchk;
        private System.Windows.Forms.TextBox Texttxt;
        private System.Windows.Forms.Button Fontbtn;
        private TelveNo.F60.UserFace.FaceDashedPanel faceDashedPanel3;
        private System.Windows.Forms.Label Unitlbl;
        private System.Windows.Forms.Label Colorlbl;
        private System.Windows.Forms.CheckBox Temperchk;
        private System.Windows.Forms.TextBox TemperStrtxt;
        private System.Windows.Forms.ComboBox TemperColorcmb;
        private System.Windows.Forms.CheckBox Humiditychk;
        private System.Windows.Forms.TextBox HumidityStrtxt;
        private System.Windows.Forms.ComboBox HumidityColorcmb;
    }
}
