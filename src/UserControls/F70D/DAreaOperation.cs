/*
 * Keeps a display element's position and size in step with four NumericUpDown boxes, using the
 * screen size from ConstPara.C_FileHeaer and the border flag BCode of ConstPara.C_ActArea.
 * InitArea comes first: it sets the box limits, corrects a bordered element into a 1-pixel margin,
 * fills the boxes through ShowArea and returns the usable screen size. ShowArea refreshes the
 * boxes after the element changes elsewhere. SetArea takes that screen size and copies one edited
 * box back only when the element still fits.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70D
{
    /// <summary>
    /// 元素位置和大小的显示与修改，供 DSubtitle、DTime、DTimer 共用；规则与 DCart、DClock 相同。
    /// </summary>
    internal static class DAreaOperation
    {
        /// <summary>
        /// 载入元素的位置和大小到四个数值框，返回可用屏幕区域。节目使用边框(BCode 非 0)时
        /// 元素保持在 1 像素的边距内，被纠正时返回 true。
        /// </summary>
        public static bool InitArea(DataEntity pden, NumericUpDown px, NumericUpDown py,
            NumericUpDown pw, NumericUpDown ph, out Size pscr)
        {
            // Set whenever a correction is written into pden, so the return value tells the caller
            // the element itself was changed.
            bool IsChang = false;
            int scrW = ConstPara.C_FileHeaer.FileHeaderWidth;
            int scrH = ConstPara.C_FileHeaer.FileHeaderHeight;
            pscr = new Size(scrW, scrH);
            if (ConstPara.C_ActArea.BCode != 0)
            {
                // The border uses one pixel on each side, so two are taken off each dimension.
                pscr = new Size(scrW - 2, scrH - 2);
                px.Minimum = 1;
                py.Minimum = 1;
                if (pden.DataEntityLocation.X == 0)
                {
                    pden.DataEntityLocation = new Point(1, pden.DataEntityLocation.Y);
                    IsChang = true;
                }
                if (pden.DataEntityLocation.Y == 0)
                {
                    pden.DataEntityLocation = new Point(pden.DataEntityLocation.X, 1);
                    IsChang = true;
                }
                // Uses >= so the right edge stops at scrW - 1; e.g. scrW 64, X 10, width 60 gives
                // 70 >= 64, so width becomes 53.
                if (pden.DataEntitySize.Width + pden.DataEntityLocation.X >= scrW)
                {
                    pden.DataEntitySize = new Size(scrW - 1 - pden.DataEntityLocation.X, pden.DataEntitySize.Height);
                    IsChang = true;
                }
                if (pden.DataEntitySize.Height + pden.DataEntityLocation.Y >= scrH)
                {
                    // The element is moved to the top first and only shrunk if still too tall;
                    // e.g. scrH 32, Y 10, height 25: Y becomes 1 and 26 fits, but height 40
                    // becomes 30.
                    if (pden.DataEntityLocation.Y != 1)
                    {
                        pden.DataEntityLocation = new Point(pden.DataEntityLocation.X, 1);
                    }
                    if (pden.DataEntitySize.Height + pden.DataEntityLocation.Y >= scrH)
                    {
                        pden.DataEntitySize = new Size(pden.DataEntitySize.Width, scrH - 2);
                    }
                    IsChang = true;
                }
            }
            else
            {
                // Without a border, edge positions are allowed and nothing is corrected.
                px.Minimum = 0;
                py.Minimum = 0;
            }
            // Limits before values: NumericUpDown throws for a value outside them.
            pw.Minimum = DataEntity.MinWidth;
            ph.Minimum = DataEntity.MinHeight;
            // The maximum is the usable size, two less per dimension with a border.
            pw.Maximum = pscr.Width;
            ph.Maximum = pscr.Height;
            // May still shrink the element to these maxima and write it back.
            ShowArea(pden, px, py, pw, ph);
            return IsChang;
        }

        /// <summary>
        /// 显示元素当前的位置和大小(画布上移动或缩放之后)，大小超出数值框上限时截到上限并写回元素。
        /// </summary>
        public static void ShowArea(DataEntity pden, NumericUpDown px, NumericUpDown py,
            NumericUpDown pw, NumericUpDown ph)
        {
            px.Value = pden.DataEntityLocation.X;
            py.Value = pden.DataEntityLocation.Y;
            // Clamped before the Value assignments below so they stay within Maximum.
            if (pden.DataEntitySize.Width > pw.Maximum)
            {
                pden.DataEntitySize = new Size((int)pw.Maximum, pden.DataEntitySize.Height);
            }
            if (pden.DataEntitySize.Height > ph.Maximum)
            {
                pden.DataEntitySize = new Size(pden.DataEntitySize.Width, (int)ph.Maximum);
            }
            pw.Value = pden.DataEntitySize.Width;
            ph.Value = pden.DataEntitySize.Height;
        }

        /// <summary>
        /// 把改动的数值框写入元素，只有元素仍在屏幕区域内时才写入(写入时返回 true)。
        /// 例：屏宽 64、元素宽 20 时 X 可到 44，45 不写入。
        /// </summary>
        public static bool SetArea(DataEntity pden, Size pscr, object psender, NumericUpDown px,
            NumericUpDown py, NumericUpDown pw, NumericUpDown ph)
        {
            Point loc = pden.DataEntityLocation;
            Size size = pden.DataEntitySize;
            // Only the sender's box is read; a sender matching none of the four just rechecks the
            // element's current values.
            if (psender == px)
            {
                loc.X = (int)px.Value;
            }
            else if (psender == py)
            {
                loc.Y = (int)py.Value;
            }
            else if (psender == pw)
            {
                size.Width = (int)pw.Value;
            }
            else if (psender == ph)
            {
                size.Height = (int)ph.Value;
            }
            // Uses > so an edge exactly on the screen width is accepted.
            if (loc.X + size.Width > pscr.Width || loc.Y + size.Height > pscr.Height)
            {
                // The element is left unchanged; the box keeps the rejected value, as nothing here
                // resets it.
                return false;
            }
            pden.DataEntityLocation = loc;
            pden.DataEntitySize = size;
            return true;
        }
    }
}
