namespace TelveNo.F60.UserForms
{
    partial class DevicesList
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
            this.Deviceslvw = new System.Windows.Forms.ListView();
            this.IPcol = new System.Windows.Forms.ColumnHeader();
            this.Maskcol = new System.Windows.Forms.ColumnHeader();
            this.Gatewaycol = new System.Windows.Forms.ColumnHeader();
            this.MACcol = new System.Windows.Forms.ColumnHeader();
            this.Versioncol = new System.Windows.Forms.ColumnHeader();
            this.Infolbl = new System.Windows.Forms.Label();
            this.Searchbtn = new System.Windows.Forms.Button();
            this.Sendbtn = new System.Windows.Forms.Button();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Deviceslvw
            // 
            this.Deviceslvw.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IPcol,
            this.Maskcol,
            this.Gatewaycol,
            this.MACcol,
            this.Versioncol});
            this.Deviceslvw.FullRowSelect = true;
            this.Deviceslvw.HideSelection = false;
            this.Deviceslvw.Location = new System.Drawing.Point(12, 12);
            this.Deviceslvw.MultiSelect = false;
            this.Deviceslvw.Name = "Deviceslvw";
            this.Deviceslvw.Size = new System.Drawing.Size(528, 180);
            this.Deviceslvw.TabIndex = 0;
            this.Deviceslvw.UseCompatibleStateImageBehavior = false;
            this.Deviceslvw.View = System.Windows.Forms.View.Details;
            this.Deviceslvw.SelectedIndexChanged += new System.EventHandler(this.Deviceslvw_SelectedIndexChanged);
            // 
            // IPcol
            // 
            this.IPcol.Text = "IP";
            this.IPcol.Width = 100;
            // 
            // Maskcol
            // 
            this.Maskcol.Text = "子网掩码";
            this.Maskcol.Width = 100;
            // 
            // Gatewaycol
            // 
            this.Gatewaycol.Text = "网关";
            this.Gatewaycol.Width = 100;
            // 
            // MACcol
            // 
            this.MACcol.Text = "MAC";
            this.MACcol.Width = 120;
            // 
            // Versioncol
            // 
            this.Versioncol.Text = "版本";
            this.Versioncol.Width = 80;
            // 
            // Infolbl
            // 
            this.Infolbl.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Infolbl.Location = new System.Drawing.Point(12, 200);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(528, 28);
            this.Infolbl.TabIndex = 1;
            // 
            // Searchbtn
            // 
            this.Searchbtn.Location = new System.Drawing.Point(303, 236);
            this.Searchbtn.Name = "Searchbtn";
            this.Searchbtn.Size = new System.Drawing.Size(75, 23);
            this.Searchbtn.TabIndex = 2;
            this.Searchbtn.Text = "搜索";
            this.Searchbtn.UseVisualStyleBackColor = true;
            this.Searchbtn.Click += new System.EventHandler(this.Searchbtn_Click);
            // 
            // Sendbtn
            // 
            this.Sendbtn.Enabled = false;
            this.Sendbtn.Location = new System.Drawing.Point(384, 236);
            this.Sendbtn.Name = "Sendbtn";
            this.Sendbtn.Size = new System.Drawing.Size(75, 23);
            this.Sendbtn.TabIndex = 3;
            this.Sendbtn.Text = "发送";
            this.Sendbtn.UseVisualStyleBackColor = true;
            this.Sendbtn.Click += new System.EventHandler(this.Sendbtn_Click);
            // 
            // Closebtn
            // 
            this.Closebtn.Location = new System.Drawing.Point(465, 236);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(75, 23);
            this.Closebtn.TabIndex = 4;
            this.Closebtn.Text = "关闭";
            this.Closebtn.UseVisualStyleBackColor = true;
            this.Closebtn.Click += new System.EventHandler(this.Closebtn_Click);
            // 
            // DevicesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 272);
            this.Controls.Add(this.Closebtn);
            this.Controls.Add(this.Sendbtn);
            this.Controls.Add(this.Searchbtn);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Deviceslvw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevicesList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网络设备";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView Deviceslvw;
        private System.Windows.Forms.ColumnHeader IPcol;
        private System.Windows.Forms.ColumnHeader Maskcol;
        private System.Windows.Forms.ColumnHeader Gatewaycol;
        private System.Windows.Forms.ColumnHeader MACcol;
        private System.Windows.Forms.ColumnHeader Versioncol;
        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.Button Searchbtn;
        private System.Windows.Forms.Button Sendbtn;
        private System.Windows.Forms.Button Closebtn;
    }
}
