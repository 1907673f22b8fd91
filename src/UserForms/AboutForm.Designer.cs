namespace TelveNo.F60.UserForms
{
    partial class AboutForm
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
            this.Titlelbl = new System.Windows.Forms.Label();
            this.Versionlbl = new System.Windows.Forms.Label();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Titlelbl
            // 
            this.Titlelbl.Location = new System.Drawing.Point(12, 24);
            this.Titlelbl.Name = "Titlelbl";
            this.Titlelbl.Size = new System.Drawing.Size(316, 30);
            this.Titlelbl.TabIndex = 0;
            this.Titlelbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Versionlbl
            // 
            this.Versionlbl.Location = new System.Drawing.Point(12, 64);
            this.Versionlbl.Name = "Versionlbl";
            this.Versionlbl.Size = new System.Drawing.Size(316, 20);
            this.Versionlbl.TabIndex = 1;
            this.Versionlbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Closebtn
            // 
            this.Closebtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Closebtn.Location = new System.Drawing.Point(133, 100);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(75, 23);
            this.Closebtn.TabIndex = 2;
            this.Closebtn.Text = "关闭";
            this.Closebtn.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.Closebtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Closebtn;
            this.ClientSize = new System.Drawing.Size(340, 135);
            this.Controls.Add(this.Closebtn);
            this.Controls.Add(this.Versionlbl);
            this.Controls.Add(this.Titlelbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Titlelbl;
        private System.Windows.Forms.Label Versionlbl;
        private System.Windows.Forms.Button Closebtn;
    }
}
