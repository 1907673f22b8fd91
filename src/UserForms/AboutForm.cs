using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 关于: the program's title (Config.ini [ProdTile] Prod_Tilte, as the main window's title)
    /// and its version (the assembly version).
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is a field of the main window, built before the file paths are set, so the
        /// texts are read each time it is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                return;
            }
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            this.Titlelbl.Font = new Font(ConstPara.AppFont.FontFamily, 14F, FontStyle.Bold);
            SystemAPI.GetPrivateProfileString("MainForm", "Aboutmni_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Tilte", "F70 LedShow", sb, sb.Capacity, ConstPara.AppConfigFile);
            this.Titlelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("AboutForm", "About_Version_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Versionlbl.Text = sb.ToString() + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            SystemAPI.GetPrivateProfileString("Button", "Const_Close_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Closebtn.Text = sb.ToString();
        }
    }
}
