namespace TelveNo.F60.UserForms
{
    partial class PreviewForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.DrawPanel = new System.Windows.Forms.Panel();
            this.toolStrip1 = new TelveNo.F60.UserFace.FloatToolStrip();
            this.ActMPlaybtn = new System.Windows.Forms.ToolStripButton();
            this.MPlaybtn = new System.Windows.Forms.ToolStripButton();
            this.MPausebtn = new System.Windows.Forms.ToolStripButton();
            this.MStopbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ZoomMaxbtn = new System.Windows.Forms.ToolStripButton();
            this.ZommMinbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.FillTBbtn = new System.Windows.Forms.ToolStripButton();
            this.FillLRbtn = new System.Windows.Forms.ToolStripButton();
            this.FillAllbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToLeftbtn = new System.Windows.Forms.ToolStripButton();
            this.ToRightbtn = new System.Windows.Forms.ToolStripButton();
            this.ToTopbtn = new System.Windows.Forms.ToolStripButton();
            this.ToButtombtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Delbtn = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStripPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStripPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 26);
            this.panel1.TabIndex = 0;
            // 
            // toolStripPanel1
            // 
            this.toolStripPanel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripPanel1.Controls.Add(this.toolStrip1);
            this.toolStripPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripPanel1.Location = new System.Drawing.Point(0, 0);
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripPanel1.Size = new System.Drawing.Size(394, 26);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Act.ico");
            this.imageList1.Images.SetKeyName(1, "MPlay.ico");
            this.imageList1.Images.SetKeyName(2, "MPause.ico");
            this.imageList1.Images.SetKeyName(3, "MStop.ico");
            this.imageList1.Images.SetKeyName(4, "ZoomMax.ico");
            this.imageList1.Images.SetKeyName(5, "ZoomMin.ico");
            this.imageList1.Images.SetKeyName(6, "FillTB.ico");
            this.imageList1.Images.SetKeyName(7, "FillLR.ico");
            this.imageList1.Images.SetKeyName(8, "FillAll.ico");
            this.imageList1.Images.SetKeyName(9, "ToLeft.ico");
            this.imageList1.Images.SetKeyName(10, "ToRight.ico");
            this.imageList1.Images.SetKeyName(11, "ToTop.ico");
            this.imageList1.Images.SetKeyName(12, "ToButtom.ico");
            this.imageList1.Images.SetKeyName(13, "Del.ico");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Controls.Add(this.DrawPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 142);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            // 
            // DrawPanel
            // 
            this.DrawPanel.BackColor = System.Drawing.Color.Gray;
            this.DrawPanel.Location = new System.Drawing.Point(10, 10);
            this.DrawPanel.Name = "DrawPanel";
            this.DrawPanel.Size = new System.Drawing.Size(374, 122);
            this.DrawPanel.TabIndex = 0;
            this.DrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawPanel_Paint);
            this.DrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseMove);
            this.DrawPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseDoubleClick);
            this.DrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseDown);
            this.DrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawPanel_MouseUp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.FloatWindow = null;
            this.toolStrip1.FloatWinName = "工具栏";
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActMPlaybtn,
            this.MPlaybtn,
            this.MPausebtn,
            this.MStopbtn,
            this.toolStripSeparator1,
            this.ZoomMaxbtn,
            this.ZommMinbtn,
            this.toolStripSeparator2,
            this.FillTBbtn,
            this.FillLRbtn,
            this.FillAllbtn,
            this.toolStripSeparator3,
            this.ToLeftbtn,
            this.ToRightbtn,
            this.ToTopbtn,
            this.ToButtombtn,
            this.toolStripSeparator4,
            this.Delbtn});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(380, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ToolStripPanel = this.toolStripPanel1;
            // 
            // ActMPlaybtn
            // 
            this.ActMPlaybtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ActMPlaybtn.Image = ((System.Drawing.Image)(resources.GetObject("ActMPlaybtn.Image")));
            this.ActMPlaybtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ActMPlaybtn.Name = "ActMPlaybtn";
            this.ActMPlaybtn.Size = new System.Drawing.Size(23, 22);
            this.ActMPlaybtn.Text = "节目预览";
            this.ActMPlaybtn.Visible = false;
            this.ActMPlaybtn.Click += new System.EventHandler(this.ActMPlaybtn_Click);
            // 
            // MPlaybtn
            // 
            this.MPlaybtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MPlaybtn.Image = ((System.Drawing.Image)(resources.GetObject("MPlaybtn.Image")));
            this.MPlaybtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MPlaybtn.Name = "MPlaybtn";
            this.MPlaybtn.Size = new System.Drawing.Size(23, 22);
            this.MPlaybtn.Text = "预览";
            this.MPlaybtn.Click += new System.EventHandler(this.MPlaybtn_Click);
            // 
            // MPausebtn
            // 
            this.MPausebtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MPausebtn.Image = ((System.Drawing.Image)(resources.GetObject("MPausebtn.Image")));
            this.MPausebtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MPausebtn.Name = "MPausebtn";
            this.MPausebtn.Size = new System.Drawing.Size(23, 22);
            this.MPausebtn.Text = "暂停";
            this.MPausebtn.Visible = false;
            this.MPausebtn.Click += new System.EventHandler(this.MPausebtn_Click);
            // 
            // MStopbtn
            // 
            this.MStopbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MStopbtn.Image = ((System.Drawing.Image)(resources.GetObject("MStopbtn.Image")));
            this.MStopbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MStopbtn.Name = "MStopbtn";
            this.MStopbtn.Size = new System.Drawing.Size(23, 22);
            this.MStopbtn.Text = "停止";
            this.MStopbtn.Visible = false;
            this.MStopbtn.Click += new System.EventHandler(this.MStopbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ZoomMaxbtn
            // 
            this.ZoomMaxbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomMaxbtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomMaxbtn.Image")));
            this.ZoomMaxbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomMaxbtn.Name = "ZoomMaxbtn";
            this.ZoomMaxbtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomMaxbtn.Text = "放大";
            this.ZoomMaxbtn.Click += new System.EventHandler(this.ZoomMaxbtn_Click);
            // 
            // ZommMinbtn
            // 
            this.ZommMinbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZommMinbtn.Image = ((System.Drawing.Image)(resources.GetObject("ZommMinbtn.Image")));
            this.ZommMinbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZommMinbtn.Name = "ZommMinbtn";
            this.ZommMinbtn.Size = new System.Drawing.Size(23, 22);
            this.ZommMinbtn.Text = "缩小";
            this.ZommMinbtn.Click += new System.EventHandler(this.ZommMinbtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // FillTBbtn
            // 
            this.FillTBbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FillTBbtn.Image = ((System.Drawing.Image)(resources.GetObject("FillTBbtn.Image")));
            this.FillTBbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FillTBbtn.Name = "FillTBbtn";
            this.FillTBbtn.Size = new System.Drawing.Size(23, 22);
            this.FillTBbtn.Text = "上下填充";
            this.FillTBbtn.Click += new System.EventHandler(this.FillTBbtn_Click);
            // 
            // FillLRbtn
            // 
            this.FillLRbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FillLRbtn.Image = ((System.Drawing.Image)(resources.GetObject("FillLRbtn.Image")));
            this.FillLRbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FillLRbtn.Name = "FillLRbtn";
            this.FillLRbtn.Size = new System.Drawing.Size(23, 22);
            this.FillLRbtn.Text = "左右填充";
            this.FillLRbtn.Click += new System.EventHandler(this.FillLRbtn_Click);
            // 
            // FillAllbtn
            // 
            this.FillAllbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FillAllbtn.Image = ((System.Drawing.Image)(resources.GetObject("FillAllbtn.Image")));
            this.FillAllbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FillAllbtn.Name = "FillAllbtn";
            this.FillAllbtn.Size = new System.Drawing.Size(23, 22);
            this.FillAllbtn.Text = "全屏填充";
            this.FillAllbtn.Click += new System.EventHandler(this.FillAllbtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ToLeftbtn
            // 
            this.ToLeftbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToLeftbtn.Image = ((System.Drawing.Image)(resources.GetObject("ToLeftbtn.Image")));
            this.ToLeftbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToLeftbtn.Name = "ToLeftbtn";
            this.ToLeftbtn.Size = new System.Drawing.Size(23, 22);
            this.ToLeftbtn.Text = "左移";
            this.ToLeftbtn.Click += new System.EventHandler(this.ToLeftbtn_Click);
            // 
            // ToRightbtn
            // 
            this.ToRightbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToRightbtn.Image = ((System.Drawing.Image)(resources.GetObject("ToRightbtn.Image")));
            this.ToRightbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToRightbtn.Name = "ToRightbtn";
            this.ToRightbtn.Size = new System.Drawing.Size(23, 22);
            this.ToRightbtn.Text = "右移";
            this.ToRightbtn.Click += new System.EventHandler(this.ToRightbtn_Click);
            // 
            // ToTopbtn
            // 
            this.ToTopbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToTopbtn.Image = ((System.Drawing.Image)(resources.GetObject("ToTopbtn.Image")));
            this.ToTopbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToTopbtn.Name = "ToTopbtn";
            this.ToTopbtn.Size = new System.Drawing.Size(23, 22);
            this.ToTopbtn.Text = "上移";
            this.ToTopbtn.Click += new System.EventHandler(this.ToTopbtn_Click);
            // 
            // ToButtombtn
            // 
            this.ToButtombtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToButtombtn.Image = ((System.Drawing.Image)(resources.GetObject("ToButtombtn.Image")));
            this.ToButtombtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToButtombtn.Name = "ToButtombtn";
            this.ToButtombtn.Size = new System.Drawing.Size(23, 22);
            this.ToButtombtn.Text = "下移";
            this.ToButtombtn.Click += new System.EventHandler(this.ToButtombtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // Delbtn
            // 
            this.Delbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Delbtn.Image = ((System.Drawing.Image)(resources.GetObject("Delbtn.Image")));
            this.Delbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Delbtn.Name = "Delbtn";
            this.Delbtn.Size = new System.Drawing.Size(23, 22);
            this.Delbtn.Text = "删除";
            this.Delbtn.Click += new System.EventHandler(this.Delbtn_Click);
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 168);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(5000, 800);
            this.MinimizeBox = false;
            this.Name = "PreviewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PreviewForm";
            this.SizeChanged += new System.EventHandler(this.PreviewForm_SizeChanged);
            this.Activated += new System.EventHandler(this.PreviewForm_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviewForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripPanel1.ResumeLayout(false);
            this.toolStripPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private TelveNo.F60.UserFace.FloatToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ActMPlaybtn;
        private System.Windows.Forms.ToolStripButton MPlaybtn;
        private System.Windows.Forms.ToolStripButton MPausebtn;
        private System.Windows.Forms.ToolStripButton MStopbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ZoomMaxbtn;
        private System.Windows.Forms.ToolStripButton ZommMinbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton FillTBbtn;
        private System.Windows.Forms.ToolStripButton FillLRbtn;
        private System.Windows.Forms.ToolStripButton FillAllbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton ToLeftbtn;
        private System.Windows.Forms.ToolStripButton ToRightbtn;
        private System.Windows.Forms.ToolStripButton ToTopbtn;
        private System.Windows.Forms.ToolStripButton ToButtombtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton Delbtn;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel DrawPanel;
        private System.Windows.Forms.ToolStripPanel toolStripPanel1;
    }
}
