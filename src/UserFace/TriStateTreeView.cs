using System;
using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 项目树（屏幕、节目、数据实体），代码放入的节点都是 TriStateTreeNode
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        private const int WM_CONTEXTMENU = 0x7B;
        private static readonly bool _IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The window picks the node's menu in NodeMouseClick, which is raised when the right
        /// button is released. Windows opens the menu after that; Mono opens it at the press,
        /// before the menu is picked, so under Mono the mouse's menu message is dropped and the
        /// menu is opened at the release instead.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (_IsMono && m.Msg == WM_CONTEXTMENU && m.LParam.ToInt64() != -1)
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_IsMono && e.Button == MouseButtons.Right && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(this, e.Location);
            }
        }
    }
}
