namespace TelveNo.F60.UserForms
{
    partial class ViewForm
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
            this.components = new System.ComponentModel.Container();
            this.Viewpic = new System.Windows.Forms.PictureBox();
            this.Buttonpnl = new System.Windows.Forms.Panel();
            this.Closebtn = new System.Windows.Forms.Button();
            this.Playtmr = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Viewpic)).BeginInit();
            this.Buttonpnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Viewpic
            // 
            this.Viewpic.BackColor = System.Drawing.Color.Black;
            this.Viewpic.Location = new System.Drawing.Point(0, 0);
            this.Viewpic.Name = "Viewpic";
            this.Viewpic.Size = new System.Drawing.Size(128, 32);
            this.Viewpic.TabIndex = 0;
            this.Viewpic.TabStop = false;
            // 
            // Buttonpnl
            // 
            this.Buttonpnl.Controls.Add(this.Closebtn);
            this.Buttonpnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Buttonpnl.Location = new System.Drawing.Point(0, 32);
            this.Buttonpnl.Name = "Buttonpnl";
            this.Buttonpnl.Size = new System.Drawing.Size(128, 50);
            this.Buttonpnl.TabIndex = 1;
            // 
            // Closebtn
            // 
            this.Closebtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Closebtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebtn.Location = new System.Drawing.Point(48, 13);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(75, 23);
            this.Closebtn.TabIndex = 0;
            this.Closebtn.Text = "关闭";
            this.Closebtn.UseVisualStyleBackColor = true;
            // 
            // Playtmr
            // 
            this.Playtmr.Interval = 10;
            this.Playtmr.Tick += new System.EventHandler(this.Playtmr_Tick);
            // 
            // ViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.Closebtn;
            this.ClientSize = new System.Drawing.Size(128, 82);
            this.Controls.Add(this.Viewpic);
            this.Controls.Add(this.Buttonpnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "播放";
            ((System.ComponentModel.ISupportInitialize)(this.Viewpic)).EndInit();
            this.Buttonpnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox Viewpic;
        private System.Windows.Forms.Panel Buttonpnl;
        private System.Windows.Forms.Button Closebtn;
        private System.Windows.Forms.Timer Playtmr;
    }
}
