/*
 * Edits the grid table held by the current data entity, showing it in a DataGridView and writing
 * every change straight into the shared table object. After each change it raises AttrChangEvent
 * so the owner can redraw. ReDrawForm must run first: it loads or creates the table, builds the
 * colour buttons and calls FillGrid. FillGrid and ShowCurrent copy table state into the controls
 * while _loading is set, so the change events that copying raises do not write back into the
 * table. Handlers that act on the selection resolve grid cells through Owner, so a merged area is
 * edited as one cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RichTextEdit;
using TableLib;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 表格编辑窗口: 编辑当前表格元素的行列、列宽行高、单元格文字、字体、颜色、对齐和合并
    /// </summary>
    public partial class GridTableFrom : Form
    {
        public delegate void AttrEventHandler();
        /// <summary>
        /// 表格改动后发生 (主窗体据此重画元素)
        /// </summary>
        public event AttrEventHandler AttrChangEvent;

        /// <summary>
        /// Row-major order: top, middle, bottom, each with left, centre, right. Index i matches
        /// combo item i, which LanguageChanged builds as v[i / 3] + h[i % 3]; for example, index 5
        /// is MiddleRight, shown as v[1] + " " + h[2].
        /// </summary>
        private static readonly ContentAlignment[] _aligns = {
            ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
            ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
            ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight };

        /// <summary>
        /// The same object that is stored in the entity's table parameter, so edits take effect
        /// there without copying back.
        /// </summary>
        private TableFace.GridTableStruct _table;
        /// <summary>
        /// Set while controls are filled from the table; ValueChanged and SelectedIndexChanged
        /// handlers check it. Without it, setting nudRows.Value inside FillGrid would call Resize
        /// and re-enter FillGrid.
        /// </summary>
        private bool _loading;

        public GridTableFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示前装入当前元素 (ConstPara.C_DataEntity) 的表格
        /// </summary>
        public void ReDrawForm()
        {
            LanguageChanged();
            DataEntity den = ConstPara.C_DataEntity;
            this.Text = den.DataEntityName;
            DataEntityParaObj.MTableParaObj tpar = (DataEntityParaObj.MTableParaObj)den.DataEntityObj;
            // The as-cast yields null when the stored value is missing or of another type. An
            // empty table then replaces it and is written back onto the entity, so later edits
            // persist.
            _table = tpar.S_TableValue as TableFace.GridTableStruct;
            if (_table == null)
            {
                _table = new TableFace.GridTableStruct();
                tpar.S_TableValue = _table;
                den.DataEntityObj = tpar;
            }
            // 颜色按钮只给屏幕能显示的颜色
            flpTextColor.Controls.Clear();
            flpLineColor.Controls.Clear();
            // Each colour gets one button in each panel. The button's BackColor is the colour its
            // click handler later applies.
            foreach (Color col in RtfText.ScreenColors(RtfText.ColorMode(ConstPara.C_FileHeaer.FileHeaderColor)))
            {
                flpTextColor.Controls.Add(ColorButton(col, btTextColor_Click));
                flpLineColor.Controls.Add(ColorButton(col, btLineColor_Click));
            }
            FillGrid();
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        private void LanguageChanged()
        {
            // One 255-character buffer is reused for every lookup; "unknow" is returned when a key
            // is absent from the language file.
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            Label[] labels = { lblRows, lblCols, lblColWidth, lblRowHeight, lblAlign, lblTextColor, lblLineColor };
            string[] keys = { "Rows_Label", "Cols_Label", "ColWidth_Label", "RowHeight_Label", "Align_Label", "TextColor_Label", "LineColor_Label" };
            for (int i = 0; i < labels.Length; i++)
            {
                SystemAPI.GetPrivateProfileString("GridTableFrom", keys[i], "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
                labels[i].Text = sb.ToString();
            }
            SystemAPI.GetPrivateProfileString("GridTableFrom", "Merge_Button", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            btMerge.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("GridTableFrom", "Split_Button", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            btSplit.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("GridTableFrom", "Font_Button", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            btFont.Text = sb.ToString();
            // 对齐的九项由上中下和左中右拼成
            string[] v = new string[3], h = new string[3];
            string[] vk = { "Align_Top", "Align_Middle", "Align_Bottom" }, hk = { "Align_Left", "Align_Center", "Align_Right" };
            for (int i = 0; i < 3; i++)
            {
                SystemAPI.GetPrivateProfileString("GridTableFrom", vk[i], "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
                v[i] = sb.ToString();
                SystemAPI.GetPrivateProfileString("GridTableFrom", hk[i], "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
                h[i] = sb.ToString();
            }
            // Rebuilding the items can change SelectedIndex; the flag stops
            // cbAlign_SelectedIndexChanged from applying an alignment meanwhile.
            _loading = true;
            cbAlign.Items.Clear();
            for (int i = 0; i < _aligns.Length; i++)
            {
                cbAlign.Items.Add(v[i / 3] + " " + h[i % 3]);
            }
            _loading = false;
        }

        /// <summary>把表格显示到网格里: 被合并的格子只读、灰色</summary>
        private void FillGrid()
        {
            // Also guards nudRows and nudCols, whose ValueChanged would otherwise resize the table
            // while it is being displayed.
            _loading = true;
            nudRows.Value = _table.RowNum;
            nudCols.Value = _table.ColNum;
            dgvCells.Rows.Clear();
            dgvCells.ColumnCount = _table.ColNum;
            dgvCells.RowCount = _table.RowNum;
            for (int c = 0; c < _table.ColNum; c++)
            {
                dgvCells.Columns[c].HeaderText = (c + 1).ToString();
                dgvCells.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Display width is twice the table width, but at least 40 px: ColWidth 16 gives
                // 40, and 30 gives 60. nudColWidth_ValueChanged uses the same formula.
                dgvCells.Columns[c].Width = Math.Max(40, _table.ColWidth[c] * 2);
            }
            for (int r = 0; r < _table.RowNum; r++)
            {
                dgvCells.Rows[r].HeaderCell.Value = (r + 1).ToString();
                for (int c = 0; c < _table.ColNum; c++)
                {
                    TableFace.GridCell cell = _table.GetCell(r, c);
                    DataGridViewCell vc = dgvCells.Rows[r].Cells[c];
                    // RowSpan 0 marks a cell covered by a merge. It is shown empty, read-only and
                    // dim grey; every other cell shows its text on black in its own colour.
                    vc.ReadOnly = cell.RowSpan == 0;
                    vc.Value = cell.RowSpan == 0 ? "" : cell.Text;
                    vc.Style.BackColor = cell.RowSpan == 0 ? Color.DimGray : Color.Black;
                    vc.Style.ForeColor = cell.ForeColor;
                }
            }
            _loading = false;
            // Called after the flag is cleared; ShowCurrent sets and clears the flag itself.
            ShowCurrent();
        }

        private void Changed()
        {
            // Raised only when a handler is attached.
            if (AttrChangEvent != null)
            {
                AttrChangEvent();
            }
        }

        /// <summary>选中的格子 (被合并的算作合并它的格子), 没有选中时为当前格</summary>
        private List<TableFace.GridCell> SelectedCells()
        {
            List<TableFace.GridCell> cells = new List<TableFace.GridCell>();
            List<DataGridViewCell> sel = new List<DataGridViewCell>();
            foreach (DataGridViewCell vc in dgvCells.SelectedCells)
            {
                sel.Add(vc);
            }
            // Nothing selected falls back to the current cell; with neither, the list is empty.
            if (sel.Count == 0 && dgvCells.CurrentCell != null)
            {
                sel.Add(dgvCells.CurrentCell);
            }
            foreach (DataGridViewCell vc in sel)
            {
                // Owner maps a covered cell to the cell whose merge covers it. Null results are
                // dropped, and duplicates are skipped, so a merged area selected in several places
                // is changed once.
                TableFace.GridCell cell = _table.Owner(vc.RowIndex, vc.ColumnIndex);
                if (cell != null && !cells.Contains(cell))
                {
                    cells.Add(cell);
                }
            }
            return cells;
        }

        /// <summary>列宽、行高和对齐显示当前格的</summary>
        private void ShowCurrent()
        {
            DataGridViewCell vc = dgvCells.CurrentCell;
            if (vc == null)
            {
                return;
            }
            _loading = true;
            // The table value is clamped into the up-down's Minimum..Maximum range, because
            // assigning a Value outside that range throws.
            nudColWidth.Value = Math.Max(nudColWidth.Minimum, Math.Min(nudColWidth.Maximum, _table.ColWidth[vc.ColumnIndex]));
            nudRowHeight.Value = Math.Max(nudRowHeight.Minimum, Math.Min(nudRowHeight.Maximum, _table.RowHeight[vc.RowIndex]));
            TableFace.GridCell cell = _table.Owner(vc.RowIndex, vc.ColumnIndex);
            // -1 clears the selection when there is no owner or the alignment is not among the
            // nine.
            cbAlign.SelectedIndex = cell == null ? -1 : Array.IndexOf(_aligns, cell.Align);
            _loading = false;
        }

        private void dgvCells_CurrentCellChanged(object sender, EventArgs e)
        {
            // Ignored during FillGrid, which calls ShowCurrent itself once filling ends.
            if (!_loading)
            {
                ShowCurrent();
            }
        }

        private void dgvCells_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices come from header cells.
            if (_loading || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            object val = dgvCells.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Writes to the cell at the grid position, not its owner. Covered cells are read-only,
            // so edits arrive only from cells that show text.
            _table.GetCell(e.RowIndex, e.ColumnIndex).Text = val == null ? "" : val.ToString();
            Changed();
        }

        private void nudRowsCols_ValueChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                // The whole grid is rebuilt, because the row and column counts change.
                _table.Resize((int)nudRows.Value, (int)nudCols.Value);
                FillGrid();
                Changed();
            }
        }

        private void nudColWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!_loading && dgvCells.CurrentCell != null)
            {
                int c = dgvCells.CurrentCell.ColumnIndex;
                // Applies to the current cell's column only; the grid column width follows the
                // same doubling rule as FillGrid.
                _table.ColWidth[c] = (int)nudColWidth.Value;
                dgvCells.Columns[c].Width = Math.Max(40, _table.ColWidth[c] * 2);
                Changed();
            }
        }

        private void nudRowHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!_loading && dgvCells.CurrentCell != null)
            {
                // Row height is kept in the table only; the grid's row sizes do not change.
                _table.RowHeight[dgvCells.CurrentCell.RowIndex] = (int)nudRowHeight.Value;
                Changed();
            }
        }

        private void btMerge_Click(object sender, EventArgs e)
        {
            // 合并选中格子所围的矩形
            int r0 = int.MaxValue, c0 = int.MaxValue, r1 = -1, c1 = -1;
            // Takes the bounding rectangle of the selection. Selecting (1,2) and (3,0) gives r0=1,
            // c0=0, r1=3, c1=2, so Merge(1, 0, 3, 3), which includes the unselected cells inside.
            foreach (DataGridViewCell vc in dgvCells.SelectedCells)
            {
                r0 = Math.Min(r0, vc.RowIndex);
                c0 = Math.Min(c0, vc.ColumnIndex);
                r1 = Math.Max(r1, vc.RowIndex);
                c1 = Math.Max(c1, vc.ColumnIndex);
            }
            // r1 < 0 means no cell is selected; a single cell is not merged.
            if (r1 < 0 || (r0 == r1 && c0 == c1))
            {
                return;
            }
            _table.Merge(r0, c0, r1 - r0 + 1, c1 - c0 + 1);
            FillGrid();
            Changed();
        }

        private void btSplit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell vc in dgvCells.SelectedCells)
            {
                // Called for each selected grid cell, including covered ones; what Split does with
                // those is decided by the table.
                _table.Split(vc.RowIndex, vc.ColumnIndex);
            }
            FillGrid();
            Changed();
        }

        private void btFont_Click(object sender, EventArgs e)
        {
            List<TableFace.GridCell> cells = SelectedCells();
            if (cells.Count == 0)
            {
                return;
            }
            using (FontDialog fd = new FontDialog())
            {
                // The dialog opens on the first owner's font, and the chosen font is applied to
                // all selected owners. Cancelling returns before Changed is raised.
                fd.Font = cells[0].Font;
                fd.ShowEffects = true;
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (TableFace.GridCell cell in cells)
                {
                    cell.Font = fd.Font;
                }
            }
            Changed();
        }

        private void cbAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading || cbAlign.SelectedIndex < 0)
            {
                return;
            }
            foreach (TableFace.GridCell cell in SelectedCells())
            {
                // SelectedIndex indexes _aligns directly, matching the item order.
                cell.Align = _aligns[cbAlign.SelectedIndex];
            }
            Changed();
        }

        private void btTextColor_Click(object sender, EventArgs e)
        {
            foreach (TableFace.GridCell cell in SelectedCells())
            {
                cell.ForeColor = ((Button)sender).BackColor;
            }
            // The selected grid cells are restyled in place rather than through FillGrid, which
            // clears and rebuilds the rows.
            foreach (DataGridViewCell vc in dgvCells.SelectedCells)
            {
                vc.Style.ForeColor = ((Button)sender).BackColor;
            }
            Changed();
        }

        private void btLineColor_Click(object sender, EventArgs e)
        {
            // The line colour belongs to the whole table, whatever is selected.
            _table.LineColor = ((Button)sender).BackColor;
            Changed();
        }

        /// <summary>
        /// Builds a 16×16 flat swatch. Its colour is carried in BackColor, which the click handlers
        /// read back through sender.
        /// </summary>
        private static Button ColorButton(Color pcol, EventHandler pclick)
        {
            Button bt = new Button();
            bt.BackColor = pcol;
            bt.FlatStyle = FlatStyle.Flat;
            bt.Size = new Size(16, 16);
            bt.Margin = new Padding(2, 2, 0, 0);
            bt.Click += pclick;
            return bt;
        }
    }
}
