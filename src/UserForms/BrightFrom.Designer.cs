namespace TelveNo.F60.UserForms
{
    partial class BrightFrom
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.Infolbl = new System.Windows.Forms.Label();
            this.Sendpgb = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Infolbl
            // 
            this.Infolbl.AutoSize = true;
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(20, 56);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(0, 12);
            this.Infolbl.TabIndex = 4;
            // 
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(20, 76);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(270, 23);
            this.Sendpgb.TabIndex = 5;
            // 
            // OKbtn, Cancelbtn: below the progress
            // 
            this.OKbtn.Location = new System.Drawing.Point(134, 114);
            this.Cancelbtn.Location = new System.Drawing.Point(215, 114);
            // 
            // BrightFrom
            // 
            this.ClientSize = new System.Drawing.Size(310, 150);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Name = "BrightFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.ProgressBar Sendpgb;
    }
}
