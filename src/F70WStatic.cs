/*
 * Holds static configuration for the F70W format. The five strings are relative paths to the
 * language XML lists for cards, units, effects, borders and backgrounds. The three lists hold text
 * effects, text borders and background effects; they start as null until other code loads them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace TelveNo.F60
{
    /// <summary>
    /// F70W相应格式读写
    /// </summary>
    public static class F70WStatic
    {
        #region 配置文件支持
        public static string XmlCardFile = "Language\\F70W\\zhCN_CardList.xml";
        public static string XmlUnitFile = "Language\\F70W\\zhCN_UnitList.xml";
        public static string XmlEffectFile = "Language\\F70W\\zhCN_EffectList.xml";
        public static string XmlBorderFile = "Language\\F70W\\zhCN_BorderList.xml";
        public static string XmlBackgroundFile = "Language\\F70W\\zhCN_BackgroundList.xml";
        public static List<EffeXmlStruct> EffectList = null;    //文字特技
        public static List<BorderXmlStruct> BorderList = null;  //文字边框
        public static List<BackgroundXmlStruct> BackgroundList = null;  //背景特技
        #endregion
    }
}
