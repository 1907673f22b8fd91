namespace EidtTextLibrary
{
    partial class EditRText
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.cbFont = new System.Windows.Forms.ToolStripComboBox();
            this.cbSize = new System.Windows.Forms.ToolStripComboBox();
            this.btBold = new System.Windows.Forms.ToolStripButton();
            this.btItalic = new System.Windows.Forms.ToolStripButton();
            this.btUnderline = new System.Windows.Forms.ToolStripButton();
            this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.btLeft = new System.Windows.Forms.ToolStripButton();
            this.btCenter = new System.Windows.Forms.ToolStripButton();
            this.btRight = new System.Windows.Forms.ToolStripButton();
            this.tsSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.nudVertOff = new System.Windows.Forms.NumericUpDown();
            this.hostVertOff = new System.Windows.Forms.ToolStripControlHost(this.nudVertOff);
            this.btScattered = new System.Windows.Forms.ToolStripButton();
            this.rtbText = new TelveNo.F60.UserFace.RichTextBoxEx();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.picPage = new System.Windows.Forms.PictureBox();
            this.tsEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertOff)).BeginInit();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
            this.SuspendLayout();
            // 
            // tsEdit
            // 
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbFont,
            this.cbSize,
            this.btBold,
            this.btItalic,
            this.btUnderline,
            this.tsSep1,
            this.tsSep2,
            this.btLeft,
            this.btCenter,
            this.btRight,
            this.tsSep3,
            this.hostVertOff,
            this.btScattered});
            this.tsEdit.Location = new System.Drawing.Point(0, 0);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.Size = new System.Drawing.Size(742, 25);
            this.tsEdit.TabIndex = 0;
            // 
            // cbFont
            // 
            this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFont.Name = "cbFont";
            this.cbFont.Size = new System.Drawing.Size(140, 25);
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
            // 
            // cbSize
            // 
            this.cbSize.Items.AddRange(new object[] {
            "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72"});
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(50, 25);
            this.cbSize.SelectedIndexChanged += new System.EventHandler(this.cbSize_SelectedIndexChanged);
            this.cbSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbSize_KeyDown);
            // 
            // btBold
            // 
            this.btBold.CheckOnClick = true;
            this.btBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btBold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btBold.Name = "btBold";
            this.btBold.Text = "B";
            this.btBold.Click += new System.EventHandler(this.btStyle_Click);
            // 
            // btItalic
            // 
            this.btItalic.CheckOnClick = true;
            this.btItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btItalic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic);
            this.btItalic.Name = "btItalic";
            this.btItalic.Text = "I";
            this.btItalic.Click += new System.EventHandler(this.btStyle_Click);
            // 
            // btUnderline
            // 
            this.btUnderline.CheckOnClick = true;
            this.btUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btUnderline.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline);
            this.btUnderline.Name = "btUnderline";
            this.btUnderline.Text = "U";
            this.btUnderline.Click += new System.EventHandler(this.btStyle_Click);
            // 
            // btLeft
            // 
            this.btLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btLeft.Name = "btLeft";
            this.btLeft.Click += new System.EventHandler(this.btAlign_Click);
            // 
            // btCenter
            // 
            this.btCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCenter.Name = "btCenter";
            this.btCenter.Click += new System.EventHandler(this.btAlign_Click);
            // 
            // btRight
            // 
            this.btRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btRight.Name = "btRight";
            this.btRight.Click += new System.EventHandler(this.btAlign_Click);
            // 
            // nudVertOff
            // 
            this.nudVertOff.Minimum = new decimal(new int[] { 999, 0, 0, -2147483648 });
            this.nudVertOff.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudVertOff.Name = "nudVertOff";
            this.nudVertOff.Size = new System.Drawing.Size(50, 21);
            this.nudVertOff.ValueChanged += new System.EventHandler(this.nudVertOff_ValueChanged);
            // 
            // hostVertOff
            // 
            this.hostVertOff.Name = "hostVertOff";
            // 
            // btScattered
            // 
            this.btScattered.CheckOnClick = true;
            this.btScattered.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btScattered.Name = "btScattered";
            this.btScattered.Click += new System.EventHandler(this.btScattered_Click);
            // 
            // rtbText
            // 
            this.rtbText.BackColor = System.Drawing.Color.Black;
            this.rtbText.ForeColor = System.Drawing.Color.Red;
            this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbText.Location = new System.Drawing.Point(0, 25);
            this.rtbText.Name = "rtbText";
            this.rtbText.Size = new System.Drawing.Size(742, 105);
            this.rtbText.TabIndex = 1;
            this.rtbText.Text = "";
            this.rtbText.TextChanged += new System.EventHandler(this.rtbText_TextChanged);
            this.rtbText.SelectionChanged += new System.EventHandler(this.rtbText_SelectionChanged);
            // 
            // pnlPage
            // 
            this.pnlPage.AutoScroll = true;
            this.pnlPage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlPage.Controls.Add(this.picPage);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPage.Location = new System.Drawing.Point(0, 130);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(742, 60);
            this.pnlPage.TabIndex = 2;
            // 
            // picPage
            // 
            this.picPage.Location = new System.Drawing.Point(4, 4);
            this.picPage.Name = "picPage";
            this.picPage.Size = new System.Drawing.Size(64, 32);
            this.picPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPage.TabStop = false;
            // 
            // EditRText
            // 
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.tsEdit);
            this.Name = "EditRText";
            this.Size = new System.Drawing.Size(742, 190);
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertOff)).EndInit();
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripComboBox cbFont;
        private System.Windows.Forms.ToolStripComboBox cbSize;
        private System.Windows.Forms.ToolStripButton btBold;
        private System.Windows.Forms.ToolStripButton btItalic;
        private System.Windows.Forms.ToolStripButton btUnderline;
        private System.Windows.Forms.ToolStripSeparator tsSep1;
        private System.Windows.Forms.ToolStripSeparator tsSep2;
        private System.Windows.Forms.ToolStripButton btLeft;
        private System.Windows.Forms.ToolStripButton btCenter;
        private System.Windows.Forms.ToolStripButton btRight;
        private System.Windows.Forms.ToolStripSeparator tsSep3;
        private System.Windows.Forms.NumericUpDown nudVertOff;
        private System.Windows.Forms.ToolStripControlHost hostVertOff;
        private System.Windows.Forms.ToolStripButton btScattered;
        private TelveNo.F60.UserFace.RichTextBoxEx rtbText;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.PictureBox picPage;
    }
}
