/*
 * Holds the editable settings of an LED program file header, plus the fixed-layout FileHeader
 * struct used for its binary form. FileHeader is marshaled sequentially with 1-byte packing, so
 * its fields sit back to back in declaration order with no padding. The eight version chars take
 * one byte each, and fileaddr holds 30 four-byte addresses. LedFileHeader is a flat set of
 * properties whose backing fields start from the constructor defaults. FileHeaderCard is the
 * setter with side effects: it derives the version chars and the narrow-card flag from the card
 * type, then lets the communication flag override the version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelveNo.F60
{
    /// <summary>
    /// 节目文件头类定义
    /// </summary>
    [Serializable]
    public class LedFileHeader
    {
        /// <summary>
        /// 节目文件头的数据结构
        /// </summary>
        /// <remarks>
        /// 结构体在内存中的排列顺序与程序中的定义顺序相同，在结构体
        /// 中不允许出现长度可变的数据类型，如原来的string字符串类型，
        /// 必需定义为长度固定的数组类型
        /// </remarks>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct FileHeader
        {
            // 程序版本
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
            public char[] version;

            // 屏体宽度
            public ushort scrwid;
            // 屏体高度,单位：像素
            public ushort scrhei;
            // 屏体横扫(象素数) / 竖扫(屏体数)
            public byte scrhv;
            // 扫描方式：8、1/8扫；4、1/4扫，依次类推
            public byte scanmode;
            // OE信号门控极性, 0-低电平有效, 1-高电平有效
            public byte oepar;
            // 数据门F8控制有效电平, 0-低电平有效, 1-高电平有效
            public byte datapar;
            // 单箱体宽度，单位：象素
            public byte unitwid;
            // 单箱体高度，单位：象素
            public byte unithei;
            // 通讯方式, 0-422; 1-485; 2-232
            public ushort contype;
            // 扫描频率.(可变)
            public ushort scanrate;
            // 屏流
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ScrConLight[] light;
            // == 开屏时间 ( hour:minute )
            public ushort turnon;
            // == 关屏时间 ( hour:minute )
            public ushort turnoff;
            // 周动作
            public ushort weekon;
            // 节目数量
            public ushort filenumber;
            // 节目文件地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U4)]
            public uint[] fileaddr;

            // 屏体单元板的颜色数，值为2或3
            public byte scrcolornum;

            // 小计算机通讯模式，0：单机同步  1：异步
            public byte rxstate;
        }

        // 节目文件结构的大小
        public const uint HeaderLength = 262;
        // LED节目文件播放的起始地址
        public const uint ActStartAddr = 1024 * 4;

        /// <summary>
        /// Backing fields for the properties below, each read and written as is, except that the
        /// FileHeaderCard setter also rewrites _FileHeaderVersion and _FileHeaderWcard.
        /// </summary>
        int _FileHeaderIndex;			        // 节目编号
        string _FileHeaderSeriNum;				// 节目序列号
        string _FileHeaderName;					// 节目名称
        string _FileHeaderDesc;					// 节目说明
        string _FileHeaderCard;					// 单元版类型
        string _FileHeaderColor;				// 颜色数量
        string _FileHeaderHV;					// 装配方式
        string _FileHeaderUnit;					// 屏体类型
        byte _FileHeaderDataPol;				// 数据有效电平
        byte _FileHeaderOEPol;					// 控制有效电平	
        DateTime _FileHeaderOn;					// 开屏时间
        DateTime _FileHeaderOff;				// 关屏时间
        UInt16 _FileHeaderWeekOn;				// 周设置
        int _FileHeaderWidth;					// 屏宽
        int _FileHeaderHeight;					// 屏高
        /// <summary>
        /// Sized 8 to match FileHeader.version; the constructor and FileHeaderCard replace it with
        /// arrays built from eight-character strings, so those paths keep the length at 8.
        /// </summary>
        char[] _FileHeaderVersion = new char[8];// 软件版本号
        byte _FileHeaderScanNum;				// 驱动方式
        int _FileHeaderLight;					// 灯电流
        int _FileHeaderZoomNum;					// 缩屏
        bool _FileHeaderUseOnOff;				// 开关屏方式
        bool _FileHeaderCommunication;			// 使用通讯模式
        int _FileHeaderSpeed;					// 速率设置, 1-最低速, 8-最高速
        int _FileHeaderRate;					// 信号速率, 10M-30M
        bool _FileHeaderSerrate;				// 信号串速
        int _FileHeaderCommMode;				// 通讯模式0:单机同步；1：单机异步；2：三机同步
        /// <summary>
        /// Written only by the FileHeaderCard setter, true for the F70-6 cases and false for the
        /// other named cases; outside code can only read it through FileHeaderWCard.
        /// </summary>
        bool _FileHeaderWcard;					// 窄卡标志位
        /// <summary>
        /// Starts null here, but the constructor replaces it with {2, 1, 0} before any caller can
        /// read it.
        /// </summary>
        int[] _colorSort = null;                // 数据发送顺序
        
        /// <summary>
        /// 节目序列号的索引
        /// </summary>
        public int FileHeaderIndex
        {
            get { return _FileHeaderIndex; }
            set { _FileHeaderIndex = value; }
        }

        /// <summary>
        /// 节目的序列号
        /// </summary>
        public string FileHeaderSeriNum
        {
            get { return _FileHeaderSeriNum; }
            set { _FileHeaderSeriNum = value; }
        }

        /// <summary>
        /// 节目的文件名
        /// </summary>
        public string FileHeaderName
        {
            get { return _FileHeaderName; }
            set { _FileHeaderName = value; }
        }

        /// <summary>
        /// 节目的说明
        /// </summary>
        public string FileHeaderDesc
        {
            get { return _FileHeaderDesc; }
            set { _FileHeaderDesc = value; }
        }

        /// <summary>
        /// 节目使用的单元板类型
        /// </summary>
        public string FileHeaderCard
        {
            get { return _FileHeaderCard; }
            set
            {
                // The raw card name is stored first; the version and flag are chosen from the type
                // string that CartXMLOperation.GetCartValue returns for it.
                _FileHeaderCard = value;
                string cartType = CartXMLOperation.GetCartValue(_FileHeaderCard);
                // Matching is exact string comparison, so case and separators count; "F70 4A0"
                // with a space is a separate case from "F70-4A0".
                switch (cartType)
                {
                    // Each case assigns one eight-character version string and the narrow-card
                    // flag: the F70-4 and F70-5 cases and "F70 4A0" set the flag false, the F70-6
                    // cases set it true.
                    case "F70-4A0":
                        _FileHeaderVersion = "F70A00V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4A1":
                        _FileHeaderVersion = "F70A01V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4A2":
                        _FileHeaderVersion = "F70A02V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4A3":
                        _FileHeaderVersion = "F70A03V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4U1":
                        _FileHeaderVersion = "F70U01V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4U2":
                        _FileHeaderVersion = "F70U02V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-4U3":
                        _FileHeaderVersion = "F70U03V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5D0":
                        // Goes through the FileHeaderVersion property instead of the field; that
                        // setter only assigns, so the result matches the neighbouring cases.
                        FileHeaderVersion = "F70D00V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5D1":
                        FileHeaderVersion = "F70D01V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5D2":
                        _FileHeaderVersion = "F70D02V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5D3":
                        _FileHeaderVersion = "F70D03V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5C1":
                        _FileHeaderVersion = "F70AV1.0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-5C2":
                        _FileHeaderVersion = "F70C02V0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70 4A0":
                        _FileHeaderVersion = "F70AV1.0".ToCharArray();
                        _FileHeaderWcard = false;
                        break;
                    case "F70-6W0":
                        _FileHeaderVersion = "FWA0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6W1":
                        _FileHeaderVersion = "FWB0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6W2":
                        _FileHeaderVersion = "FWC0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6W3":
                        _FileHeaderVersion = "FWD0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6D0":
                        _FileHeaderVersion = "FDA0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6D1":
                        _FileHeaderVersion = "FDB0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6D2":
                        _FileHeaderVersion = "FDC0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6D3":
                        _FileHeaderVersion = "FDD0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6C2":
                        _FileHeaderVersion = "FDE0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6U0":
                        _FileHeaderVersion = "FUB0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    case "F70-6U1":
                        _FileHeaderVersion = "FUC0V100".ToCharArray();
                        _FileHeaderWcard = true;
                        break;
                    // An unmatched type leaves both the version and the narrow-card flag as they
                    // were, e.g. the constructor's "F600V1.0" and false.
                    default:

                        break;
                }
                // Runs after the switch, so with communication mode on the version always ends as
                // "F60RV1.0" whatever the card, while the narrow-card flag from the switch is
                // kept. The flag is read only at this moment, so FileHeaderCommunication must be
                // set before FileHeaderCard; changing it later leaves the version alone until the
                // card is set again.
                if (_FileHeaderCommunication)
                {
                    _FileHeaderVersion = "F60RV1.0".ToCharArray();
                }
            }
        }

        /// <summary>
        /// 节目的颜色类型
        /// </summary>
        public string FileHeaderColor
        {
            get { return _FileHeaderColor; }
            set { _FileHeaderColor = value; }
        }

        /// <summary>
        /// 节目的装配类型
        /// </summary>
        public string FileHeaderHV
        {
            get { return _FileHeaderHV; }
            set { _FileHeaderHV = value; }
        }

        /// <summary>
        /// 节目的屏体类型
        /// </summary>
        public string FileHeaderUnit
        {
            get { return _FileHeaderUnit; }
            set { _FileHeaderUnit = value; }
        }

        /// <summary>
        /// 节目的数据输入电平
        /// </summary>
        public byte FileHeaderDataPol
        {
            get { return _FileHeaderDataPol; }
            set { _FileHeaderDataPol = value; }
        }

        /// <summary>
        /// 节目的控制电平
        /// </summary>
        public byte FileHeaderOEPol
        {
            get { return _FileHeaderOEPol; }
            set { _FileHeaderOEPol = value; }
        }

        /// <summary>
        /// 节目的开屏时间
        /// </summary>
        public DateTime FileHeaderOn
        {
            get { return _FileHeaderOn; }
            set { _FileHeaderOn = value; }
        }

        /// <summary>
        /// 节目的关屏时间
        /// </summary>
        public DateTime FileHeaderOff
        {
            get { return _FileHeaderOff; }
            set { _FileHeaderOff = value; }
        }

        /// <summary>
        /// 节目的周设置
        /// </summary>
        public UInt16 FileHeaderWeekOn
        {
            get { return _FileHeaderWeekOn; }
            set { _FileHeaderWeekOn = value; }
        }

        /// <summary>
        /// 节目的屏宽
        /// </summary>
        public int FileHeaderWidth
        {
            get { return _FileHeaderWidth; }
            set { _FileHeaderWidth = value; }
        }

        /// <summary>
        /// 节目的屏高
        /// </summary>
        public int FileHeaderHeight
        {
            get { return _FileHeaderHeight; }
            set { _FileHeaderHeight = value; }
        }

        /// <summary>
        /// 节目的软件版本
        /// </summary>
        public char[] FileHeaderVersion
        {
            get { return _FileHeaderVersion; }
            // Stores the given array reference with no length check; FileHeader.version is
            // marshaled as exactly 8 elements.
            set { _FileHeaderVersion = value; }
        }

        /// <summary>
        /// 节目的驱动方式
        /// </summary>
        public byte FileHeaderScanNum
        {
            get { return _FileHeaderScanNum; }
            set { _FileHeaderScanNum = value; }
        }

        /// <summary>
        /// 节目的灯电流状态
        /// </summary>
        public int FileHeaderLight
        {
            get { return _FileHeaderLight; }
            set { _FileHeaderLight = value; }
        }

        /// <summary>
        /// 节目的缩屏倍数
        /// </summary>
        public int FileHeaderZoomNum
        {
            get { return _FileHeaderZoomNum; }
            set { _FileHeaderZoomNum = value; }
        }

        /// <summary>
        /// 节目的开关屏模式
        /// </summary>
        public bool FileHeaderUseOnOff
        {
            get { return _FileHeaderUseOnOff; }
            set { _FileHeaderUseOnOff = value; }
        }

        /// <summary>
        /// 节目使用的通讯模式
        /// </summary>
        public bool FileHeaderCommunication
        {
            // Besides direct reads, the FileHeaderCard setter checks this flag each time a card is
            // assigned.
            get { return _FileHeaderCommunication; }
            set { _FileHeaderCommunication = value; }
        }

        /// <summary>
        /// 节目速度
        /// </summary>
        public int FileHeaderSpeed
        {
            get { return _FileHeaderSpeed; }
            set { _FileHeaderSpeed = value; }
        }

        /// <summary>
        /// 节目信号速率
        /// </summary>
        public int FileHeaderRate
        {
            get { return _FileHeaderRate; }
            set { _FileHeaderRate = value; }
        }

        /// <summary>
        /// 节目串速
        /// </summary>
        public bool FileHeaderSerrate
        {
            get { return _FileHeaderSerrate; }
            set { _FileHeaderSerrate = value; }
        }

        /// <summary>
        /// 节目通信模式
        /// </summary>
        public int FileHeaderCommMode
        {
            get { return _FileHeaderCommMode; }
            set { _FileHeaderCommMode = value; }
        }

        /// <summary>
        /// 窄卡标志
        /// </summary>
        public bool FileHeaderWCard
        {
            // No setter: the value comes only from the card type handled in FileHeaderCard.
            get { return _FileHeaderWcard; }
        }

        /// <summary>
        /// 节目数据发送顺序
        /// </summary>
        public int[] ColorSort
        {
            // Returns the internal array itself, so editing the returned array changes this
            // header's send order.
            get { return _colorSort; }
            set
            {
                // Copies into a new array so later edits to the caller's array do not reach this
                // header; the length follows the input, and a null value throws
                // NullReferenceException at value.Length.
                _colorSort = new int[value.Length];
                value.CopyTo(_colorSort, 0);
            }
        }

        // 节目文件头的默认参数
        public LedFileHeader()
        {
            // Default version until a card type assigns another through FileHeaderCard.
            _FileHeaderVersion = "F600V1.0".ToCharArray();
            // All 16 bits set in the week mask.
            _FileHeaderWeekOn = 0xffff;
            _FileHeaderLight = 1;
            _FileHeaderZoomNum = 1;
            _FileHeaderUseOnOff = false;
            // On and off times both start at the current moment, so they are equal until set.
            _FileHeaderOn = DateTime.Now;
            _FileHeaderOff = DateTime.Now;
            _FileHeaderCommMode = 0;
            _FileHeaderCommunication = false;
            _FileHeaderSerrate = true;
            // Default send order is {2, 1, 0}, the three indices in descending order.
            _colorSort = new int[3];
            _colorSort[0] = 2;
            _colorSort[1] = 1;
            _colorSort[2] = 0;
        }

    }
}
