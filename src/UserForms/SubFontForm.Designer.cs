namespace TelveNo.F60.UserForms
{
    partial class SubFontForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.FontNamelbl = new System.Windows.Forms.Label();
            this.FontNamecmb = new System.Windows.Forms.ComboBox();
            this.FontSizelbl = new System.Windows.Forms.Label();
            this.FontSizenud = new System.Windows.Forms.NumericUpDown();
            this.FontStylelbl = new System.Windows.Forms.Label();
            this.FontStylecmb = new System.Windows.Forms.ComboBox();
            this.FontEffectgrp = new System.Windows.Forms.GroupBox();
            this.Underlinechk = new System.Windows.Forms.CheckBox();
            this.Strikeoutchk = new System.Windows.Forms.CheckBox();
            this.FontColorlbl = new System.Windows.Forms.Label();
            this.FontColorcmb = new System.Windows.Forms.ComboBox();
            this.Samplelbl = new System.Windows.Forms.Label();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Cancelbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FontSizenud)).BeginInit();
            this.FontEffectgrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // FontNamelbl
            // 
            this.FontNamelbl.AutoSize = true;
            this.FontNamelbl.Location = new System.Drawing.Point(12, 12);
            this.FontNamelbl.Name = "FontNamelbl";
            this.FontNamelbl.Size = new System.Drawing.Size(29, 12);
            this.FontNamelbl.TabIndex = 0;
            this.FontNamelbl.Text = "字体";
            // 
            // FontNamecmb
            // 
            this.FontNamecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontNamecmb.FormattingEnabled = true;
            this.FontNamecmb.Location = new System.Drawing.Point(14, 28);
            this.FontNamecmb.Name = "FontNamecmb";
            this.FontNamecmb.Size = new System.Drawing.Size(180, 20);
            this.FontNamecmb.TabIndex = 1;
            this.FontNamecmb.SelectedIndexChanged += new System.EventHandler(this.Font_Changed);
            // 
            // FontSizelbl
            // 
            this.FontSizelbl.AutoSize = true;
            this.FontSizelbl.Location = new System.Drawing.Point(208, 12);
            this.FontSizelbl.Name = "FontSizelbl";
            this.FontSizelbl.Size = new System.Drawing.Size(29, 12);
            this.FontSizelbl.TabIndex = 2;
            this.FontSizelbl.Text = "大小";
            // 
            // FontSizenud
            // 
            this.FontSizenud.Location = new System.Drawing.Point(210, 28);
            this.FontSizenud.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.FontSizenud.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.FontSizenud.Name = "FontSizenud";
            this.FontSizenud.Size = new System.Drawing.Size(70, 21);
            this.FontSizenud.TabIndex = 3;
            this.FontSizenud.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.FontSizenud.ValueChanged += new System.EventHandler(this.Font_Changed);
            // 
            // FontStylelbl
            // 
            this.FontStylelbl.AutoSize = true;
            this.FontStylelbl.Location = new System.Drawing.Point(12, 58);
            this.FontStylelbl.Name = "FontStylelbl";
            this.FontStylelbl.Size = new System.Drawing.Size(29, 12);
            this.FontStylelbl.TabIndex = 4;
            this.FontStylelbl.Text = "字形";
            // 
            // FontStylecmb
            // 
            this.FontStylecmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontStylecmb.FormattingEnabled = true;
            this.FontStylecmb.Location = new System.Drawing.Point(14, 74);
            this.FontStylecmb.Name = "FontStylecmb";
            this.FontStylecmb.Size = new System.Drawing.Size(180, 20);
            this.FontStylecmb.TabIndex = 5;
            this.FontStylecmb.SelectedIndexChanged += new System.EventHandler(this.Font_Changed);
            // 
            // FontColorlbl
            // 
            this.FontColorlbl.AutoSize = true;
            this.FontColorlbl.Location = new System.Drawing.Point(208, 58);
            this.FontColorlbl.Name = "FontColorlbl";
            this.FontColorlbl.Size = new System.Drawing.Size(29, 12);
            this.FontColorlbl.TabIndex = 6;
            this.FontColorlbl.Text = "颜色";
            // 
            // FontColorcmb
            // 
            this.FontColorcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontColorcmb.FormattingEnabled = true;
            this.FontColorcmb.Location = new System.Drawing.Point(210, 74);
            this.FontColorcmb.Name = "FontColorcmb";
            this.FontColorcmb.Size = new System.Drawing.Size(70, 20);
            this.FontColorcmb.TabIndex = 7;
            this.FontColorcmb.SelectedIndexChanged += new System.EventHandler(this.Font_Changed);
            // 
            // FontEffectgrp
            // 
            this.FontEffectgrp.Controls.Add(this.Underlinechk);
            this.FontEffectgrp.Controls.Add(this.Strikeoutchk);
            this.FontEffectgrp.Location = new System.Drawing.Point(14, 104);
            this.FontEffectgrp.Name = "FontEffectgrp";
            this.FontEffectgrp.Size = new System.Drawing.Size(266, 46);
            this.FontEffectgrp.TabIndex = 8;
            this.FontEffectgrp.TabStop = false;
            this.FontEffectgrp.Text = "效果";
            // 
            // Underlinechk
            // 
            this.Underlinechk.AutoSize = true;
            this.Underlinechk.Location = new System.Drawing.Point(12, 20);
            this.Underlinechk.Name = "Underlinechk";
            this.Underlinechk.Size = new System.Drawing.Size(60, 16);
            this.Underlinechk.TabIndex = 0;
            this.Underlinechk.Text = "下划线";
            this.Underlinechk.CheckedChanged += new System.EventHandler(this.Font_Changed);
            // 
            // Strikeoutchk
            // 
            this.Strikeoutchk.AutoSize = true;
            this.Strikeoutchk.Location = new System.Drawing.Point(132, 20);
            this.Strikeoutchk.Name = "Strikeoutchk";
            this.Strikeoutchk.Size = new System.Drawing.Size(60, 16);
            this.Strikeoutchk.TabIndex = 1;
            this.Strikeoutchk.Text = "删除线";
            this.Strikeoutchk.CheckedChanged += new System.EventHandler(this.Font_Changed);
            // 
            // Samplelbl
            // 
            this.Samplelbl.BackColor = System.Drawing.Color.Black;
            this.Samplelbl.Location = new System.Drawing.Point(14, 158);
            this.Samplelbl.Name = "Samplelbl";
            this.Samplelbl.Size = new System.Drawing.Size(266, 60);
            this.Samplelbl.TabIndex = 9;
            this.Samplelbl.Text = "AaBb 123";
            this.Samplelbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(124, 228);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 10;
            this.OKbtn.Text = "确定";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.Location = new System.Drawing.Point(205, 228);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 11;
            this.Cancelbtn.Text = "取消";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            this.Cancelbtn.Click += new System.EventHandler(this.Cancelbtn_Click);
            // 
            // SubFontForm
            // 
            this.AcceptButton = this.OKbtn;
            this.CancelButton = this.Cancelbtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 263);
            this.Controls.Add(this.FontNamelbl);
            this.Controls.Add(this.FontNamecmb);
            this.Controls.Add(this.FontSizelbl);
            this.Controls.Add(this.FontSizenud);
            this.Controls.Add(this.FontStylelbl);
            this.Controls.Add(this.FontStylecmb);
            this.Controls.Add(this.FontColorlbl);
            this.Controls.Add(this.FontColorcmb);
            this.Controls.Add(this.FontEffectgrp);
            this.Controls.Add(this.Samplelbl);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.Cancelbtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubFontForm";
            this.ShowInTaskbar = false;
            this.Text = "字体";
            ((System.ComponentModel.ISupportInitialize)(this.FontSizenud)).EndInit();
            this.FontEffectgrp.ResumeLayout(false);
            this.FontEffectgrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label FontNamelbl;
        private System.Windows.Forms.ComboBox FontNamecmb;
        private System.Windows.Forms.Label FontSizelbl;
        private System.Windows.Forms.NumericUpDown FontSizenud;
        private System.Windows.Forms.Label FontStylelbl;
        private System.Windows.Forms.ComboBox FontStylecmb;
        private System.Windows.Forms.GroupBox FontEffectgrp;
        private System.Windows.Forms.CheckBox Underlinechk;
        private System.Windows.Forms.CheckBox Strikeoutchk;
        private System.Windows.Forms.Label FontColorlbl;
        private System.Windows.Forms.ComboBox FontColorcmb;
        private System.Windows.Forms.Label Samplelbl;
        private System.Windows.Forms.Button OKbtn;
        private System.Windows.Forms.Button Cancelbtn;
    }
}
