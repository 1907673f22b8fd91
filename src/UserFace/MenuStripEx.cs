using System.Windows.Forms;

namespace TelveNo.F60.UserFace
{
    /// <summary>
    /// 主菜单
    /// </summary>
    public class MenuStripEx : MenuStrip
    {
    }
}
