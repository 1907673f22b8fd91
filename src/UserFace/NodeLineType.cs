using TelveNo.F60;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// F60NodeLine
    /// </summary>
    internal enum NodeLineType : int
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 直线
        /// </summary>
        Straight = 1,
        /// <summary>
        /// 有子节点
        /// </summary>
        WithChildren = 2
    }
}
