namespace TelveNo.F60.UserForms
{
    partial class UpdateSerForm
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
            this.Infolbl = new System.Windows.Forms.Label();
            this.Sendpgb = new System.Windows.Forms.ProgressBar();
            this.Sendbtn = new System.Windows.Forms.Button();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Filelbl
            // 
            this.Filelbl.AutoSize = true;
            this.Filelbl.Location = new System.Drawing.Point(36, 22);
            this.Filelbl.Name = "Filelbl";
            this.Filelbl.Size = new System.Drawing.Size(53, 12);
            this.Filelbl.TabIndex = 0;
            this.Filelbl.Text = "升级文件";
            // 
            // Filetxt
            // 
            this.Filetxt.Location = new System.Drawing.Point(38, 40);
            this.Filetxt.Name = "Filetxt";
            this.Filetxt.Size = new System.Drawing.Size(268, 21);
            this.Filetxt.TabIndex = 1;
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
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(38, 100);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(306, 23);
            this.Sendpgb.TabIndex = 4;
            // 
            // Sendbtn
            // 
            this.Sendbtn.Location = new System.Drawing.Point(188, 140);
            this.Sendbtn.Name = "Sendbtn";
            this.Sendbtn.Size = new System.Drawing.Size(75, 23);
            this.Sendbtn.TabIndex = 5;
            this.Sendbtn.Text = "发送";
            this.Sendbtn.UseVisualStyleBackColor = true;
            this.Sendbtn.Click += new System.EventHandler(this.Sendbtn_Click);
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
            // UpdateSerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 180);
            this.Controls.Add(this.Closebtn);
            this.Controls.Add(this.Sendbtn);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Browsebtn);
            this.Controls.Add(this.Filetxt);
            this.Controls.Add(this.Filelbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固件升级";
            this.Shown += new System.EventHandler(this.UpdateSerForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Filelbl;
        private System.Windows.Forms.TextBox Filetxt;
        private System.Windows.Forms.Button Browsebtn;
        protected System.Windows.Forms.Label Infolbl;
        protected System.Windows.Forms.ProgressBar Sendpgb;
        protected System.Windows.Forms.Button Sendbtn;
        private System.Windows.Forms.Button Closebtn;
    }
}
