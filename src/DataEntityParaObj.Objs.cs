/*
 * Renders three kinds of display area into GDI+ bitmaps and byte records: a count-up/count-down
 * timer (F70WTimer), a digital date, day-name and time panel (F70WDiaitall) and an analog clock
 * (F70WClock). It also declares serializable parameter structs for other area types. Each class
 * keeps its settings in fields behind properties. Preview methods draw with single-bit text
 * rendering. Packing methods turn pixels into bit streams whose polarity comes from DataPol, then
 * write positions, sizes and colour bits into headers, with 16-bit values low byte first. Layout
 * methods leave results in fields that packing reads, so call order matters:
 * F70WTimer.GetTextBitmap before GetParaBytes, a F70WDiaitall layout bitmap before ConvertToBytes,
 * and F70WClock.GetPinShareData before its ConvertToBytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace TelveNo.F60
{
    /// <summary>
    /// 数据实体类
    /// </summary>
    [Serializable]
    public class DataEntityParaObj
    {
        #region 计时设置参数

        /// <summary>
        /// Serializable value type of public fields for a timer area: label text, font and colour,
        /// a reference time and its colour, which of day, hour, minute and second to show with
        /// their unit strings, border file and effect settings, and the area size. Assigning the
        /// struct copies every field, but the Font and string members still refer to the same
        /// objects as the source.
        /// </summary>
        [Serializable]
        public struct TimerParaObj
        {
            #region 属性设置
            /// <summary>
            /// 是否显示为单行
            /// </summary>
            public bool S_IsMuli;
            /// <summary>
            /// 行对齐方式
            /// </summary>
            public byte S_Align;
            /// <summary>
            /// 文字信息
            /// </summary>
            public string S_Text;
            /// <summary>
            /// 文字信息字体
            /// </summary>
            public Font S_Font;
            /// <summary>
            /// 文字信息颜色
            /// </summary>
            public Color S_TextColor;
            /// <summary>
            /// 计时时间
            /// </summary>
            public DateTime S_CurTime;
            /// <summary>
            /// 计时时间颜色
            /// </summary>
            public Color S_TimeColor;
            /// <summary>
            /// 是否显示计时单位
            /// </summary>
            public bool S_ShowUnit;
            /// <summary>
            /// 是否显示天数
            /// </summary>
            public bool S_ShowDate;
            /// <summary>
            /// 天数字符串
            /// </summary>
            public string S_StrDate;
            /// <summary>
            /// 是否显示小时
            /// </summary>
            public bool S_ShowH;
            /// <summary>
            /// 小时字符串
            /// </summary>
            public string S_StrH;
            /// <summary>
            /// 是否显示分钟
            /// </summary>
            public bool S_ShowM;
            /// <summary>
            /// 分钟字符串
            /// </summary>
            public string S_StrM;
            /// <summary>
            /// 是否显示秒
            /// </summary>
            public bool S_ShowS;
            /// <summary>
            /// 秒字符串
            /// </summary>
            public string S_StrS;
            /// <summary>
            /// 边框文件全路径
            /// </summary>
            public string S_BorderFilePath;
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框特技速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 边框像素宽度
            /// </summary>
            public int S_BorderWid;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            #endregion
        }
        #endregion

        #region 动画设置参数

        /// <summary>
        /// Serializable value type for an animated picture area: transparency key colour, crop
        /// point and zoom rectangle, rotate/flip mode, original and current frame delays, frame
        /// count and index, the processed Bitmap, a playback effect name, and background and border
        /// settings. Copying the struct copies the Bitmap and int[] references, not the image or
        /// the array, so two copies share one frame-delay array and one Bitmap.
        /// </summary>
        [Serializable]
        public struct CartParaObj
        {
            #region 属性设置
            /// <summary>
            /// 贴图背景色识别
            /// </summary>
            public bool S_CartBackTran;
            /// <summary>
            /// 去除背景色对像
            /// </summary>
            public Color S_CartBackColor;
            public int S_CartColorFiltA;
            public int S_CartColorFiltB;
            /// <summary>
            /// 图片原始尺寸
            /// </summary>
            public Size S_CartOldSize;
            /// <summary>
            /// 剪裁尺寸
            /// </summary>
            public System.Drawing.Point S_CartCutPot;
            /// <summary>
            /// 缩放尺寸
            /// </summary>
            public Rectangle S_CartZoomRec;
            /// <summary>
            /// 是否按高度进行等比缩放
            /// </summary>
            public bool S_IsAutoZoom;
            /// <summary>
            /// 动画旋转、翻转控制
            /// </summary>
            public System.Drawing.RotateFlipType S_CartRote;
            /// <summary>
            /// 动画原始帧频
            /// </summary>
            public int S_CartOldDelay;
            /// <summary>
            /// 当前动画帧频
            /// </summary>
            public int S_CartModDelay;
            /// <summary>
            /// 动画帧数
            /// </summary>
            public int S_CartAllNum;
            /// <summary>
            /// 当前动画帧号
            /// </summary>
            public int S_CartCountNum;
            /// <summary>
            /// 动画帧频数组
            /// </summary>
            public int[] S_CartFraDelay;
            /// <summary>
            /// 设置后的动画
            /// </summary>
            public System.Drawing.Bitmap S_CartBitmap;
            /// <summary>
            /// 播放效果特技
            /// </summary>
            public string S_CartEff;
            /// <summary>
            /// 区域背景文件路径
            /// </summary>
            public string S_BackFilePath;
            /// <summary>
            /// 入场背景特技效果
            /// </summary>
            public string S_BackGdEff;
            /// <summary>
            /// 背景特技速度
            /// </summary>
            public int S_BackGdSp;
            /// <summary>
            /// 背景停留
            /// </summary>
            public int S_BackGdStop;
            /// <summary>
            /// 区域边框文件路径
            /// </summary>
            public string S_BorderFilePath;
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框特技速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 边框像素宽度
            /// </summary>
            public int S_BorderWid;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            #endregion
        }

        #endregion

        #region 元素列表设置参数

        /// <summary>
        /// 元素列表设置实体类
        /// </summary>
        [Serializable]
        public struct PictParaObj
        {
            #region 属性设置

            /// <summary>
            /// The fields from here through S_PicRote have the same types and order as the S_Cart*
            /// image-preparation fields of CartParaObj: transparency flag and key colour, two ints,
            /// original size, crop point, zoom rectangle, auto-zoom flag and rotate/flip mode.
            /// </summary>
            public bool S_PicBackTran;
            public Color S_PicBackColor;
            public int S_PicColorFiltA;
            public int S_PicColorFiltB;
            public Size S_PicOldSize;
            public System.Drawing.Point S_PicCutPot;
            public Rectangle S_PicZoomRec;
            public bool S_IsAutoZoom;
            /// <summary>
            /// RotateFlipType packs a rotation of 0, 90, 180 or 270 degrees and an optional
            /// horizontal or vertical flip into one enum value, the form Image.RotateFlip takes.
            /// </summary>
            public System.Drawing.RotateFlipType S_PicRote;
            /// <summary>
            /// 入场特技效果
            /// </summary>
            public string S_PictEff;
            /// <summary>
            /// 特技速度
            /// </summary>
            public int S_RunSp;
            /// <summary>
            /// 停留
            /// </summary>
            public int S_RunStop;
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 图片背景
            /// </summary>
            public string S_BackFilePath;
            /// <summary>
            /// 背景入场效果
            /// </summary>
            public string S_BackGdEff;
            /// <summary>
            /// 背景滚动速度
            /// </summary>
            public int S_BackGdSp;
            /// <summary>
            /// 背景停留
            /// </summary>
            public int S_BackGdStop;
            /// <summary>
            /// 组成文本的图形列表
            /// </summary>
            public byte[] S_Elemlist;
            /// <summary>
            /// BinaryFormatter and similar formatters store [Serializable] fields by name. Renaming
            /// or retyping any public field of these structs stops previously serialized data from
            /// loading back into them, so field names here are part of the stored format.
            /// </summary>
            public string S_BorderFilePath;
            public int S_BorderWid;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            #endregion
        }
        #endregion

        #region 字幕设置参数

        /// <summary>
        /// Serializable value type for a subtitle area. It holds back and fore colours, a
        /// ContentAlignment, RTF markup, run, border and background effect names with speeds, and a
        /// pre-rendered element byte array. It also has a text offset, a scattered-line flag, and
        /// the border file and width. S_Elemlist is an array reference, so copies of the struct
        /// share the same bytes, and a write through one copy shows in all of them.
        /// </summary>
        [Serializable]
        public struct STextParaObj
        {
            #region 属性设置
            /// <summary>
            /// 背景色
            /// </summary>
            public Color S_BColor;
            /// <summary>
            /// 文本颜色
            /// </summary>
            public Color S_FColor;
            /// <summary>
            /// 行对齐方式
            /// </summary>
            public ContentAlignment S_Align;
            /// <summary>
            /// RTF文本串
            /// </summary>
            public string S_RTF;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            /// <summary>
            /// 播放效果
            /// </summary>
            public string S_RunEff;
            /// <summary>
            /// 播放速度
            /// </summary>
            public int S_RunSp;
            /// <summary>
            /// 播放停留
            /// </summary>
            public int S_RunStop;
            /// <summary>
            /// 边框进入效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框移动速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 背景滚动效果
            /// </summary>
            public string S_BackGdEff;
            /// <summary>
            /// 背景效果移动速度
            /// </summary>
            public int S_BackGdSp;
            /// <summary>
            /// 组成文本的图形列表字节数组
            /// </summary>
            public byte[] S_Elemlist;
            /// <summary>
            /// 背景图片/动画 路径
            /// </summary>
            public string S_BackFilePath;
            /// <summary>
            /// 文本偏移量
            /// </summary>
            public int S_Offect;
            /// <summary>
            /// 分散行
            /// </summary>
            public bool S_Scattered;
            public string S_BorderFilePath;
            public int S_BorderWid;
            #endregion
        }
        #endregion

        #region 表格设置参数

        /// <summary>
        /// Serializable value type for a table area with run, border and background effects, their
        /// speeds and stop times, and a border line width. The table content is an untyped object
        /// in S_TableValue. A formatter that honours [Serializable] needs every object reachable
        /// from it to be serializable too, so whatever is stored in S_TableValue must be, or
        /// serialization of the whole struct fails.
        /// </summary>
        [Serializable]
        public struct MTableParaObj
        {
            #region 属性设置
            /// <summary>
            /// 背景色
            /// </summary>
            public Color S_BColor;
            /// <summary>
            /// 文本颜色
            /// </summary>
            public Color S_FColor;
            /// <summary>
            /// 对齐方式
            /// </summary>
            public ContentAlignment S_Align;
            /// <summary>
            /// 表格
            /// </summary>
            public object S_TableValue;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            /// <summary>
            /// 表格边框宽度
            /// </summary>
            public int S_LineWidth;
            /// <summary>
            /// 播放效果
            /// </summary>
            public string S_RunEff;
            /// <summary>
            /// 播放速度
            /// </summary>
            public int S_RunSp;
            /// <summary>
            /// 播放停留
            /// </summary>
            public int S_RunStop;
            /// <summary>
            /// 边框进入效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框移动速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 背景滚动效果
            /// </summary>
            public string S_BackGdEff;
            /// <summary>
            /// 背景效果移动速度
            /// </summary>
            public int S_BackGdSp;
            /// <summary>
            /// 背景停留
            /// </summary>
            public int S_BackGdStop;
            /// <summary>
            /// 组成文本的图形列表字节数组
            /// </summary>
            public byte[] S_Elemlist;
            /// <summary>
            /// 背景图片/动画 路径
            /// </summary>
            public string S_BackFilePath;
            /// <summary>
            /// 文本偏移量
            /// </summary>
            public int S_Offect;
            /// <summary>
            /// 分散行
            /// </summary>
            public bool S_Scattered;
            public string S_BorderFilePath;
            public int S_BorderWid;
            #endregion
        }

        #endregion

        #region 图文设置参数

        /// <summary>
        /// Serializable value type for a mixed text/graphic area. Its fields match MTableParaObj
        /// one for one in name, type and order, except that S_RTF, a string of RTF markup, sits
        /// where MTableParaObj has S_TableValue.
        /// </summary>
        [Serializable]
        public struct MTextParaObj
        {
            #region 属性设置
            /// <summary>
            /// 背景色
            /// </summary>
            public Color S_BColor;
            /// <summary>
            /// 文本颜色
            /// </summary>
            public Color S_FColor;
            /// <summary>
            /// 对齐方式
            /// </summary>
            public ContentAlignment S_Align;
            /// <summary>
            /// RTF文本串
            /// </summary>
            public string S_RTF;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            /// <summary>
            /// 边框线宽
            /// </summary>
            public int S_LineWidth;
            /// <summary>
            /// 播放效果
            /// </summary>
            public string S_RunEff;
            /// <summary>
            /// 播放速度
            /// </summary>
            public int S_RunSp;
            /// <summary>
            /// 播放停留
            /// </summary>
            public int S_RunStop;
            /// <summary>
            /// 边框进入效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框移动速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 背景滚动效果
            /// </summary>
            public string S_BackGdEff;
            /// <summary>
            /// 背景效果移动速度
            /// </summary>
            public int S_BackGdSp;
            /// <summary>
            /// 背景停留
            /// </summary>
            public int S_BackGdStop;
            /// <summary>
            /// 组成文本的图形列表字节数组
            /// </summary>
            public byte[] S_Elemlist;
            /// <summary>
            /// 背景图片/动画 路径
            /// </summary>
            public string S_BackFilePath;
            /// <summary>
            /// 文本偏移量
            /// </summary>
            public int S_Offect;
            /// <summary>
            /// 分散行
            /// </summary>
            public bool S_Scattered;
            public string S_BorderFilePath;
            public int S_BorderWid;
            #endregion
        }

        #endregion

        #region 版本14.0 SectionV200至V700新增参数部分

        #region 新增特级计时区，计时区(含内码部分，另含设置处理)

        /// <summary>
        /// Serializable value type with only border settings and the area size; seven public fields
        /// and no behaviour.
        /// </summary>
        [Serializable]
        public struct TimeParaObj
        {
            #region 属性设置
            public string S_BorderFilePath;
            public string S_BorderEff;
            public int S_BorderSp;
            public int S_BorderStop;
            public int S_BorderWid;
            public int S_Width;
            public int S_Height;
            #endregion
        }
        #endregion

        #region 新增COUNTDOWN倒计时计时区

        /// <summary>
        /// 设置内容
        /// </summary>
        [Serializable]
        public class F70WTimer
        {

            #region COUNTDOWN属性
            /// <summary>
            /// True draws the label and the time side by side; false stacks the label above the
            /// time. GetTimerBitmap, GetTextBitmap and GetTimerStruct all branch on it, and the
            /// last two record false as bit 0x8000 in their flag word.
            /// </summary>
            protected bool _singleline = true;
            /// <summary>
            /// One font serves the label, the digits and the unit strings. Every size GetStrSize
            /// returns comes from it, so changing it after GetTextBitmap leaves _digwid, _dighei
            /// and _widths stale until that method runs again.
            /// </summary>
            protected Font _font;
            /// <summary>
            /// The drawing switches read 0 as left, 1 as centre and 2 as right. Any other value
            /// keeps the start x at 0 and adds no alignment bit to the flag words.
            /// </summary>
            protected int _align = 1;
            /// <summary>
            /// Gates measuring and drawing of the label in GetTimerBitmap and GetTextBitmap;
            /// GetTimerStruct tests _text directly instead.
            /// </summary>
            protected bool _textshow = false;
            protected string _text = "";
            protected Color _textcolor = Color.Red;
            /// <summary>
            /// Per output plane, the byte offset GetFBitmapByte reads inside each 4-byte pixel. A
            /// bitmap locked as 32bpp stores its bytes blue, green, red, unused, so the default {2,
            /// 1, 0} reads the red, green and blue planes in that order.
            /// </summary>
            private int[] _colorSort = new Int32[3] { 2, 1, 0 };
            protected string _picname = string.Empty;
            /// <summary>
            /// Reference instant. The preview methods show the absolute distance between it and
            /// DateTime.Now. GetParaBytes and GetTimerStruct instead encode its distance from a
            /// fixed defaultTime epoch.
            /// </summary>
            protected DateTime _desttime;
            protected Color _timecolor;
            protected bool _accutime;
            /// <summary>
            /// Appends the unit strings after each shown value. In GetTextBitmap and GetTimerStruct
            /// it is also what makes the unit widths non-zero. With it false all four widths stay
            /// 0, and GetTimerStruct adds no unit strip to S_Data.
            /// </summary>
            protected bool _unittime;
            protected bool _dayshow;
            protected string _daystr;
            protected bool _hourshow;
            protected string _hourstr;
            protected bool _minuteshow;
            protected string _minutestr;
            protected bool _secondshow;
            protected string _secondstr;
            /// <summary>
            /// This field and the short, short[] and uint fields after it are outputs.
            /// GetTextBitmap fills them and GetParaBytes serializes them, which is why their
            /// properties only have getters.
            /// </summary>
            private ushort _flag;
            private short _x;
            private short _y;
            private short _digwid;
            private short _dighei;
            private short _charwid;
            /// <summary>
            /// Four entries: the pixel widths of the day, hour, minute and second unit strings. It
            /// stays null until GetTextBitmap allocates it, and GetParaBytes indexes it, so
            /// GetParaBytes throws NullReferenceException unless GetTextBitmap has run at least
            /// once.
            /// </summary>
            private short[] _widths;
            private uint _interval;
            /// <summary>
            /// Plane count for GetBitmapByte: 1, 2 or 3 give one, two or three bit planes per pixel
            /// row. Any other value, including the default 0, yields an empty list. It can only be
            /// set, through ColorNum.
            /// </summary>
            private int _colornum;
            /// <summary>
            /// Bit polarity for every packer. 0xff sets a bit where the sampled byte is non-zero,
            /// 0x00 where it is zero, and any other value leaves every bit clear while still
            /// emitting the bytes.
            /// </summary>
            private byte _datapol;
            /// <summary>
            /// Area size. GetTimerStruct reads s_height to place the time vertically. If S_Height
            /// is left at 0 or smaller than the text, the computed gap goes negative and is clamped
            /// to 0, so the time sits against the top or just under the label.
            /// </summary>
            private int s_width;
            private int s_height;
            private string s_borderEff;
            private int s_borderSp;
            private string s_borderFilePath;
            private string s_backGdEff;
            private int s_backGdSp;
            private string s_backFilePath;
            private int s_borderWid;

            #region 属性

            public bool Singleline
            {
                get { return _singleline; }
                set { _singleline = value; }
            }
            public Font TextFont
            {
                get { return _font; }
                set { _font = value; }
            }
            public int Align
            {
                get { return _align; }
                set { _align = value; }
            }
            public bool TextShow
            {
                get { return _textshow; }
                set { _textshow = value; }
            }
            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }
            public Color TextColor
            {
                get { return _textcolor; }
                set { _textcolor = value; }
            }
            public string Picname
            {
                get { return _picname; }
                set { _picname = value; }
            }
            public DateTime DestTime
            {
                get { return _desttime; }
                set { _desttime = value; }
            }
            public Color TimeColor
            {
                get { return _timecolor; }
                set { _timecolor = value; }
            }
            public bool AccuTime
            {
                get { return _accutime; }
                set { _accutime = value; }
            }
            public bool UnitTime
            {
                get { return _unittime; }
                set { _unittime = value; }
            }
            public bool DayShow
            {
                get { return _dayshow; }
                set { _dayshow = value; }
            }
            public string DayStr
            {
                get { return _daystr; }
                set { _daystr = value; }
            }
            public bool HourShow
            {
                get { return _hourshow; }
                set { _hourshow = value; }
            }
            public string HourStr
            {
                get { return _hourstr; }
                set { _hourstr = value; }
            }
            public bool MinuteShow
            {
                get { return _minuteshow; }
                set { _minuteshow = value; }
            }
            public string MinuteStr
            {
                get { return _minutestr; }
                set { _minutestr = value; }
            }
            public bool SecondShow
            {
                get { return _secondshow; }
                set { _secondshow = value; }
            }
            public string SecondStr
            {
                get { return _secondstr; }
                set { _secondstr = value; }
            }
            public ushort Flag
            {
                get { return _flag; }
            }
            public short X
            {
                get { return _x; }
            }
            public short Y
            {
                get { return _y; }
            }
            public short Digwid
            {
                get { return _digwid; }
            }
            public short Dighei
            {
                get { return _dighei; }
            }
            public short Charwid
            {
                get { return _charwid; }
            }
            public short[] Widths
            {
                get { return _widths; }
            }
            public UInt32 Interval
            {
                get { return _interval; }
            }
            public Int32 ColorNum
            {
                set { _colornum = value; }
            }
            public byte DataPol
            {
                set { _datapol = value; }
            }
            /// <summary>
            /// The setter copies the incoming array, so later edits by the caller do not reach this
            /// object. The getter returns the stored array itself, so writing into what it returns
            /// changes the offsets GetFBitmapByte reads. A null value makes the setter throw when
            /// it reads value.Length.
            /// </summary>
            public int[] ColorSort
            {
                get { return _colorSort; }
                set
                {
                    _colorSort = new int[value.Length];
                    value.CopyTo(_colorSort, 0);
                }
            }
            public int S_Width
            {
                get { return s_width; }
                set { s_width = value; }
            }
            public int S_Height
            {
                get { return s_height; }
                set { s_height = value; }
            }
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff
            {
                get { return s_borderEff; }
                set { s_borderEff = value; }
            }
            /// <summary>
            /// 边框速度
            /// </summary>
            public int S_BorderSp
            {
                get { return s_borderSp; }
                set { s_borderSp = value; }
            }
            /// <summary>
            /// 边框全路径名称 包含文件名和扩展名
            /// </summary>
            public string S_BorderFilePath
            {
                get { return s_borderFilePath; }
                set { s_borderFilePath = value; }
            }
            /// <summary>
            /// 背景入场效果
            /// </summary>
            public string S_BackGdEff
            {
                get { return s_backGdEff; }
                set { s_backGdEff = value; }
            }
            /// <summary>
            /// 背景滚动速度
            /// </summary>
            public int S_BackGdSp
            {
                get { return s_backGdSp; }
                set { s_backGdSp = value; }
            }
            public string S_BackFilePath
            {
                get { return s_backFilePath; }
                set { s_backFilePath = value; }
            }
            public int S_BorderWid
            {
                get { return s_borderWid; }
                set { s_borderWid = value; }
            }
            #endregion

            #region 构造
            /// <summary>
            /// 设置内容
            /// </summary>
            public F70WTimer()
            {
                // Resets every display setting to its default: one line, centred, label hidden,
                // red label and time, a 12-point font, a fixed reference time, and all four units
                // shown with their Chinese unit strings. The output fields (_flag, _x, _y,
                // _widths, _interval and the rest) keep their zero or null defaults until
                // GetTextBitmap runs.
                _singleline = true;
                _font = new Font("宋体", 12);
                _align = 1;
                _textshow = false;
                _text = "";
                _textcolor = Color.Red;
                _colorSort = new Int32[3] { 2, 1, 0 };
                _picname = string.Empty;
                _desttime = new DateTime(2012, 1, 1, 23, 59, 59);
                _timecolor = Color.Red;
                _accutime = true;
                _unittime = true;
                _dayshow = true;
                _daystr = "天";
                _hourshow = true;
                _hourstr = "时";
                _minuteshow = true;
                _minutestr = "分";
                _secondshow = true;
                _secondstr = "秒";
            }
            #endregion
            #region 方法

            /// <summary>
            /// 取得字符串的点阵区域尺寸
            /// </summary>
            /// <param name="pstr">字符串</param>
            /// <param name="pfont">字体</param>
            /// <returns></returns>
            private Size GetStrSize(string pstr, Font pfont)
            {
                // Measures on a throwaway 1×1 bitmap with the single-bit, grid-fitted hint used
                // for drawing, so sizes match what is rendered. Height is not measured from the
                // string. It is the font's point size converted to pixels at the context's
                // horizontal DPI (points × DPI / 72; 12 pt at 96 DPI gives 16), so every string in
                // one font, including an empty one, reports the same height. Width comes from
                // MeasureString with GenericTypographic, which leaves out the default padding, and
                // is rounded to the nearest integer.
                Size size = new Size(0, 0);
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.TextContrast = 0;
                size.Height = Convert.ToInt32(pfont.SizeInPoints * g.DpiX / 72.0f);
                // Passing int.MaxValue as the layout width stops MeasureString from wrapping, so
                // the result is the width of one unbroken line.
                size.Width = Convert.ToInt32(g.MeasureString(pstr, pfont, int.MaxValue, StringFormat.GenericTypographic).Width);
                g.Dispose();
                bmp.Dispose();
                return size;
            }
            /// <summary>
            /// 取得bmp图片的点阵数据列表
            /// </summary>
            /// <param name="pbmp">图片</param>
            /// <returns></returns>
            private ArrayList GetBitmapByte(Bitmap pbmp)
            {
                // Dispatches on _colornum to the one-, two- or three-plane packer. All three lock
                // the image as 32bpp, so any Bitmap format is accepted. For any other plane count
                // the freshly created empty list is returned, and GetTimerStruct stores it like
                // any other entry.
                ArrayList barlist = new ArrayList();
                switch (_colornum)
                {
                    case 1:
                        barlist = GetSBitmapByte(pbmp);
                        break;
                    case 2:
                        barlist = GetDBitmapByte(pbmp);
                        break;
                    case 3:
                        barlist = GetFBitmapByte(pbmp);
                        break;
                    default:
                        break;
                }
                return barlist;
            }
            /// <summary>
            /// 获取单色位图Byte数组列表，仅适用于黑白图片
            /// </summary>
            /// <param name="pbmp">待解析图片</param>
            private unsafe ArrayList GetSBitmapByte(Bitmap pbmp)
            {
                // Packs one bit per pixel, row after row with no per-row padding, sampling the red
                // byte at offset 2 of each blue-green-red-unused pixel. Bits fill from the least
                // significant end: a byte's first pixel is bit 0 and its eighth is bit 7. A
                // trailing partial byte is flushed at the end, so a 10×2 image gives 20 bits,
                // which is two full bytes plus a third holding 4 bits. A null bitmap yields an
                // empty list.
                ArrayList barlist = new ArrayList();
                if (pbmp != null)
                {
                    int i = 0, j, k;
                    byte mark = 0x00;
                    BitmapData bmpdata;
                    byte* ptr;
                    byte r;
                    // Locking as Format32bppRgb makes GDI+ supply 4 bytes per pixel whatever the
                    // source format. The stride is then width × 4, already a multiple of 4, so
                    // rows lie back to back and one pointer stepping by 4 walks the whole image.
                    bmpdata = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    ptr = (byte*)bmpdata.Scan0.ToPointer();
                    r = 0;
                    for (k = 0; k < pbmp.Height; k++)
                    {
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            r = ptr[2];
                            ptr += 4;
                            if (r != 0)
                            {
                                // The polarity test runs per pixel. When _datapol is neither 0x00
                                // nor 0xff no bit is ever set, yet a byte is still added every 8
                                // pixels, so the output length depends only on the image size.
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                    }
                    // Flushes the last byte when the pixel count is not a multiple of 8; its
                    // unused high bits stay 0.
                    if (i != 0)
                        barlist.Add(mark);
                    pbmp.UnlockBits(bmpdata);
                }
                return barlist;
            }
            /// <summary>
            /// 获取双色位图Byte数组列表，仅适用于黑白,绿黑位图
            /// </summary>
            /// <param name="pbmp">待解析图片</param>
            private unsafe ArrayList GetDBitmapByte(Bitmap pbmp)
            {
                // Two-plane packer. For each row it first emits a bit for every pixel's red byte,
                // then a bit for every pixel's green byte in the same row, with one running bit
                // counter across planes and rows. A byte can therefore straddle the change from
                // one plane or row to the next: with width 4 and height 1, red fills bits 0–3 and
                // green bits 4–7 of the same first byte.
                ArrayList barlist = new ArrayList();
                if (pbmp != null)
                {
                    int i = 0, j, k;
                    byte mark = 0x00;

                    BitmapData bmpdata;
                    byte* ptr;
                    byte[] a, g;
                    bmpdata = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    ptr = (byte*)bmpdata.Scan0.ToPointer();
                    // a and g buffer one row of samples, so the pixel pointer passes each row once
                    // while the planes are written one after the other.
                    a = new byte[pbmp.Width];
                    g = new byte[pbmp.Width];
                    for (k = 0; k < pbmp.Height; k++)
                    {
                        a.Initialize();
                        g.Initialize();
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            a[j] = ptr[2];
                            g[j] = ptr[1];
                            ptr += 4;
                        }
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            if (a[j] != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            if (g[j] != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                    }
                    if (i != 0)
                        barlist.Add(mark);
                    pbmp.UnlockBits(bmpdata);
                }
                return barlist;
            }
            /// <summary>
            /// 获取三色位图Byte数组列表，仅适用于黑白，红，红加绿色图片
            /// </summary>
            /// <param name="pbmp">待解析图片</param>
            private unsafe ArrayList GetFBitmapByte(Bitmap pbmp)
            {
                // Three-plane packer with the same per-row interleaving as GetDBitmapByte (first
                // plane, then second, then third for each row), but the byte taken for each plane
                // comes from _colorSort. With the default {2, 1, 0} the planes are red, green,
                // blue; with {1, 2, 0} the first plane is green. Entries must lie in 0–3, or the
                // read leaves the current pixel.
                ArrayList barlist = new ArrayList();
                if (pbmp != null)
                {
                    int i = 0, j, k;
                    byte mark = 0x00;
                    BitmapData bmpdata;
                    byte* ptr;
                    byte[] r, g, b;
                    bmpdata = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    ptr = (byte*)bmpdata.Scan0.ToPointer();
                    r = new byte[pbmp.Width];
                    g = new byte[pbmp.Width];
                    b = new byte[pbmp.Width];
                    for (k = 0; k < pbmp.Height; k++)
                    {
                        r.Initialize(); g.Initialize();
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            r[j] = ptr[_colorSort[0]];
                            g[j] = ptr[_colorSort[1]];
                            b[j] = ptr[_colorSort[2]];
                            ptr += 4;
                        }
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            if (r[j] != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            if (g[j] != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            if (b[j] != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                    }
                    if (i != 0)
                        barlist.Add(mark);
                    pbmp.UnlockBits(bmpdata);
                }
                return barlist;
            }
            /// <summary>
            /// 取得计时区的外观图片
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public Bitmap GetTimerBitmap(int pwid, int phei)
            {
                // Draws a preview of the whole timer area for the current moment. It formats the
                // distance between DateTime.Now and _desttime into one string, measures label and
                // time with GetStrSize, places them by _singleline and _align, and draws each in
                // its own colour. The bitmap is not cleared, so unpainted pixels keep the new
                // Bitmap's initial contents. The caller owns the returned bitmap and must dispose
                // it.
                Bitmap bmp = new Bitmap(pwid, phei);
                Graphics g = Graphics.FromImage(bmp);
                g.SmoothingMode = SmoothingMode.Default;
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                string drawstr = string.Empty;
                // DateTime.Now is read once, so every component below comes from the same instant.
                DateTime now = System.DateTime.Now;
                // Each component below goes through Math.Abs. The components of a TimeSpan share
                // its sign, so the text is the same whether the reference time lies in the past or
                // the future.
                TimeSpan tspan = now - _desttime;
                if (_dayshow)
                {
                    // Days is the whole-day part only. Hours, minutes and seconds below are either
                    // remainders or folded totals, depending on which larger units are hidden.
                    drawstr = drawstr + Math.Abs(tspan.Days);  //负数转正

                    if (_unittime)
                        drawstr += _daystr;
                }
                // With days shown, hours is the 0–23 remainder. With days hidden it is the total
                // hours, floored when minutes or seconds follow and rounded when hours is the last
                // unit. For a span of 1 day 3 h 40 min: days shown gives 3; days hidden with
                // minutes shown gives floor(27.67) = 27; days hidden with nothing smaller shown
                // gives round(27.67) = 28.
                if (_hourshow)
                {
                    if (_dayshow)
                        drawstr = drawstr + Math.Abs(tspan.Hours);   //负数转正
                    else
                        drawstr = drawstr + ((_minuteshow || _secondshow) ? Math.Floor(Math.Abs(tspan.TotalHours)) : Math.Round(Math.Abs(tspan.TotalHours)));   //负数转正
                    if (_unittime)
                        drawstr += _hourstr;
                }
                // Minutes absorb whatever larger units are hidden. For 1 d 3 h 40 min 10 s: day
                // and hour hidden gives floor(TotalMinutes) = 1660, rounded instead when seconds
                // are hidden; day shown but hour hidden gives 40 + 3 × 60 = 220; hour shown gives
                // the remainder 40.
                if (_minuteshow)
                {
                    if ((!_dayshow) && (!_hourshow)) //精确分钟
                        drawstr = drawstr + (_secondshow ? Math.Floor(Math.Abs(tspan.TotalMinutes)) : Math.Round(Math.Abs(tspan.TotalMinutes)));   //负数转正
                    else if (!_hourshow)            //分钟
                        drawstr = drawstr + (Math.Abs(tspan.Minutes) + Math.Abs(tspan.Hours) * 60);   //负数转正
                    else
                        drawstr = drawstr + Math.Abs(tspan.Minutes);   //负数转正
                    if (_unittime)
                        drawstr += _minutestr;
                }
                // Seconds also absorb hidden larger units. For 1 d 3 h 40 min 10 s: day, hour and
                // minute all hidden gives rounded TotalSeconds = 99610; hour and minute hidden
                // gives 10 + 40 × 60 + 3 × 3600 = 13210; only minute hidden gives 10 + 40 × 60 =
                // 2410; otherwise the remainder 10.
                if (_secondshow)
                {
                    if ((!_dayshow) && (!_hourshow) && (!_minuteshow))
                        drawstr = drawstr + Math.Round(Math.Round(Math.Abs(tspan.TotalSeconds)));   //负数转正
                    else if ((!_hourshow) && (!_minuteshow))
                        drawstr = drawstr + (Math.Abs(tspan.Seconds) + Math.Abs(tspan.Minutes) * 60 + Math.Abs(tspan.Hours) * 3600);   //负数转正
                    else if (!_minuteshow)
                        drawstr = drawstr + (Math.Abs(tspan.Seconds) + Math.Abs(tspan.Minutes) * 60);   //负数转正
                    else
                        drawstr = drawstr + Math.Abs(tspan.Seconds);   //负数转正
                    if (_unittime)
                        drawstr += _secondstr;
                }
                int lastx = 0;
                int lasty = 0;
                //想要涵盖的高度
                int widxxx = 0;
                int heixxx = 0;
                Size textSize = new Size();
                Size timeSize = new Size();
                if (_textshow)
                {
                    textSize = GetStrSize(_text, _font);
                }
                timeSize = GetStrSize(drawstr, _font);
                // One line: label and time form one block, as wide as both together and as tall as
                // the taller. Align 1 centres the block and 2 right-aligns it; 0 or any other
                // value keeps x at 0, as does a block wider than the area. Example: area 96 px,
                // block 60 px, centred gives x = 18. The block is centred vertically the same way.
                if (_singleline)
                {
                    widxxx = textSize.Width + timeSize.Width;
                    heixxx = Math.Max(textSize.Height, timeSize.Height);
                    switch (_align)
                    {
                        case 0://左对齐
                            lastx = 0;
                            break;
                        case 1://中间
                            if (pwid > widxxx)
                                lastx = (pwid - widxxx) / 2;
                            break;
                        case 2:
                            if (pwid > widxxx)
                                lastx = pwid - widxxx;
                            break;
                    }
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 2;
                    if (_textshow)
                        g.DrawString(_text, _font, new SolidBrush(_textcolor), lastx, lasty, StringFormat.GenericTypographic);
                    // The time starts right after the label's measured width. With the label
                    // hidden textSize stays 0×0, so the time starts at the block's own x.
                    g.DrawString(drawstr, _font, new SolidBrush(_timecolor), lastx + textSize.Width, lasty, StringFormat.GenericTypographic);
                }
                else
                {
                    widxxx = Math.Max(textSize.Width, timeSize.Width);
                    heixxx = textSize.Height + timeSize.Height;
                    int midx = 0;
                    switch (_align)
                    {
                        case 0://左对齐
                            lastx = 0;
                            midx = 0;
                            break;
                        case 1://中间
                            if (pwid > widxxx)
                            {
                                lastx = (pwid - textSize.Width) / 2;
                                midx = (pwid - timeSize.Width) / 2;
                            }
                            break;
                        case 2:
                            if (pwid > widxxx)
                            {
                                lastx = pwid - textSize.Width;
                                midx = pwid - timeSize.Width;
                            }
                            break;
                    }
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 3;
                    if (_textshow)
                        g.DrawString(_text, _font, new SolidBrush(_textcolor), lastx, lasty, StringFormat.GenericTypographic);
                    g.DrawString(drawstr, _font, new SolidBrush(_timecolor), midx, textSize.Height + lasty * 2, StringFormat.GenericTypographic);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 取得计时区的文本区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public Bitmap GetTextBitmap(int pwid, int phei)
            {
                // Draws the static part of the timer and records where the changing digits go. It
                // draws only the label on black, and stores in fields the layout and unit flag
                // bits, the digit cell size, each unit string's width, the whole seconds to
                // _desttime and the x/y where the time begins. GetParaBytes serializes exactly
                // these fields, so this method must run with the final font, settings and area
                // size before GetParaBytes.
                DateTime now = System.DateTime.Now;
                TimeSpan tspan = now - _desttime;
                Bitmap bmp = new Bitmap(pwid, phei);
                Graphics g = Graphics.FromImage(bmp);
                // Clearing to black makes unlit pixels zero in every channel, so the packers read
                // them as dark.
                g.Clear(Color.Black);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //设置预留域
                if (_singleline)
                    _flag = 0x0000;
                else
                    _flag = 0x8000;
                // _flag now holds 0x8000 for two lines or 0 for one. The alignment bit is OR'ed in
                // here (centre 0x4000, right 0x2000, left none), the same values GetTimerStruct
                // puts in S_Mark.
                switch (_align)
                {
                    case 0://左对齐
                        _flag = _flag;
                        break;
                    case 1://中间
                        _flag |= 0x4000;
                        break;
                    case 2://右对齐
                        _flag |= 0x2000;
                        break;
                }
                // Each shown unit sets its own bit (day 0x1000, hour 0x800, minute 0x400, second
                // 0x200) whether or not unit text is drawn, so a unit can be shown without any
                // unit string.
                if (_dayshow)
                    _flag |= 0x1000;
                if (_hourshow)
                    _flag |= 0x800;
                if (_minuteshow)
                    _flag |= 0x400;
                if (_secondshow)
                    _flag |= 0x200;
                //设置边框参数 DigitalWidth,DigitalHeight.

                Size szShow = GetStrSize("0", _font);
                // The digit cell is the measured size of "0", clamped to the area: a 16-px-high
                // font in a 12-px-high area gives a 12-px cell.
                _digwid = (short)szShow.Width;
                _dighei = (short)szShow.Height;

                if (_digwid >= pwid)
                    _digwid = (short)pwid;
                if (_dighei >= phei)
                    _dighei = (short)phei;
                // Absolute whole seconds between now and the reference time, rounded by
                // Convert.ToUInt32; a distance beyond uint.MaxValue seconds throws
                // OverflowException. GetParaBytes later replaces this value with the distance from
                // the defaultTime epoch.
                _interval = Convert.ToUInt32(Math.Abs(tspan.TotalSeconds));
                //设置文字坐标
                _x = 0;
                _y = 0;
                // Reallocated on every call, so slots for hidden units, or for every unit when
                // unit text is off, stay 0.
                _widths = new short[4];
                //设置文字域 DrawString();
                string drawstr = string.Empty;
                // drawstr is built only so the time text can be measured; this method never draws
                // the digits or the units.
                if (_dayshow)
                {
                    drawstr = drawstr + Math.Abs(tspan.Days);
                    if (_unittime)
                    {
                        _widths[0] = (short)GetStrSize(_daystr, _font).Width;
                        drawstr += _daystr;
                    }
                }
                if (_hourshow)
                {
                    if (_dayshow)
                        drawstr = drawstr + Math.Abs(tspan.Hours);
                    else
                        drawstr = drawstr + ((_minuteshow || _secondshow) ? Math.Floor(Math.Abs(tspan.TotalHours)) : Math.Round(Math.Abs(tspan.TotalHours)));
                    if (_unittime)
                    {
                        _widths[1] = (short)GetStrSize(_hourstr, _font).Width;
                        drawstr += _hourstr;
                    }
                }
                if (_minuteshow)
                {
                    if ((!_dayshow) && (!_hourshow)) //精确分钟
                        drawstr = drawstr + (_secondshow ? Math.Floor(Math.Abs(tspan.TotalMinutes)) : Math.Round(Math.Abs(tspan.TotalMinutes)));
                    else if (!_hourshow)            //分钟
                        drawstr = drawstr + (Math.Abs(tspan.Minutes) + Math.Abs(tspan.Hours) * 60);
                    else
                        drawstr = drawstr + Math.Abs(tspan.Minutes);
                    if (_unittime)
                    {
                        _widths[2] = (short)GetStrSize(_minutestr, _font).Width;
                        drawstr += _minutestr;
                    }
                }
                if (_secondshow)
                {
                    if ((!_dayshow) && (!_hourshow) && (!_minuteshow))
                        drawstr = drawstr + Math.Round(Math.Round(Math.Abs(tspan.TotalSeconds)));
                    else if ((!_hourshow) && (!_minuteshow))
                        drawstr = drawstr + (Math.Abs(tspan.Seconds) + Math.Abs(tspan.Minutes) * 60 + Math.Abs(tspan.Hours) * 3600);
                    else if (!_minuteshow)
                        drawstr = drawstr + (Math.Abs(tspan.Seconds) + Math.Abs(tspan.Minutes) * 60);
                    else
                        drawstr = drawstr + Math.Abs(tspan.Seconds);
                    if (_unittime)
                    {
                        _widths[3] = (short)GetStrSize(_secondstr, _font).Width;
                        drawstr += _secondstr;
                    }
                }

                int lastx = 0;
                int lasty = 0;
                //想要涵盖的高度
                int widxxx = 0;
                int heixxx = 0;
                Size textSize = new Size();
                Size timeSize = new Size();
                if (_textshow)
                {
                    textSize = GetStrSize(_text, _font);
                }
                timeSize = GetStrSize(drawstr, _font);
                // One line: whatever _align says, the label goes at x 0 and the time start is
                // recorded right after it; only vertical centring is applied. The alignment choice
                // still reaches the output through the flag bits set above.
                if (_singleline)
                {
                    widxxx = textSize.Width + timeSize.Width;
                    heixxx = Math.Max(textSize.Height, timeSize.Height);
                    switch (_align)
                    {
                        case 0://左对齐
                            lastx = 0;
                            break;
                        case 1:
                            lastx = 0;
                            break;
                        case 2:
                            lastx = 0;
                            break;
                    }
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 2;
                    if (_textshow)
                        g.DrawString(_text, _font, new SolidBrush(_textcolor), lastx, lasty, StringFormat.GenericTypographic);
                    // The (short) casts are unchecked, so a position above 32767 wraps to a
                    // negative value.
                    _x = (short)(lastx + textSize.Width);
                    _y = (short)lasty;
                }
                else
                {
                    //时间的尺寸
                    widxxx = Math.Max(textSize.Width, timeSize.Width);
                    // Two lines: only the label is aligned horizontally, and a label wider than
                    // the area gives a negative x under centre or right alignment. _x takes the
                    // label's x, and _y the top of the time line from the same one-third split as
                    // the preview.
                    heixxx = textSize.Height + timeSize.Height;
                    switch (_align)
                    {
                        case 0://左对齐
                            lastx = 0;
                            break;
                        case 1://中间
                            lastx = (pwid - textSize.Width) / 2;
                            break;
                        case 2:
                            lastx = pwid - textSize.Width;
                            break;
                    }
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 3;
                    if (_textshow)
                        g.DrawString(_text, _font, new SolidBrush(_textcolor), lastx, lasty, StringFormat.GenericTypographic);
                    _x = (short)lastx;
                    _y = (short)(textSize.Height + lasty * 2);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 取得计时区的数字区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public Bitmap GetDigiBitmap(int pwid, int phei)
            {
                // Vertical strip of the ten digits 0–9 in the time colour on black, one cell per
                // digit. The cell size comes from GetStrSize("0"), clamped to the area. Digit i is
                // drawn at y = i × measured height, so with height 16 digit 7 starts at y 112.
                // Every digit is drawn at x 0, so narrower glyphs sit at the cell's left edge.
                int binwid = pwid;
                int binhei = phei;
                //数字边框尺寸
                Size szShow = GetStrSize("0", _font);
                if (szShow.Width < pwid)
                    binwid = szShow.Width;
                if (szShow.Height < phei)
                    binhei = szShow.Height;
                Bitmap bmp = new Bitmap(binwid, binhei * 10);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.Black);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                for (int i = 0; i < 10; i++)
                {
                    //画文字
                    g.DrawString(i.ToString(), _font, new SolidBrush(_timecolor), 0, i * szShow.Height, StringFormat.GenericTypographic);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 取得计时区的星期日期单位区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public Bitmap GetDayBitmap(string ptype, int pwid, int phei)
            {
                // Renders one string in the time colour on a black bitmap sized to the measured
                // string and clamped to pwid × phei. An empty ptype returns null, so callers must
                // check the result before using it.
                int binwid = pwid;
                int binhei = phei;
                string dpstr = ptype;
                Bitmap bmp = null;
                if (dpstr == string.Empty)
                {
                    return bmp;
                }
                //年月日星期尺寸
                Size szShow = GetStrSize(dpstr, _font);
                if (szShow.Width < pwid)
                    binwid = szShow.Width;
                if (szShow.Height < phei)
                    binhei = szShow.Height;
                bmp = new Bitmap(binwid, binhei);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.Black);

                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //画文字
                g.DrawString(dpstr, _font, new SolidBrush(_timecolor), 0, 0, StringFormat.GenericTypographic);
                g.Dispose();
                return bmp;
            }

            /// <summary>
            /// 取得计时区的结构体
            /// </summary>
            /// <returns></returns>
            public TimerStruct GetTimerStruct(string pindex)
            {
                // Builds the timer descriptor without drawing a preview: alignment and unit bits
                // in S_Mark, unit widths, the time's offset within the area, the digit cell size,
                // seconds between the defaultTime epoch and _desttime, and one or two packed
                // bitmaps in S_Data. The first S_Data entry is always the digit strip 0–9; the
                // second, present only when some unit width is non-zero, is the unit strip. Each
                // entry is a list from GetBitmapByte, so its layout follows _colornum and
                // _datapol.
                TimerStruct _timer = new TimerStruct();
                //计时序号
                _timer.TimerIndex = pindex;
                if (_singleline == false)
                    _timer.S_Mark = 0x8000;
                else
                    _timer.S_Mark = 0x0000;
                switch (_align)
                {
                    case 0://左对齐
                        _timer.S_Mark = _timer.S_Mark;
                        break;
                    case 1://中间
                        _timer.S_Mark |= 0x4000;
                        break;
                    case 2://右对齐
                        _timer.S_Mark |= 0x2000;
                        break;
                }
                // szShow becomes the label's size below. It serves as the time's left offset on
                // one line and as the label row's height on two lines.
                Size szShow = new Size(0, 0);
                Size szJoin = new Size(0, 0);
                if (_text != string.Empty || _text != "")
                {
                    szShow = GetStrSize(_text, _font);
                }

                //所有格式的字体高度都是一样
                string str = string.Empty;
                short j = 0;
                _timer.S_TextWidth = new UInt16[4];
                // The interval is measured from this fixed epoch rather than from now, so it does
                // not depend on when the descriptor is built; GetParaBytes uses the same epoch.
                DateTime defaultTime = new DateTime(2000, 1, 1, 0, 0, 0);
                TimeSpan tspan = defaultTime - _desttime;
                if (_dayshow)
                {
                    _timer.S_Mark |= 0x1000;
                    // Unit text counts only when _unittime is on. Each shown unit adds its string
                    // to str, whose measured size gives the unit strip's height, and stores its
                    // own width in that unit's slot.
                    if (_unittime)
                    {
                        j++;
                        str += _daystr;
                        _timer.S_TextWidth[0] = Convert.ToUInt16(GetStrSize(_daystr, _font).Width);
                    }
                }
                if (_hourshow)
                {
                    _timer.S_Mark |= 0x800;
                    if (_unittime)
                    {
                        j++;
                        str += _hourstr;
                        _timer.S_TextWidth[1] = Convert.ToUInt16(GetStrSize(_hourstr, _font).Width);
                    }
                }
                if (_minuteshow)
                {
                    _timer.S_Mark |= 0x400;
                    if (_unittime)
                    {
                        j++;
                        str += _minutestr;
                        _timer.S_TextWidth[2] = Convert.ToUInt16(GetStrSize(_minutestr, _font).Width);
                    }
                }
                if (_secondshow)
                {
                    _timer.S_Mark |= 0x200;
                    if (_unittime)
                    {
                        j++;
                        str += _secondstr;
                        _timer.S_TextWidth[3] = Convert.ToUInt16(GetStrSize(_secondstr, _font).Width);
                    }
                }
                // szJoin measures all shown unit strings run together. Its height is the font's
                // pixel height from GetStrSize, so even an empty str gets a full-height strip.
                szJoin = GetStrSize(str, _font);
                int cy = 0;
                // Two lines: the free height is split into thirds as in the preview, and the time
                // row starts one more third below the label. Example: S_Height 40, label 16, units
                // 16: (40 − 32) / 3 = 2, doubled to 4, plus 16 gives S_ToTop 20. On two lines the
                // time always starts at x 0.
                if (!_singleline)//多行
                {
                    if (_text != string.Empty || _text != "")
                    {
                        cy = (s_height - (szShow.Height + szJoin.Height)) / 3;
                        if (cy < 0) cy = 0;
                        cy *= 2;
                        cy += szShow.Height;
                    }
                    else
                    {
                        cy = (s_height - szJoin.Height) / 2;
                        // Clamped to 0 so a tall font cannot give a negative offset, which
                        // Convert.ToUInt16 would throw on; the two-line branch with text clamps
                        // the same way.
                        if (cy < 0) cy = 0;
                    }
                    _timer.S_ToLeft = 0;
                    _timer.S_ToTop = Convert.ToUInt16(cy);
                }
                else
                {
                    // One line: the time starts right after the label (S_ToLeft is the label's
                    // width), and the taller of label and unit text is centred vertically; height
                    // 32 with 16-px text gives 8.
                    cy = (s_height - Math.Max(szShow.Height, szJoin.Height)) / 2;
                    if (cy < 0) cy = 0;
                    _timer.S_ToLeft = Convert.ToUInt16(szShow.Width);
                    _timer.S_ToTop = Convert.ToUInt16(cy);
                }
                //从左上开始绘制
                Size szC = GetStrSize("0", _font);
                // The digit cell here is the unclamped size of "0". Unlike GetTextBitmap, it is
                // not limited to the area.
                _timer.S_DigitalWidth = Convert.ToUInt16(szC.Width);
                _timer.S_DigitalHeight = Convert.ToUInt16(szC.Height);
                // Convert.ToUInt32 rounds to the nearest whole second and throws OverflowException
                // for a distance beyond uint.MaxValue seconds.
                _timer.S_Interval = Convert.ToUInt32(Math.Abs(tspan.TotalSeconds));
                _timer.S_Data = new ArrayList();

                SolidBrush redbrush = new SolidBrush(_timecolor);
                // Digit strip: ten cells side by side, each as wide as "0", with digit i at x = i
                // × cell width; GetBitmapByte then packs it. This strip is horizontal, whereas the
                // preview strip from GetDigiBitmap is vertical.
                Bitmap yes = new Bitmap(szC.Width * 10, szC.Height);
                Graphics g = Graphics.FromImage(yes);
                g.Clear(Color.Black);
                int i = 0;
                for (i = 0; i < 10; ++i)
                {
                    g.DrawString(i.ToString(), _font, redbrush, new Point(i * szC.Width, 0), StringFormat.GenericTypographic);
                }
                g.Dispose();
                // S_Data holds whole lists as its elements, one ArrayList of bytes per strip, not
                // a flat run of bytes.
                _timer.S_Data.Add(GetBitmapByte(yes));
                // Sum of the four unit widths. Hidden units, and all units when unit text is off,
                // add 0, so no unit strip is built unless some unit text is shown.
                int totalw = _timer.S_TextWidth[0] + _timer.S_TextWidth[1] + _timer.S_TextWidth[2] + _timer.S_TextWidth[3];
                if (totalw > 0)
                {
                    Bitmap bb = new Bitmap(totalw, szJoin.Height);
                    Graphics gg = Graphics.FromImage(bb);
                    gg.Clear(Color.Black);
                    if (_unittime)
                    {
                        if (_dayshow)
                        {
                            // Each unit is drawn at totalw minus the widths of itself and all
                            // later units, which packs them left to right as day, hour, minute,
                            // second. With four 16-px widths: day at 0, hour 16, minute 32, second
                            // 48. A hidden unit has width 0 and takes no room.
                            gg.DrawString(_daystr, _font, redbrush, new Point(totalw - (_timer.S_TextWidth[0] + _timer.S_TextWidth[1] + _timer.S_TextWidth[2] + _timer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            j--;
                        }
                        if (_hourshow)
                        {
                            gg.DrawString(_hourstr, _font, redbrush, new Point(totalw - (_timer.S_TextWidth[1] + _timer.S_TextWidth[2] + _timer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            j--;
                        }
                        if (_minuteshow)
                        {
                            gg.DrawString(_minutestr, _font, redbrush, new Point(totalw - (_timer.S_TextWidth[2] + _timer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            j--;
                        }
                        if (_secondshow)
                        {
                            gg.DrawString(_secondstr, _font, redbrush, new Point(totalw - (_timer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            j--;
                        }
                    }
                    gg.Dispose();
                    _timer.S_Data.Add(GetBitmapByte(bb));
                    bb.Dispose();
                }
                // The brush and digit strip are disposed once packing is done; S_Data holds only
                // plain bytes and refers to neither.
                redbrush.Dispose();
                yes.Dispose();
                return _timer;
            }
            /// <summary>
            /// 取得计时区(含年月日)数据长度
            /// </summary>
            /// <param name="pindex"></param>
            /// <returns></returns>
            public int GetTimerByteLength(int pindex)
            {
                // Total byte size of a timer record: the 22-byte header GetParaBytes produces plus
                // the length of every packed list in S_Data. It builds a complete TimerStruct,
                // rendering and packing both strips, just to count, so the result follows the
                // current font, settings and _colornum.
                int i = 22;
                TimerStruct _timer = GetTimerStruct(pindex.ToString());
                for (int j = 0; j < _timer.S_Data.Count; j++)
                {
                    i += ((System.Collections.ArrayList)_timer.S_Data[j]).Count;
                }
                return i;
            }
            /// <summary>
            /// 取得计时区参数字节数组
            /// </summary>
            /// <returns></returns>
            public byte[] GetParaBytes()
            {
                // Serializes the 22-byte timer header, each value little-endian: bytes 0–1 flags,
                // 2–3 x, 4–5 y, 6–7 digit width, 8–9 digit height, 10–17 the four unit widths,
                // 18–21 interval. The interval is recomputed here from the distance between
                // _desttime and the defaultTime epoch. Every other value is whatever GetTextBitmap
                // last stored.
                DateTime defaultTime = new DateTime(2000, 1, 1, 0, 0, 0);
                TimeSpan tspan = _desttime - defaultTime;
                // The (uint) cast truncates toward zero, while GetTimerStruct's Convert.ToUInt32
                // rounds. The two can therefore differ by one second when the reference time
                // carries a fractional second.
                _interval = (uint)Math.Abs(tspan.TotalSeconds);
                byte[] b = new byte[22];
                b[0] = Convert.ToByte(_flag & 0xff);
                b[1] = Convert.ToByte((_flag >> 8) & 0xff);
                // The shorts are shifted as ints and masked to 0–255, so Convert.ToByte never
                // throws. A negative value is written in two's complement: -1 becomes 0xFF 0xFF.
                b[2] = Convert.ToByte(_x & 0xff);
                b[3] = Convert.ToByte((_x >> 8) & 0xff);
                b[4] = Convert.ToByte(_y & 0xff);
                b[5] = Convert.ToByte((_y >> 8) & 0xff);
                b[6] = Convert.ToByte(_digwid & 0xff);
                b[7] = Convert.ToByte((_digwid >> 8) & 0xff);
                b[8] = Convert.ToByte(_dighei & 0xff);
                b[9] = Convert.ToByte((_dighei >> 8) & 0xff);
                b[10] = Convert.ToByte(_widths[0] & 0xff);
                b[11] = Convert.ToByte((_widths[0] >> 8) & 0xff);
                b[12] = Convert.ToByte(_widths[1] & 0xff);
                b[13] = Convert.ToByte((_widths[1] >> 8) & 0xff);
                b[14] = Convert.ToByte(_widths[2] & 0xff);
                b[15] = Convert.ToByte((_widths[2] >> 8) & 0xff);
                b[16] = Convert.ToByte(_widths[3] & 0xff);
                b[17] = Convert.ToByte((_widths[3] >> 8) & 0xff);
                b[18] = Convert.ToByte(_interval & 0xff);
                b[19] = Convert.ToByte((_interval >> 8) & 0xff);
                b[20] = Convert.ToByte((_interval >> 16) & 0xff);
                b[21] = Convert.ToByte((_interval >> 24) & 0xff);
                return b;
            }
            #endregion
            #endregion
        }
        #endregion

        #region 新增Countdown数字日期时间区(另含内码部分，另含设置处理)

        /// <summary>
        /// 设置内容
        /// </summary>
        [Serializable]
        public class F70WDiaitall
        {

            #region Diaitall属性
            /// <summary>
            /// Defaults to false here, so the label, date, day name and time stack vertically
            /// unless changed.
            /// </summary>
            protected bool _singleline = false;
            protected Font _font = new Font("宋体", 9);
            protected int _align = 1;
            protected bool _textshow = false;
            protected string _text = string.Empty;
            protected Color _textcolor = Color.Red;
            /// <summary>
            /// Read only by ConvertToBytes. There it decides which of the high bits 0x8000, 0x4000
            /// and 0x2000 each R, G and B channel of a part's colour sets in that part's y
            /// coordinates.
            /// </summary>
            protected int[] _colorSort = new Int32[3] { 2, 1, 0 };
            protected string _picname = string.Empty;
            /// <summary>
            /// Matched against fixed patterns in GetLocation and in both layout bitmap methods. An
            /// unrecognised pattern leaves the date digit slots unchanged and draws an empty date
            /// string.
            /// </summary>
            protected bool _dateshow = true;
            protected string _dateformat = "yyyy-MM-dd";
            protected Color _datecolor = Color.Red;
            protected bool _weekshow = true;
            /// <summary>
            /// "Mon" selects three-letter English day names. Any other value selects Chinese names
            /// in GetWeekStr and single Chinese characters in the day-name strips.
            /// </summary>
            protected string _weekformat = "Mon";
            protected Color _weekcolor = Color.Red;
            protected bool _timeshow = true;
            /// <summary>
            /// Passed straight to DateTime.ToString for the preview, and compared against six fixed
            /// patterns for digit positions, background text and flag bits.
            /// </summary>
            protected string _timeformat = "HH:mm:ss";
            protected Color _timecolor = Color.Red;
            /// <summary>
            /// ConvertToBytes writes only its low 8 bits, as header byte 1.
            /// </summary>
            protected int _timejet = 0;
            /// <summary>
            /// Digit cell size; _weekwid and _weekhei below hold the day-name cell size.
            /// GetLocation, the *NumBitmap methods, GetNumBytes and GetWeekBytes each overwrite
            /// some of them, and ConvertToBytes writes whatever the last of these calls left.
            /// </summary>
            protected int _digiwid = 0;
            protected int _digihei = 0;
            protected int _weekwid = 0;
            protected int _weekhei = 0;
            /// <summary>
            /// Thirteen slots: 0–1 the last two year digits, 2–3 month, 4–5 day, 6 the day-name
            /// cell, 7–8 hour, 9–10 minute, 11–12 second. GetLocation fills them and ConvertToBytes
            /// serializes all 13.
            /// </summary>
            protected Point[] _loca = new Point[13];
            protected List<Bitmap> _destbmp = new List<Bitmap>(3);
            /// <summary>
            /// Top-left of the four drawn parts in area pixels: 0 label, 1 date, 2 day name, 3
            /// time. The two layout bitmap methods reset and refill it, and GetLocation reads
            /// entries 1–3. One of those methods must therefore run before GetLocation or
            /// ConvertToBytes, otherwise every position is based at (0, 0).
            /// </summary>
            private Point[] location = new Point[4];
            #region Diaitall属性
            /// <summary>
            /// Same polarity meaning as in F70WTimer: 0xff sets bits for lit red bytes, 0x00 for
            /// dark ones, anything else sets none.
            /// </summary>
            private byte _datapol;
            private int s_width;
            private int s_height;
            private string s_borderEff;
            private int s_borderSp;
            private string s_borderFilePath;
            private string s_backGdEff;
            private int s_backGdSp;
            private string s_backFilePath;
            private int s_borderWid;

            public bool Singleline
            {
                get { return _singleline; }
                set { _singleline = value; }
            }
            public Font TextFont
            {
                get { return _font; }
                set { _font = value; }
            }
            public int Align
            {
                get { return _align; }
                set { _align = value; }
            }
            public bool Textshow
            {
                get { return _textshow; }
                set { _textshow = value; }
            }
            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }
            public Color TextColor
            {
                get { return _textcolor; }
                set { _textcolor = value; }
            }
            public string PicName
            {
                get { return _picname; }
                set { _picname = value; }
            }
            public bool Dateshow
            {
                get { return _dateshow; }
                set { _dateshow = value; }
            }
            public string Dateformat
            {
                get { return _dateformat; }
                set { _dateformat = value; }
            }
            public Color DateColor
            {
                get { return _datecolor; }
                set { _datecolor = value; }
            }
            public bool Weekshow
            {
                get { return _weekshow; }
                set { _weekshow = value; }
            }
            public string Weekformat
            {
                get { return _weekformat; }
                set { _weekformat = value; }
            }
            public Color WeekColor
            {
                get { return _weekcolor; }
                set { _weekcolor = value; }
            }
            public bool Timeshow
            {
                get { return _timeshow; }
                set { _timeshow = value; }
            }
            public string Timeformat
            {
                get { return _timeformat; }
                set { _timeformat = value; }
            }
            public Color TimeColor
            {
                get { return _timecolor; }
                set { _timecolor = value; }
            }
            /// <summary>
            /// As in F70WTimer, the setter copies the array and the getter returns the stored array
            /// itself.
            /// </summary>
            public int[] ColorSort
            {
                get { return _colorSort; }
                set
                {
                    _colorSort = new int[value.Length];
                    value.CopyTo(_colorSort, 0);
                }
            }


            public int Timejet
            {
                get { return _timejet; }
                set { _timejet = value; }
            }
            public List<Bitmap> Destbmp
            {
                get { return _destbmp; }
                set { _destbmp = value; }
            }
            /// <summary>
            /// Exposes _loca, the 13 digit slots, not the private location array of part origins.
            /// </summary>
            public Point[] Location
            {
                get { return _loca; }
                set { _loca = value; }
            }
            public int Digiwid
            {
                set { _digiwid = value; }
            }
            public int Digihei
            {
                set { _digihei = value; }
            }
            public int Weekwid
            {
                set { _weekwid = value; }
            }
            public int Weekhei
            {
                set { _weekhei = value; }
            }
            public byte DataPol
            {
                set { _datapol = value; }
            }
            public int S_Width
            {
                get { return s_width; }
                set { s_width = value; }
            }
            public int S_Height
            {
                get { return s_height; }
                set { s_height = value; }
            }
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff
            {
                get { return s_borderEff; }
                set { s_borderEff = value; }
            }
            /// <summary>
            /// 边框速度
            /// </summary>
            public int S_BorderSp
            {
                get { return s_borderSp; }
                set { s_borderSp = value; }
            }
            /// <summary>
            /// 边框全路径名称 包含文件名和扩展名
            /// </summary>
            public string S_BorderFilePath
            {
                get { return s_borderFilePath; }
                set { s_borderFilePath = value; }
            }
            /// <summary>
            /// 背景入场效果
            /// </summary>
            public string S_BackGdEff
            {
                get { return s_backGdEff; }
                set { s_backGdEff = value; }
            }
            /// <summary>
            /// 背景滚动速度
            /// </summary>
            public int S_BackGdSp
            {
                get { return s_backGdSp; }
                set { s_backGdSp = value; }
            }
            public string S_BackFilePath
            {
                get { return s_backFilePath; }
                set { s_backFilePath = value; }
            }
            public int S_BorderWid
            {
                get { return s_borderWid; }
                set { s_borderWid = value; }
            }
            #endregion
            #endregion
            #region 构造方法
            /// <summary>
            /// Restores the defaults: two-line layout, centred, label hidden, date as yyyy-MM-dd,
            /// English day names, time as HH:mm:ss, every part red, a 9-point font, and fresh,
            /// all-zero position arrays.
            /// </summary>
            public F70WDiaitall()
            {
                _singleline = false;
                _font = new Font("宋体", 9);
                _align = 1;
                _textshow = false;
                _text = string.Empty;
                _textcolor = Color.Red;
                _colorSort = new Int32[3] { 2, 1, 0 };
                _picname = string.Empty;
                _dateshow = true;
                _dateformat = "yyyy-MM-dd";
                _datecolor = Color.Red;
                _weekshow = true;
                _weekformat = "Mon";
                _weekcolor = Color.Red;
                _timeshow = true;
                _timeformat = "HH:mm:ss";
                _timecolor = Color.Red;
                _timejet = 0;
                _destbmp = new List<Bitmap>(3);
                _loca = new Point[13];
                location = new Point[4];
            }
            #endregion
            #region 方法
            /// <summary>
            /// 取得diatall区的坐标值
            /// </summary>
            public void GetLocation()
            {
                // Computes the 13 digit slots in _loca from the part origins in location. The
                // digit cell is the width of "8", clamped to the area, and the gap after a Chinese
                // unit character is the width of "年". Formats with ':', '-' or '/' separators
                // count each separator as one digit wide. Only the recognised date, week and time
                // patterns update their slots; others keep earlier values.
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szShow = g.MeasureString("8", _font, int.MaxValue, StringFormat.GenericTypographic);
                //年月日星期尺寸
                SizeF szSpace = g.MeasureString("年", _font, int.MaxValue, StringFormat.GenericTypographic);
                //取得间距和数字边框大小
                int spacewid = (int)Math.Round(szSpace.Width);
                _digiwid = (int)Math.Round(szShow.Width);
                _digihei = (int)Math.Round(szShow.Height);
                // Clamping keeps a digit cell from exceeding the area, e.g. a 14-px-high glyph in
                // a 12-px area gives 12.
                if (_digiwid > s_width)
                    _digiwid = s_width;
                if (_digihei > s_height)
                    _digihei = s_height;
                //设置各数字文字坐标
                if (_dateshow)
                {
                    switch (_dateformat)
                    {
                        case "yyyy年MM月dd日":
                            // yyyy年MM月dd日 with digit width 8, unit width 16 and date origin x 0:
                            // year digits at 16 and 24, right after the fixed "20" the background
                            // draws; month at 8 × 4 + 16 = 48 and 56; day at 8 × 6 + 32 = 80 and
                            // 88.
                            _loca[0] = new Point(location[1].X + _digiwid * 2, location[1].Y);
                            _loca[1] = new Point(location[1].X + _digiwid * 3, location[1].Y);
                            _loca[2] = new Point(location[1].X + _digiwid * 4 + spacewid, location[1].Y);
                            _loca[3] = new Point(location[1].X + _digiwid * 5 + spacewid, location[1].Y);
                            _loca[4] = new Point(location[1].X + _digiwid * 6 + spacewid * 2, location[1].Y);
                            _loca[5] = new Point(location[1].X + _digiwid * 7 + spacewid * 2, location[1].Y);
                            break;
                        case "yyyy-MM-dd":
                        case "yyyy/MM/dd":
                            // Separator formats count the separator as one digit width, so with
                            // width 8 the six slots fall at 16, 24, 40, 48, 64 and 72.
                            _loca[0] = new Point(location[1].X + _digiwid * 2, location[1].Y);
                            _loca[1] = new Point(location[1].X + _digiwid * 3, location[1].Y);
                            _loca[2] = new Point(location[1].X + _digiwid * 4 + _digiwid, location[1].Y);
                            _loca[3] = new Point(location[1].X + _digiwid * 5 + _digiwid, location[1].Y);
                            _loca[4] = new Point(location[1].X + _digiwid * 6 + _digiwid * 2, location[1].Y);
                            _loca[5] = new Point(location[1].X + _digiwid * 7 + _digiwid * 2, location[1].Y);
                            break;
                        case "MM/dd/yyyy":
                            // MM/dd/yyyy: month first at 0 and 8, day at 24 and 32, and the year's
                            // last two digits at 64 and 72, character positions 8 and 9 of the
                            // ten. Slots 0–1 still mean the year, so only x changes, not slot
                            // meaning.
                            _loca[0] = new Point(location[1].X + _digiwid * 6 + _digiwid * 2, location[1].Y);
                            _loca[1] = new Point(location[1].X + _digiwid * 7 + _digiwid * 2, location[1].Y);
                            _loca[2] = new Point(location[1].X + 0, location[1].Y);
                            _loca[3] = new Point(location[1].X + _digiwid, location[1].Y);
                            _loca[4] = new Point(location[1].X + _digiwid * 2 + _digiwid, location[1].Y);
                            _loca[5] = new Point(location[1].X + _digiwid * 3 + _digiwid, location[1].Y);
                            break;
                    }
                }
                if (_weekshow)
                {
                    // For the Chinese format the day character sits two unit widths in, past the
                    // two-character prefix the background draws; English names start at the
                    // day-name origin. Any other format leaves slot 6 unchanged.
                    string str = "日";
                    switch (_weekformat)
                    {
                        case "星期一":
                            str = "年";
                            _loca[6] = new Point(location[2].X + spacewid * 2, location[2].Y);
                            break;
                        case "Mon":
                            str = "Mon";
                            _loca[6] = new Point(location[2].X, location[2].Y);
                            break;
                    }
                    // The measured string gives the day-name cell: "Mon" for English, otherwise a
                    // single Chinese character.
                    SizeF sz = g.MeasureString(str, _font, int.MaxValue, StringFormat.GenericTypographic);
                    _weekwid = (int)Math.Round(sz.Width);
                    _weekhei = (int)Math.Round(sz.Height);

                }
                if (_timeshow)
                {
                    switch (_timeformat)
                    {
                        // Unit-character formats: hour digits at 0 and one digit width, minutes
                        // after one unit width, seconds after two. The 時 and 时 spellings share
                        // this layout.
                        case "HH时mm分ss秒":
                        case "HH時mm分ss秒":
                            _loca[7] = new Point(location[3].X, location[3].Y);
                            _loca[8] = new Point(location[3].X + _digiwid, location[3].Y);
                            _loca[9] = new Point(location[3].X + _digiwid * 2 + spacewid, location[3].Y);
                            _loca[10] = new Point(location[3].X + _digiwid * 3 + spacewid, location[3].Y);
                            _loca[11] = new Point(location[3].X + _digiwid * 4 + spacewid * 2, location[3].Y);
                            _loca[12] = new Point(location[3].X + _digiwid * 5 + spacewid * 2, location[3].Y);
                            break;
                        case "HH时mm分":
                        case "HH時mm分":
                            // Hour-minute formats put the two seconds slots at (0, 0).
                            _loca[7] = new Point(location[3].X, location[3].Y);
                            _loca[8] = new Point(location[3].X + _digiwid, location[3].Y);
                            _loca[9] = new Point(location[3].X + _digiwid * 2 + spacewid, location[3].Y);
                            _loca[10] = new Point(location[3].X + _digiwid * 3 + spacewid, location[3].Y);
                            _loca[11] = new Point();
                            _loca[12] = new Point();
                            break;
                        // Colon formats count each ':' as one digit width: with width 8 the slots
                        // are 0, 8, 24, 32, 48, 56.
                        case "HH:mm:ss":
                            _loca[7] = new Point(location[3].X, location[3].Y );
                            _loca[8] = new Point(location[3].X + _digiwid, location[3].Y );
                            _loca[9] = new Point(location[3].X + _digiwid * 2 + _digiwid, location[3].Y );
                            _loca[10] = new Point(location[3].X + _digiwid * 3 + _digiwid, location[3].Y );
                            _loca[11] = new Point(location[3].X + _digiwid * 4 + _digiwid * 2, location[3].Y );
                            _loca[12] = new Point(location[3].X + _digiwid * 5 + _digiwid * 2, location[3].Y );
                            break;
                        case "HH:mm":
                            _loca[7] = new Point(location[3].X, location[3].Y );
                            _loca[8] = new Point(location[3].X + _digiwid, location[3].Y );
                            _loca[9] = new Point(location[3].X + _digiwid * 2 + _digiwid, location[3].Y );
                            _loca[10] = new Point(location[3].X + _digiwid * 3 + _digiwid, location[3].Y );
                            _loca[11] = new Point();
                            _loca[12] = new Point();
                            break;
                    }
                }
                g.Dispose();
            }
            /// <summary>
            /// 取得当天的星期字串
            /// </summary>
            /// <returns></returns>
            public virtual String GetWeekStr()
            {
                // Returns today's weekday name from DateTime.Now: three-letter English when the
                // format is "Mon", otherwise the Chinese three-character form. The result depends
                // on the local clock at the moment of the call.
                String tempStr = "";
                bool yesorno = true;    //true "星期"  false "Week"
                if (_weekformat == "Mon")
                {
                    yesorno = false;
                }
                DateTime nowDate1 = DateTime.Now;
                switch (nowDate1.DayOfWeek)
                {
                    case DayOfWeek.Monday: if (yesorno)
                            tempStr = "星期一";
                        else
                            tempStr = "Mon";
                        break;
                    case DayOfWeek.Tuesday: if (yesorno)
                            tempStr = "星期二";
                        else
                            tempStr = "Tue";
                        break;
                    case DayOfWeek.Wednesday: if (yesorno)
                            tempStr = "星期三";
                        else
                            tempStr = "Wed";
                        break;
                    case DayOfWeek.Thursday: if (yesorno)
                            tempStr = "星期四";
                        else
                            tempStr = "Thu";
                        break;
                    case DayOfWeek.Friday: if (yesorno)
                            tempStr = "星期五";
                        else
                            tempStr = "Fri";
                        break;
                    case DayOfWeek.Saturday: if (yesorno)
                            tempStr = "星期六";
                        else
                            tempStr = "Sat";
                        break;
                    case DayOfWeek.Sunday: if (yesorno)
                            tempStr = "星期日";
                        else
                            tempStr = "Sun";
                        break;
                }
                return tempStr;
            }
            /// <summary>
            /// 取得diatall区的外观图片
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public virtual Bitmap GetdiaitallBitmap(int pwid, int phei)
            {
                // Draws a preview of the whole panel with the current date, day name and time, and
                // also refills location, the part origins GetLocation reads. Date and time widths
                // are measured from the format pattern text itself (for example "yyyy-MM-dd"), not
                // from the formatted value, so the layout stays put as values change.
                int lastx = 0;
                int lasty = 0;
                //想要涵盖的宽高
                int widxxx = 0;
                int heixxx = 0;
                //文字区域尺寸
                Size showSize = new Size();
                //时间区域尺寸
                Size shijianSize = new Size();
                //年月日区域尺寸
                Size showsSize = new Size();
                //星期区域尺寸
                Size szW = new Size();
                //间距宽度
                int timewid = 0;
                //间距个数
                int timehei = 0;
                // One brush per part, so the label, date, day name and time can each keep their
                // own colour.
                SolidBrush brush = new SolidBrush(_textcolor);
                SolidBrush brushr = new SolidBrush(_datecolor);
                SolidBrush brushw = new SolidBrush(_weekcolor);
                SolidBrush brushs = new SolidBrush(_timecolor);
                //清除坐标
                location = new Point[4];
                Bitmap bmp = new Bitmap(1, 1);
                Graphics graph = Graphics.FromImage(bmp);
                graph.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

                // timewid, the gap between parts, is the width of one character "国". timehei
                // counts the gaps: one before each shown part that has something shown before it.
                SizeF szSpace = graph.MeasureString("国", _font, int.MaxValue, StringFormat.GenericTypographic);
                Bitmap bmpp;
                Graphics g;
                string temp;
                string wStr;
                string tStr;
                //取得间距
                timewid = (int)szSpace.Width;
                if (_textshow)
                {
                    SizeF sz = graph.MeasureString(_text, _font, int.MaxValue, StringFormat.GenericTypographic);
                    showSize = sz.ToSize();
                }

                // The date needs a gap only when a non-empty label precedes it; the week and time
                // checks below extend the same rule.
                if (_dateshow)
                {
                    SizeF sz = graph.MeasureString(_dateformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    showsSize = sz.ToSize();

                    if (_textshow && _text != string.Empty)
                        timehei++;
                }
                if (_weekshow)
                {
                    SizeF sz = graph.MeasureString(_weekformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    szW = sz.ToSize();
                    if ((_dateshow) || (_textshow && _text != string.Empty))
                        timehei++;
                }

                if (_timeshow)
                {
                    SizeF sz = graph.MeasureString(_timeformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    shijianSize = sz.ToSize();

                    if (_weekshow || _dateshow || (_textshow && _text != string.Empty))
                        timehei++;
                }
                //设置外观区域信息
                bmpp = new Bitmap(pwid, phei);
                g = Graphics.FromImage(bmpp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.Clear(Color.Black);
                // One line: label, date, day name and time run left to right, and the whole row is
                // centred both ways. Gaps are then inserted: the date moves one gap right when a
                // label precedes it, and the day name starts one gap after the date's right edge.
                // Example: label 40 wide, date 80, gap 12: date at x0 + 52, day name at x0 + 52 +
                // 80 + 12 = x0 + 144.
                if (_singleline)
                {
                    widxxx = showsSize.Width + szW.Width + shijianSize.Width + showSize.Width + timehei * timewid;
                    heixxx = Math.Max(showsSize.Height, szW.Height);
                    heixxx = Math.Max(heixxx, shijianSize.Height);
                    heixxx = Math.Max(heixxx, showSize.Height);
                    if (pwid > widxxx)
                        lastx = (pwid - widxxx) / 2;
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 2;
                    location[0] = new Point(lastx, lasty);
                    location[1] = new Point(location[0].X + showSize.Width, lasty);
                    location[2] = new Point(location[1].X + showsSize.Width, lasty);
                    location[3] = new Point(location[2].X + szW.Width, lasty);
                    if (_dateshow && _textshow && _text != string.Empty)
                        location[1] = new Point(location[1].X + timewid, location[1].Y);

                    if (_weekshow)
                    {
                        if (((_textshow && _text != string.Empty) || (_dateshow)))
                            location[2] = new Point(location[1].X + showsSize.Width + timewid, location[2].Y);
                    }
                    if (_timeshow)
                    {

                        // With the day name hidden but label and date shown, location[2] was
                        // computed before the date's shift and so lies one gap short of the date's
                        // right edge. Adding two gaps places the time exactly one gap after the
                        // date.
                        if (((!_weekshow) && ((_dateshow) && (_textshow && _text != string.Empty))))
                        {
                            location[3] = new Point(location[2].X + timewid * 2, location[3].Y);
                        }
                        else
                        {
                            if (((_textshow && _text != string.Empty) || (_dateshow) || (_weekshow)))
                                location[3] = new Point(location[2].X + szW.Width + timewid, location[3].Y);
                        }

                    }

                }
                else
                {
                    // Several lines: each part is centred within the widest part, and rows stack
                    // as label, date, day name, time. The free height splits into timehei + 2
                    // equal shares: one as top margin and one more before each part that follows a
                    // shown part. Example: height 64, date, day name and time 12 high each, no
                    // label: share (64 − 36) / 4 = 7, rows at y 7, 26 and 45.
                    widxxx = Math.Max(showsSize.Width, szW.Width);
                    widxxx = Math.Max(widxxx, shijianSize.Width);
                    widxxx = Math.Max(widxxx, showSize.Width);
                    heixxx = showsSize.Height + szW.Height + shijianSize.Height + showSize.Height;
                    if (pwid > widxxx)
                        lastx = (pwid - widxxx) / 2;
                    // When the content is taller than the area, the share stays 0 and the rows
                    // touch.
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / (timehei + 2);

                    location[0] = new Point(lastx + (widxxx - showSize.Width) / 2, lasty);
                    location[1] = new Point(lastx + (widxxx - showsSize.Width) / 2, location[0].Y + showSize.Height);
                    location[2] = new Point(lastx + (widxxx - szW.Width) / 2, location[1].Y + showsSize.Height);
                    location[3] = new Point(lastx + (widxxx - shijianSize.Width) / 2, location[2].Y + szW.Height);
                    if (_dateshow && _textshow && _text != string.Empty)
                        location[1] = new Point(location[1].X, location[1].Y + lasty);

                    if (_weekshow)
                    {
                        if (((_textshow && _text != string.Empty) || (_dateshow)))
                            location[2] = new Point(location[2].X, location[1].Y + showsSize.Height + lasty);
                    }
                    if (_timeshow)
                    {
                        if (((!_weekshow) && ((_dateshow) && (_textshow && _text != string.Empty))))
                        {
                            location[3] = new Point(location[3].X, location[2].Y + szW.Height + lasty * 2);
                        }
                        else
                        {
                            if (((_textshow && _text != string.Empty) || (_dateshow) || (_weekshow)))
                                location[3] = new Point(location[3].X, location[2].Y + szW.Height + lasty);
                        }
                    }
                }
                if (_textshow && _text != string.Empty)
                    //设置页面信息
                    g.DrawString(_text, _font, brush, location[0], StringFormat.GenericTypographic);

                //设置数据内容
                if (_dateshow)
                {
                    temp = string.Empty;
                    // The slash formats are assembled by hand because '/' in a .NET custom format
                    // string is replaced by the culture's date separator; building the string
                    // keeps a literal slash. Month and day are zero-padded to two digits.
                    switch (_dateformat)
                    {
                        case "yyyy年MM月dd日":
                            temp = DateTime.Now.ToString(_dateformat);
                            break;
                        case "yyyy-MM-dd":
                            temp = DateTime.Now.ToString(_dateformat);
                            break;
                        case "yyyy/MM/dd":
                            temp = DateTime.Now.Year + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
                            break;
                        case "MM/dd/yyyy":
                            temp = DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year;
                            break;
                    }

                    g.DrawString(temp, _font, brushr, location[1], StringFormat.GenericTypographic);
                }
                if (_weekshow)
                {
                    wStr = GetWeekStr();
                    g.DrawString(wStr, _font, brushw, location[2], StringFormat.GenericTypographic);
                }
                if (_timeshow)
                {
                    tStr = string.Empty;
                    // The pattern goes straight to DateTime.ToString, where ':' is the culture's
                    // time separator and 时, 時, 分 and 秒 are copied literally.
                    tStr = DateTime.Now.ToString(_timeformat);
                    g.DrawString(tStr, _font, brushs, location[3], StringFormat.GenericTypographic);
                }
                brush.Dispose();
                brushr.Dispose();
                brushw.Dispose();
                brushs.Dispose();
                graph.Dispose();
                bmp.Dispose();
                g.Dispose();
                return bmpp;
            }
            /// <summary>
            /// 取得日期的数字区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public virtual Bitmap GetDateNumBitmap(int pwid, int phei)
            {
                // Vertical strip of digits 0–9 in the date colour, one cell per digit. The cell is
                // the size of "8" clamped to the area, and it is also stored in _digiwid/_digihei.
                // Example: an 8×12 cell gives an 8×120 bitmap with digit 5 starting at y 60.
                int binwid = pwid;
                int binhei = phei;
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szShow = g.MeasureString("8", _font, int.MaxValue, StringFormat.GenericTypographic);
                binwid = (int)Math.Round(szShow.Width);
                binhei = (int)Math.Round(szShow.Height);
                if (binwid > pwid)
                    binwid = pwid;
                if (binhei > phei)
                    binhei = phei;
                Size szw = new Size(binwid, binhei);
                g.Dispose();
                bmp.Dispose();
                _digiwid = szw.Width;
                _digihei = szw.Height;
                SolidBrush redbrush = new SolidBrush(_datecolor);
                Bitmap bmp1 = new Bitmap(szw.Width, szw.Height * 10);
                Graphics g1 = Graphics.FromImage(bmp1);
                g1.Clear(Color.Black);
                g1.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                for (int i = 0; i < 10; i++)
                    g1.DrawString(i.ToString(), _font, redbrush, 0, i * szw.Height, StringFormat.GenericTypographic);
                g1.Dispose();
                return bmp1;
            }
            /// <summary>
            /// 取得星期区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public virtual Bitmap GetWeekNumBitmap(int pwid, int phei)
            {
                // Vertical strip of seven day-name cells in the week colour, Sunday first, sized
                // from "Mon" or "日" by format, clamped to the area, and stored in
                // _weekwid/_weekhei. Sunday-first order matches DayOfWeek, where Sunday is 0, so a
                // day's cell index equals its (int)DayOfWeek.
                int binwid = pwid;
                int binhei = phei;
                string str = "日";
                if (_weekformat == "Mon")
                {
                    str = "Mon";
                }
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //星期边框尺寸
                SizeF szShow = g.MeasureString(str, _font, int.MaxValue, StringFormat.GenericTypographic);
                binwid = (int)Math.Round(szShow.Width);
                binhei = (int)Math.Round(szShow.Height);
                if (binwid > pwid)
                    binwid = pwid;
                if (binhei > phei)
                    binhei = phei;
                Size szw = new Size(binwid, binhei);
                g.Dispose();
                bmp.Dispose();
                _weekwid = szw.Width;
                _weekhei = szw.Height;
                Bitmap bmp1 = new Bitmap(szw.Width, szw.Height * 7);
                Graphics g1 = Graphics.FromImage(bmp1);
                g1.Clear(Color.Black);
                g1.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SolidBrush redbrush = new SolidBrush(_weekcolor);
                if (_weekformat == "Mon")
                {
                    g1.DrawString("Sun", _font, redbrush, new PointF(0, 0), StringFormat.GenericTypographic);
                    g1.DrawString("Mon", _font, redbrush, new PointF(0, szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("Tue", _font, redbrush, new PointF(0, 2 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("Wed", _font, redbrush, new PointF(0, 3 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("Thu", _font, redbrush, new PointF(0, 4 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("Fri", _font, redbrush, new PointF(0, 5 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("Sat", _font, redbrush, new PointF(0, 6 * szw.Height), StringFormat.GenericTypographic);
                }
                else
                {
                    g1.DrawString("日", _font, redbrush, new PointF(0, 0), StringFormat.GenericTypographic);
                    g1.DrawString("一", _font, redbrush, new PointF(0, szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("二", _font, redbrush, new PointF(0, 2 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("三", _font, redbrush, new PointF(0, 3 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("四", _font, redbrush, new PointF(0, 4 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("五", _font, redbrush, new PointF(0, 5 * szw.Height), StringFormat.GenericTypographic);
                    g1.DrawString("六", _font, redbrush, new PointF(0, 6 * szw.Height), StringFormat.GenericTypographic);
                }
                g1.Dispose();
                return bmp1;
            }
            /// <summary>
            /// 取得时间的数字区
            /// </summary>
            /// <param name="pwid"></param>
            /// <param name="phei"></param>
            /// <returns></returns>
            public virtual Bitmap GetTimeNumBitmap(int pwid, int phei)
            {
                // Same vertical digit strip as GetDateNumBitmap but in the time colour, and it
                // leaves _digiwid/_digihei untouched.
                int binwid = pwid;
                int binhei = phei;
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szShow = g.MeasureString("8", _font, int.MaxValue, StringFormat.GenericTypographic);
                binwid = (int)Math.Round(szShow.Width);
                binhei = (int)Math.Round(szShow.Height);
                if (binwid > pwid)
                    binwid = pwid;
                if (binhei > phei)
                    binhei = phei;
                Size szw = new Size(binwid, binhei);
                g.Dispose();
                bmp.Dispose();

                SolidBrush redbrush = new SolidBrush(_timecolor);
                Bitmap bmp1 = new Bitmap(szw.Width, szw.Height * 10);
                Graphics g1 = Graphics.FromImage(bmp1);
                g1.Clear(Color.Black);
                g1.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                for (int i = 0; i < 10; i++)
                    g1.DrawString(i.ToString(), _font, redbrush, 0, i * szw.Height, StringFormat.GenericTypographic);
                g1.Dispose();
                return bmp1;
            }
            /// <summary>
            /// 取得bmp图片的点阵数据列表
            /// </summary>
            /// <param name="pbmp">图片</param>
            /// <returns></returns>
            private unsafe ArrayList GetSBitmapByte(Bitmap pbmp)
            {
                // Same one-bit packer as F70WTimer.GetSBitmapByte: red byte of each 32bpp pixel,
                // least significant bit first, no row padding, a trailing partial byte flushed,
                // polarity from _datapol.
                ArrayList barlist = new ArrayList();
                if (pbmp != null)
                {
                    int i = 0, j, k;
                    byte mark = 0x00;
                    BitmapData bmpdata;
                    byte* ptr;
                    byte r;
                    bmpdata = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    ptr = (byte*)bmpdata.Scan0.ToPointer();
                    r = 0;
                    for (k = 0; k < pbmp.Height; k++)
                    {
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            r = ptr[2];
                            ptr += 4;
                            if (r != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                    }
                    if (i != 0)
                        barlist.Add(mark);
                    pbmp.UnlockBits(bmpdata);
                }

                return barlist;
            }
            /// <summary>
            /// 取得数字0-9的点阵数据
            /// </summary>
            /// <returns></returns>
            private ArrayList GetNumBytes()
            {
                // Packs a horizontal strip of digits 0–9 into one bit per pixel, each cell the
                // unclamped size of "8". It draws in pure red because GetSBitmapByte samples only
                // the red byte; part colours travel separately as bits in the coordinates. It also
                // overwrites _digiwid/_digihei with the unclamped size, which ConvertToBytes then
                // writes to the header.
                Bitmap baseBmp = new Bitmap(1, 1);
                Graphics baseG = Graphics.FromImage(baseBmp);
                baseG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szSpace = baseG.MeasureString("8", _font, int.MaxValue, StringFormat.GenericTypographic);
                _digiwid = (int)Math.Round(szSpace.Width);
                _digihei = (int)Math.Round(szSpace.Height);
                baseG.Dispose();
                baseBmp.Dispose();

                // Example: a 6×12 cell gives a 60×12 strip, 720 bits, 90 bytes.
                Bitmap bmp = new Bitmap(_digiwid * 10, _digihei);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SolidBrush redbrush = new SolidBrush(Color.Red);
                g.Clear(Color.Black);
                for (int i = 0; i < 10; i++)
                {
                    g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    g.DrawString(i.ToString(), _font, redbrush, new Point(i * _digiwid, 0), StringFormat.GenericTypographic);
                }
                g.Dispose();
                return GetSBitmapByte(bmp);
            }
            /// <summary>
            /// 取得星期的点阵数据
            /// </summary>
            /// <returns></returns>
            private ArrayList GetWeekBytes()
            {
                // Packs seven day-name cells side by side, Sunday first, in red for red-byte
                // sampling. It updates _weekwid/_weekhei with the unclamped cell size measured
                // from "Mon" or "日".
                string showstr = "日";
                if (_weekformat == "Mon")
                {
                    showstr = "Mon";
                }
                Bitmap baseBmp = new Bitmap(1, 1);
                Graphics baseG = Graphics.FromImage(baseBmp);
                baseG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //星期边框尺寸
                SizeF szSpace = baseG.MeasureString(showstr, _font, int.MaxValue, StringFormat.GenericTypographic);
                _weekwid = (int)Math.Round(szSpace.Width);
                _weekhei = (int)Math.Round(szSpace.Height);
                baseG.Dispose();
                baseBmp.Dispose();
                Bitmap bmp = new Bitmap(_weekwid * 7, _weekhei);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.Black);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SolidBrush redbrush = new SolidBrush(Color.Red);
                if (_weekformat == "Mon")
                {
                    g.DrawString("Sun", _font, redbrush, new Point(0, 0), StringFormat.GenericTypographic);
                    g.DrawString("Mon", _font, redbrush, new Point(_weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("Tue", _font, redbrush, new Point(2 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("Wed", _font, redbrush, new Point(3 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("Thu", _font, redbrush, new Point(4 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("Fri", _font, redbrush, new Point(5 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("Sat", _font, redbrush, new Point(6 * _weekwid, 0), StringFormat.GenericTypographic);
                }
                else
                {
                    g.DrawString("日", _font, redbrush, new Point(0, 0), StringFormat.GenericTypographic);
                    g.DrawString("一", _font, redbrush, new Point(_weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("二", _font, redbrush, new Point(2 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("三", _font, redbrush, new Point(3 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("四", _font, redbrush, new Point(4 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("五", _font, redbrush, new Point(5 * _weekwid, 0), StringFormat.GenericTypographic);
                    g.DrawString("六", _font, redbrush, new Point(6 * _weekwid, 0), StringFormat.GenericTypographic);
                }
                g.Dispose();
                return GetSBitmapByte(bmp);
            }
            /// <summary>
            /// 获取diatall区的背景图片(不含数字)
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetDiaitallBackBitmap(int pwid, int phei)
            {
                // Produces the static background with the same layout as GetdiaitallBitmap, and so
                // also refills location. Instead of real values it draws each format with blanks
                // where digits go, e.g. "20  -  -  " for yyyy-MM-dd, so changing digits can be
                // overlaid at the _loca slots. The label is drawn as it is.
                int lastx = 0;
                int lasty = 0;
                //想要涵盖的宽高
                int widxxx = 0;
                int heixxx = 0;
                //文字区域尺寸
                Size showSize = new Size();
                //时间区域尺寸
                Size shijianSize = new Size();
                //年月日区域尺寸
                Size showsSize = new Size();
                //星期区域尺寸
                Size szW = new Size();
                //间距宽度
                int timewid = 0;
                //间距个数
                int timehei = 0;
                SolidBrush brush = new SolidBrush(_textcolor);
                SolidBrush brushr = new SolidBrush(_datecolor);
                SolidBrush brushw = new SolidBrush(_weekcolor);
                SolidBrush brushs = new SolidBrush(_timecolor);
                //清除坐标
                location = new Point[4];
                Bitmap bmp = new Bitmap(1, 1);
                Graphics graph = Graphics.FromImage(bmp);
                graph.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

                SizeF szSpace = graph.MeasureString("国", _font, int.MaxValue, StringFormat.GenericTypographic);
                Bitmap bmpp;
                Graphics g;
                string temp;
                string wStr;
                string tStr;
                //取得间距
                timewid = (int)szSpace.Width;

                if (_textshow)
                {
                    SizeF sz = graph.MeasureString(_text, _font, int.MaxValue, StringFormat.GenericTypographic);
                    showSize = sz.ToSize();
                }

                if (_dateshow)
                {
                    SizeF sz = graph.MeasureString(_dateformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    showsSize = sz.ToSize();

                    if (_textshow && _text != string.Empty)
                        timehei += 1;
                }
                if (_weekshow)
                {
                    SizeF sz = graph.MeasureString(_weekformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    szW = sz.ToSize();
                    if ((_dateshow) || (_textshow && _text != string.Empty))
                        timehei += 1;
                }

                if (_timeshow)
                {
                    SizeF sz = graph.MeasureString(_timeformat, _font, int.MaxValue, StringFormat.GenericTypographic);
                    shijianSize = sz.ToSize();

                    if (_weekshow || _dateshow || (_textshow && _text != string.Empty))
                        timehei += 1;
                }
                //设置外观区域信息
                bmpp = new Bitmap(pwid, phei);
                g = Graphics.FromImage(bmpp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.Clear(Color.Black);
                // Both layout branches repeat GetdiaitallBitmap's rules line for line. Background,
                // preview and the GetLocation slots line up only while the two copies stay
                // identical.
                if (_singleline)
                {
                    widxxx = showsSize.Width + szW.Width + shijianSize.Width + showSize.Width + timehei * timewid;
                    heixxx = Math.Max(showsSize.Height, szW.Height);
                    heixxx = Math.Max(heixxx, shijianSize.Height);
                    heixxx = Math.Max(heixxx, showSize.Height);
                    if (pwid > widxxx)
                        lastx = (pwid - widxxx) / 2;
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / 2;
                    location[0] = new Point(lastx, lasty);
                    location[1] = new Point(location[0].X + showSize.Width, lasty);
                    location[2] = new Point(location[1].X + showsSize.Width, lasty);
                    location[3] = new Point(location[2].X + szW.Width, lasty);
                    if (_dateshow && _textshow && _text != string.Empty)
                        location[1] = new Point(location[1].X + timewid, location[1].Y);

                    if (_weekshow)
                    {
                        if (((_textshow && _text != string.Empty) || (_dateshow)))
                            location[2] = new Point(location[1].X + showsSize.Width + timewid, location[2].Y);
                    }
                    if (_timeshow)
                    {

                        if (((!_weekshow) && ((_dateshow) && (_textshow && _text != string.Empty))))
                        {
                            location[3] = new Point(location[2].X + timewid * 2, location[3].Y);
                        }
                        else
                        {
                            if (((_textshow && _text != string.Empty) || (_dateshow) || (_weekshow)))
                                location[3] = new Point(location[2].X + szW.Width + timewid, location[3].Y);
                        }

                    }

                }
                else
                {
                    widxxx = Math.Max(showsSize.Width, szW.Width);
                    widxxx = Math.Max(widxxx, shijianSize.Width);
                    widxxx = Math.Max(widxxx, showSize.Width);
                    heixxx = showsSize.Height + szW.Height + shijianSize.Height + showSize.Height;
                    if (pwid > widxxx)
                        lastx = (pwid - widxxx) / 2;
                    if (phei > heixxx)
                        lasty = (phei - heixxx) / (timehei + 2);

                    location[0] = new Point(lastx + (widxxx - showSize.Width) / 2, lasty);
                    location[1] = new Point(lastx + (widxxx - showsSize.Width) / 2, location[0].Y + showSize.Height);
                    location[2] = new Point(lastx + (widxxx - szW.Width) / 2, location[1].Y + showsSize.Height);
                    location[3] = new Point(lastx + (widxxx - shijianSize.Width) / 2, location[2].Y + szW.Height);
                    if (_dateshow && _textshow && _text != string.Empty)
                        location[1] = new Point(location[1].X, location[1].Y + lasty);

                    if (_weekshow)
                    {
                        if (((_textshow && _text != string.Empty) || (_dateshow)))
                            location[2] = new Point(location[2].X, location[1].Y + showsSize.Height + lasty);
                    }
                    if (_timeshow)
                    {
                        if (((!_weekshow) && ((_dateshow) && (_textshow && _text != string.Empty))))
                        {
                            location[3] = new Point(location[3].X, location[2].Y + szW.Height + lasty * 2);
                        }
                        else
                        {
                            if (((_textshow && _text != string.Empty) || (_dateshow) || (_weekshow)))
                                location[3] = new Point(location[3].X, location[2].Y + szW.Height + lasty);
                        }
                    }
                }
                if (_textshow && _text != string.Empty)
                    //设置页面信息
                    g.DrawString(_text, _font, brush, location[0], StringFormat.GenericTypographic);

                //设置数据内容
                if (_dateshow)
                {
                    temp = string.Empty;
                    switch (_dateformat)
                    {
                        case "yyyy年MM月dd日":
                            // The literal "20" fills the century, so only the last two year
                            // digits, slots 0–1, change on the device.
                            temp = "20  年  月  日";
                            break;
                        case "yyyy-MM-dd":
                            temp = "20  -  -  ";
                            break;
                        case "yyyy/MM/dd":
                            temp = "20  /  /  ";
                            break;
                        case "MM/dd/yyyy":
                            temp = "  /  /20  ";
                            break;
                    }

                    g.DrawString(temp, _font, brushr, location[1], StringFormat.GenericTypographic);
                }
                if (_weekshow)
                {
                    // For the Chinese format only the "星期" prefix is drawn, leaving room for the
                    // day character at slot 6; for English names nothing visible is drawn.
                    wStr = "星期  ";
                    if (_weekformat == "Mon")
                    {
                        wStr = "   ";
                    }
                    g.DrawString(wStr, _font, brushw, location[2], StringFormat.GenericTypographic);
                }
                if (_timeshow)
                {
                    tStr = string.Empty;
                    switch (_timeformat)
                    {
                        // Time templates keep the unit characters or separators and leave two
                        // blanks for each digit pair.
                        case "HH时mm分ss秒": tStr = "  时  分  秒";
                            break;
                        case "HH时mm分": tStr = "  时  分";
                            break;
                        case "HH時mm分ss秒": tStr = "  時  分  秒";
                            break;
                        case "HH時mm分": tStr = "  時  分";
                            break;
                        case "HH:mm:ss": tStr = "  :  :  ";
                            break;
                        case "HH:mm": tStr = "  :  ";
                            break;
                    }
                    g.DrawString(tStr, _font, brushs, location[3], StringFormat.GenericTypographic);
                }
                brush.Dispose();
                brushr.Dispose();
                brushw.Dispose();
                brushs.Dispose();
                graph.Dispose();
                bmp.Dispose();
                g.Dispose();
                return bmpp;
            }
            /// <summary>
            /// 取得diatall区的参数及点阵字节数组
            /// </summary>
            /// <param name="prect"></param>
            /// <param name="phr"></param>
            /// <returns></returns>
            public byte[] ConvertToBytes(Rectangle prect, int phr)
            {
                //设置坐标
                GetLocation();
                // Builds the panel record: a 62-byte header, then the packed digit strip and the
                // packed day-name strip. GetLocation runs first, so a layout bitmap method must
                // already have set location. Each strip is rendered twice, once here to count its
                // bytes and again below to copy them.
                int N1 = GetNumBytes().Count;
                int N2 = GetWeekBytes().Count;
                ushort color1 = 0;
                ushort color2 = 0;
                ushort color3 = 0;
                // These are the bits that mark a part colour's R, G and B channels, remapped by
                // _colorSort. The default {2, 1, 0} gives R → 0x8000, G → 0x4000, B → 0x2000; {1,
                // 2, 0} gives R → 0x4000 and G → 0x8000.
                ushort color1s = 0x8000;     //Red
                ushort color2s = 0x4000;     //Green
                ushort color3s = 0x2000;     //Blue
                if (_colorSort[0] == 1)
                    color1s = 0x4000;
                else if (_colorSort[0] == 0)
                    color1s = 0x2000;
                else
                    color1s = 0x8000;
                if (_colorSort[1] == 2)
                    color2s = 0x8000;
                else if (_colorSort[1] == 0)
                    color2s = 0x2000;
                else
                    color2s = 0x4000;
                if (_colorSort[2] == 2)
                    color3s = 0x8000;
                else if (_colorSort[2] == 1)
                    color3s = 0x4000;
                else
                    color3s = 0x2000;
                // Only a channel of exactly 255 sets its bit. A colour such as (200, 0, 0) yields
                // no bits, and pure yellow (255, 255, 0) yields 0xC000 with the default ordering.
                if (_datecolor.R == 255) color1 |= color1s;
                if (_datecolor.G == 255) color1 |= color2s;
                if (_datecolor.B == 255) color1 |= color3s;
                if (_weekcolor.R == 255) color2 |= color1s;
                if (_weekcolor.G == 255) color2 |= color2s;
                if (_weekcolor.B == 255) color2 |= color3s;
                if (_timecolor.R == 255) color3 |= color1s;
                if (_timecolor.G == 255) color3 |= color2s;
                if (_timecolor.B == 255) color3 |= color3s;
                // 62 = 10 bytes of flags and sizes + 13 x coordinates × 2 bytes + 13 y coordinates
                // × 2 bytes.
                byte[] rtnbytes = new byte[62 + N1 + N2];
                rtnbytes[0] = 0x00;
                // Byte 0 flags: a shown date sets 0xE0, a day name 0x10, and the time 0x0C for the
                // three hour-minute patterns or 0x0E for every other time format.
                if (_dateshow)
                    rtnbytes[0] |= 0xE0;
                if (_weekshow)
                    rtnbytes[0] |= 0x10;
                if (_timeshow)
                {
                    if (_timeformat == "HH时mm分" || _timeformat == "HH時mm分" || _timeformat == "HH:mm")
                        rtnbytes[0] |= 0x0C;
                    else
                        rtnbytes[0] |= 0x0E;
                }
                // Bytes 1–9: _timejet's low byte, then digit width, digit height, day-name width
                // and day-name height, each little-endian 16-bit.
                rtnbytes[1] = (byte)_timejet;
                rtnbytes[2] = (byte)_digiwid;
                rtnbytes[3] = (byte)(_digiwid >> 8);
                rtnbytes[4] = (byte)_digihei;
                rtnbytes[5] = (byte)(_digihei >> 8);
                rtnbytes[6] = (byte)_weekwid;
                rtnbytes[7] = (byte)(_weekwid >> 8);
                rtnbytes[8] = (byte)_weekhei;
                rtnbytes[9] = (byte)(_weekhei >> 8);

                int j = 10;
                // wid is half of how much wider prect is than the area. It is added to x and also
                // to prect.Y before scaling, so it acts as the same inset on both axes; prect
                // width 70 with area width 64 gives 3.
                int wid = (prect.Width - s_width) / 2;
                for (int i = 0; i < 13; i++)
                {
                    //坐标X
                    int ix = _loca[i].X + prect.X + wid;
                    //坐标Y
                    int iy = (_loca[i].Y * phr) + ((prect.Y + wid) * phr);
                    // y scales both the slot's y and the area offset by phr, then ORs the part's
                    // colour bits into its top bits: date colour for slots 0–5, week colour for
                    // slot 6, time colour for 7–12. Example: slot y 4, prect.Y 20, inset 3, phr 2
                    // gives 8 + 46 = 54, or 0x8036 with a red date colour. Scaled y must stay
                    // below 0x2000 to stay apart from the colour bits.
                    if (i < 6)
                        iy = iy | color1;
                    else
                    {
                        if (i > 5 && i < 7)
                            iy = iy | color2;
                        else
                            iy = iy | color3;
                    }
                    // x bytes go to 10–35 and y bytes to 36–61: j advances after each x byte, and
                    // the y byte lands 26 positions further on. For slot 0: x low → 10, y low →
                    // 36, x high → 11, y high → 37.
                    rtnbytes[j++] = (byte)ix;
                    rtnbytes[j + 25] = (byte)iy;
                    rtnbytes[j++] = (byte)(ix >> 8);
                    rtnbytes[j + 25] = (byte)(iy >> 8);
                }
                // Both strips are rendered again for the copy. ArrayList.CopyTo unboxes the stored
                // bytes into the array: digits from 62, day names right after.
                j = 62;
                GetNumBytes().CopyTo(rtnbytes, j);
                GetWeekBytes().CopyTo(rtnbytes, j + N1);
                return rtnbytes;
            }
            #endregion
        }
        #endregion

        #region 新增结构体CLOCK时钟区(另含内码部分，另含设置处理)

        /// <summary>
        /// Serializable value type for a clock area: label text, font and colour; dial shape and
        /// mark sizes; size, colour and length of the three hands; an offset table and data bytes;
        /// and border and area settings. The UInt16[] and byte[] members are shared, not
        /// duplicated, when the struct is copied.
        /// </summary>
        [Serializable]
        public struct ClockParaObj
        {
            #region 属性设置

            public string S_Text;
            public Font S_Font;
            public Color S_TextColor;
            public int S_Shape;
            public int S_Hsize;
            public int S_HShape;
            public Font S_HShapeFont;
            public Color S_HShapeColor;
            public int S_Msize;
            public int S_MShape;
            public Color S_MShapeColor;
            public int S_HhandleSize;
            public Color S_HhandleColor;
            public int S_MhandleSize;
            public Color S_MhandleColor;
            public int S_ShandleSize;
            public Color S_ShandleColor;
            public int S_HhandleLen;
            public int S_MhandleLen;
            public int S_ShandleLen;

            /// <summary>
            /// 表列字段FCONTENT格式字节列表
            /// </summary>
            public UInt16[] S_ElemOffect;
            /// <summary>
            /// 表列字段FCONTENT格式字节列表
            /// </summary>
            public byte[] S_ElemData;
            /// <summary>
            /// 边框文件全路径
            /// </summary>
            public string S_BorderFilePath;
            /// <summary>
            /// 边框入场效果
            /// </summary>
            public string S_BorderEff;
            /// <summary>
            /// 边框透明色或速度
            /// </summary>
            public int S_BorderSp;
            /// <summary>
            /// 边框停留
            /// </summary>
            public int S_BorderStop;
            /// <summary>
            /// 边框像素宽度
            /// </summary>
            public int S_BorderWid;
            /// <summary>
            /// 区域宽度
            /// </summary>
            public int S_Width;
            /// <summary>
            /// 区域高度
            /// </summary>
            public int S_Height;
            #endregion
        }

        /// <summary>
        /// 时钟外观信息实体类
        /// </summary>
        [Serializable]
        public class F70WClock
        {
            #region "时间外观"
            protected Font _clockfont;

            protected int _ctype;

            protected int _htype;

            protected int _mtype;

            /// <summary>
            /// Side lengths in pixels of the square dial marks: _csize at quarter positions, _hsize
            /// at the other five-minute positions, _msize elsewhere. _csize also shrinks the dial
            /// radius in the bitmap methods.
            /// </summary>
            protected int _csize;

            protected int _hsize;

            protected int _msize;
            protected int[] _colorSort = new Int32[3] { 2, 1, 0 };
            protected Color _ccolor;

            protected Color _hcolor;

            protected Color _mcolor;

            /// <summary>
            /// Half-widths of the hour, minute and second hands. CompHPinXY places the side corners
            /// this far to either side of the centre.
            /// </summary>
            protected int _hpinsize;

            protected int _mpinsize;

            protected int _spinsize;

            protected Color _hpincolor;

            protected Color _mpincolor;

            protected Color _spincolor;

            protected bool _textshow;

            protected Font _textfont;

            protected Color _textcolor;

            /// <summary>
            /// Top-left positions in area pixels of the label, date and day name. SetNumSize and
            /// SetWeekSize derive digit slot positions from the date and day-name ones.
            /// </summary>
            protected Point _textloca;

            protected string _text;

            protected bool _dateshow;

            protected Font _datefont;

            protected Color _datecolor;

            protected Point _dateloca;

            protected string _dateformat;

            protected bool _weekshow;

            protected Font _weekfont;

            protected Color _weekcolor;

            protected Point _weekloca;

            protected string _weekformat;

            protected int _timejet;

            protected int _digiwid;

            protected int _digihei;

            protected int _weekwid;

            protected int _weekhei;

            /// <summary>
            /// Seven slots: 0–5 date digits (0–1 year, 2–3 month, 4–5 day) and 6 the day-name cell.
            /// ConvertToBytes rewrites them in place with device coordinates.
            /// </summary>
            protected Point[] _loca;

            protected List<Bitmap> _destbmp;
            private byte _datapol;

            public Font ClockFont
            {
                get { return _clockfont; }
                set { _clockfont = value; }
            }

            public int CType
            {
                get { return _ctype; }
                set { _ctype = value; }
            }
            public int HType
            {
                get { return _htype; }
                set { _htype = value; }
            }
            public int MType
            {
                get { return _mtype; }
                set { _mtype = value; }
            }
            public int CSize
            {
                get { return _csize; }
                set { _csize = value; }
            }
            public int HSize
            {
                get { return _hsize; }
                set { _hsize = value; }
            }
            public int MSize
            {
                get { return _msize; }
                set { _msize = value; }
            }

            public int[] ColorSort
            {
                get { return _colorSort; }
                set
                {
                    _colorSort = new int[value.Length];
                    value.CopyTo(_colorSort, 0);
                }
            }
            public Color CColor
            {
                get { return _ccolor; }
                set { _ccolor = value; }
            }
            public Color HColor
            {
                get { return _hcolor; }
                set { _hcolor = value; }
            }
            public Color MColor
            {
                get { return _mcolor; }
                set { _mcolor = value; }
            }
            public int HpinSize
            {
                get { return _hpinsize; }
                set { _hpinsize = value; }
            }
            public int MpinSize
            {
                get { return _mpinsize; }
                set { _mpinsize = value; }
            }
            public int SpinSize
            {
                get { return _spinsize; }
                set { _spinsize = value; }
            }
            public Color HpinColor
            {
                get { return _hpincolor; }
                set { _hpincolor = value; }
            }
            public Color MpinColor
            {
                get { return _mpincolor; }
                set { _mpincolor = value; }
            }
            public Color SpinColor
            {
                get { return _spincolor; }
                set { _spincolor = value; }
            }
            public bool TextShow
            {
                get { return _textshow; }
                set { _textshow = value; }
            }
            public Font TextFont
            {
                get { return _textfont; }
                set { _textfont = value; }
            }
            public Color TextColor
            {
                get { return _textcolor; }
                set { _textcolor = value; }
            }
            public Point TextLoca
            {
                get { return _textloca; }
                set { _textloca = value; }
            }
            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }
            public bool DateShow
            {
                get { return _dateshow; }
                set { _dateshow = value; }
            }
            public Font DateFont
            {
                get { return _datefont; }
                set { _datefont = value; }
            }
            public Color DateColor
            {
                get { return _datecolor; }
                set { _datecolor = value; }
            }
            public Point DateLoca
            {
                get { return _dateloca; }
                set { _dateloca = value; }
            }
            public string DateFormat
            {
                get { return _dateformat; }
                set { _dateformat = value; }
            }
            public bool WeekShow
            {
                get { return _weekshow; }
                set { _weekshow = value; }
            }
            public Font WeekFont
            {
                get { return _weekfont; }
                set { _weekfont = value; }
            }
            public Color WeekColor
            {
                get { return _weekcolor; }
                set { _weekcolor = value; }
            }
            public Point WeekLoca
            {
                get { return _weekloca; }
                set { _weekloca = value; }
            }
            public string WeekFormat
            {
                get { return _weekformat; }
                set { _weekformat = value; }
            }
            public int Timejet
            {
                get { return _timejet; }
                set { _timejet = value; }
            }
            public List<Bitmap> Destbmp
            {
                get { return _destbmp; }
                set { _destbmp = value; }
            }
            public Point[] Location
            {
                get { return _loca; }
                set { _loca = value; }
            }
            public int Digiwid
            {
                set { _digiwid = value; }
            }
            public int Digihei
            {
                set { _digihei = value; }
            }
            public int Weekwid
            {
                set { _weekwid = value; }
            }
            public int Weekhei
            {
                set { _weekhei = value; }
            }
            public byte DataPol
            {
                set { _datapol = value; }
            }
            #endregion
            #region "时钟外形"

            int s_width;

            public int S_Width
            {
                get { return s_width; }
                set { s_width = value; }
            }

            int s_height;

            public int S_Height
            {
                get { return s_height; }
                set { s_height = value; }
            }
            /// <summary>
            /// 边框入场效果
            /// </summary>
            string s_borderEff;

            public string S_BorderEff
            {
                get { return s_borderEff; }
                set { s_borderEff = value; }
            }
            /// <summary>
            /// 边框速度
            /// </summary>
            int s_borderSp;

            public int S_BorderSp
            {
                get { return s_borderSp; }
                set { s_borderSp = value; }
            }
            /// <summary>
            /// 边框路径名称
            /// </summary>
            string s_borderFilePath;

            public string S_BorderFilePath
            {
                get { return s_borderFilePath; }
                set { s_borderFilePath = value; }
            }
            /// <summary>
            /// 背景入场效果
            /// </summary>
            string s_backGdEff;

            public string S_BackGdEff
            {
                get { return s_backGdEff; }
                set { s_backGdEff = value; }
            }
            /// <summary>
            /// 背景滚动速度
            /// </summary>
            int s_backGdSp;

            public int S_BackGdSp
            {
                get { return s_backGdSp; }
                set { s_backGdSp = value; }
            }
            /// <summary>
            /// 背景图片路径
            /// </summary>
            string s_backFilePath;

            public string S_BackFilePath
            {
                get { return s_backFilePath; }
                set { s_backFilePath = value; }
            }
            /// <summary>
            /// 边框像素宽度
            /// </summary>
            int s_borderWid;
            public int S_BorderWid
            {
                get { return s_borderWid; }
                set { s_borderWid = value; }
            }
            #endregion
            #region "时钟中间量"
            /// <summary>
            /// Intermediate results GetPinShareData fills and ConvertToBytes copies out. _pinsoffec
            /// holds each hand block's start, counted from the first byte after the 36-byte header;
            /// _pinsdata the three hand blocks; _numdata and _weekdata the packed digit and
            /// day-name strips. They start empty, so ConvertToBytes run before GetPinShareData
            /// writes zero hand offsets and no data.
            /// </summary>
            private int[] _pinsoffec = new int[3];
            private ArrayList _pinsdata = new ArrayList();
            private ArrayList _numdata = new ArrayList();
            private ArrayList _weekdata = new ArrayList();
            #endregion
            #region "构造方法"
            /// <summary>
            /// Sets dial defaults: all marks and hands red, quarter marks 2 px, hour marks 1 px,
            /// minute marks 0 px (drawn with no area), hands of half-width 1. Label, date and day
            /// name are hidden, and seven digit slots are allocated. The default date format MM月dd日
            /// is the one pattern that sets only the month and day slots.
            /// </summary>
            public F70WClock()
            {
                //表外观信息
                _clockfont = new Font("宋体", 12);
                _ctype = 1;
                _htype = 1;
                _mtype = 1;
                _csize = 2;
                _hsize = 1;
                _msize = 0;
                _ccolor = Color.Red;
                _hcolor = Color.Red;
                _mcolor = Color.Red;
                _hpinsize = 1;
                _mpinsize = 1;
                _spinsize = 1;
                _hpincolor = Color.Red;
                _mpincolor = Color.Red;
                _spincolor = Color.Red;
                _textshow = false;
                _text = "北京";
                _textfont = new Font("宋体", 8);
                _textcolor = Color.Red;
                _textloca = new Point(0, 0);
                _dateshow = false;
                _datefont = new Font("宋体", 8);
                _datecolor = Color.Red;
                _dateloca = new Point(0, 0);
                _dateformat = "MM月dd日";
                _weekshow = false;
                _weekfont = new Font("宋体", 8);
                _weekcolor = Color.Red;
                _weekloca = new Point(0, 0);
                _weekformat = "星期一";
                _timejet = 0;
                _digiwid = 0;
                _digihei = 0;
                _weekwid = 0;
                _weekhei = 0;
                _loca = new Point[7];
                _destbmp = new List<Bitmap>(5);
            }
            #endregion
            #region 方法

            /// <summary>
            /// 计算指针多边形的四个顶点
            /// </summary>
            /// <param name="CenterPot"></param>
            /// <param name="PinLen"></param>
            /// <param name="PinWidth"></param>
            /// <param name="AngleIndex"></param>
            /// <param name="xy"></param>
            private void CompHPinXY(PointF CenterPot, float PinLen, Single PinWidth, int AngleIndex, ref PointF[] xy)
            {
                // Fills xy with the four corners of a hand at minute position AngleIndex, 6° per
                // step, 0 straight up and turning clockwise. Corner 0 is the tip at PinLen from
                // centre; 1 and 3 are the sides at PinWidth either side; 2 is the tail at 20 % of
                // PinLen behind the centre. xy needs at least four elements. Example: centre (32,
                // 32), length 20, index 15: tip (52, 32), tail (28, 32).
                double tmpAngle;//tmpAngle角度 
                float fForCenterX = CenterPot.X;
                float fForCenterY = CenterPot.Y;
                float fForLength = PinLen;
                float fBackLength = PinLen * 0.2f;
                float fWidth = PinWidth;
                //计算出指针的大端坐标
                tmpAngle = 90 - AngleIndex * 6;
                tmpAngle *= Math.PI;
                tmpAngle /= 180;
                xy[0].X = Convert.ToSingle(Math.Cos(tmpAngle) * fForLength);
                xy[0].Y = Convert.ToSingle(Math.Sin(tmpAngle) * fForLength);
                //偏移
                tmpAngle = -AngleIndex * 6;
                tmpAngle *= Math.PI;
                tmpAngle /= 180;
                xy[1].X = Convert.ToSingle(Math.Cos(tmpAngle) * fWidth);
                xy[1].Y = Convert.ToSingle(Math.Sin(tmpAngle) * fWidth);
                //反向
                tmpAngle = -90 - AngleIndex * 6;
                tmpAngle *= Math.PI;
                tmpAngle /= 180;
                xy[2].X = Convert.ToSingle(Math.Cos(tmpAngle) * fBackLength);
                xy[2].Y = Convert.ToSingle(Math.Sin(tmpAngle) * fBackLength);
                //偏移
                tmpAngle = -180 - AngleIndex * 6;
                tmpAngle *= Math.PI;
                tmpAngle /= 180;
                xy[3].X = Convert.ToSingle(Math.Cos(tmpAngle) * fWidth);
                xy[3].Y = Convert.ToSingle(Math.Sin(tmpAngle) * fWidth);
                //移到中心点
                xy[0].X += fForCenterX;  //横坐标
                // Angles are worked in maths orientation with y up; subtracting from the centre's
                // y turns them into screen coordinates, where y grows downward.
                xy[0].Y = fForCenterY - xy[0].Y;   //纵坐标
                xy[1].X += fForCenterX;  //横坐标
                xy[1].Y = fForCenterY - xy[1].Y;   //纵坐标
                xy[2].X += fForCenterX;  //横坐标
                xy[2].Y = fForCenterY - xy[2].Y;   //纵坐标
                xy[3].X += fForCenterX;  //横坐标
                xy[3].Y = fForCenterY - xy[3].Y;   //纵坐标
            }
            /// <summary>
            /// 设置日期数字尺寸及坐标
            /// </summary>
            private void SetNumSize()
            {
                // Measures a digit cell ("8") and a unit character ("月") in the date font and
                // stores the digit size. When the date is shown it fills X of slots 0–5 from
                // _dateloca with the spacing rules of F70WDiaitall.GetLocation, and sets Y of all
                // six to the date row. MM月dd日 sets only slots 2–5, with month at 0 and one digit
                // width and day after one unit character.
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szShow = g.MeasureString("8", _datefont, int.MaxValue, StringFormat.GenericTypographic);
                SizeF szSpace = g.MeasureString("月", _datefont, int.MaxValue, StringFormat.GenericTypographic);
                g.Dispose();
                bmp.Dispose();
                int spacewid = (int)Math.Round(szSpace.Width);
                _digiwid = (int)Math.Round(szShow.Width);
                _digihei = (int)Math.Round(szShow.Height);
                if (_dateshow)
                {
                    switch (_dateformat)
                    {
                        case "yyyy年MM月dd日":
                            _loca[0].X = _dateloca.X + _digiwid * 2;
                            _loca[1].X = _dateloca.X + _digiwid * 3;
                            _loca[2].X = _dateloca.X + _digiwid * 4 + spacewid;
                            _loca[3].X = _dateloca.X + _digiwid * 5 + spacewid;
                            _loca[4].X = _dateloca.X + _digiwid * 6 + spacewid * 2;
                            _loca[5].X = _dateloca.X + _digiwid * 7 + spacewid * 2;
                            break;
                        case "yyyy-MM-dd":
                        case "yyyy/MM/dd":
                            _loca[0].X = _dateloca.X + _digiwid * 2;
                            _loca[1].X = _dateloca.X + _digiwid * 3;
                            _loca[2].X = _dateloca.X + _digiwid * 4 + _digiwid;
                            _loca[3].X = _dateloca.X + _digiwid * 5 + _digiwid;
                            _loca[4].X = _dateloca.X + _digiwid * 6 + _digiwid * 2;
                            _loca[5].X = _dateloca.X + _digiwid * 7 + _digiwid * 2;
                            break;
                        case "MM/dd/yyyy":
                            _loca[0].X = _dateloca.X + _digiwid * 8;
                            _loca[1].X = _dateloca.X + _digiwid * 9;
                            _loca[2].X = _dateloca.X + _digiwid * 0;
                            _loca[3].X = _dateloca.X + _digiwid * 1;
                            _loca[4].X = _dateloca.X + _digiwid * 2 + _digiwid;
                            _loca[5].X = _dateloca.X + _digiwid * 3 + _digiwid;
                            break;
                        case "MM月dd日":
                            _loca[2].X = _dateloca.X + _digiwid * 0;
                            _loca[3].X = _dateloca.X + _digiwid * 1;
                            _loca[4].X = _dateloca.X + _digiwid * 2 + spacewid;
                            _loca[5].X = _dateloca.X + _digiwid * 3 + spacewid;
                            break;
                    }
                    _loca[0].Y = _dateloca.Y;
                    _loca[1].Y = _dateloca.Y;
                    _loca[2].Y = _dateloca.Y;
                    _loca[3].Y = _dateloca.Y;
                    _loca[4].Y = _dateloca.Y;
                    _loca[5].Y = _dateloca.Y;
                }
            }
            /// <summary>
            /// 设置星期尺寸及坐标
            /// </summary>
            private void SetWeekSize()
            {
                // Measures the day-name cell in the week font. When the day name is shown it sets
                // slot 6 at _weekloca for English names, or two cell widths further right for
                // Chinese names to step past the two-character prefix.
                string str = "日";
                if (_weekformat == "Mon")
                {
                    str = "Mon";
                }
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SizeF szSpace = g.MeasureString(str, _weekfont, int.MaxValue, StringFormat.GenericTypographic);
                g.Dispose();
                bmp.Dispose();
                _weekwid = (int)Math.Round(szSpace.Width);
                _weekhei = (int)Math.Round(szSpace.Height);
                if (_weekshow)
                {
                    if (_weekformat == "Mon")
                    {
                        _loca[6].X = _weekloca.X;
                    }
                    else
                    {
                        _loca[6].X = _weekloca.X + (int)Math.Round(szSpace.Width) * 2;
                    }
                    _loca[6].Y = _weekloca.Y;
                }
            }
            /// <summary>
            /// 取得bmp图片的单色点阵数据列表
            /// </summary>
            /// <param name="pbmp">图片</param>
            private unsafe ArrayList GetSBitmapByte(Bitmap pbmp)
            {
                // Same one-bit red-byte packer as in the other two classes, with polarity from
                // this class's _datapol.
                ArrayList barlist = new ArrayList();
                if (pbmp != null)
                {
                    int i = 0, j, k;
                    byte mark = 0x00;
                    BitmapData bmpdata;
                    byte* ptr;
                    byte r;
                    bmpdata = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                    ptr = (byte*)bmpdata.Scan0.ToPointer();
                    r = 0;
                    for (k = 0; k < pbmp.Height; k++)
                    {
                        for (j = 0; j < pbmp.Width; j++)
                        {
                            r = ptr[2];
                            ptr += 4;
                            if (r != 0)
                            {
                                if (_datapol == 0xff)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            else
                            {
                                if (_datapol == 0x00)
                                    mark |= Convert.ToByte(1 << i);
                            }
                            i++;
                            if (i == 8)
                            {
                                barlist.Add(mark);
                                mark = 0x00;
                                i = 0;
                            }
                        }
                    }
                    if (i != 0)
                        barlist.Add(mark);
                    pbmp.UnlockBits(bmpdata);
                }
                return barlist;
            }
            /// <summary>
            /// 获取日期字串.
            /// </summary>
            public virtual string GetDateStr()
            {
                // Formats DateTime.Now with _dateformat, except the two slash patterns, which are
                // built by hand so '/' stays a literal slash rather than the culture's date
                // separator.
                string str;
                str = DateTime.Now.ToString(_dateformat);
                switch (_dateformat)
                {
                    case "yyyy/MM/dd":
                        str = DateTime.Now.Year + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
                        break;
                    case "MM/dd/yyyy":
                        str = DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year;
                        break;
                    default:
                        break;
                }
                return str;

            }
            /// <summary>
            /// Same weekday naming as F70WDiaitall.GetWeekStr: English three-letter names for
            /// "Mon", Chinese names otherwise, from the local clock at call time.
            /// </summary>
            public virtual string GetWeekStr()
            {
                String tempStr = "";
                bool yesorno = true;    //true "星期"  false "Week"
                if (_weekformat == "Mon")
                {
                    yesorno = false;
                }
                DateTime nowDate1 = DateTime.Now;
                switch (nowDate1.DayOfWeek)
                {
                    case DayOfWeek.Monday: if (yesorno)
                            tempStr = "星期一";
                        else
                            tempStr = "Mon";
                        break;
                    case DayOfWeek.Tuesday: if (yesorno)
                            tempStr = "星期二";
                        else
                            tempStr = "Tue";
                        break;
                    case DayOfWeek.Wednesday: if (yesorno)
                            tempStr = "星期三";
                        else
                            tempStr = "Wed";
                        break;
                    case DayOfWeek.Thursday: if (yesorno)
                            tempStr = "星期四";
                        else
                            tempStr = "Thu";
                        break;
                    case DayOfWeek.Friday: if (yesorno)
                            tempStr = "星期五";
                        else
                            tempStr = "Fri";
                        break;
                    case DayOfWeek.Saturday: if (yesorno)
                            tempStr = "星期六";
                        else
                            tempStr = "Sat";
                        break;
                    case DayOfWeek.Sunday: if (yesorno)
                            tempStr = "星期日";
                        else
                            tempStr = "Sun";
                        break;
                }
                return tempStr;
            }
            /// <summary>
            /// 获取时钟当前时间的外观图片.
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetClockBitmap(int pwid, int phei)
            {
                // Draws a full clock for the current time: 60 dial marks, hour, minute and second
                // hands, and the label, date and day name when shown. The radius is half the
                // shorter side less the quarter-mark size, e.g. 64×48 with _csize 2 gives (48 − 4)
                // / 2 = 22. The hands are 0.45, 0.6 and 0.8 of that radius long.
                int wid = Math.Min(pwid, phei);
                wid = (wid - _csize * 2) / 2;
                Bitmap bmp = new Bitmap(pwid, phei);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.Clear(System.Drawing.Color.Black);
                PointF cenxy = new PointF(pwid / 2, phei / 2);
                double tmpAngle;
                //写小点
                for (int i = 0; i < 60; i++)
                {
                    // Mark i sits at i × 6° from the positive x axis with y downward, so counting
                    // starts at three o'clock and runs clockwise. The pattern repeats every 15
                    // steps, so the starting point does not change the picture. Each half size
                    // uses integer division.
                    tmpAngle = Math.PI * i * 6 / 180;
                    float lx = Convert.ToSingle(Math.Cos(tmpAngle) * wid) + cenxy.X;
                    float ly = Convert.ToSingle(Math.Sin(tmpAngle) * wid) + cenxy.Y;
                    if (i % 15 == 0)
                    {
                        SolidBrush s = new SolidBrush(_ccolor);
                        g.FillRectangle(s, new RectangleF(lx - _csize / 2, ly - _csize / 2, _csize, _csize));
                    }
                    else if (i % 5 == 0)
                    {
                        SolidBrush s = new SolidBrush(_hcolor);
                        g.FillRectangle(s, new RectangleF(lx - _hsize / 2, ly - _hsize / 2, _hsize, _hsize));
                    }
                    else
                    {
                        SolidBrush s = new SolidBrush(_mcolor);
                        g.FillRectangle(s, new RectangleF(lx - _msize / 2, ly - _msize / 2, _msize, _msize));
                    }
                }
                //取得时分秒
                int lindex = 0;
                DateTime nowtime = DateTime.Now;
                // Hour-hand position in minute steps: (hour mod 12) × 5, plus one step per 12
                // minutes. 14:36 gives 2 × 5 + 3 = 13.
                if (nowtime.Hour >= 12)
                    lindex = (nowtime.Hour - 12) * 5 + nowtime.Minute / 12;
                else
                    lindex = nowtime.Hour * 5 + nowtime.Minute / 12;
                PointF[] hxy = new PointF[4];
                // Each hand reuses hxy; CompHPinXY overwrites all four corners before each draw.
                float len = wid * 0.45f;
                SolidBrush sl = new SolidBrush(_hpincolor);
                Pen pn = new Pen(_hpincolor, 1);
                CompHPinXY(cenxy, len, _hpinsize, lindex, ref hxy);
                g.DrawPolygon(pn, hxy);
                g.FillPolygon(sl, hxy);
                len = wid * 0.6f;
                // The minute and second hands point straight at the current minute and second,
                // with no sub-step movement.
                lindex = nowtime.Minute;
                sl = new SolidBrush(_mpincolor);
                pn = new Pen(_mpincolor, 1);
                CompHPinXY(cenxy, len, _mpinsize, lindex, ref hxy);
                g.DrawPolygon(pn, hxy);
                g.FillPolygon(sl, hxy);
                len = wid * 0.8f;
                lindex = nowtime.Second;
                sl = new SolidBrush(_spincolor);
                pn = new Pen(_spincolor, 1);
                CompHPinXY(cenxy, len, _spinsize, lindex, ref hxy);
                g.DrawPolygon(pn, hxy);
                g.FillPolygon(sl, hxy);
                //画文字区
                sl = new SolidBrush(_textcolor);
                if (_textshow)
                    g.DrawString(_text, _textfont, sl, _textloca, StringFormat.GenericTypographic);
                //画时间区
                sl = new SolidBrush(_datecolor);
                if (_dateshow)
                    g.DrawString(this.GetDateStr(), _datefont, sl, _dateloca, StringFormat.GenericTypographic);
                sl = new SolidBrush(_weekcolor);
                if (_weekshow)
                    g.DrawString(this.GetWeekStr(), _weekfont, sl, _weekloca, StringFormat.GenericTypographic);
                g.Dispose();
                sl.Dispose();
                pn.Dispose();
                return bmp;
            }
            /// <summary>
            /// 获取不含指针的表盘图片.
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetHflag(int pwid, int phei)
            {
                // Same dial and text as GetClockBitmap but without hands: the static background
                // onto which hand images are laid.
                SolidBrush sl = new SolidBrush(System.Drawing.Color.Red);
                int wid = Math.Min(pwid, phei);
                wid = (wid - _csize * 2) / 2;
                Bitmap bmp = new Bitmap(pwid, phei);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.Clear(System.Drawing.Color.Black);
                PointF cenxy = new PointF(pwid / 2, phei / 2);
                //写小点
                for (int i = 0; i < 60; i++)
                {
                    double tmpAngle;
                    tmpAngle = Math.PI * i * 6 / 180;
                    float lx = Convert.ToSingle(Math.Cos(tmpAngle) * wid) + cenxy.X;
                    float ly = Convert.ToSingle(Math.Sin(tmpAngle) * wid) + cenxy.Y;
                    if (i % 15 == 0)
                    {
                        sl = new SolidBrush(_ccolor);
                        g.FillRectangle(sl, new RectangleF(lx - _csize / 2, ly - _csize / 2, _csize, _csize));
                    }
                    else if (i % 5 == 0)
                    {
                        sl = new SolidBrush(_hcolor);
                        g.FillRectangle(sl, new RectangleF(lx - _hsize / 2, ly - _hsize / 2, _hsize, _hsize));
                    }
                    else
                    {
                        sl = new SolidBrush(_mcolor);
                        g.FillRectangle(sl, new RectangleF(lx - _msize / 2, ly - _msize / 2, _msize, _msize));
                    }
                }
                //画文字区
                sl = new SolidBrush(_textcolor);
                if (_textshow)
                    g.DrawString(_text, _textfont, sl, _textloca, StringFormat.GenericTypographic);
                //画时间区
                sl = new SolidBrush(_datecolor);
                if (_dateshow)
                    g.DrawString(this.GetDateStr(), _datefont, sl, _dateloca, StringFormat.GenericTypographic);
                sl = new SolidBrush(_weekcolor);
                if (_weekshow)
                    g.DrawString(this.GetWeekStr(), _weekfont, sl, _weekloca, StringFormat.GenericTypographic);
                sl.Dispose();

                g.Dispose();

                return bmp;
            }
            /// <summary>
            /// 获取时针各位置的图片.
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetHPinBitmap(int pwid, int phei)
            {
                // Stacks hour-hand images vertically, one pwid × phei band per position. Position
                // i is drawn with y shifted by i × phei, for i from 0 through 15.
                int wid = Math.Min(pwid, phei);
                wid = (wid - _csize * 2) / 2;
                Bitmap bmp = new Bitmap(pwid, phei * 60);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.Black);
                PointF[] hxy = new PointF[4];
                float len = wid * 0.45f;
                PointF cenxy = new PointF(pwid / 2, phei / 2);
                for (int i = 0; i < 16; i++)
                {
                    CompHPinXY(cenxy, len, _hpinsize, i, ref hxy);
                    // Shifting every corner by whole bands keeps each position's hand inside its
                    // own band.
                    hxy[0] = new PointF(hxy[0].X, hxy[0].Y + phei * i);
                    hxy[1] = new PointF(hxy[1].X, hxy[1].Y + phei * i);
                    hxy[2] = new PointF(hxy[2].X, hxy[2].Y + phei * i);
                    hxy[3] = new PointF(hxy[3].X, hxy[3].Y + phei * i);
                    g.DrawPolygon(new Pen(_hpincolor), hxy);
                    g.FillPolygon(new SolidBrush(_hpincolor), hxy);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 获取分针各位置的图片.
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetMPinBitmap(int pwid, int phei)
            {
                // Same banded layout for the minute hand at 0.6 of a radius that is reduced here
                // by twice _hsize.
                int wid = Math.Min(pwid, phei);
                wid = (wid - _hsize * 2) / 2;
                Bitmap bmp = new Bitmap(pwid, phei * 60);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.Black);
                PointF[] mxy = new PointF[4];
                float len = 0.6f * wid;
                PointF cenxy = new PointF(pwid / 2, phei / 2);
                for (int i = 0; i < 16; i++)
                {
                    CompHPinXY(cenxy, len, _mpinsize, i, ref mxy);
                    mxy[0] = new PointF(mxy[0].X, mxy[0].Y + phei * i);
                    mxy[1] = new PointF(mxy[1].X, mxy[1].Y + phei * i);
                    mxy[2] = new PointF(mxy[2].X, mxy[2].Y + phei * i);
                    mxy[3] = new PointF(mxy[3].X, mxy[3].Y + phei * i);
                    g.DrawPolygon(new Pen(_mpincolor), mxy);
                    g.FillPolygon(new SolidBrush(_mpincolor), mxy);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 获取秒针各位置的图片.
            /// </summary>
            /// <param name="pwid">指定区域宽度</param>
            /// <param name="phei">指定区域高度</param>
            public virtual Bitmap GetSPinBitmap(int pwid, int phei)
            {
                // Same banded layout for the second hand at 0.8 of a radius that is reduced here
                // by twice _msize.
                int wid = Math.Min(pwid, phei);
                wid = (wid - _msize * 2) / 2;
                Bitmap bmp = new Bitmap(pwid, phei * 60);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.Black);
                PointF[] sxy = new PointF[4];
                float len = 0.8f * wid;
                PointF cenxy = new PointF(pwid / 2, phei / 2);
                for (int i = 0; i < 16; i++)
                {
                    CompHPinXY(cenxy, len, _spinsize, i, ref sxy);
                    sxy[0] = new PointF(sxy[0].X, sxy[0].Y + phei * i);
                    sxy[1] = new PointF(sxy[1].X, sxy[1].Y + phei * i);
                    sxy[2] = new PointF(sxy[2].X, sxy[2].Y + phei * i);
                    sxy[3] = new PointF(sxy[3].X, sxy[3].Y + phei * i);
                    g.DrawPolygon(new Pen(_spincolor), sxy);
                    g.FillPolygon(new SolidBrush(_spincolor), sxy);
                }
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 获取数字位图Bmp
            /// </summary>
            public virtual Bitmap GetNumBitmap()
            {
                // Horizontal strip of digits 0–9 in the date font, each cell the rounded,
                // unclamped size of "8", drawn red for red-byte packing. GetPinShareData packs it
                // into _numdata.
                Bitmap baseBmp = new Bitmap(1, 1);
                Graphics baseG = Graphics.FromImage(baseBmp);
                baseG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //数字边框尺寸
                SizeF szSpace = baseG.MeasureString("8", _datefont, int.MaxValue, StringFormat.GenericTypographic);
                Size szw = new Size((int)Math.Round(szSpace.Width), (int)Math.Round(szSpace.Height));
                baseG.Dispose();
                baseBmp.Dispose();
                Bitmap bmp = new Bitmap(szw.Width * 10, szw.Height);

                Graphics g = Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.Black);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SolidBrush redbrush = new SolidBrush(Color.Red);
                for (int i = 0; i < 10; i++)
                {
                    g.DrawString(i.ToString(), _datefont, redbrush, new PointF(i * szw.Width, 0), StringFormat.GenericTypographic);
                }
                redbrush.Dispose();
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 获取星期位图Bmp
            /// </summary>
            public virtual Bitmap GetWeekBitmap()
            {
                // Horizontal strip of seven day-name cells, Sunday first, in the week font and
                // drawn red. GetPinShareData packs it into _weekdata.
                string showstr = "日";
                if (_weekformat == "Mon")
                {
                    showstr = "Mon";
                }
                Bitmap baseBmp = new Bitmap(1, 1);
                Graphics baseG = Graphics.FromImage(baseBmp);
                baseG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                //星期边框尺寸
                SizeF szSpace = baseG.MeasureString(showstr, _weekfont, int.MaxValue, StringFormat.GenericTypographic);
                Size szw = new Size((int)Math.Round(szSpace.Width), (int)Math.Round(szSpace.Height));
                baseG.Dispose();
                baseBmp.Dispose();
                Bitmap bmp = new Bitmap(szw.Width * 7, szw.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.Black);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                SolidBrush redbrush = new SolidBrush(Color.Red);
                if (_weekformat == "Mon")
                {
                    g.DrawString("Sun", _weekfont, redbrush, new Point(0, 0), StringFormat.GenericTypographic);
                    g.DrawString("Mon", _weekfont, redbrush, new Point(szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("Tue", _weekfont, redbrush, new Point(2 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("Wed", _weekfont, redbrush, new Point(3 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("Thu", _weekfont, redbrush, new Point(4 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("Fri", _weekfont, redbrush, new Point(5 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("Sat", _weekfont, redbrush, new Point(6 * szw.Width, 0), StringFormat.GenericTypographic);
                }
                else
                {
                    g.DrawString("日", _weekfont, redbrush, new Point(0, 0), StringFormat.GenericTypographic);
                    g.DrawString("一", _weekfont, redbrush, new Point(szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("二", _weekfont, redbrush, new Point(2 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("三", _weekfont, redbrush, new Point(3 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("四", _weekfont, redbrush, new Point(4 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("五", _weekfont, redbrush, new Point(5 * szw.Width, 0), StringFormat.GenericTypographic);
                    g.DrawString("六", _weekfont, redbrush, new Point(6 * szw.Width, 0), StringFormat.GenericTypographic);
                }
                redbrush.Dispose();
                g.Dispose();
                return bmp;
            }
            /// <summary>
            /// 取得时钟区的参数及点阵字节数组
            /// </summary>
            /// <param name="prect"></param>
            /// <param name="phr"></param>
            /// <returns></returns>
            public byte[] ConvertToBytes(Rectangle prect, int phr)
            {
                // Builds the clock record: a 36-byte header, then the packed digit strip, the
                // packed day-name strip and the three hand blocks, all from what GetPinShareData
                // stored. That method must run first with the same settings. Slot positions are
                // recomputed by SetNumSize and SetWeekSize, then moved into device coordinates.
                int allwid = 0;
                ushort color1s = 0x8000;     //Red
                ushort color2s = 0x4000;     //Green
                ushort color3s = 0x2000;     //Blue
                if (_colorSort[0] == 1)
                    color1s = 0x4000;
                else if (_colorSort[0] == 0)
                    color1s = 0x2000;
                else
                    color1s = 0x8000;
                if (_colorSort[1] == 2)
                    color2s = 0x8000;
                else if (_colorSort[1] == 0)
                    color2s = 0x2000;
                else
                    color2s = 0x4000;
                if (_colorSort[2] == 2)
                    color3s = 0x8000;
                else if (_colorSort[2] == 1)
                    color3s = 0x4000;
                else
                    color3s = 0x2000;
                // These two calls refresh _loca and the cell sizes before the header is written,
                // but only for parts that are shown.
                SetNumSize();
                SetWeekSize();
                // 36 bytes: flags and sizes (10), date row y (2), six date digit x values (12),
                // day-name y and x (4), hand colour word (2), three hand block offsets (6).
                byte[] rtnbytes = new byte[36 + _numdata.Count + _weekdata.Count + _pinsdata.Count];
                rtnbytes[0] = 0x00;
                // Byte 0 is 0x60 for the month-and-day format, which has no year digits, and 0xE0
                // for other date formats; a shown day name adds 0x10.
                if (_dateshow)
                    if (_dateformat == "MM月dd日")
                        rtnbytes[0] |= 0x60;
                    else
                        rtnbytes[0] |= 0xE0;
                if (_weekshow)
                    rtnbytes[0] |= 0x10;
                rtnbytes[1] = (byte)_timejet;
                rtnbytes[2] = (byte)_digiwid;
                rtnbytes[3] = (byte)(_digiwid >> 8);
                rtnbytes[4] = (byte)_digihei;
                rtnbytes[5] = (byte)(_digihei >> 8);
                rtnbytes[6] = (byte)_weekwid;
                rtnbytes[7] = (byte)(_weekwid >> 8);
                rtnbytes[8] = (byte)_weekhei;
                rtnbytes[9] = (byte)(_weekhei >> 8);
                // Inset both axes by half the width difference between prect and the area, and
                // scale y by phr: date y 4, prect.Y 20, inset 3, phr 2 gives 54.
                int wid = (prect.Width - s_width) / 2;
                _loca[0].Y = (_loca[0].Y * phr) + ((prect.Y + wid) * phr);
                _loca[6].Y = (_loca[6].Y) * phr + ((prect.Y + wid) * phr);
                // Date and day-name colours set the top bits of their y words as in
                // F70WDiaitall.ConvertToBytes; only channels of exactly 255 count.
                if (_datecolor.R == 255) _loca[0].Y |= color1s;
                if (_datecolor.G == 255) _loca[0].Y |= color2s;
                if (_datecolor.B == 255) _loca[0].Y |= color3s;
                if (_weekcolor.R == 255) _loca[6].Y |= color1s;
                if (_weekcolor.G == 255) _loca[6].Y |= color2s;
                if (_weekcolor.B == 255) _loca[6].Y |= color3s;
                rtnbytes[10] = (byte)_loca[0].Y;
                rtnbytes[11] = (byte)(_loca[0].Y >> 8);
                //分别加上边框距原点的左方距离
                _loca[0].X = _loca[0].X + prect.X + wid;
                // All seven X values get the same prect.X + inset shift; from here on _loca holds
                // device coordinates, not area ones.
                _loca[1].X = _loca[1].X + prect.X + wid;
                _loca[2].X = _loca[2].X + prect.X + wid;
                _loca[3].X = _loca[3].X + prect.X + wid;
                _loca[4].X = _loca[4].X + prect.X + wid;
                _loca[5].X = _loca[5].X + prect.X + wid;
                _loca[6].X = _loca[6].X + prect.X + wid;
                rtnbytes[12] = (byte)_loca[0].X;
                rtnbytes[13] = (byte)(_loca[0].X >> 8);
                rtnbytes[14] = (byte)_loca[1].X;
                rtnbytes[15] = (byte)(_loca[1].X >> 8);
                rtnbytes[16] = (byte)_loca[2].X;
                rtnbytes[17] = (byte)(_loca[2].X >> 8);
                rtnbytes[18] = (byte)_loca[3].X;
                rtnbytes[19] = (byte)(_loca[3].X >> 8);
                rtnbytes[20] = (byte)_loca[4].X;
                rtnbytes[21] = (byte)(_loca[4].X >> 8);
                rtnbytes[22] = (byte)_loca[5].X;
                rtnbytes[23] = (byte)(_loca[5].X >> 8);
                rtnbytes[24] = (byte)_loca[6].Y;
                rtnbytes[25] = (byte)(_loca[6].Y >> 8);
                rtnbytes[26] = (byte)_loca[6].X;
                rtnbytes[27] = (byte)(_loca[6].X >> 8);
                allwid = 0;
                // The hand colour word has three bit groups: hour hand 0x8000/0x4000/0x2000,
                // minute hand 0x1000/0x800/0x400, second hand 0x200/0x100/0x80, each remapped by
                // _colorSort. With default ordering, red hour and minute hands and a green second
                // hand give 0x8000 | 0x1000 | 0x100 = 0x9100.
                if (_hpincolor.R == 255) allwid |= color1s;
                if (_hpincolor.G == 255) allwid |= color2s;
                if (_hpincolor.B == 255) allwid |= color3s;

                if (_colorSort[0] == 1)
                    color1s = 0x800;
                else if (_colorSort[0] == 0)
                    color1s = 0x400;
                else
                    color1s = 0x1000;
                if (_colorSort[1] == 2)
                    color2s = 0x1000;
                else if (_colorSort[1] == 0)
                    color2s = 0x400;
                else
                    color2s = 0x800;
                if (_colorSort[2] == 2)
                    color3s = 0x1000;
                else if (_colorSort[2] == 1)
                    color3s = 0x800;
                else
                    color3s = 0x400;
                if (_mpincolor.R == 255) allwid |= color1s;
                if (_mpincolor.G == 255) allwid |= color2s;
                if (_mpincolor.B == 255) allwid |= color3s;

                if (_colorSort[0] == 1)
                    color1s = 0x100;
                else if (_colorSort[0] == 0)
                    color1s = 0x80;
                else
                    color1s = 0x200;
                if (_colorSort[1] == 2)
                    color2s = 0x200;
                else if (_colorSort[1] == 0)
                    color2s = 0x80;
                else
                    color2s = 0x100;
                if (_colorSort[2] == 2)
                    color3s = 0x200;
                else if (_colorSort[2] == 1)
                    color3s = 0x100;
                else
                    color3s = 0x80;
                if (_spincolor.R == 255) allwid |= color1s;
                if (_spincolor.G == 255) allwid |= color2s;
                if (_spincolor.B == 255) allwid |= color3s;
                // Written low byte first like every other 16-bit value in the header.
                rtnbytes[28] = (byte)allwid;
                rtnbytes[29] = (byte)(allwid >> 8);
                rtnbytes[30] = (byte)_pinsoffec[0];
                rtnbytes[31] = (byte)(_pinsoffec[0] >> 8);
                rtnbytes[32] = (byte)_pinsoffec[1];
                rtnbytes[33] = (byte)(_pinsoffec[1] >> 8);
                rtnbytes[34] = (byte)_pinsoffec[2];
                rtnbytes[35] = (byte)(_pinsoffec[2] >> 8);
                // Payload order must match the offsets: digits at 36, day names after them, hand
                // blocks last.
                _numdata.CopyTo(rtnbytes, 36);
                _weekdata.CopyTo(rtnbytes, 36 + _numdata.Count);
                _pinsdata.CopyTo(rtnbytes, 36 + _numdata.Count + _weekdata.Count);
                return rtnbytes;
            }
            /// <summary>
            /// 生成指针共享数据，返回数据总长度
            /// </summary>
            /// <param name="prect"></param>
            /// <param name="phr"></param>
            /// <returns></returns>
            public int GetPinShareData(Rectangle prect, int phr)
            {
                // Pre-renders the hour, minute and second hands at 16 positions each, crops every
                // image to its bounding box, packs it one bit per pixel and lays the results out
                // as three blocks in _pinsdata. It also packs the digit and day-name strips and
                // records each block's offset in _pinsoffec. Returns the payload length, the bytes
                // ConvertToBytes places after its 36-byte header.
                F70W.PinClockRec[] pinclk = new F70W.PinClockRec[3];
                pinclk[0] = new F70W.PinClockRec();
                pinclk[0].pinoffect = new UInt16[17];
                pinclk[0].pinshare = new F70W.PinShareRec[16];
                // Each hand block opens with a table of 17 16-bit offsets, 34 bytes, so the first
                // record starts at 34. Entry i + 1 = entry i + 8 header bytes + record i's data
                // length, and entry 16 is the block's total length. Records of 12 and 20 data
                // bytes give 34, 54, 82.
                pinclk[0].pinoffect[0] = 34;
                pinclk[1] = new F70W.PinClockRec();
                pinclk[1].pinoffect = new UInt16[17];
                pinclk[1].pinshare = new F70W.PinShareRec[16];
                pinclk[1].pinoffect[0] = 34;
                pinclk[2] = new F70W.PinClockRec();
                pinclk[2].pinoffect = new UInt16[17];
                pinclk[2].pinshare = new F70W.PinShareRec[16];
                pinclk[2].pinoffect[0] = 34;
                // The strips are rebuilt on every call, so they follow the current date and week
                // fonts and _weekformat.
                _numdata = this.GetSBitmapByte(this.GetNumBitmap());
                _weekdata = this.GetSBitmapByte(this.GetWeekBitmap());

                int wid = (prect.Width - s_width) / 2;
                // Hands are drawn around the centre of prect; integer division drops half pixels
                // before the conversion to float.
                PointF cenxy = new PointF(Convert.ToSingle(prect.Width / 2), Convert.ToSingle(prect.Height / 2));
                //寻取最大的点尺寸
                float maxpinsize = Math.Max(_hsize, _msize);
                maxpinsize = Math.Max(maxpinsize, _csize);
                // Hand lengths use half the area's shorter side less the largest mark size, scaled
                // by 0.45, 0.6 and 0.8 as in GetClockBitmap. For 64×48 with largest mark 2: 24 − 2
                // = 22, giving 9.9, 13.2 and 17.6.
                float maxwid = Math.Min(s_width, s_height) / 2 - maxpinsize;
                float[] wids = new float[3] { maxwid * 0.45f, maxwid * 0.6f, maxwid * 0.8f };
                PointF[] hxy = new PointF[4];
                // One canvas serves all 48 renderings; it is cleared to black before each hand.
                Bitmap S1 = new Bitmap(s_width, s_height);
                Graphics G1 = Graphics.FromImage(S1);
                for (int i = 0; i < 16; i++)
                {
                    G1.Clear(System.Drawing.Color.Black);
                    CompHPinXY(cenxy, wids[0], _hpinsize, i, ref hxy);
                    G1.DrawPolygon(new Pen(Color.Red), hxy);
                    G1.FillPolygon(new SolidBrush(Color.Red), hxy);
                    // Bounding box of the four corners, widened to whole pixels with floor and
                    // ceiling. Width and height count both ends, so corners spanning x 28.4–52.0
                    // give sx 28, ex 52, width 25.
                    int sx = (int)Math.Floor(hxy[0].X);
                    int ex = (int)Math.Ceiling(hxy[0].X);
                    int sy = (int)Math.Floor(hxy[0].Y);
                    int ey = (int)Math.Ceiling(hxy[0].Y);
                    for (int j = 1; j < 4; j++)
                    {
                        //确认X起点坐标
                        sx = (int)Math.Floor(Math.Min(sx, hxy[j].X));
                        //确认X终点坐标
                        ex = (int)Math.Ceiling(Math.Max(ex, hxy[j].X));
                        //确认Y起点坐标
                        sy = (int)Math.Floor(Math.Min(sy, hxy[j].Y));
                        //确认Y终点坐标
                        ey = (int)Math.Ceiling(Math.Max(ey, hxy[j].Y));
                    }
                    pinclk[0].pinshare[i] = new F70W.PinShareRec();
                    // The (UInt16) casts are unchecked, so a negative sum wraps to a large value.
                    // py is scaled by phr like the other y coordinates.
                    pinclk[0].pinshare[i].px = (UInt16)(sx + prect.X);
                    pinclk[0].pinshare[i].py = (UInt16)((sy * phr) + ((prect.Y) * phr));
                    pinclk[0].pinshare[i].pw = (UInt16)(ex - sx + 1);
                    pinclk[0].pinshare[i].ph = (UInt16)(ey - sy + 1);
                    Bitmap T = new Bitmap(pinclk[0].pinshare[i].pw, pinclk[0].pinshare[i].ph);
                    Graphics G = Graphics.FromImage(T);
                    // Copies just the bounding-box region into a bitmap of that size before
                    // packing, so each record holds only the hand's pixels. Hands are drawn pure
                    // red here, whatever their configured colour, because packing reads the red
                    // byte; colours travel in the header word.
                    G.DrawImage(S1, new Rectangle(0, 0, T.Width, T.Height), new Rectangle(sx, sy, T.Width, T.Height), GraphicsUnit.Pixel);
                    pinclk[0].pinshare[i].pindata = (byte[])GetSBitmapByte(T).ToArray(typeof(byte));
                    // Chains the offset table: the next record starts after this one's 8 header
                    // bytes and its data.
                    pinclk[0].pinoffect[i + 1] = (ushort)(pinclk[0].pinoffect[i] + pinclk[0].pinshare[i].pindata.Length + 8);
                    G.Dispose();
                    T.Dispose();
                    //第二个分针
                    G1.Clear(System.Drawing.Color.Black);
                    // Minute hand for the same position, on the same cleared canvas.
                    CompHPinXY(cenxy, wids[1], _mpinsize, i, ref hxy);
                    G1.DrawPolygon(new Pen(Color.Red), hxy);
                    G1.FillPolygon(new SolidBrush(Color.Red), hxy);
                    sx = (int)Math.Floor(hxy[0].X);
                    ex = (int)Math.Ceiling(hxy[0].X);
                    sy = (int)Math.Floor(hxy[0].Y);
                    ey = (int)Math.Ceiling(hxy[0].Y);
                    for (int j = 1; j < 4; j++)
                    {
                        //确认X起点坐标
                        sx = (int)Math.Floor(Math.Min(sx, hxy[j].X));
                        //确认X终点坐标
                        ex = (int)Math.Ceiling(Math.Max(ex, hxy[j].X));
                        //确认Y起点坐标
                        sy = (int)Math.Floor(Math.Min(sy, hxy[j].Y));
                        //确认Y终点坐标
                        ey = (int)Math.Ceiling(Math.Max(ey, hxy[j].Y));
                    }
                    pinclk[1].pinshare[i] = new F70W.PinShareRec();
                    pinclk[1].pinshare[i].px = (UInt16)(sx + prect.X);
                    pinclk[1].pinshare[i].py = (UInt16)((sy * phr) + ((prect.Y) * phr));
                    pinclk[1].pinshare[i].pw = (UInt16)(ex - sx + 1);
                    pinclk[1].pinshare[i].ph = (UInt16)(ey - sy + 1);
                    Bitmap T1 = new Bitmap(pinclk[1].pinshare[i].pw, pinclk[1].pinshare[i].ph);
                    Graphics G2 = Graphics.FromImage(T1);
                    G2.DrawImage(S1, new Rectangle(0, 0, T1.Width, T1.Height), new Rectangle(sx, sy, T1.Width, T1.Height), GraphicsUnit.Pixel);
                    pinclk[1].pinshare[i].pindata = (byte[])GetSBitmapByte(T1).ToArray(typeof(byte));
                    pinclk[1].pinoffect[i + 1] = (ushort)(pinclk[1].pinoffect[i] + pinclk[1].pinshare[i].pindata.Length + 8);
                    G2.Dispose();
                    T1.Dispose();
                    //第三个秒针
                    G1.Clear(System.Drawing.Color.Black);
                    // Second hand for the same position.
                    CompHPinXY(cenxy, wids[2], _spinsize, i, ref hxy);
                    G1.DrawPolygon(new Pen(Color.Red), hxy);
                    G1.FillPolygon(new SolidBrush(Color.Red), hxy);
                    sx = (int)Math.Floor(hxy[0].X);
                    ex = (int)Math.Ceiling(hxy[0].X);
                    sy = (int)Math.Floor(hxy[0].Y);
                    ey = (int)Math.Ceiling(hxy[0].Y);
                    for (int j = 1; j < 4; j++)
                    {
                        //确认X起点坐标
                        sx = (int)Math.Floor(Math.Min(sx, hxy[j].X));
                        //确认X终点坐标
                        ex = (int)Math.Ceiling(Math.Max(ex, hxy[j].X));
                        //确认Y起点坐标
                        sy = (int)Math.Floor(Math.Min(sy, hxy[j].Y));
                        //确认Y终点坐标
                        ey = (int)Math.Ceiling(Math.Max(ey, hxy[j].Y));
                    }
                    pinclk[2].pinshare[i] = new F70W.PinShareRec();
                    pinclk[2].pinshare[i].px = (UInt16)(sx + prect.X);
                    pinclk[2].pinshare[i].py = (UInt16)((sy * phr) + ((prect.Y) * phr));
                    pinclk[2].pinshare[i].pw = (UInt16)(ex - sx + 1);
                    pinclk[2].pinshare[i].ph = (UInt16)(ey - sy + 1);
                    Bitmap T2 = new Bitmap(pinclk[2].pinshare[i].pw, pinclk[2].pinshare[i].ph);
                    Graphics G3 = Graphics.FromImage(T2);
                    G3.DrawImage(S1, new Rectangle(0, 0, T2.Width, T2.Height), new Rectangle(sx, sy, T2.Width, T2.Height), GraphicsUnit.Pixel);
                    pinclk[2].pinshare[i].pindata = (byte[])GetSBitmapByte(T2).ToArray(typeof(byte));
                    pinclk[2].pinoffect[i + 1] = (ushort)(pinclk[2].pinoffect[i] + pinclk[2].pinshare[i].pindata.Length + 8);
                    G3.Dispose();
                    T2.Dispose();
                }
                G1.Dispose();
                S1.Dispose();
                // Cleared so repeated calls do not append; the strip lists were replaced at the
                // top.
                _pinsdata.Clear();
                int lpoint = 0;
                // tpoint marks each hand block's start, counted from the byte after the header.
                // Hour comes right after the digit and day-name strips, later hands after the
                // previous block. Strips of 90 and 42 bytes and a 600-byte hour block put hour at
                // 132 and minute at 732.
                int tpoint = _numdata.Count + _weekdata.Count;
                for (int i = 0; i < 3; i++)
                {
                    // Per hand: the 17 offsets, then 16 records, each px, py, pw, ph as
                    // little-endian 16-bit values followed by the packed pixels.
                    for (int j = 0; j < 17; j++)
                    {
                        lpoint = pinclk[i].pinoffect[j];
                        _pinsdata.Add(Convert.ToByte(lpoint & 0xff));
                        _pinsdata.Add(Convert.ToByte((lpoint >> 8) & 0xff));
                    }
                    for (int j = 0; j < 16; j++)
                    {
                        lpoint = pinclk[i].pinshare[j].px;
                        _pinsdata.Add(Convert.ToByte(lpoint & 0xff));
                        _pinsdata.Add(Convert.ToByte((lpoint >> 8) & 0xff));
                        lpoint = pinclk[i].pinshare[j].py;
                        _pinsdata.Add(Convert.ToByte(lpoint & 0xff));
                        _pinsdata.Add(Convert.ToByte((lpoint >> 8) & 0xff));
                        lpoint = pinclk[i].pinshare[j].pw;
                        _pinsdata.Add(Convert.ToByte(lpoint & 0xff));
                        _pinsdata.Add(Convert.ToByte((lpoint >> 8) & 0xff));
                        lpoint = pinclk[i].pinshare[j].ph;
                        _pinsdata.Add(Convert.ToByte(lpoint & 0xff));
                        _pinsdata.Add(Convert.ToByte((lpoint >> 8) & 0xff));
                        int tempLen = pinclk[i].pinshare[j].pindata.Length;
                        for (int k = 0; k < tempLen; k++)
                        {
                            _pinsdata.Add(pinclk[i].pinshare[j].pindata[k]);
                        }
                    }
                    // Stores this hand's start, then advances tpoint past the block just written.
                    _pinsoffec[i] = (UInt16)tpoint;
                    tpoint = _pinsdata.Count + _numdata.Count + _weekdata.Count;
                }
                // Equals the number of payload bytes ConvertToBytes copies after its 36-byte
                // header.
                return _pinsdata.Count + _numdata.Count + _weekdata.Count;
            }
            #endregion
        }
        #endregion

        #region 电子日历内码

        /// <summary>
        /// Serializable value type of settings for a calendar area: line and alignment choice,
        /// optional label and font, show flags with colours held as ints for three calendar parts,
        /// the area size, and border and background settings.
        /// </summary>
        [Serializable]
        public struct LunarParaObj
        {
            #region 属性设置
            public bool S_IsMuli;
            public byte S_Align;
            public bool S_TextShow;
            public string S_Text;
            public Font S_Font;
            public int S_TextColor;
            public bool S_ShowTianGan;
            public int S_TianGanColor;
            public bool S_ShowDay;
            public int S_DayColor;
            public bool S_ShowDivision;
            public int S_DivisionColor;
            public int S_Width;
            public int S_Height;
            public string S_BorderEff;
            public int S_BorderSp;
            public string S_BackGdEff;
            public int S_BackGdSp;
            public string S_BackFilePath;
            /// <summary>
            /// 边框全路径名称 包含文件名和扩展名
            /// </summary>
            public string S_BorderFilePath;
            public int S_BorderWid;
            #endregion
        }
        #endregion

        #region 电子温湿度内码

        /// <summary>
        /// Serializable value type of settings for a temperature/humidity area: line and alignment
        /// choice, optional label and font, a show flag, string and int colour for each reading,
        /// the area size, and border and background settings.
        /// </summary>
        [Serializable]
        public struct TemperatureObj
        {
            #region 属性设置
            public bool S_IsMuli;
            public byte S_Align;
            public bool S_TextShow;
            public string S_Text;
            public Font S_Font;
            public int S_TextColor;
            public bool S_ShowTemperature;
            public string S_TemperatureStr;
            public int S_TemperatureColor;
            public bool S_ShowHumidity;
            public string S_HumidityStr;
            public int S_HumidityColor;
            public int S_Width;
            public int S_Height;
            public string S_BorderEff;
            public int S_BorderSp;
            public string S_BackGdEff;
            public int S_BackGdSp;
            public string S_BackFilePath;
            public string S_BorderFilePath;
            public int S_BorderWid;
            #endregion
        }
        #endregion

        #endregion
    }
}
