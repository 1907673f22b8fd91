using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;


namespace TelveNo.F60
{
    #region 项目剪贴板格式
    /// <summary>
    /// 该格式为临时剪贴板，包含编辑区的相应格式
    /// </summary>
    public struct ProjClipboard
    {
        /// <summary>
        /// 点阵颜色
        /// </summary>
        public string ScrLedColor;
        /// <summary>
        /// 点阵图大小
        /// </summary>
        public Size ScrLedSize;
        /// <summary>
        /// 剪贴项目类型
        /// </summary>
        public ProjElemType ClipType;
        /// <summary>
        /// 剪贴数据
        /// </summary>
        public object ClipData;
        /// <summary>
        /// 点阵颜色、点阵图大小
        /// </summary>
        /// <param name="strcol">点阵颜色</param>
        /// <param name="scrsize">屏幕大小</param>
        public ProjClipboard(string strcol, Size scrsize)
        {
            // Each new clipboard starts as an Act with no data, and the caller fills in ClipType
            // and ClipData. Being a struct, it is copied on every assignment.
            ScrLedColor = strcol;
            ScrLedSize = scrsize;
            ClipType = ProjElemType.Act;
            ClipData = null;
        }
    }
    #endregion
}
