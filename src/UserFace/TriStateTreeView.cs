using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 项目树（屏幕、节目、数据实体），代码放入的节点都是 TriStateTreeNode
    /// </summary>
    public class TriStateTreeView : TreeView
    {
    }
}
