namespace TelveNo.F60
{
    /// <summary>
    /// 边框样式: the border value that selects the bundled border bitmap (sourcebmp\d19-03.bmp)
    /// in place of a drawn border, as the border lists write it (s_value 32768).
    /// </summary>
    public enum BORDERSTYLE
    {
        BORDER_SELECT = 32768
    }
}
