namespace TelveNo.F60.UserForms
{
    partial class LightSetForm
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
            this.Levellbl = new System.Windows.Forms.Label();
            this.Levelcmb = new System.Windows.Forms.ComboBox();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Infolbl = new System.Windows.Forms.Label();
            this.Sendpgb = new System.Windows.Forms.ProgressBar();
            this.Cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Levellbl
            // 
            this.Levellbl.AutoSize = true;
            this.Levellbl.Location = new System.Drawing.Point(20, 24);
            this.Levellbl.Name = "Levellbl";
            this.Levellbl.Size = new System.Drawing.Size(53, 12);
            this.Levellbl.TabIndex = 0;
            this.Levellbl.Text = "亮度等级";
            // 
            // Levelcmb
            // 
            this.Levelcmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Levelcmb.Location = new System.Drawing.Point(130, 20);
            this.Levelcmb.Name = "Levelcmb";
            this.Levelcmb.Size = new System.Drawing.Size(160, 20);
            this.Levelcmb.TabIndex = 1;
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(134, 64);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 2;
            this.OKbtn.Text = "确定";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(215, 64);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 3;
            this.Cancelbtn.Text = "取消";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // Infolbl: the network send's state (below the buttons, shown by the send dialog)
            // 
            this.Infolbl.AutoSize = true;
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(20, 104);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(0, 12);
            this.Infolbl.TabIndex = 4;
            this.Infolbl.Visible = false;
            // 
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(20, 124);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(270, 23);
            this.Sendpgb.TabIndex = 5;
            this.Sendpgb.Visible = false;
            // 
            // LightSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(310, 100);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.Levelcmb);
            this.Controls.Add(this.Levellbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LightSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "亮度";
            this.Shown += new System.EventHandler(this.LightSetForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Levellbl;
        private System.Windows.Forms.ComboBox Levelcmb;
        protected System.Windows.Forms.Button OKbtn;
        protected System.Windows.Forms.Button Cancelbtn;
        protected System.Windows.Forms.Label Infolbl;
        protected System.Windows.Forms.ProgressBar Sendpgb;
    }
}
