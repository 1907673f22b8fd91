namespace TelveNo.F60.UserForms
{
    partial class PictFrom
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
            this.Filelbl = new System.Windows.Forms.Label();
            this.Filetxt = new System.Windows.Forms.TextBox();
            this.Browsebtn = new System.Windows.Forms.Button();
            this.Pictpic = new System.Windows.Forms.PictureBox();
            this.Zoomchk = new System.Windows.Forms.CheckBox();
            this.Rotelbl = new System.Windows.Forms.Label();
            this.Rotecmd = new System.Windows.Forms.ComboBox();
            this.Cutlbl = new System.Windows.Forms.Label();
            this.CutXnud = new System.Windows.Forms.NumericUpDown();
            this.CutYnud = new System.Windows.Forms.NumericUpDown();
            this.Backchk = new System.Windows.Forms.CheckBox();
            this.Backlbl = new System.Windows.Forms.Label();
            this.Backbtn = new System.Windows.Forms.Button();
            this.FiltAlbl = new System.Windows.Forms.Label();
            this.FiltAnud = new System.Windows.Forms.NumericUpDown();
            this.FiltBlbl = new System.Windows.Forms.Label();
            this.FiltBnud = new System.Windows.Forms.NumericUpDown();
            this.Infolbl = new System.Windows.Forms.Label();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Cancelbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Pictpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CutXnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CutYnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FiltAnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FiltBnud)).BeginInit();
            this.SuspendLayout();
            // 
            // Filelbl
            // 
            this.Filelbl.AutoSize = true;
            this.Filelbl.Location = new System.Drawing.Point(12, 15);
            this.Filelbl.Name = "Filelbl";
            this.Filelbl.TabIndex = 0;
            this.Filelbl.Text = "文件";
            // 
            // Filetxt
            // 
            this.Filetxt.Location = new System.Drawing.Point(70, 12);
            this.Filetxt.Name = "Filetxt";
            this.Filetxt.ReadOnly = true;
            this.Filetxt.Size = new System.Drawing.Size(290, 21);
            this.Filetxt.TabIndex = 1;
            this.Filetxt.TextChanged += new System.EventHandler(this.Filetxt_TextChanged);
            // 
            // Browsebtn
            // 
            this.Browsebtn.Location = new System.Drawing.Point(366, 11);
            this.Browsebtn.Name = "Browsebtn";
            this.Browsebtn.Size = new System.Drawing.Size(32, 23);
            this.Browsebtn.TabIndex = 2;
            this.Browsebtn.Text = "...";
            this.Browsebtn.UseVisualStyleBackColor = true;
            this.Browsebtn.Click += new System.EventHandler(this.Browsebtn_Click);
            // 
            // Pictpic
            // 
            this.Pictpic.BackColor = System.Drawing.Color.Black;
            this.Pictpic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pictpic.Location = new System.Drawing.Point(12, 42);
            this.Pictpic.Name = "Pictpic";
            this.Pictpic.Size = new System.Drawing.Size(386, 180);
            this.Pictpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pictpic.TabIndex = 3;
            this.Pictpic.TabStop = false;
            // 
            // Zoomchk
            // 
            this.Zoomchk.AutoSize = true;
            this.Zoomchk.Location = new System.Drawing.Point(12, 230);
            this.Zoomchk.Name = "Zoomchk";
            this.Zoomchk.TabIndex = 4;
            this.Zoomchk.Text = "自动缩放";
            this.Zoomchk.UseVisualStyleBackColor = true;
            // 
            // Rotelbl
            // 
            this.Rotelbl.AutoSize = true;
            this.Rotelbl.Location = new System.Drawing.Point(12, 259);
            this.Rotelbl.Name = "Rotelbl";
            this.Rotelbl.TabIndex = 5;
            this.Rotelbl.Text = "旋转";
            // 
            // Rotecmd
            // 
            this.Rotecmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Rotecmd.FormattingEnabled = true;
            this.Rotecmd.Location = new System.Drawing.Point(70, 256);
            this.Rotecmd.Name = "Rotecmd";
            this.Rotecmd.Size = new System.Drawing.Size(130, 20);
            this.Rotecmd.TabIndex = 6;
            // 
            // Cutlbl
            // 
            this.Cutlbl.AutoSize = true;
            this.Cutlbl.Location = new System.Drawing.Point(210, 259);
            this.Cutlbl.Name = "Cutlbl";
            this.Cutlbl.TabIndex = 7;
            this.Cutlbl.Text = "剪裁";
            // 
            // CutXnud
            // 
            this.CutXnud.Location = new System.Drawing.Point(280, 256);
            this.CutXnud.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.CutXnud.Minimum = new decimal(new int[] { 5000, 0, 0, -2147483648 });
            this.CutXnud.Name = "CutXnud";
            this.CutXnud.Size = new System.Drawing.Size(56, 21);
            this.CutXnud.TabIndex = 8;
            // 
            // CutYnud
            // 
            this.CutYnud.Location = new System.Drawing.Point(342, 256);
            this.CutYnud.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.CutYnud.Minimum = new decimal(new int[] { 5000, 0, 0, -2147483648 });
            this.CutYnud.Name = "CutYnud";
            this.CutYnud.Size = new System.Drawing.Size(56, 21);
            this.CutYnud.TabIndex = 9;
            // 
            // Backchk
            // 
            this.Backchk.AutoSize = true;
            this.Backchk.Location = new System.Drawing.Point(12, 285);
            this.Backchk.Name = "Backchk";
            this.Backchk.TabIndex = 10;
            this.Backchk.Text = "背景透明";
            this.Backchk.UseVisualStyleBackColor = true;
            // 
            // Backlbl
            // 
            this.Backlbl.AutoSize = true;
            this.Backlbl.Location = new System.Drawing.Point(210, 287);
            this.Backlbl.Name = "Backlbl";
            this.Backlbl.TabIndex = 11;
            this.Backlbl.Text = "背景色";
            // 
            // Backbtn
            // 
            this.Backbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Backbtn.Location = new System.Drawing.Point(342, 283);
            this.Backbtn.Name = "Backbtn";
            this.Backbtn.Size = new System.Drawing.Size(56, 21);
            this.Backbtn.TabIndex = 12;
            this.Backbtn.Click += new System.EventHandler(this.Backbtn_Click);
            // 
            // FiltAlbl
            // 
            this.FiltAlbl.AutoSize = true;
            this.FiltAlbl.Location = new System.Drawing.Point(12, 314);
            this.FiltAlbl.Name = "FiltAlbl";
            this.FiltAlbl.TabIndex = 13;
            this.FiltAlbl.Text = "阈值A";
            // 
            // FiltAnud
            // 
            this.FiltAnud.Location = new System.Drawing.Point(144, 311);
            this.FiltAnud.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.FiltAnud.Name = "FiltAnud";
            this.FiltAnud.Size = new System.Drawing.Size(56, 21);
            this.FiltAnud.TabIndex = 14;
            // 
            // FiltBlbl
            // 
            this.FiltBlbl.AutoSize = true;
            this.FiltBlbl.Location = new System.Drawing.Point(210, 314);
            this.FiltBlbl.Name = "FiltBlbl";
            this.FiltBlbl.TabIndex = 15;
            this.FiltBlbl.Text = "阈值B";
            // 
            // FiltBnud
            // 
            this.FiltBnud.Location = new System.Drawing.Point(342, 311);
            this.FiltBnud.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.FiltBnud.Name = "FiltBnud";
            this.FiltBnud.Size = new System.Drawing.Size(56, 21);
            this.FiltBnud.TabIndex = 16;
            // 
            // Infolbl
            // 
            this.Infolbl.ForeColor = System.Drawing.Color.Red;
            this.Infolbl.Location = new System.Drawing.Point(12, 338);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(386, 14);
            this.Infolbl.TabIndex = 17;
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(242, 358);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 18;
            this.OKbtn.Text = "确定";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(323, 358);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 19;
            this.Cancelbtn.Text = "取消";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // PictFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(410, 393);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.FiltBnud);
            this.Controls.Add(this.FiltBlbl);
            this.Controls.Add(this.FiltAnud);
            this.Controls.Add(this.FiltAlbl);
            this.Controls.Add(this.Backbtn);
            this.Controls.Add(this.Backlbl);
            this.Controls.Add(this.Backchk);
            this.Controls.Add(this.CutYnud);
            this.Controls.Add(this.CutXnud);
            this.Controls.Add(this.Cutlbl);
            this.Controls.Add(this.Rotecmd);
            this.Controls.Add(this.Rotelbl);
            this.Controls.Add(this.Zoomchk);
            this.Controls.Add(this.Pictpic);
            this.Controls.Add(this.Browsebtn);
            this.Controls.Add(this.Filetxt);
            this.Controls.Add(this.Filelbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PictFrom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "图片";
            ((System.ComponentModel.ISupportInitialize)(this.Pictpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CutXnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CutYnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FiltAnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FiltBnud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Filelbl;
        private System.Windows.Forms.TextBox Filetxt;
        private System.Windows.Forms.Button Browsebtn;
        private System.Windows.Forms.PictureBox Pictpic;
        private System.Windows.Forms.CheckBox Zoomchk;
        private System.Windows.Forms.Label Rotelbl;
        private System.Windows.Forms.ComboBox Rotecmd;
        private System.Windows.Forms.Label Cutlbl;
        private System.Windows.Forms.NumericUpDown CutXnud;
        private System.Windows.Forms.NumericUpDown CutYnud;
        private System.Windows.Forms.CheckBox Backchk;
        private System.Windows.Forms.Label Backlbl;
        private System.Windows.Forms.Button Backbtn;
        private System.Windows.Forms.Label FiltAlbl;
        private System.Windows.Forms.NumericUpDown FiltAnud;
        private System.Windows.Forms.Label FiltBlbl;
        private System.Windows.Forms.NumericUpDown FiltBnud;
        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.Button OKbtn;
        private System.Windows.Forms.Button Cancelbtn;
    }
}
