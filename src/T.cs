/*
 * Declares the value types and enumerations shared by the display-screen code. Serializable
 * structs hold settings for dynamic backgrounds, borders and effects, and for the time, timer,
 * lunar calendar and clock controls. The enums classify project elements, unit-board scan, data,
 * output-enable and connection modes, LED colour counts, communication and interface types, and
 * global error codes. Nothing here holds behaviour; other code reads and fills these members.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;
using System.Net.Sockets;
using System.Threading;
using System.Drawing.Imaging;
using TelveNo.F60.UserFace;

namespace TelveNo.F60
{
    // 动态背景属性
    [Serializable]
    public struct BackgroundXmlStruct
    {
        // 项号
        public ushort s_index;
        // 特效名
        public string s_name;
        // 特效值
        public ushort s_value;
        // 速度
        public byte s_speed;
        // 停留
        public ushort s_stop;
        // 创建文件
        public bool s_valid;
    }

    // 动态边框属性
    [Serializable]
    public struct BorderXmlStruct
    {
        // 项号
        public ushort s_index;
        // 框内框形
        public ushort s_type;
        // 框内名
        public string s_name;
        // 框内值
        public ushort s_value;
        // 内外宽度
        public ushort s_width;
        // 速度
        public byte s_speed;
        // 停留
        public ushort s_stop;
        // 创建文件
        public bool s_valid;
    }

    // 动态特效属性
    [Serializable]
    public struct EffeXmlStruct
    {
        // 项号
        public ushort s_index;
        // 特效名
        public string s_name;
        // 特效值
        public ushort s_value;
        // 速度
        public byte s_speed;
        // 停留
        public ushort s_stop;
        // 创建文件
        public bool s_valid;
    }

    // 对象分类类型枚
    public enum ProjElemType
    {
        /// <summary>
        /// Scr and Act occupy 0 and 1, so the element kinds start at 2 in this enum.
        /// </summary>
        Scr = 0,
        Act = 1,
        SText = 2,
        MText = 3,
        Pict = 4,
        Cart = 5,
        Time = 6,
        F70WTime = 7,
        Clock = 8,
        F70WClock = 9,
        Timer = 10,
        F70WTimer = 11,
        Table = 12,
        Lunar = 13,
        Tempe = 14
    }

    // 动态/单行/多行类型
    public enum ObjDataType
    {
        /// <summary>
        /// Three categories numbered 0 to 2, separating whole object data, dynamic items and
        /// elements.
        /// </summary>
        ObjData = 0,
        Act = 1,
        Elem = 2
    }
    // 单行/多行文本类型
    public enum ObjElemType
    {
        /// <summary>
        /// Each kind shared with ProjElemType is two lower here. For example, SText is 0 here but 2
        /// there, and Temper is 12 here while Tempe is 14, so a cast integer does not carry across
        /// unchanged.
        /// </summary>
        SText = 0,
        MText = 1,
        Pict = 2,
        Cart = 3,
        Time = 4,
        F70WTime = 5,
        Clock = 6,
        F70WClock = 7,
        Timer = 8,
        F70WTimer = 9,
        Table = 10,
        Lunar = 11,
        Temper = 12,
        /// <summary>
        /// NULL takes the next value after Temper and has no counterpart in ProjElemType.
        /// </summary>
        NULL = 13
    }
    // 单元板扫描度
    public enum UnitScnMode
    {
        /// <summary>
        /// Each value equals its scan divisor, for example S16_1 = 0x10 = 16 and S4_1 = 4.
        /// </summary>
        S2_1 = 0x02,
        S4_1 = 0x04,
        S8_1 = 0x08,
        S16_1 = 0x10
    }
    // 单元板数据模式
    public enum UnitDataMode
    {
        /// <summary>
        /// High is 0xff, every bit of a byte set, and Low is all bits clear.
        /// </summary>
        Low = 0,
        High = 0xff
    }
    // 单元板输出使能模式
    public enum UnitOEMode
    {
        Low = 0,
        High = 0xff
    }
    // 单元板连接模式
    /// <summary>
    /// S：表示单元板反蛇型连接
    /// B：表示单元板弓形连接
    /// up：箭头向上，
    /// down：箭头向下
    /// </summary>
    public enum UnitConnMode
    {
        SnakeDown8 = 0x28,
        SnakeUp8 = 0x48,
        Straight = 0x60,
        BowDwon = 0x80,
        BowUp = 0xE0
    }
    public enum LEDColor
    {
        /// <summary>
        /// Double and Three get 2 and 3 by implicit increment, so each value equals its number of
        /// colours.
        /// </summary>
        Single = 1,
        Double,
        Three
    }
    // 显示通信类型
    public enum CommunicationType
    {
        /// <summary>
        /// Each member is a distinct single bit, so OR-ing them keeps them apart. For example, COM
        /// | UDP gives 0x41.
        /// </summary>
        COM = 0x01,
        LPT = 0x02,
        Infrared = 0x04,
        Bluetooth = 0x08,
        WiFi = 0x10,
        ZigBee = 0x20,
        UDP = 0x40,
    }
    // 系统网络接口类型
    public enum InterfaceType
    {
        /// <summary>
        /// Like CommunicationType, every value is one separate bit from 0x01 to 0x10.
        /// </summary>
        U08 = 0x01,
        U12 = 0x02,
        U74 = 0x04,
        U75 = 0x08,
        U90 = 0x10,
    }
    // 全局错误代码
    public enum ErroeCode
    {
        /// <summary>
        /// Codes nest by hex digit. The top digit names the base class (1 generate, 2 project, 3
        /// socket), the next digit a group within it, and the third a subgroup. For example,
        /// RecordData 0x12100000 falls under ProgramData 0x12000000, which falls under BaseGenerate
        /// 0x10000000.
        /// </summary>
        BaseGenerate = 0x10000000,     // 所属基类：生成节目
        ScreenHeader = 0x11000000,     // 显示屏放置区头
        ProgramData = 0x12000000,     // 节目数据区
        RecordData = 0x12100000,     // 记录数据区
        SourceData = 0x12200000,     // 原始数据区
        LEDProject = 0x20000000,     // 所属基类：LED工程
        ScreenData = 0x21000000,     // 显示屏
        BaseScreen = 0x22000000,     // 一般属性
        BaseProgram = 0x23000000,     // 节目播放列表
        BaseEntity = 0x24000000,     // 实体对方
        BaseSocket = 0x30000000      // 所属基类：节目发布
    }

	// 显示特效类型
	public struct HText
	{
		// 单行文本
		public string HTCahr;
		// 字体
		public Font HTFont;
		// 单行文本前景色
		public Color HTFColor;
		// 单行文本背景色
		public Color HTBColor;
		// 单行文本坐标
		public PointF HTLocation;
		// 单行文本范围
		public RectangleF HTRec;
		// 排列方式
		public int HTAlign;//0左1右2中
	}

	// F70W时间控件属性
	[Serializable]
	public struct TimeStruct
	{
		// 时间标识
		public string TimeIndex;
		// 是否启用
		public byte S_IsEnable;		//0-不启用；1-使能
		// 时间差值
		public byte S_TimeDiff;        //24-24小时；12-12小时
		public ushort S_NumbWidth;     //时钟标志宽度
		public ushort S_NumbHeight;    //时钟标志高度
		public ushort S_WeekWidth;     //星期标志宽度
		public ushort S_WeekHeight;    //星期标志高度
		//数字图片块左上角坐标
		public ushort[] S_StartPosX;    //起始水平坐标
		/// <summary>
		/// Arrays and ArrayList are reference fields. A default struct leaves them null, and
		/// copying the struct shares the same instances rather than duplicating them.
		/// </summary>
		public ushort[] S_StartPosY;    //起始垂直坐标
		/// <summary>
		/// Holds untyped objects, so the element type is not fixed by the struct and readers must
		/// cast each item.
		/// </summary>
		public ArrayList S_Data;
	}

	// F70W计时控件属性
	[Serializable]
	public struct TimerStruct
	{
		// 计时标识
		public string TimerIndex;
		// 显示方式
		public ushort S_Mark;
		// 距左长度
		public ushort S_ToLeft;
		// 距上长度
		public ushort S_ToTop;
		// 数字图片宽度
		public ushort S_DigitalWidth;
		// 数字图片高度
		public ushort S_DigitalHeight;
		// 文本图片宽度
		public ushort[] S_TextWidth;
		// 数字图片间链
		public uint S_Interval;
		/// <summary>
		/// Same as TimeStruct.S_Data: the field starts null in a default struct, and copies of the
		/// struct share one list.
		/// </summary>
		public ArrayList S_Data;
	}

	// F70W万年历控件属性
	[Serializable]
	public struct LunarStruct
	{
		// 万年历标识
		public string LunarIndex;
		// 显示方式
		public ushort S_Mark;		//0-数字  1-简体中文  2-繁体中文  3-英文  4-泰语
		// 显示标签
		public bool S_ShowText;
		// 标签内容
		public string S_Text;
		// 标签颜色
		public int S_Color;

		// 显示天干
		public bool S_ShowTianGan;
		// 天干颜色
		public int S_TianGanColor;
		// 显示日期
		public bool S_ShowDay;
		// 日期颜色
		public int S_DayColor;
		// 显示分割
		public bool S_ShowDivision;
		// 分割颜色
		public int S_DivisionColor;
		// 标签宽度
		public ushort S_TextWid;
		// 标签高度
		public ushort S_TextHei;
		// 数字宽度
		public ushort S_NumWid;
		// 数字高度
		public ushort S_NumHei;
	}
	
	// 扫描屏连接属性获取
	[Serializable]
	public struct ScrConLight
	{
		/// <summary>
		/// Both fields are plain value types, so a default instance has both at zero and a copy
		/// carries independent values.
		/// </summary>
		public uint _Voltage;
		public ushort _Time;
	}

	// 钟表
	[Serializable]
	public struct ClockStruct
	{
		// 钟表标识
		public string ClockIndex;
		// 显示方式
		public byte C_TimeAct;     
		// 时间差值
		public byte C_TimeDiff;      
		public ushort C_NumWidth;
		public ushort C_NumHeight;
		public ushort C_WeeWidth;
		public ushort C_WeeHeight;
		// 钟表中心位置
		public ushort C_Centerx;
		public ushort C_Centery;
		/// <summary>
		/// These fields are unsigned 16-bit, ranging from 0 to 65535, so none can hold a negative
		/// value.
		/// </summary>
		public ushort C_HMScol;
		public ushort C_HLlen;
		public ushort C_HWlen;
		public ushort C_MLlen;
		public ushort C_MWlen;
		public ushort C_SLlen;
		public ushort C_SWlen;
	}
}
