namespace TelveNo.F60.UserForms
{
    partial class CorrTimeForm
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
            this.Timelbl = new System.Windows.Forms.Label();
            this.Infolbl = new System.Windows.Forms.Label();
            this.Sendpgb = new System.Windows.Forms.ProgressBar();
            this.Sendbtn = new System.Windows.Forms.Button();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Timelbl
            // 
            this.Timelbl.Location = new System.Drawing.Point(36, 16);
            this.Timelbl.Name = "Timelbl";
            this.Timelbl.Size = new System.Drawing.Size(308, 30);
            this.Timelbl.TabIndex = 0;
            this.Timelbl.Text = "将控制器的时间校正为本机时间";
            // 
            // Infolbl
            // 
            this.Infolbl.AutoSize = true;
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(36, 52);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(0, 12);
            this.Infolbl.TabIndex = 1;
            // 
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(38, 72);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(306, 23);
            this.Sendpgb.TabIndex = 2;
            // 
            // Sendbtn
            // 
            this.Sendbtn.Location = new System.Drawing.Point(188, 116);
            this.Sendbtn.Name = "Sendbtn";
            this.Sendbtn.Size = new System.Drawing.Size(75, 23);
            this.Sendbtn.TabIndex = 3;
            this.Sendbtn.Text = "发送";
            this.Sendbtn.UseVisualStyleBackColor = true;
            this.Sendbtn.Click += new System.EventHandler(this.Sendbtn_Click);
            // 
            // Closebtn
            // 
            this.Closebtn.Location = new System.Drawing.Point(269, 116);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(75, 23);
            this.Closebtn.TabIndex = 4;
            this.Closebtn.Text = "关闭";
            this.Closebtn.UseVisualStyleBackColor = true;
            this.Closebtn.Click += new System.EventHandler(this.Closebtn_Click);
            // 
            // CorrTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 160);
            this.Controls.Add(this.Closebtn);
            this.Controls.Add(this.Sendbtn);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Timelbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorrTimeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "校正时间";
            this.Shown += new System.EventHandler(this.CorrTimeForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Timelbl;
        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.ProgressBar Sendpgb;
        private System.Windows.Forms.Button Sendbtn;
        private System.Windows.Forms.Button Closebtn;
    }
}
