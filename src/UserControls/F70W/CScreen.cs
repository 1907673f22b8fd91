namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 显示屏属性: the selected screen's header (ConstPara.C_FileHeaer) on F70-6xx cards, read
    /// only, shown exactly as DScreen shows it for the other cards (DScreen already takes the W
    /// unit list for card indexes of 100 and above).
    /// </summary>
    public class CScreen : TelveNo.F60.UserControls.F70D.DScreen
    {
    }
}
