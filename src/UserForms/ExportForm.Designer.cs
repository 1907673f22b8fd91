namespace TelveNo.F60.UserForms
{
    partial class ExportForm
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
            this.Disklbl = new System.Windows.Forms.Label();
            this.Diskcmb = new System.Windows.Forms.ComboBox();
            this.Browsebtn = new System.Windows.Forms.Button();
            this.Infolbl = new System.Windows.Forms.Label();
            this.Exportpgb = new System.Windows.Forms.ProgressBar();
            this.Exportbtn = new System.Windows.Forms.Button();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Disklbl
            // 
            this.Disklbl.AutoSize = true;
            this.Disklbl.Location = new System.Drawing.Point(36, 22);
            this.Disklbl.Name = "Disklbl";
            this.Disklbl.Size = new System.Drawing.Size(29, 12);
            this.Disklbl.TabIndex = 0;
            this.Disklbl.Text = "U盘";
            // 
            // Diskcmb
            // 
            this.Diskcmb.Location = new System.Drawing.Point(38, 40);
            this.Diskcmb.Name = "Diskcmb";
            this.Diskcmb.Size = new System.Drawing.Size(268, 20);
            this.Diskcmb.TabIndex = 1;
            // 
            // Browsebtn
            // 
            this.Browsebtn.Location = new System.Drawing.Point(312, 38);
            this.Browsebtn.Name = "Browsebtn";
            this.Browsebtn.Size = new System.Drawing.Size(32, 23);
            this.Browsebtn.TabIndex = 2;
            this.Browsebtn.Text = "...";
            this.Browsebtn.UseVisualStyleBackColor = true;
            this.Browsebtn.Click += new System.EventHandler(this.Browsebtn_Click);
            // 
            // Infolbl
            // 
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(36, 70);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(308, 28);
            this.Infolbl.TabIndex = 3;
            // 
            // Exportpgb
            // 
            this.Exportpgb.Location = new System.Drawing.Point(38, 100);
            this.Exportpgb.Name = "Exportpgb";
            this.Exportpgb.Size = new System.Drawing.Size(306, 23);
            this.Exportpgb.TabIndex = 4;
            // 
            // Exportbtn
            // 
            this.Exportbtn.Location = new System.Drawing.Point(188, 140);
            this.Exportbtn.Name = "Exportbtn";
            this.Exportbtn.Size = new System.Drawing.Size(75, 23);
            this.Exportbtn.TabIndex = 5;
            this.Exportbtn.Text = "导出";
            this.Exportbtn.UseVisualStyleBackColor = true;
            this.Exportbtn.Click += new System.EventHandler(this.Exportbtn_Click);
            // 
            // Closebtn
            // 
            this.Closebtn.Location = new System.Drawing.Point(269, 140);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(75, 23);
            this.Closebtn.TabIndex = 6;
            this.Closebtn.Text = "关闭";
            this.Closebtn.UseVisualStyleBackColor = true;
            this.Closebtn.Click += new System.EventHandler(this.Closebtn_Click);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 180);
            this.Controls.Add(this.Closebtn);
            this.Controls.Add(this.Exportbtn);
            this.Controls.Add(this.Exportpgb);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Browsebtn);
            this.Controls.Add(this.Diskcmb);
            this.Controls.Add(this.Disklbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成至Flash";
            this.Shown += new System.EventHandler(this.ExportForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Disklbl;
        private System.Windows.Forms.ComboBox Diskcmb;
        private System.Windows.Forms.Button Browsebtn;
        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.ProgressBar Exportpgb;
        private System.Windows.Forms.Button Exportbtn;
        private System.Windows.Forms.Button Closebtn;
    }
}
