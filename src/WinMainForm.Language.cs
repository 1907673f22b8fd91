/*
 * Applies the user interface language that matches the application's current culture.
 * LanguageChanged maps the culture name to a short language code, a 9-point font and an INI text
 * file, ticks the matching language menu item, and saves the culture name to the config file. It
 * then builds the F70U and F70W XML paths from that code and loads the effect, border and
 * background lists into the shared static holders. Child panels are then told to update, and the
 * main form's menus, toolbar buttons, panel titles, status labels and context menu items are
 * relabelled from the INI file in the chosen font. The shared statics are set before the child
 * calls and the relabelling run, and the toolbar layout call comes last.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;

namespace TelveNo.F60
{
	public partial class WinMainForm : System.Windows.Forms.Form
	{
		#region "Control Methods"
        //语言改变函数 
        private void LanguageChanged()
        {
            // All ten language menu items are cleared first, so after the switch at most one is
            // checked. When the culture matches no case, all of them stay unchecked.
            LangSimpZHmni.Checked = false;
            LangTradZHmni.Checked = false;
            LangAmerENmni.Checked = false;
            LangEsESmni.Checked = false;
            LangErSAmni.Checked = false;
            LangDeDEmni.Checked = false;
            LangRuRumni.Checked = false;
            LangPtPTmni.Checked = false;
            LangtrTRmni.Checked = false;
            LangfaIRmni.Checked = false;
            // This default code builds the F70U and F70W XML paths when the culture matches none
            // of the ten cases. In that case AppFont and LanguageFile are not assigned here and
            // keep whatever they held before, while the XML lists are still loaded from the zhCN
            // files.
            String AppLanguage = "zhCN";

            // The branch is chosen by exact string match on the current culture's CompareInfo
            // name, for example "de-DE". Each case sets four things together: the code used in XML
            // file names, the checked menu item, the font, and the INI file with the translated
            // texts. Adding a language means adding a case here, clearing its menu item above, and
            // adding its label lookup further down.
            switch (Application.CurrentCulture.CompareInfo.Name)
            {
                case "en-US"://英文
                    // The code is the culture name without its hyphen. It is later joined in front
                    // of file suffixes, giving for example enUS_CardList.xml.
                    AppLanguage = "enUS";
                    LangAmerENmni.Checked = true;
                    // A new Font object is created on each call and stored in the shared
                    // ConstPara.AppFont, which every relabelled control below is given.
                    ConstPara.AppFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
                    // The path is joined by plain concatenation, so ConstPara.AppStartPath has to
                    // end with a directory separator for the result to point at Language\en-US.ini
                    // under the start folder.
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\en-US.ini";
                    break;
                case "zh-CN"://简体中文
                    AppLanguage = "zhCN";
                    LangSimpZHmni.Checked = true;
                    // The zh-CN and zh-TW cases share this font family literal instead of Arial.
                    ConstPara.AppFont = new System.Drawing.Font("宋体", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\zh-CN.ini";
                    break;
                case "zh-TW"://繁体中文
                    AppLanguage = "zhTW";
                    LangTradZHmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("宋体", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\zh-TW.ini";
                    break;
                case "es-ES"://西班牙语
                    AppLanguage = "esES";
                    LangEsESmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\es-ES.ini";
                    break;
                case "ar-SA"://阿拉伯语
                    AppLanguage = "arSA";
                    LangErSAmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
                    // For ar-SA the INI texts are read from en-US.ini, while the XML lists use the
                    // arSA prefix. So the Language\F70U\arSA_*.xml and Language\F70W\arSA_*.xml
                    // files are the ones loaded for this culture.
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\en-US.ini";
                    break;
                case "de-DE"://德语
                    AppLanguage = "deDE";
                    LangDeDEmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Arial", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\de-DE.ini";
                    break;
                case "ru-RU"://俄语
                    AppLanguage = "ruRU";
                    LangRuRumni.Checked = true;
                    // The ru-RU, pt-PT, tr-TR and fa-IR cases use Times New Roman instead of
                    // Arial.
                    ConstPara.AppFont = new System.Drawing.Font("Times New Roman", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\ru-RU.ini";
                    break;
                case "pt-PT"://葡萄牙语
                    AppLanguage = "ptPT";
                    LangPtPTmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Times New Roman", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\pt-PT.ini";
                    break;
                 case "tr-TR"://土耳其语
                    AppLanguage = "trTR";
                    LangtrTRmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Times New Roman", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\tr-TR.ini";
                    break;
                case "fa-IR"://伊朗语
                    AppLanguage = "faIR";
                    LangfaIRmni.Checked = true;
                    ConstPara.AppFont = new System.Drawing.Font("Times New Roman", 9, System.Drawing.GraphicsUnit.Point);
                    ConstPara.LanguageFile = ConstPara.AppStartPath + "Language\\fa-IR.ini";
                    break;
            }
            // The culture name is saved under section ProdTile, key Prod_Language of the config
            // INI, even when no case matched. The value saved is the raw name such as "en-US", not
            // the short code.
            SystemAPI.WritePrivateProfileString("ProdTile", "Prod_Language", System.Windows.Forms.Application.CurrentCulture.CompareInfo.Name, ConstPara.AppConfigFile);
            ///设定F70U文件路径
            F70UStatic.XmlCardFile = "_CardList.xml";
            F70UStatic.XmlUnitFile = "_UnitList.xml";
            F70UStatic.XmlEffectFile = "_EffectList.xml";
            F70UStatic.XmlBorderFile = "_BorderList.xml";
            F70UStatic.XmlBackgroundFile = "_BackgroundList.xml";
            // Second step: the folder and the language code go in front of the suffix set above.
            F70UStatic.XmlCardFile = "Language\\F70U\\" + AppLanguage + F70UStatic.XmlCardFile;
            F70UStatic.XmlUnitFile = "Language\\F70U\\" + AppLanguage + F70UStatic.XmlUnitFile;
            F70UStatic.XmlEffectFile = "Language\\F70U\\" + AppLanguage + F70UStatic.XmlEffectFile;
            F70UStatic.XmlBorderFile = "Language\\F70U\\" + AppLanguage + F70UStatic.XmlBorderFile;
            F70UStatic.XmlBackgroundFile = "Language\\F70U\\" + AppLanguage + F70UStatic.XmlBackgroundFile;
            // Third step: prepending the start folder makes the paths absolute. As with the INI
            // path, no separator is inserted here.
            F70UStatic.XmlCardFile = ConstPara.AppStartPath + F70UStatic.XmlCardFile;
            F70UStatic.XmlUnitFile = ConstPara.AppStartPath + F70UStatic.XmlUnitFile;
            F70UStatic.XmlEffectFile = ConstPara.AppStartPath + F70UStatic.XmlEffectFile;
            F70UStatic.XmlBorderFile = ConstPara.AppStartPath + F70UStatic.XmlBorderFile;
            F70UStatic.XmlBackgroundFile = ConstPara.AppStartPath + F70UStatic.XmlBackgroundFile;
            // Only the effect, border and background lists are loaded here; the card and unit
            // paths are just stored. XmlReadList returns an object that is cast to the array type,
            // so a result of another type throws InvalidCastException, and a null result makes the
            // List constructor throw ArgumentNullException. Each new List replaces the one loaded
            // for the previous language.
            F70UStatic.EffectList = new List<EffeXmlStruct>((EffeXmlStruct[])XmlOperation.XmlReadList(F70UStatic.XmlEffectFile, typeof(EffeXmlStruct[])));
            F70UStatic.BorderList = new List<BorderXmlStruct>((BorderXmlStruct[])XmlOperation.XmlReadList(F70UStatic.XmlBorderFile, typeof(BorderXmlStruct[])));
            F70UStatic.BackgroundList = new List<BackgroundXmlStruct>((BackgroundXmlStruct[])XmlOperation.XmlReadList(F70UStatic.XmlBackgroundFile, typeof(BackgroundXmlStruct[])));
            ///设定F70W文件路径
            F70WStatic.XmlCardFile = "_CardList.xml";
            F70WStatic.XmlUnitFile = "_UnitList.xml";
            F70WStatic.XmlEffectFile = "_EffectList.xml";
            F70WStatic.XmlBorderFile = "_BorderList.xml";
            F70WStatic.XmlBackgroundFile = "_BackgroundList.xml";
            // The application text XML path sits in the F70W folder, for example AppStartPath +
            // "Language\F70W\enUS_Application.xml". This method stores it but does not read it.
            ConstPara.AppLanguageFile = "_Application.xml";
            F70WStatic.XmlCardFile = "Language\\F70W\\" + AppLanguage + F70WStatic.XmlCardFile;
            F70WStatic.XmlUnitFile = "Language\\F70W\\" + AppLanguage + F70WStatic.XmlUnitFile;
            F70WStatic.XmlEffectFile = "Language\\F70W\\" + AppLanguage + F70WStatic.XmlEffectFile;
            F70WStatic.XmlBorderFile = "Language\\F70W\\" + AppLanguage + F70WStatic.XmlBorderFile;
            F70WStatic.XmlBackgroundFile = "Language\\F70W\\" + AppLanguage + F70WStatic.XmlBackgroundFile;
            ConstPara.AppLanguageFile = "Language\\F70W\\" + AppLanguage + ConstPara.AppLanguageFile;
            F70WStatic.XmlCardFile = ConstPara.AppStartPath + F70WStatic.XmlCardFile;
            F70WStatic.XmlUnitFile = ConstPara.AppStartPath + F70WStatic.XmlUnitFile;
            F70WStatic.XmlEffectFile = ConstPara.AppStartPath + F70WStatic.XmlEffectFile;
            F70WStatic.XmlBorderFile = ConstPara.AppStartPath + F70WStatic.XmlBorderFile;
            F70WStatic.XmlBackgroundFile = ConstPara.AppStartPath + F70WStatic.XmlBackgroundFile;

            ConstPara.AppLanguageFile = ConstPara.AppStartPath + ConstPara.AppLanguageFile;
            // This loads the F70W lists the same way as the F70U ones, from the F70W paths just
            // built. Both families are reloaded on every call.
            F70WStatic.EffectList = new List<EffeXmlStruct>((EffeXmlStruct[])XmlOperation.XmlReadList(F70WStatic.XmlEffectFile, typeof(EffeXmlStruct[])));
            F70WStatic.BorderList = new List<BorderXmlStruct>((BorderXmlStruct[])XmlOperation.XmlReadList(F70WStatic.XmlBorderFile, typeof(BorderXmlStruct[])));
            F70WStatic.BackgroundList = new List<BackgroundXmlStruct>((BackgroundXmlStruct[])XmlOperation.XmlReadList(F70WStatic.XmlBackgroundFile, typeof(BackgroundXmlStruct[])));
            // Child controls are updated only after ConstPara.LanguageFile, AppFont and both sets
            // of static lists hold the new language. If they read those shared values, they get
            // the new language; moving these calls earlier would give them the previous one.
            this.dScreen1.LanguageChanged();
            this.dProgram1.LanguageChanged();
            this.dCart1.LanguageChanged();
            this.dTime1.LanguageChanged();
            this.dClock1.LanguageChanged();
            this.dTimer1.LanguageChanged();
            this.dSubtitle1.LanguageChanged();
            // The second group of child controls is updated the same way. None of these calls
            // returns anything this method uses.
            this.cScreen1.LanguageChanged();
            this.cProgram1.LanguageChanged();
            this.cSubtitle1.LanguageChanged();
            this.cText1.LanguageChanged();
            this.cTable1.LanguageChanged();
            this.cPicture1.LanguageChanged();
            this.cCart1.LanguageChanged();
            this.cTime1.LanguageChanged();
            this.cTimer1.LanguageChanged();
            this.cClock1.LanguageChanged();
            this.cLunar1.LanguageChanged();
            this.cTemperature1.LanguageChanged();
            // One 255-character buffer is reused for each label lookup below.
            // GetPrivateProfileString overwrites it on every call, so each control must take
            // strbuilder.ToString() before the next lookup. Passing Capacity as the size means a
            // longer value is cut to fit.
            StringBuilder strbuilder = new System.Text.StringBuilder(255);
            // The screen tree gets only the new font here; its item texts are not changed by this
            // method.
            this.ScrListtvw.Font = ConstPara.AppFont;
            // A separate buffer holds the title text, which is stored in the static
            // UserAPI.ShowTitle rather than on this form.
            StringBuilder sb = new StringBuilder(255);
            // Every lookup passes "unknow" as the default. A missing section or key therefore
            // shows that word on the control instead of leaving it blank or failing.
            SystemAPI.GetPrivateProfileString("Title", "Title_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            UserAPI.ShowTitle = sb.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            // Font is given the shared ConstPara.AppFont instance, so every control set below
            // refers to the same Font object created in the switch. When no case matched, they all
            // get whatever AppFont held before.
            this.Filemni.Font = ConstPara.AppFont;
            this.Filemni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_New_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.FileNewmni.Font = ConstPara.AppFont;
            this.FileNewmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Open_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.FileOpenmni.Font = ConstPara.AppFont;
            this.FileOpenmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Save_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.FileSavemni.Font = ConstPara.AppFont;
            this.FileSavemni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Saveas_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.FileSaveasmni.Font = ConstPara.AppFont;
            this.FileSaveasmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Filemni_Quit_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.FileQuitmni.Font = ConstPara.AppFont;
            this.FileQuitmni.Text = strbuilder.ToString();
            // Top-level menu captions and their items are read from the MainForm section. Their
            // keys are named after the menu, for example Setupmni_Screen_Text for SetupScrmni.
            SystemAPI.GetPrivateProfileString("MainForm", "Setupmni_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Setupmni.Font = ConstPara.AppFont;
            this.Setupmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Setupmni_Screen_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SetupScrmni.Font = ConstPara.AppFont;
            this.SetupScrmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Setupmni_System_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SetupSysmni.Font = ConstPara.AppFont;
            this.SetupSysmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Setupmni_Update_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SetupUpdatemni.Font = ConstPara.AppFont;
            this.SetupUpdatemni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Sendmni.Font = ConstPara.AppFont;
            this.Sendmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_COM_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendSermni.Font = ConstPara.AppFont;
            this.SendSermni.Text = strbuilder.ToString();
            // SendSocmni is the one item in this menu whose text comes from the OtherWForm
            // section, key OtherWForm_Str24, not from MainForm. A translation file must supply
            // that key there for this label.
            SystemAPI.GetPrivateProfileString("OtherWForm", "OtherWForm_Str24", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendSocmni.Font = ConstPara.AppFont;
            this.SendSocmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_Flash_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendFlashmni.Font = ConstPara.AppFont;
            this.SendFlashmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_Time_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendTimemni.Font = ConstPara.AppFont;
            this.SendTimemni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_Light_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendLightmni.Font = ConstPara.AppFont;
            this.SendLightmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_ON_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendOnmni.Font = ConstPara.AppFont;
            this.SendOnmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_OFF_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.SendOFFmni.Font = ConstPara.AppFont;
            this.SendOFFmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendmni_Timing_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Sendtimingmni.Font = ConstPara.AppFont;
            this.Sendtimingmni.Text = strbuilder.ToString();
            // The language menu items are captioned from the newly chosen INI file, so their names
            // change along with everything else. Their check marks were already set in the switch.
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Languagemni.Font = ConstPara.AppFont;
            this.Languagemni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_zhCN_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangSimpZHmni.Font = ConstPara.AppFont;
            this.LangSimpZHmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_zhTW_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangTradZHmni.Font = ConstPara.AppFont;
            this.LangTradZHmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_enUS_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangAmerENmni.Font = ConstPara.AppFont;
            this.LangAmerENmni.Text = strbuilder.ToString();

            // Each language's INI has to define all ten Languagemni_*_Text keys; any missing key
            // reads "unknow" on its item.
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_esES_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangEsESmni.Font = ConstPara.AppFont;
            this.LangEsESmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_arSA_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangErSAmni.Font = ConstPara.AppFont;
            this.LangErSAmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_deDE_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangDeDEmni.Font = ConstPara.AppFont;
            this.LangDeDEmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_ruRU_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangRuRumni.Font = ConstPara.AppFont;
            this.LangRuRumni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_ptPT_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangPtPTmni.Font = ConstPara.AppFont;
            this.LangPtPTmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_trTR_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangtrTRmni.Font = ConstPara.AppFont;
            this.LangtrTRmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Languagemni_faIR_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.LangfaIRmni.Font = ConstPara.AppFont;
            this.LangfaIRmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Aboutmni_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Aboutmni.Font = ConstPara.AppFont;
            this.Aboutmni.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Sendtsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Sendtsb.Font = ConstPara.AppFont;
            this.Sendtsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Timingtsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Timingtsb.Font = ConstPara.AppFont;
            this.Timingtsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Lighttsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Lighttsb.Font = ConstPara.AppFont;
            this.Lighttsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Exporttsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Exporttsb.Font = ConstPara.AppFont;
            this.Exporttsb.Text = strbuilder.ToString();
            // Acttsb takes its text from key Programtsb_Text. Where key and control names differ,
            // the key is what a translation file must contain.
            SystemAPI.GetPrivateProfileString("MainForm", "Programtsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Acttsb.Font = ConstPara.AppFont;
            this.Acttsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Carttsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Carttsb.Font = ConstPara.AppFont;
            this.Carttsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "STexttsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.STexttsb.Font = ConstPara.AppFont;
            this.STexttsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "MTexttsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.MTexttsb.Font = ConstPara.AppFont;
            this.MTexttsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Picturetsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Picttsb.Font = ConstPara.AppFont;
            this.Picttsb.Text = strbuilder.ToString();
            // Timetsb takes its text from key Timertsb_Text, and Timertsb further down takes key
            // Timetsb_Text. The value a translation file gives each key therefore appears on the
            // button with the other name.
            SystemAPI.GetPrivateProfileString("MainForm", "Timertsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Timetsb.Font = ConstPara.AppFont;
            this.Timetsb.Text = strbuilder.ToString();
            // The temperature and lunar buttons take their captions from the Title section
            // (Title_DescTemper, Title_DescLunar) rather than from MainForm.
            SystemAPI.GetPrivateProfileString("Title", "Title_DescTemper", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Tempertsb.Font = ConstPara.AppFont;
            this.Tempertsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("Title", "Title_DescLunar", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Lunartsb.Font = ConstPara.AppFont;
            this.Lunartsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Clocktsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Clocktsb.Font = ConstPara.AppFont;
            this.Clocktsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Deletsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Deletsb.Font = ConstPara.AppFont;
            this.Deletsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Timetsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Timertsb.Font = ConstPara.AppFont;
            this.Timertsb.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Tabltsb_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.Tabltsb.Font = ConstPara.AppFont;
            this.Tabltsb.Text = strbuilder.ToString();
            // The three title panels are given only TitleStr; no font is assigned to them here.
            SystemAPI.GetPrivateProfileString("MainForm", "Screen_List_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.faceTitlePanel1.TitleStr = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Screen_Panel_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.faceTitlePanel2.TitleStr = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Screen_Info_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.faceTitlePanel3.TitleStr = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Proj_Path_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            // Status labels are paired with keys only here: label 4 with Proj_Path_Text and label
            // 1 with Proj_COM_Text. Their numbers give no hint of this, so keep the pairing when
            // editing.
            this.toolStripStatusLabel4.Font = ConstPara.AppFont;
            this.toolStripStatusLabel4.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Proj_COM_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripStatusLabel1.Font = ConstPara.AppFont;
            this.toolStripStatusLabel1.Text = strbuilder.ToString();
            // The context menu items for the screen list follow, then those for program, text and
            // picture items, read from keys prefixed Scr_, Program_, Text_ and Pict_.
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToProgram_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToActcsmi.Font = ConstPara.AppFont;
            this.ScrToActcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToTop_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToTopcmsi.Font = ConstPara.AppFont;
            this.ScrToTopcmsi.Text = strbuilder.ToString();
            // Key literals must match the INI files exactly, including Scr_ToButtom_Text. Changing
            // a literal without changing the files makes the item show "unknow".
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToButtom_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToButtomcsmi.Font = ConstPara.AppFont;
            this.ScrToButtomcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToSend_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToSendcsmi.Font = ConstPara.AppFont;
            this.ScrToSendcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToExport_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToExportcsmi.Font = ConstPara.AppFont;
            this.ScrToExportcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Scr_ToDelete_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ScrToDelcsmi.Font = ConstPara.AppFont;
            this.ScrToDelcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToTop_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToTopcsmi.Font = ConstPara.AppFont;
            this.ActToTopcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToButtom_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToButtomcsmi.Font = ConstPara.AppFont;
            this.ActToButtomcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToCopy_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToCopycsmi.Font = ConstPara.AppFont;
            this.ActToCopycsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToPaste_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToPastecsmi.Font = ConstPara.AppFont;
            this.ActToPastecsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToGif_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToGifcsmi.Font = ConstPara.AppFont;
            this.ActToGifcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Program_ToDelete_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.ActToDelcsmi.Font = ConstPara.AppFont;
            this.ActToDelcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToEdit_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToEditcsmi.Font = ConstPara.AppFont;
            this.TextToEditcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToTop_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToTopcsmi.Font = ConstPara.AppFont;
            this.TextToTopcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToButtom_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToButtomcsmi.Font = ConstPara.AppFont;
            this.TextToButtomcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToCopy_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToCopycsmi.Font = ConstPara.AppFont;
            this.TextToCopycsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToPaste_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToPastecsmi.Font = ConstPara.AppFont;
            this.TextToPastecsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Text_ToDelete_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.TextToDelcsmi.Font = ConstPara.AppFont;
            this.TextToDelcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToAdd_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToAddcsmi.Font = ConstPara.AppFont;
            this.PictToAddcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToTop_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToTopcsmi.Font = ConstPara.AppFont;
            this.PictToTopcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToButtom_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToButtomcsmi.Font = ConstPara.AppFont;
            this.PictToButtomcsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToCopy_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToCopycsmi.Font = ConstPara.AppFont;
            this.PictToCopycsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToPaste_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToPastecsmi.Font = ConstPara.AppFont;
            this.PictToPastecsmi.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("MainForm", "Pict_ToDelete_Text", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.PictToDelcsmi.Font = ConstPara.AppFont;
            this.PictToDelcsmi.Text = strbuilder.ToString();
            // Numbered toolbar buttons 1 to 9 take their texts from the ViewForm section, and 10
            // and 11 from CusEffectForm. Those sections must therefore be in each language file,
            // even though the main form reads them here.
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Zoom_Max", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton1.Font = ConstPara.AppFont;
            this.toolStripButton1.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Zoom_Min", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton2.Font = ConstPara.AppFont;
            this.toolStripButton2.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_TB", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton3.Font = ConstPara.AppFont;
            this.toolStripButton3.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_LR", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton4.Font = ConstPara.AppFont;
            this.toolStripButton4.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Fill_All", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton5.Font = ConstPara.AppFont;
            this.toolStripButton5.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Left", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton6.Font = ConstPara.AppFont;
            this.toolStripButton6.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Right", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton7.Font = ConstPara.AppFont;
            this.toolStripButton7.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Top", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton8.Font = ConstPara.AppFont;
            this.toolStripButton8.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("ViewForm", "View_Move_Bottom", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton9.Font = ConstPara.AppFont;
            this.toolStripButton9.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("CusEffectForm", "CusEff_Play", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton10.Font = ConstPara.AppFont;
            this.toolStripButton10.Text = strbuilder.ToString();
            SystemAPI.GetPrivateProfileString("CusEffectForm", "CusEff_Stop", "unknow", strbuilder, strbuilder.Capacity, ConstPara.LanguageFile);
            this.toolStripButton11.Font = ConstPara.AppFont;
            // This is the last control relabelled. The layout call after it must stay at the end
            // so it works with every new caption and font.
            this.toolStripButton11.Text = strbuilder.ToString();
            // The relabelled toolbars raise no SizeChanged under Mono: lay them out as at start.
            Maintsp_StripSizeChanged(this, EventArgs.Empty);
        }
		#endregion
	}
}
