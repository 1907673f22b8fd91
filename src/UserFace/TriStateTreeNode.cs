using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 项目树的节点（屏幕、节目或数据实体），Name 为其序号
    /// </summary>
    public class TriStateTreeNode : TreeNode
    {
    }
}
