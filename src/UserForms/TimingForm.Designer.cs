namespace TelveNo.F60.UserForms
{
    partial class TimingForm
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
            this.UseOnOffchk = new System.Windows.Forms.CheckBox();
            this.Onlbl = new System.Windows.Forms.Label();
            this.Ondtp = new System.Windows.Forms.DateTimePicker();
            this.Offlbl = new System.Windows.Forms.Label();
            this.Offdtp = new System.Windows.Forms.DateTimePicker();
            this.Weeklbl = new System.Windows.Forms.Label();
            this.Week0chk = new System.Windows.Forms.CheckBox();
            this.Week1chk = new System.Windows.Forms.CheckBox();
            this.Week2chk = new System.Windows.Forms.CheckBox();
            this.Week3chk = new System.Windows.Forms.CheckBox();
            this.Week4chk = new System.Windows.Forms.CheckBox();
            this.Week5chk = new System.Windows.Forms.CheckBox();
            this.Week6chk = new System.Windows.Forms.CheckBox();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Infolbl = new System.Windows.Forms.Label();
            this.Sendpgb = new System.Windows.Forms.ProgressBar();
            this.Cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UseOnOffchk
            // 
            this.UseOnOffchk.AutoSize = true;
            this.UseOnOffchk.Location = new System.Drawing.Point(20, 18);
            this.UseOnOffchk.Name = "UseOnOffchk";
            this.UseOnOffchk.Size = new System.Drawing.Size(96, 16);
            this.UseOnOffchk.TabIndex = 0;
            this.UseOnOffchk.Text = "定时开关屏";
            this.UseOnOffchk.UseVisualStyleBackColor = true;
            // 
            // Onlbl
            // 
            this.Onlbl.AutoSize = true;
            this.Onlbl.Location = new System.Drawing.Point(20, 54);
            this.Onlbl.Name = "Onlbl";
            this.Onlbl.Size = new System.Drawing.Size(53, 12);
            this.Onlbl.TabIndex = 1;
            this.Onlbl.Text = "开屏时间";
            // 
            // Ondtp
            // 
            this.Ondtp.CustomFormat = "HH:mm";
            this.Ondtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Ondtp.Location = new System.Drawing.Point(160, 50);
            this.Ondtp.Name = "Ondtp";
            this.Ondtp.ShowUpDown = true;
            this.Ondtp.Size = new System.Drawing.Size(90, 21);
            this.Ondtp.TabIndex = 2;
            // 
            // Offlbl
            // 
            this.Offlbl.AutoSize = true;
            this.Offlbl.Location = new System.Drawing.Point(20, 84);
            this.Offlbl.Name = "Offlbl";
            this.Offlbl.Size = new System.Drawing.Size(53, 12);
            this.Offlbl.TabIndex = 3;
            this.Offlbl.Text = "关屏时间";
            // 
            // Offdtp
            // 
            this.Offdtp.CustomFormat = "HH:mm";
            this.Offdtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Offdtp.Location = new System.Drawing.Point(160, 80);
            this.Offdtp.Name = "Offdtp";
            this.Offdtp.ShowUpDown = true;
            this.Offdtp.Size = new System.Drawing.Size(90, 21);
            this.Offdtp.TabIndex = 4;
            // 
            // Weeklbl
            // 
            this.Weeklbl.AutoSize = true;
            this.Weeklbl.Location = new System.Drawing.Point(20, 114);
            this.Weeklbl.Name = "Weeklbl";
            this.Weeklbl.Size = new System.Drawing.Size(29, 12);
            this.Weeklbl.TabIndex = 5;
            this.Weeklbl.Text = "星期";
            // 
            // Week0chk
            // 
            this.Week0chk.AutoSize = true;
            this.Week0chk.Location = new System.Drawing.Point(20, 134);
            this.Week0chk.Name = "Week0chk";
            this.Week0chk.Size = new System.Drawing.Size(36, 16);
            this.Week0chk.TabIndex = 7;
            this.Week0chk.Text = "日";
            this.Week0chk.UseVisualStyleBackColor = true;
            // 
            // Week1chk
            // 
            this.Week1chk.AutoSize = true;
            this.Week1chk.Location = new System.Drawing.Point(76, 134);
            this.Week1chk.Name = "Week1chk";
            this.Week1chk.Size = new System.Drawing.Size(36, 16);
            this.Week1chk.TabIndex = 8;
            this.Week1chk.Text = "一";
            this.Week1chk.UseVisualStyleBackColor = true;
            // 
            // Week2chk
            // 
            this.Week2chk.AutoSize = true;
            this.Week2chk.Location = new System.Drawing.Point(132, 134);
            this.Week2chk.Name = "Week2chk";
            this.Week2chk.Size = new System.Drawing.Size(36, 16);
            this.Week2chk.TabIndex = 9;
            this.Week2chk.Text = "二";
            this.Week2chk.UseVisualStyleBackColor = true;
            // 
            // Week3chk
            // 
            this.Week3chk.AutoSize = true;
            this.Week3chk.Location = new System.Drawing.Point(188, 134);
            this.Week3chk.Name = "Week3chk";
            this.Week3chk.Size = new System.Drawing.Size(36, 16);
            this.Week3chk.TabIndex = 10;
            this.Week3chk.Text = "三";
            this.Week3chk.UseVisualStyleBackColor = true;
            // 
            // Week4chk
            // 
            this.Week4chk.AutoSize = true;
            this.Week4chk.Location = new System.Drawing.Point(244, 134);
            this.Week4chk.Name = "Week4chk";
            this.Week4chk.Size = new System.Drawing.Size(36, 16);
            this.Week4chk.TabIndex = 11;
            this.Week4chk.Text = "四";
            this.Week4chk.UseVisualStyleBackColor = true;
            // 
            // Week5chk
            // 
            this.Week5chk.AutoSize = true;
            this.Week5chk.Location = new System.Drawing.Point(300, 134);
            this.Week5chk.Name = "Week5chk";
            this.Week5chk.Size = new System.Drawing.Size(36, 16);
            this.Week5chk.TabIndex = 12;
            this.Week5chk.Text = "五";
            this.Week5chk.UseVisualStyleBackColor = true;
            // 
            // Week6chk
            // 
            this.Week6chk.AutoSize = true;
            this.Week6chk.Location = new System.Drawing.Point(356, 134);
            this.Week6chk.Name = "Week6chk";
            this.Week6chk.Size = new System.Drawing.Size(36, 16);
            this.Week6chk.TabIndex = 13;
            this.Week6chk.Text = "六";
            this.Week6chk.UseVisualStyleBackColor = true;
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(226, 170);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 14;
            this.OKbtn.Text = "确定";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(307, 170);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 15;
            this.Cancelbtn.Text = "取消";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // Infolbl: the network send's state (below the buttons, shown by the send dialog)
            // 
            this.Infolbl.AutoSize = true;
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(20, 210);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(0, 12);
            this.Infolbl.TabIndex = 16;
            this.Infolbl.Visible = false;
            // 
            // Sendpgb
            // 
            this.Sendpgb.Location = new System.Drawing.Point(20, 230);
            this.Sendpgb.Name = "Sendpgb";
            this.Sendpgb.Size = new System.Drawing.Size(362, 23);
            this.Sendpgb.TabIndex = 17;
            this.Sendpgb.Visible = false;
            // 
            // TimingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(410, 206);
            this.Controls.Add(this.Sendpgb);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.Week0chk);
            this.Controls.Add(this.Week1chk);
            this.Controls.Add(this.Week2chk);
            this.Controls.Add(this.Week3chk);
            this.Controls.Add(this.Week4chk);
            this.Controls.Add(this.Week5chk);
            this.Controls.Add(this.Week6chk);
            this.Controls.Add(this.Weeklbl);
            this.Controls.Add(this.Offdtp);
            this.Controls.Add(this.Offlbl);
            this.Controls.Add(this.Ondtp);
            this.Controls.Add(this.Onlbl);
            this.Controls.Add(this.UseOnOffchk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定时开关屏";
            this.Shown += new System.EventHandler(this.TimingForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox UseOnOffchk;
        private System.Windows.Forms.Label Onlbl;
        private System.Windows.Forms.DateTimePicker Ondtp;
        private System.Windows.Forms.Label Offlbl;
        private System.Windows.Forms.DateTimePicker Offdtp;
        private System.Windows.Forms.Label Weeklbl;
        private System.Windows.Forms.CheckBox Week0chk;
        private System.Windows.Forms.CheckBox Week1chk;
        private System.Windows.Forms.CheckBox Week2chk;
        private System.Windows.Forms.CheckBox Week3chk;
        private System.Windows.Forms.CheckBox Week4chk;
        private System.Windows.Forms.CheckBox Week5chk;
        private System.Windows.Forms.CheckBox Week6chk;
        protected System.Windows.Forms.Button OKbtn;
        protected System.Windows.Forms.Button Cancelbtn;
        protected System.Windows.Forms.Label Infolbl;
        protected System.Windows.Forms.ProgressBar Sendpgb;
    }
}
