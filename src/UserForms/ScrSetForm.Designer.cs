namespace TelveNo.F60.UserForms
{
    partial class ScrSetForm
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
            this.ScrListlbl = new System.Windows.Forms.Label();
            this.ScrListlst = new System.Windows.Forms.ListBox();
            this.ScrAddbtn = new System.Windows.Forms.Button();
            this.ScrDelbtn = new System.Windows.Forms.Button();
            this.ScrNamelbl = new System.Windows.Forms.Label();
            this.ScrNametxt = new System.Windows.Forms.TextBox();
            this.ScrCardlbl = new System.Windows.Forms.Label();
            this.ScrCardcmd = new System.Windows.Forms.ComboBox();
            this.ScrColorlbl = new System.Windows.Forms.Label();
            this.ScrColorcmd = new System.Windows.Forms.ComboBox();
            this.SizeWlbl = new System.Windows.Forms.Label();
            this.SizeWnud = new System.Windows.Forms.NumericUpDown();
            this.SizeHlbl = new System.Windows.Forms.Label();
            this.SizeHnud = new System.Windows.Forms.NumericUpDown();
            this.ScrUnitlbl = new System.Windows.Forms.Label();
            this.ScrUnitcmd = new System.Windows.Forms.ComboBox();
            this.DataPlbl = new System.Windows.Forms.Label();
            this.DataPcmd = new System.Windows.Forms.ComboBox();
            this.OEPlbl = new System.Windows.Forms.Label();
            this.OEPcmd = new System.Windows.Forms.ComboBox();
            this.Commlbl = new System.Windows.Forms.Label();
            this.Commcmd = new System.Windows.Forms.ComboBox();
            this.Infolbl = new System.Windows.Forms.Label();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Cancelbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).BeginInit();
            this.SuspendLayout();
            // 
            // ScrListlbl
            // 
            this.ScrListlbl.AutoSize = true;
            this.ScrListlbl.Location = new System.Drawing.Point(12, 12);
            this.ScrListlbl.Name = "ScrListlbl";
            this.ScrListlbl.TabIndex = 0;
            this.ScrListlbl.Text = "屏幕列表";
            // 
            // ScrListlst
            // 
            this.ScrListlst.FormattingEnabled = true;
            this.ScrListlst.ItemHeight = 12;
            this.ScrListlst.Location = new System.Drawing.Point(12, 30);
            this.ScrListlst.Name = "ScrListlst";
            this.ScrListlst.Size = new System.Drawing.Size(150, 220);
            this.ScrListlst.TabIndex = 1;
            this.ScrListlst.SelectedIndexChanged += new System.EventHandler(this.ScrListlst_SelectedIndexChanged);
            // 
            // ScrAddbtn
            // 
            this.ScrAddbtn.Location = new System.Drawing.Point(12, 258);
            this.ScrAddbtn.Name = "ScrAddbtn";
            this.ScrAddbtn.Size = new System.Drawing.Size(70, 23);
            this.ScrAddbtn.TabIndex = 2;
            this.ScrAddbtn.Text = "添加";
            this.ScrAddbtn.UseVisualStyleBackColor = true;
            this.ScrAddbtn.Click += new System.EventHandler(this.ScrAddbtn_Click);
            // 
            // ScrDelbtn
            // 
            this.ScrDelbtn.Location = new System.Drawing.Point(92, 258);
            this.ScrDelbtn.Name = "ScrDelbtn";
            this.ScrDelbtn.Size = new System.Drawing.Size(70, 23);
            this.ScrDelbtn.TabIndex = 3;
            this.ScrDelbtn.Text = "删除";
            this.ScrDelbtn.UseVisualStyleBackColor = true;
            this.ScrDelbtn.Click += new System.EventHandler(this.ScrDelbtn_Click);
            // 
            // ScrNamelbl
            // 
            this.ScrNamelbl.AutoSize = true;
            this.ScrNamelbl.Location = new System.Drawing.Point(180, 36);
            this.ScrNamelbl.Name = "ScrNamelbl";
            this.ScrNamelbl.TabIndex = 4;
            this.ScrNamelbl.Text = "名称";
            // 
            // ScrNametxt
            // 
            this.ScrNametxt.Location = new System.Drawing.Point(290, 33);
            this.ScrNametxt.Name = "ScrNametxt";
            this.ScrNametxt.Size = new System.Drawing.Size(200, 21);
            this.ScrNametxt.TabIndex = 5;
            // 
            // ScrCardlbl
            // 
            this.ScrCardlbl.AutoSize = true;
            this.ScrCardlbl.Location = new System.Drawing.Point(180, 64);
            this.ScrCardlbl.Name = "ScrCardlbl";
            this.ScrCardlbl.TabIndex = 6;
            this.ScrCardlbl.Text = "控制卡";
            // 
            // ScrCardcmd
            // 
            this.ScrCardcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrCardcmd.FormattingEnabled = true;
            this.ScrCardcmd.Location = new System.Drawing.Point(290, 61);
            this.ScrCardcmd.Name = "ScrCardcmd";
            this.ScrCardcmd.Size = new System.Drawing.Size(200, 21);
            this.ScrCardcmd.TabIndex = 7;
            this.ScrCardcmd.SelectedIndexChanged += new System.EventHandler(this.ScrCardcmd_SelectedIndexChanged);
            // 
            // ScrColorlbl
            // 
            this.ScrColorlbl.AutoSize = true;
            this.ScrColorlbl.Location = new System.Drawing.Point(180, 92);
            this.ScrColorlbl.Name = "ScrColorlbl";
            this.ScrColorlbl.TabIndex = 8;
            this.ScrColorlbl.Text = "屏颜色";
            // 
            // ScrColorcmd
            // 
            this.ScrColorcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrColorcmd.FormattingEnabled = true;
            this.ScrColorcmd.Location = new System.Drawing.Point(290, 89);
            this.ScrColorcmd.Name = "ScrColorcmd";
            this.ScrColorcmd.Size = new System.Drawing.Size(200, 21);
            this.ScrColorcmd.TabIndex = 9;
            // 
            // SizeWlbl
            // 
            this.SizeWlbl.AutoSize = true;
            this.SizeWlbl.Location = new System.Drawing.Point(180, 120);
            this.SizeWlbl.Name = "SizeWlbl";
            this.SizeWlbl.TabIndex = 10;
            this.SizeWlbl.Text = "屏宽";
            // 
            // SizeWnud
            // 
            this.SizeWnud.Location = new System.Drawing.Point(290, 117);
            this.SizeWnud.Name = "SizeWnud";
            this.SizeWnud.Size = new System.Drawing.Size(200, 21);
            this.SizeWnud.TabIndex = 11;
            this.SizeWnud.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.SizeWnud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SizeWnud.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // SizeHlbl
            // 
            this.SizeHlbl.AutoSize = true;
            this.SizeHlbl.Location = new System.Drawing.Point(180, 148);
            this.SizeHlbl.Name = "SizeHlbl";
            this.SizeHlbl.TabIndex = 12;
            this.SizeHlbl.Text = "屏高";
            // 
            // SizeHnud
            // 
            this.SizeHnud.Location = new System.Drawing.Point(290, 145);
            this.SizeHnud.Name = "SizeHnud";
            this.SizeHnud.Size = new System.Drawing.Size(200, 21);
            this.SizeHnud.TabIndex = 13;
            this.SizeHnud.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.SizeHnud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SizeHnud.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ScrUnitlbl
            // 
            this.ScrUnitlbl.AutoSize = true;
            this.ScrUnitlbl.Location = new System.Drawing.Point(180, 176);
            this.ScrUnitlbl.Name = "ScrUnitlbl";
            this.ScrUnitlbl.TabIndex = 14;
            this.ScrUnitlbl.Text = "单元板";
            // 
            // ScrUnitcmd
            // 
            this.ScrUnitcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrUnitcmd.FormattingEnabled = true;
            this.ScrUnitcmd.Location = new System.Drawing.Point(290, 173);
            this.ScrUnitcmd.Name = "ScrUnitcmd";
            this.ScrUnitcmd.Size = new System.Drawing.Size(200, 21);
            this.ScrUnitcmd.TabIndex = 15;
            // 
            // DataPlbl
            // 
            this.DataPlbl.AutoSize = true;
            this.DataPlbl.Location = new System.Drawing.Point(180, 204);
            this.DataPlbl.Name = "DataPlbl";
            this.DataPlbl.TabIndex = 16;
            this.DataPlbl.Text = "数据极性";
            // 
            // DataPcmd
            // 
            this.DataPcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataPcmd.FormattingEnabled = true;
            this.DataPcmd.Location = new System.Drawing.Point(290, 201);
            this.DataPcmd.Name = "DataPcmd";
            this.DataPcmd.Size = new System.Drawing.Size(200, 21);
            this.DataPcmd.TabIndex = 17;
            // 
            // OEPlbl
            // 
            this.OEPlbl.AutoSize = true;
            this.OEPlbl.Location = new System.Drawing.Point(180, 232);
            this.OEPlbl.Name = "OEPlbl";
            this.OEPlbl.TabIndex = 18;
            this.OEPlbl.Text = "OE极性";
            // 
            // OEPcmd
            // 
            this.OEPcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OEPcmd.FormattingEnabled = true;
            this.OEPcmd.Location = new System.Drawing.Point(290, 229);
            this.OEPcmd.Name = "OEPcmd";
            this.OEPcmd.Size = new System.Drawing.Size(200, 21);
            this.OEPcmd.TabIndex = 19;
            // 
            // Commlbl
            // 
            this.Commlbl.AutoSize = true;
            this.Commlbl.Location = new System.Drawing.Point(180, 260);
            this.Commlbl.Name = "Commlbl";
            this.Commlbl.TabIndex = 20;
            this.Commlbl.Text = "通讯方式";
            // 
            // Commcmd
            // 
            this.Commcmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Commcmd.FormattingEnabled = true;
            this.Commcmd.Location = new System.Drawing.Point(290, 257);
            this.Commcmd.Name = "Commcmd";
            this.Commcmd.Size = new System.Drawing.Size(200, 21);
            this.Commcmd.TabIndex = 21;
            // 
            // Infolbl
            // 
            this.Infolbl.ForeColor = System.Drawing.Color.Red;
            this.Infolbl.Location = new System.Drawing.Point(12, 292);
            this.Infolbl.Name = "Infolbl";
            this.Infolbl.Size = new System.Drawing.Size(478, 14);
            this.Infolbl.TabIndex = 22;
            // 
            // OKbtn
            // 
            this.OKbtn.Location = new System.Drawing.Point(334, 312);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 23;
            this.OKbtn.Text = "确定";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(415, 312);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 24;
            this.Cancelbtn.Text = "取消";
            this.Cancelbtn.UseVisualStyleBackColor = true;
            // 
            // ScrSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(504, 347);
            this.Controls.Add(this.Cancelbtn);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.Infolbl);
            this.Controls.Add(this.Commcmd);
            this.Controls.Add(this.Commlbl);
            this.Controls.Add(this.OEPcmd);
            this.Controls.Add(this.OEPlbl);
            this.Controls.Add(this.DataPcmd);
            this.Controls.Add(this.DataPlbl);
            this.Controls.Add(this.ScrUnitcmd);
            this.Controls.Add(this.ScrUnitlbl);
            this.Controls.Add(this.SizeHnud);
            this.Controls.Add(this.SizeHlbl);
            this.Controls.Add(this.SizeWnud);
            this.Controls.Add(this.SizeWlbl);
            this.Controls.Add(this.ScrColorcmd);
            this.Controls.Add(this.ScrColorlbl);
            this.Controls.Add(this.ScrCardcmd);
            this.Controls.Add(this.ScrCardlbl);
            this.Controls.Add(this.ScrNametxt);
            this.Controls.Add(this.ScrNamelbl);
            this.Controls.Add(this.ScrDelbtn);
            this.Controls.Add(this.ScrAddbtn);
            this.Controls.Add(this.ScrListlst);
            this.Controls.Add(this.ScrListlbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScrSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "屏幕设置";
            ((System.ComponentModel.ISupportInitialize)(this.SizeWnud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeHnud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ScrListlbl;
        private System.Windows.Forms.ListBox ScrListlst;
        private System.Windows.Forms.Button ScrAddbtn;
        private System.Windows.Forms.Button ScrDelbtn;
        private System.Windows.Forms.Label ScrNamelbl;
        private System.Windows.Forms.TextBox ScrNametxt;
        private System.Windows.Forms.Label ScrCardlbl;
        private System.Windows.Forms.ComboBox ScrCardcmd;
        private System.Windows.Forms.Label ScrColorlbl;
        private System.Windows.Forms.ComboBox ScrColorcmd;
        private System.Windows.Forms.Label SizeWlbl;
        private System.Windows.Forms.NumericUpDown SizeWnud;
        private System.Windows.Forms.Label SizeHlbl;
        private System.Windows.Forms.NumericUpDown SizeHnud;
        private System.Windows.Forms.Label ScrUnitlbl;
        private System.Windows.Forms.ComboBox ScrUnitcmd;
        private System.Windows.Forms.Label DataPlbl;
        private System.Windows.Forms.ComboBox DataPcmd;
        private System.Windows.Forms.Label OEPlbl;
        private System.Windows.Forms.ComboBox OEPcmd;
        private System.Windows.Forms.Label Commlbl;
        private System.Windows.Forms.ComboBox Commcmd;
        private System.Windows.Forms.Label Infolbl;
        private System.Windows.Forms.Button OKbtn;
        private System.Windows.Forms.Button Cancelbtn;
    }
}
