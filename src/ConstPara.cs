/*
 * Holds the program's shared state as public static fields with no methods, so any code reads and
 * assigns them directly and sees every other caller's changes. The fields cover file names, the
 * interface font, the text layout codes, the current project objects, the random effect tables and
 * the communication settings. Until other code assigns them, the values are the ones the field
 * initializers give.
 */
using System.Drawing;
using System.Net;

namespace TelveNo.F60
{
    /// <summary>
    /// 全局变量: the program's shared state. The file names are relative; InitUseVar prefixes
    /// them with AppStartPath once at start.
    /// </summary>
    public static class ConstPara
    {
        #region 文件路径
        /// <summary>
        /// Empty until assigned, so the relative names below stay bare file names until they are
        /// combined with it.
        /// </summary>
        public static string AppStartPath = string.Empty;
        public static string AppConfigFile = "Config.ini";
        public static string LanguageFile = "Language\\en-US.ini";
        public static string AppLanguageFile = string.Empty;
        public static string AppLogFile = "LogFile.txt";
        public static string CartFileName = "CardList.xml";
        public static string XmlFileName = "UnitList.xml";
        public static string XmlFileNameW = "UnitListW.xml";
        public static string XmlNearName = "NearList.xml";
        public static string EffectFileName = "EffectList.xml";
        public static string ProjCurFile = string.Empty;
        public static string ProjCurPath = string.Empty;
        #endregion

        /// <summary>
        /// 界面字体, replaced by LanguageChanged.
        /// </summary>
        public static Font AppFont = new Font("Arial", 9F);

        #region 文字排版方式 (RtfPaging.LoadRtfPar)
        /// <summary>单行文字，水平连续长条 (左右连移)</summary>
        public const uint EditText001 = 1;
        /// <summary>单行文字，按页排版</summary>
        public const uint EditText002 = 2;
        /// <summary>单行或多行文字，垂直连续长条 (上下连移)</summary>
        public const uint EditText003 = 3;
        /// <summary>多行文字，按页排版</summary>
        public const uint EditText004 = 4;
        /// <summary>多行文字，按页排版、各页左右相接 (左右连移)</summary>
        public const uint EditText005 = 5;
        #endregion

        #region 当前工程
        /// <summary>
        /// The reference fields in this region are null until assigned, and C_IsProjEdit starts
        /// false.
        /// </summary>
        public static ProjFormat C_AppProj;
        public static LedFileHeader C_FileHeaer;
        public static LedFileData C_FileData;
        public static ActArea C_ActArea;
        public static DataEntity C_DataEntity;
        public static RecordDescription C_RecordDesc;
        /// <summary>
        /// This array always has exactly four elements, each null at start.
        /// </summary>
        public static string[] C_NowNodeKey = new string[4];
        public static ProjElemType C_NowNodeType;
        public static bool C_IsProjEdit;
        public static ProjClipboard C_Clipboard;
        public static UnitConfig C_UnitConfig;
        public static UnitConfigList C_AllUnitConf;
        public static UnitConfigList C_AllUnitConfW;
        #endregion

        #region 随机特技列表 (InitCardEff)
        /// <summary>
        /// All six arrays are null until filled, so anything that reads them before that gets null.
        /// </summary>
        public static byte[] C_ObjRandomA;
        public static byte[] C_ObjRandomB;
        public static byte[] C_BackRandomA;
        public static byte[] C_BackRandomB;
        public static byte[] C_RimRandomA;
        public static byte[] C_RimRandomB;
        #endregion

        #region 通讯
        /// <summary>
        /// The connection objects are null until assigned; only the address arrays below are
        /// allocated up front.
        /// </summary>
        public static SerialSendData C_SerialSend;
        public static LedFileSerial C_SendData;
        public static LedSocket CurSocket;
        public static IPAddress LocalIP;
        public static IPAddress LocalSubnet;
        /// <summary>
        /// The mask and gateway arrays also hold four bytes each, while CurMAC holds six.
        /// </summary>
        public static byte[] CurIP = new byte[4];
        public static byte[] CurMask = new byte[4];
        public static byte[] CurGateway = new byte[4];
        public static byte[] CurMAC = new byte[6];
        public static bool CurIPStatic;
        #endregion
    }
}
