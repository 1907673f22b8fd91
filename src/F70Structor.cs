/*
 * Declares mutable structs for screen settings, program entries, run records and text data, along
 * with integer byte-count constants for several of them. The constructors fill in fixed default
 * values and allocate the arrays. ScrConStru takes the size of its address table and its first
 * address from LedFileData and LedFileHeader. RunRecordStruLen equals the sum of RunRecordStru's
 * field widths, so these constants must be kept in step if fields are added or resized.
 */
using System;
using System.Drawing;

namespace TelveNo.F60
{
	public class F70Structor
	{
        /// <summary>
        /// 屏子配置信息结构体
        /// </summary>
        public struct ScrConStru
        {
            public char[] version;//记录程序版本
            public UInt16 length;//长度
            public UInt16 height;//高度
            public byte vorhsat;
            public byte scanclk;
            public byte collevel;
            public byte scanmode;
            public byte oepolar;
            public byte dapolar;
            public byte dlen;
            public byte dhei;
            public UInt16 scantype;
            public UInt16 dstream;
            public UInt16 stime;
            public ScrConLight[] light;
            public UInt16 starttime;
            public UInt16 endtime;
            public UInt16 playweek;
            public UInt16 runobjnum;
            public UInt32[] runobjadd;
            public byte colrtoact;
            public byte datrxsate;
            /// <summary>
            /// The arrays are allocated only here, so a default-constructed ScrConStru has null
            /// version, light and runobjadd. The length of version follows the string passed in.
            /// </summary>
            public ScrConStru(string pversion)
            {
                version = pversion.ToCharArray();
                length = 96;
                height = 48;
                vorhsat = 0;
                scanclk = 1;
                light = new ScrConLight[5];
                collevel = 1;
                scanmode = 4;
                oepolar = 0xff;
                dapolar = 0;
                dlen = 32;
                dhei = 16;
                scantype = 0;
                dstream = 40;
                stime = 100;

                // All five light entries share _Time 20 while _Voltage rises from 0 to 0x3fff. The
                // array has exactly five slots, so another entry would need a larger array.
                light[0]._Time = 20;
                light[0]._Voltage = 0;
                light[1]._Time = 20;
                light[1]._Voltage = 0x64;
                light[2]._Time = 20;
                light[2]._Voltage = 0x1f4;
                light[3]._Time = 20;
                light[3]._Voltage = 0x320;
                light[4]._Time = 20;
                light[4]._Voltage = 0x3fff;

                // Start time, end time and play week all default to the all-ones value 0xffff, the
                // same defaults RunObjStru uses.
                starttime = 0xffff;
                endtime = 0xffff;
                playweek = 0xffff;

                // runobjnum 1 matches the single address filled in below; the remaining runobjadd
                // slots, up to LedFileData.MaxActNum, stay 0.
                runobjnum = 1;
                runobjadd = new UInt32[LedFileData.MaxActNum];
                runobjadd[0] = LedFileHeader.ActStartAddr;
                colrtoact = 73;
                datrxsate = 0;
            }
        }

        public const int ScrConStruLen = 266;//屏子参数结构体大小

        /// <summary>
        /// 节目信息结构体
        /// </summary>
        public struct RunObjStru
        {
            public UInt16 StartTime;
            public UInt16 EndTime;
            public UInt16 PlayWeek;
            public byte PlayN;
            public byte RecordN;
            public RunRecordStru[] Record;
            /// <summary>
            /// Starts with one default RunRecordStru in Record and RecordN set to 1, so the count
            /// and the array length agree; pplaynum goes straight into PlayN.
            /// </summary>
            public RunObjStru(byte pplaynum)
            {
                StartTime = 0xffff;
                EndTime = 0xffff;
                PlayWeek = 0xffff;
                PlayN = pplaynum;
                RecordN = 1;
                Record = new RunRecordStru[1];
            }
        }
        /// <summary>
        /// 8 counts only the fixed fields: three UInt16 values (6 bytes) plus PlayN and RecordN (2
        /// bytes). Record entries are not included.
        /// </summary>
        public const int RunObjStruLen = 8;

