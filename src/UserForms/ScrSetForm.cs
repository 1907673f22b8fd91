using System;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 显示屏设置: the screens of the project. Add and delete act on the project at once (the
    /// main window rebuilds its tree after Cancel too when the count changed); the fields shown
    /// are written into the selected screen's header on OK.
    /// </summary>
    public partial class ScrSetForm : Form
    {
        public delegate void CommCheckEventHandle(string name);
        /// <summary>
        /// Raised on OK with the text of the chosen communication mode, for the status bar.
        /// </summary>
        public event CommCheckEventHandle CommCheckEvent;

        /// <summary>
        /// 屏颜色 as the code compares it, in the order of ScrColorcmd.
        /// </summary>
        private static readonly string[] ScrColors = { "单色", "双色", "彩色" };

        /// <summary>
        /// The element kinds of one card family only (LedFileHeader.FileHeaderWCard): the F70-6
        /// cards' own time, clock, timer, lunar date and temperature, the F70-4/5 cards' time,
        /// clock and timer. The other kinds belong to both.
        /// </summary>
        private static readonly DataEntity.EntityType[] WKinds = { DataEntity.EntityType.F70WTime,
            DataEntity.EntityType.F70WClock, DataEntity.EntityType.F70WTimer, DataEntity.EntityType.Lunar,
            DataEntity.EntityType.Temperature };
        private static readonly DataEntity.EntityType[] DKinds = { DataEntity.EntityType.Time,
            DataEntity.EntityType.Clock, DataEntity.EntityType.Timer };

        /// <summary>
        /// The cultures in the order of the names CardNames and UnitNames return.
        /// </summary>
        private static readonly string[] Cultures = { "zh-CN", "zh-TW", "en-US", "es-ES", "ar-SA", "de-DE", "ru-RU", "pt-PT", "tr-TR", "fa-IR" };

        /// <summary>
        /// The unit list of the card chosen in ScrCardcmd, in the order of ScrUnitcmd.
        /// </summary>
        private UnitConfigList _units;

        public ScrSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is a field of the main window, built before any project is loaded, so it
        /// loads the project each time it is shown, on the current screen.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                LanguageChanged();
                FillScrList(ScrIndexOf(ConstPara.C_FileHeaer));
            }
        }

        private static string Lang(string section, string key)
        {
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString(section, key, "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            return sb.ToString();
        }

        private void LanguageChanged()
        {
            this.Font = ConstPara.AppFont;
            this.Text = Lang("MainForm", "Setupmni_Screen_Text");
            ScrListlbl.Text = Lang("MainForm", "Screen_List_Text");
            ScrAddbtn.Text = Lang("ScrSetForm", "Scr_Add_Text");
            ScrDelbtn.Text = Lang("MainForm", "Scr_ToDelete_Text");
            ScrNamelbl.Text = Lang("Element", "Scr_Name_Text");
            ScrCardlbl.Text = Lang("Element", "Scr_Card_Text");
            ScrColorlbl.Text = Lang("Element", "Scr_Color_Text");
            SizeWlbl.Text = Lang("Element", "Scr_Width_Text");
            SizeHlbl.Text = Lang("Element", "Scr_Height_Text");
            ScrUnitlbl.Text = Lang("Element", "Scr_Unit_Text");
            DataPlbl.Text = Lang("ScrSetForm", "Scr_DataP_Text");
            OEPlbl.Text = Lang("ScrSetForm", "Scr_OEP_Text");
            Commlbl.Text = Lang("ScrSetForm", "Scr_Comm_Text");
            OKbtn.Text = Lang("ScrSetForm", "Scr_OK_btn");
            Cancelbtn.Text = Lang("Button", "Const_Cancel_btn");
            Infolbl.Text = string.Empty;

            ScrColorcmd.Items.Clear();
            DataPcmd.Items.Clear();
            OEPcmd.Items.Clear();
            Commcmd.Items.Clear();
            ScrCardcmd.Items.Clear();
            for (int i = 0; i < ScrColors.Length; i++)
            {
                ScrColorcmd.Items.Add(Lang("ScrSetForm", "Scr_Color_" + i));
                Commcmd.Items.Add(Lang("ScrSetForm", "Scr_Comm_" + i));
            }
            foreach (string key in new string[] { "Scr_Pol_Low", "Scr_Pol_High" })
            {
                DataPcmd.Items.Add(Lang("ScrSetForm", key));
                OEPcmd.Items.Add(Lang("ScrSetForm", key));
            }
            foreach (CardConfig card in CartXMLOperation.CartList.CardList)
            {
                ScrCardcmd.Items.Add(InCulture(CardNames(card)));
            }
        }

        #region 名称
        private static string[] CardNames(CardConfig c)
        {
            return new string[] { c.Name, c.TwName, c.EnName, c.EsName, c.ArName, c.DeName, c.RuName, c.PtName, c.TrName, c.FaName };
        }

        private static string[] UnitNames(UnitConfig u)
        {
            return new string[] { u.UnitName, u.TWUnitName, u.EnUnitName, u.EsUnitName, u.ArUnitName, u.DeUnitName, u.RuUnitName, u.PtUnitName, u.TrUnitName, u.FaUnitName };
        }

        /// <summary>
        /// The name of the current culture; English for a culture the lists have no name for.
        /// </summary>
        private static string InCulture(string[] names)
        {
            int i = Array.IndexOf(Cultures, Application.CurrentCulture.CompareInfo.Name);
            return names[i < 0 ? 2 : i];
        }
        #endregion

        /// <summary>
        /// The place of the screen in the project; -1 when it is not there.
        /// </summary>
        private static int ScrIndexOf(LedFileHeader header)
        {
            for (int i = 0; i < ConstPara.C_AppProj.ProjScrData.Count; i++)
            {
                if (((ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[i]).ProjHeader == header)
                {
                    return i;
                }
            }
            return -1;
        }

        private ProjFormat.ProjElem SelScreen
        {
            get { return (ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[ScrListlst.SelectedIndex]; }
        }

        private LedFileHeader SelHeader
        {
            get { return SelScreen.ProjHeader; }
        }

        private void FillScrList(int select)
        {
            ScrListlst.Items.Clear();
            foreach (ProjFormat.ProjElem elem in ConstPara.C_AppProj.ProjScrData)
            {
                ScrListlst.Items.Add(elem.ProjHeader.FileHeaderName);
            }
            ScrListlst.SelectedIndex = Math.Max(0, Math.Min(select, ScrListlst.Items.Count - 1));
        }

        private void ScrListlst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ScrListlst.SelectedIndex < 0)
            {
                return;
            }
            LedFileHeader h = SelHeader;
            ScrNametxt.Text = h.FileHeaderName;
            ScrCardcmd.SelectedIndex = -1;
            for (int i = 0; i < CartXMLOperation.CartList.CardList.Count; i++)
            {
                if (Array.IndexOf(CardNames((CardConfig)CartXMLOperation.CartList.CardList[i]), h.FileHeaderCard) >= 0)
                {
                    ScrCardcmd.SelectedIndex = i;
                    break;
                }
            }
            // ScrCardcmd_SelectedIndexChanged has filled the unit list of this card.
            if (_units != null)
            {
                for (int i = 0; i < _units.UnitList.Count; i++)
                {
                    if (Array.IndexOf(UnitNames((UnitConfig)_units.UnitList[i]), h.FileHeaderUnit) >= 0)
                    {
                        ScrUnitcmd.SelectedIndex = i;
                        break;
                    }
                }
            }
            ScrColorcmd.SelectedIndex = Array.IndexOf(ScrColors, h.FileHeaderColor);
            SizeWnud.Value = Math.Max(SizeWnud.Minimum, Math.Min(SizeWnud.Maximum, h.FileHeaderWidth));
            SizeHnud.Value = Math.Max(SizeHnud.Minimum, Math.Min(SizeHnud.Maximum, h.FileHeaderHeight));
            DataPcmd.SelectedIndex = h.FileHeaderDataPol == 0 ? 0 : 1;
            OEPcmd.SelectedIndex = h.FileHeaderOEPol == 0 ? 0 : 1;
            Commcmd.SelectedIndex = Math.Max(0, Math.Min(2, h.FileHeaderCommMode));
        }

        private void ScrCardcmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScrUnitcmd.Items.Clear();
            _units = null;
            if (ScrCardcmd.SelectedIndex < 0)
            {
                return;
            }
            // Cards below index 100 take the units of XmlFileName, the W cards those of XmlFileNameW.
            _units = ((CardConfig)CartXMLOperation.CartList.CardList[ScrCardcmd.SelectedIndex]).Index < 100
                ? ConstPara.C_AllUnitConf : ConstPara.C_AllUnitConfW;
            foreach (UnitConfig unit in _units.UnitList)
            {
                ScrUnitcmd.Items.Add(InCulture(UnitNames(unit)));
            }
            if (ScrUnitcmd.Items.Count > 0)
            {
                ScrUnitcmd.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A screen needs a name, a card and a unit of that card; the message goes to Infolbl.
        /// </summary>
        private bool CheckFields()
        {
            if (ScrNametxt.Text.Trim().Length == 0 || ScrCardcmd.SelectedIndex < 0 || ScrUnitcmd.SelectedIndex < 0
                || ScrColorcmd.SelectedIndex < 0)
            {
                Infolbl.Text = Lang("ScrSetForm", "Scr_Err_Empty");
                return false;
            }
            Infolbl.Text = string.Empty;
            return true;
        }

        /// <summary>
        /// 添加显示屏: a new screen with the fields shown, through [ScrCurrent] of the config INI,
        /// the section AddProjScreen(false) reads.
        /// </summary>
        private void ScrAddbtn_Click(object sender, EventArgs e)
        {
            if (!CheckFields())
            {
                return;
            }
            string ini = ConstPara.AppConfigFile;
            LedFileHeader h = SelHeader;
            StringBuilder sb = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("ScrDefault", "Scr_Prog", "HW007", sb, sb.Capacity, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Prog", sb.ToString(), ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_SerialNum", h.FileHeaderSeriNum, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Desc", h.FileHeaderDesc, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_HV", h.FileHeaderHV, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Serrate", h.FileHeaderSerrate.ToString(), ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Card", ScrCardcmd.Text, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Colo", ScrColors[ScrColorcmd.SelectedIndex], ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Unit", ScrUnitcmd.Text, ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Width", SizeWnud.Value.ToString(), ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_Height", SizeHnud.Value.ToString(), ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_DataP", DataPcmd.SelectedIndex == 0 ? "0" : "255", ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_OEP", OEPcmd.SelectedIndex == 0 ? "0" : "255", ini);
            SystemAPI.WritePrivateProfileString("ScrCurrent", "Scr_CommMode", Commcmd.SelectedIndex.ToString(), ini);
            ProjApplication.AddProjScreen(false, ini);
            ConstPara.C_IsProjEdit = true;
            FillScrList(ConstPara.C_AppProj.ProjScrData.Count - 1);
        }

        /// <summary>
        /// 删除显示屏 with its programs. The last screen stays: opening a project takes its first
        /// screen.
        /// </summary>
        private void ScrDelbtn_Click(object sender, EventArgs e)
        {
            if (ConstPara.C_AppProj.ProjScrData.Count <= 1)
            {
                Infolbl.Text = Lang("ScrSetForm", "Scr_Del_Last");
                return;
            }
            if (UserAPI.ShowWarning(Lang("ScrSetForm", "Scr_Del_Warn")) != DialogResult.OK)
            {
                return;
            }
            int index = ScrListlst.SelectedIndex;
            LedFileHeader h = SelHeader;
            ProjApplication.DelProjScreen(h.FileHeaderIndex);
            ConstPara.C_IsProjEdit = true;
            // The first screen becomes the current one in place of a deleted current screen.
            if (h == ConstPara.C_FileHeaer)
            {
                ProjFormat.ProjElem first = (ProjFormat.ProjElem)ConstPara.C_AppProj.ProjScrData[0];
                ConstPara.C_FileHeaer = first.ProjHeader;
                ConstPara.C_FileData = first.ProjData;
                ConstPara.C_ActArea = first.ProjData.ActAreaList.Count > 0 ? (ActArea)first.ProjData.ActAreaList[0] : null;
            }
            FillScrList(index);
        }

        /// <summary>
        /// A card of the other family is refused while the screen holds elements of the kinds
        /// only its present family has: that family's panels, previews and card data alone show
        /// them. The message goes to Infolbl.
        /// </summary>
        private bool CheckFamily()
        {
            LedFileHeader h = SelHeader;
            bool w = new LedFileHeader { FileHeaderCard = ScrCardcmd.Text }.FileHeaderWCard;
            if (w != h.FileHeaderWCard)
            {
                DataEntity.EntityType[] own = h.FileHeaderWCard ? WKinds : DKinds;
                foreach (ActArea act in SelScreen.ProjData.ActAreaList)
                {
                    foreach (DataEntity de in act.Data)
                    {
                        if (Array.IndexOf(own, de.DataEntityType) >= 0)
                        {
                            Infolbl.Text = Lang("ScrSetForm", "Scr_Err_Family");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            if (!CheckFields() || !CheckFamily())
            {
                return;
            }
            LedFileHeader h = SelHeader;
            h.FileHeaderName = ScrNametxt.Text;
            // The card setter sets the version tag and the W flag from the card's value.
            h.FileHeaderCard = ScrCardcmd.Text;
            h.FileHeaderUnit = ScrUnitcmd.Text;
            h.FileHeaderColor = ScrColors[ScrColorcmd.SelectedIndex];
            h.FileHeaderWidth = (int)SizeWnud.Value;
            h.FileHeaderHeight = (int)SizeHnud.Value;
            // The card data tests the polarities against 0x00 and 0xFF only.
            h.FileHeaderDataPol = (byte)(DataPcmd.SelectedIndex == 0 ? 0 : 0xFF);
            h.FileHeaderOEPol = (byte)(OEPcmd.SelectedIndex == 0 ? 0 : 0xFF);
            h.FileHeaderCommMode = Commcmd.SelectedIndex;
            ConstPara.C_IsProjEdit = true;
            if (CommCheckEvent != null)
            {
                CommCheckEvent(Commcmd.Text);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
