namespace TelveNo.F60.UserForms
{
    partial class GridTableFrom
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRows = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.lblCols = new System.Windows.Forms.Label();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.lblColWidth = new System.Windows.Forms.Label();
            this.nudColWidth = new System.Windows.Forms.NumericUpDown();
            this.lblRowHeight = new System.Windows.Forms.Label();
            this.nudRowHeight = new System.Windows.Forms.NumericUpDown();
            this.btMerge = new System.Windows.Forms.Button();
            this.btSplit = new System.Windows.Forms.Button();
            this.btFont = new System.Windows.Forms.Button();
            this.lblAlign = new System.Windows.Forms.Label();
            this.cbAlign = new System.Windows.Forms.ComboBox();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.flpTextColor = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.flpLineColor = new System.Windows.Forms.FlowLayoutPanel();
            this.dgvCells = new System.Windows.Forms.DataGridView();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCells)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblRows);
            this.pnlTop.Controls.Add(this.nudRows);
            this.pnlTop.Controls.Add(this.lblCols);
            this.pnlTop.Controls.Add(this.nudCols);
            this.pnlTop.Controls.Add(this.lblColWidth);
            this.pnlTop.Controls.Add(this.nudColWidth);
            this.pnlTop.Controls.Add(this.lblRowHeight);
            this.pnlTop.Controls.Add(this.nudRowHeight);
            this.pnlTop.Controls.Add(this.btMerge);
            this.pnlTop.Controls.Add(this.btSplit);
            this.pnlTop.Controls.Add(this.btFont);
            this.pnlTop.Controls.Add(this.lblAlign);
            this.pnlTop.Controls.Add(this.cbAlign);
            this.pnlTop.Controls.Add(this.lblTextColor);
            this.pnlTop.Controls.Add(this.flpTextColor);
            this.pnlTop.Controls.Add(this.lblLineColor);
            this.pnlTop.Controls.Add(this.flpLineColor);
            this.pnlTop.AutoSize = true;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 64);
            this.pnlTop.TabIndex = 0;
            // 
            // lblRows
            // 
            this.lblRows.Name = "lblRows";
            this.lblRows.AutoSize = true;
            this.lblRows.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // nudRows
            // 
            this.nudRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(48, 21);
            this.nudRows.TabIndex = 1;
            this.nudRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.ValueChanged += new System.EventHandler(this.nudRowsCols_ValueChanged);
            // 
            // lblCols
            // 
            this.lblCols.Name = "lblCols";
            this.lblCols.AutoSize = true;
            this.lblCols.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // nudCols
            // 
            this.nudCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCols.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(48, 21);
            this.nudCols.TabIndex = 2;
            this.nudCols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCols.ValueChanged += new System.EventHandler(this.nudRowsCols_ValueChanged);
            // 
            // lblColWidth
            // 
            this.lblColWidth.Name = "lblColWidth";
            this.lblColWidth.AutoSize = true;
            this.lblColWidth.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // nudColWidth
            // 
            this.nudColWidth.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudColWidth.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.nudColWidth.Name = "nudColWidth";
            this.nudColWidth.Size = new System.Drawing.Size(52, 21);
            this.nudColWidth.TabIndex = 3;
            this.nudColWidth.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudColWidth.ValueChanged += new System.EventHandler(this.nudColWidth_ValueChanged);
            // 
            // lblRowHeight
            // 
            this.lblRowHeight.Name = "lblRowHeight";
            this.lblRowHeight.AutoSize = true;
            this.lblRowHeight.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // nudRowHeight
            // 
            this.nudRowHeight.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudRowHeight.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.nudRowHeight.Name = "nudRowHeight";
            this.nudRowHeight.Size = new System.Drawing.Size(52, 21);
            this.nudRowHeight.TabIndex = 4;
            this.nudRowHeight.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudRowHeight.ValueChanged += new System.EventHandler(this.nudRowHeight_ValueChanged);
            // 
            // btMerge
            // 
            this.btMerge.Name = "btMerge";
            this.btMerge.Size = new System.Drawing.Size(54, 23);
            this.btMerge.TabIndex = 5;
            this.btMerge.Click += new System.EventHandler(this.btMerge_Click);
            // 
            // btSplit
            // 
            this.btSplit.Name = "btSplit";
            this.btSplit.Size = new System.Drawing.Size(54, 23);
            this.btSplit.TabIndex = 6;
            this.btSplit.Click += new System.EventHandler(this.btSplit_Click);
            // 
            // btFont
            // 
            this.btFont.Name = "btFont";
            this.btFont.Size = new System.Drawing.Size(60, 23);
            this.btFont.TabIndex = 7;
            this.btFont.Click += new System.EventHandler(this.btFont_Click);
            // 
            // lblAlign
            // 
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.AutoSize = true;
            this.lblAlign.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // cbAlign
            // 
            this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlign.Name = "cbAlign";
            this.cbAlign.Size = new System.Drawing.Size(110, 20);
            this.cbAlign.TabIndex = 8;
            this.cbAlign.SelectedIndexChanged += new System.EventHandler(this.cbAlign_SelectedIndexChanged);
            // 
            // lblTextColor
            // 
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.AutoSize = true;
            this.lblTextColor.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // flpTextColor
            // 
            this.flpTextColor.Name = "flpTextColor";
            this.flpTextColor.AutoSize = true;
            this.flpTextColor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.flpTextColor.Size = new System.Drawing.Size(140, 22);
            this.flpTextColor.TabIndex = 9;
            // 
            // lblLineColor
            // 
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            // 
            // flpLineColor
            // 
            this.flpLineColor.Name = "flpLineColor";
            this.flpLineColor.AutoSize = true;
            this.flpLineColor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.flpLineColor.Size = new System.Drawing.Size(100, 22);
            this.flpLineColor.TabIndex = 10;
            // 
            // dgvCells
            // 
            this.dgvCells.AllowUserToAddRows = false;
            this.dgvCells.AllowUserToDeleteRows = false;
            this.dgvCells.AllowUserToResizeColumns = false;
            this.dgvCells.AllowUserToResizeRows = false;
            this.dgvCells.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCells.Location = new System.Drawing.Point(0, 64);
            this.dgvCells.Name = "dgvCells";
            this.dgvCells.RowHeadersWidth = 40;
            this.dgvCells.Size = new System.Drawing.Size(600, 196);
            this.dgvCells.TabIndex = 11;
            this.dgvCells.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCells_CellValueChanged);
            this.dgvCells.CurrentCellChanged += new System.EventHandler(this.dgvCells_CurrentCellChanged);
            // 
            // GridTableFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.dgvCells);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridTableFrom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Table";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCells)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label lblCols;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.Label lblColWidth;
        private System.Windows.Forms.NumericUpDown nudColWidth;
        private System.Windows.Forms.Label lblRowHeight;
        private System.Windows.Forms.NumericUpDown nudRowHeight;
        private System.Windows.Forms.Button btMerge;
        private System.Windows.Forms.Button btSplit;
        private System.Windows.Forms.Button btFont;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.ComboBox cbAlign;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.FlowLayoutPanel flpTextColor;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.FlowLayoutPanel flpLineColor;
        private System.Windows.Forms.DataGridView dgvCells;
    }
}