        public struct RunRecordStru
        {
            public UInt16 FrameCon;
            public UInt16 RectLeft;
            public UInt16 RectTop;
            public UInt16 RectRight;
            public UInt16 RectBotton;
            /// <summary>
            /// 文本数据偏移地址,从数据区开始
            /// </summary>
            public UInt32 ObjOff;
            public UInt16 ObjRunEff;
            public UInt16 ObjEffNum;
            public UInt16 ObjTmpNum;
            public UInt16 ObjRunSp;
            public UInt16 ObjRadomSp;
            public UInt16 ObjStop;
            public UInt16 ObjRunT;

            public UInt32 BackOff;
            public UInt16 BackRunEff;
            public UInt16 BackEffNum;
            public UInt16 BackTmpNum;
            public UInt16 BackRunSp;
            public UInt16 BackRadomSp;
            public UInt16 BackRunT;

            public UInt32 RimOff;
            public UInt16 RimRunEff;
            public UInt16 RimEffNum;
            public UInt16 RimTmpNum;
            public UInt16 RimRunSp;
            public UInt16 RimRadomSp;
            public UInt16 RimRunT;

            /// <summary>
            /// RectRight and RectBotton take the size's width and height, not location plus size.
            /// Every coordinate is cast to UInt16, which in the default unchecked context wraps
            /// values outside 0 to 65535; for example, -1 becomes 65535.
            /// </summary>
            public RunRecordStru(Point plocation, Size psize, UInt32 pobjoff)
            {
                FrameCon = 0x8000;
                RectLeft = (UInt16)plocation.X;
                RectTop = (UInt16)plocation.Y;
                RectRight = (UInt16)psize.Width;
                RectBotton = (UInt16)psize.Height;
                ObjOff = pobjoff;
                ObjRunEff = 0x20;
                ObjEffNum = 0;
                ObjTmpNum = 0;
                ObjRunSp = 0x14;
                ObjRadomSp = 1;
                ObjStop = 0x12c;
                ObjRunT = 0;
                BackOff = 0;
                BackRunEff = 2;
                BackEffNum = 0;
                BackTmpNum = 0;
                BackRunSp = 2;
                BackRadomSp = 1;
                BackRunT = 0;
                RimOff = 0x2;
                RimRunEff = 0;
                RimEffNum = 0;
                RimTmpNum = 0;
                RimRunSp = 5;
                RimRadomSp = 1;
                RimRunT = 0;
            }
        }

        /// <summary>
        /// 60 is the sum of RunRecordStru's field widths: five UInt16 rectangle fields (10 bytes),
        /// ObjOff (4) and seven Obj UInt16 fields (14), BackOff (4) and six Back UInt16 fields
        /// (12), and RimOff (4) and six Rim UInt16 fields (12).
        /// </summary>
        public const int RunRecordStruLen= 60;

        public const int ClockStruLen = 28;

        public const int TimeStruLen = 62;

        /// <summary>
        /// 44 equals RunRecordStru's field widths through BackRunT, that is, 60 minus the 16 bytes
        /// of the Rim fields.
        /// </summary>
        public const int RunRecordStruLen_A = 44;

        /// <summary>
        /// 文本信息结构（ file－>file_length－>data(from “01” to  “ff” )）
        /// </summary>
        public struct TextStru
        {
            /// <summary>
            /// 0：文本数据，后面是文本
            /// <para>1：图片数据</para>
            /// </summary>
            public byte IsPict;
            public UInt16 PictSize;
            public UInt16 PictNum;
            public UInt16[] PictAddr;
            public SubTextStru[] Picts;
            /// <summary>
            /// Prepares one picture slot: PictNum 1, a single PictAddr of 0x2 and one default
            /// SubTextStru whose SubTargets stays null.
            /// </summary>
            public TextStru(byte pispict,UInt16 psize)
            {
                IsPict = pispict;
                PictSize = psize;
                PictNum = 1;
                PictAddr = new UInt16[1];
                PictAddr[0] = 0x2;
                Picts = new SubTextStru[1];
            }
        }

        public struct SubTextStru
        {
            public UInt16 TargetNum;
            public Target[] SubTargets;
        }

        public struct Target
        {
            public byte SpecialChar;
            public Point Location;
            public Size Size;
        }
    }
}
