namespace TelveNo.F60.UserForms
{
    partial class TrunTimgingForm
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
            this.Infolbl.Location = new System.Drawing.Point(20, 166);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(0, 12);
            this.Infolbl.TabIndex = 16;
            // 
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(20, 186);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(362, 23);
            this.Sendpgb.TabIndex = 17;
            // 
            // OKbtn, Cancelbtn: below the progress
            // 
            this.OKbtn.Location = new System.Drawing.Point(226, 224);
            this.Cancelbtn.Location = new System.Drawing.Point(307, 224);
            // 
            // TrunTimgingForm
            // 
            this.ClientSize = new System.Drawing.Size(410, 260);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Name = "TrunTimgingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.ProgressBar Sendpgb;
    }
}
