namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 关于, shown by Help › About when Config.ini gives the program another title than the one
    /// AboutForm is for; it shows that title and the version as AboutForm does.
    /// </summary>
    public class NewAboutForm : AboutForm
    {
    }
}
