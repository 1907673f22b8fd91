/*
 * Plain data structures for a display card: screen configuration, run-object groups, per-region
 * run records and text layout, with byte-length constants for their packed forms. Each
 * parameterised constructor fills in default values. ScrConStru sizes its address table from
 * LedFileData.MaxActNum and seeds it with LedFileHeader.ActStartAddr. The parameterless default of
 * each struct leaves its array fields null, so code that indexes them needs the parameterised
 * constructor first.
 */
using System.Drawing;

namespace TelveNo.F60
{
    public class F60XStructor
    {
        #region --  屏参信息

        /// <summary>
        /// Byte length of the packed screen-configuration block; the struct keeps its arrays as
        /// references, so this count describes the packed form and not the managed struct.
        /// </summary>
        public const int ScrConStruLen = 266;

        public struct ScrConStru
        {
            public char[] version;

            public ushort length;

            public ushort height;

            public byte vorhsat;

            public byte scanclk;

            public byte collevel;

            public byte scanmode;

            public byte oepolar;

            public byte dapolar;

            public byte dlen;

            public byte dhei;

            public ushort scantype;

            public ushort dstream;

            public ushort stime;

            public ScrConLight[] light;

            public ushort starttime;

            public ushort endtime;

            public ushort playweek;

            public ushort runobjnum;

            public uint[] runobjadd;

            public byte colrtoact;

            public byte datrxsate;

            /// <summary>
            /// Fills a 96 by 48 layout and fixed scan, polarity and stream defaults; a null
            /// pversion throws NullReferenceException at ToCharArray.
            /// </summary>
            public ScrConStru(string pversion)
            {
                version = pversion.ToCharArray();
                length = 96;
                height = 48;
                vorhsat = 0;
                scanclk = 1;
                collevel = 1;
                scanmode = 4;
                oepolar = 0xff;
                dapolar = 0;
                dlen = 32;
                dhei = 16;
                scantype = 0;
                dstream = 40;
                stime = 100;

                // Five brightness steps, each with time 20, with voltages rising 0, 100, 500, 800
                // and 0x3fff in that order.
                light = new ScrConLight[5];
                light[0]._Time = 20;
                light[0]._Voltage = 0;
                light[1]._Time = 20;
                light[1]._Voltage = 100;
                light[2]._Time = 20;
                light[2]._Voltage = 500;
                light[3]._Time = 20;
                light[3]._Voltage = 800;
                light[4]._Time = 20;
                light[4]._Voltage = 0x3fff;

                // Start time, end time and play week are all set to 0xffff, the same values
                // RunObjStru uses for its matching fields.
                starttime = 0xffff;
                endtime = 0xffff;
                playweek = 0xffff;
                // runobjnum is 1 because only slot 0 of runobjadd is filled; the rest of the
                // MaxActNum slots stay 0.
                runobjnum = 1;
                runobjadd = new uint[LedFileData.MaxActNum];
                runobjadd[0] = LedFileHeader.ActStartAddr;
                colrtoact = 0x49;
                datrxsate = 0;
            }
        }

        #endregion

        #region -- 组信息结构

        /// <summary>
        /// Ten bytes: four ushort fields (8 bytes) plus PlayN and RecordN (2 bytes); the Record
        /// array is not counted.
        /// </summary>
        public const int RunObjStruLen = 10;

        public struct RunObjStru
        {
            public ushort StartTime;
            public ushort EndTime;
            public ushort PlayWeek;
            public ushort PlayLong;
            public byte PlayN;
            public byte RecordN; 
            public RunRecordStru[] Record;
            /// <summary>
            /// RecordN is 1 to match the single-element Record array, whose entry is left at its
            /// default, not built by RunRecordStru's constructor.
            /// </summary>
            public RunObjStru(byte pplaynum)
            {
                StartTime = 0xffff;
                EndTime = 0xffff;
                PlayWeek = 0xffff;
                PlayLong = 0;
                PlayN = pplaynum;
                RecordN = 1;
                Record = new RunRecordStru[1];
            }
        }
        #endregion

        #region -- 动作参数结构

        /// <summary>
        /// Sixty bytes: three uint offsets (12 bytes) plus 24 ushort fields (48 bytes), in the
        /// declaration order of RunRecordStru.
        /// </summary>
        public const int RunRecordStruLen = 60;

        public struct RunRecordStru
        {
            /// <summary>
            /// 帧标志
            /// </summary>
            public ushort FrameCon;
            /// <summary>
            /// 起始坐标x1
            /// </summary>
            public ushort RectLeft;
            /// <summary>
            /// 起始坐标y1
            /// </summary>
            public ushort RectTop;
            /// <summary>
            /// 坐标x2
            /// </summary>
            public ushort RectRight;
            /// <summary>
            /// 坐标y2
            /// </summary>
            public ushort RectBotton;

            /// <summary>
            /// 内容偏移地址
            /// </summary>
            public uint ObjOff;
            /// <summary>
            ///内容效果
            /// </summary>
            public ushort ObjRunEff;
            /// <summary>
            /// 内容效果效果值
            /// </summary>
            public ushort ObjEffNum;
            /// <summary>
            ///内容临时效果值
            /// </summary>
            public ushort ObjTmpNum;
            /// <summary>
            ///内容运行速度
            /// </summary>
            public ushort ObjRunSp;
            /// <summary>
            ///内容随机运行速度
            /// </summary>
            public ushort ObjRanRunSp;
            /// <summary>
            ///内容停止时间
            /// </summary>
            public ushort ObjStop;
            /// <summary>
            ///内容作用次数
            /// </summary>
            public ushort ObjRunT;

            /// <summary>
            /// 背景内容偏移地址
            /// </summary>
            public uint BackOff;
            /// <summary>
            /// 背景内容效果
            /// </summary>
            public ushort BackRunEff;
            /// <summary>
            /// 背景内容效果效果值
            /// </summary>
            public ushort BackEffNum;
            /// <summary>
            /// 背景内容临时效果值
            /// </summary>
            public ushort BackTmpNum;
            /// <summary>
            /// 背景内容运行速度
            /// </summary>
            public ushort BackRunSp;
            /// <summary>
            /// 背景内容随机运行速度
            /// </summary>
            public ushort BackRanRunSp;
            /// <summary>
            /// 背景内容作用次数
            /// </summary>
            public ushort BackRunT;

            /// <summary>
            /// 边框偏移地址
            /// </summary>
            public uint RimOff;
            /// <summary>
            /// 边框效果
            /// </summary>
            public ushort RimRunEff;
            /// <summary>
            /// 边框效果效果值
            /// </summary>
            public ushort RimEffNum;
            /// <summary>
            /// 边框临时效果值
            /// </summary>
            public ushort RimTmpNum;
            /// <summary>
            /// 边框运行速度
            /// </summary>
            public ushort RimRunSp;
            /// <summary>
            /// 边框随机运行速度
            /// </summary>
            public ushort RimRanRunSp;
            /// <summary>
            /// 边框作用次数
            /// </summary>
            public ushort RimRunT;

            /// <summary>
            /// Sets the object, background and rim parameter sets to fixed defaults, with only
            /// position, size and the object offset taken from the arguments.
            /// </summary>
            public RunRecordStru(Point plocation, Size psize,uint pobjoff)
            {
                FrameCon = 0x8000;
                // Coordinates are cast to ushort, so negative or over-65535 values wrap instead of
                // throwing.
                RectLeft = (ushort)plocation.X;
                RectTop = (ushort)plocation.Y;
                // The right and bottom fields take the size's width and height as given, not left
                // plus width: Point(10,4) with Size(64,16) gives 10, 4, 64, 16.
                RectRight = (ushort)psize.Width;
                RectBotton = (ushort)psize.Height;
                ObjOff = pobjoff;
                ObjRunEff = 0x20;
                ObjEffNum = 0;
                ObjTmpNum = 0;
                ObjRunSp = 20;
                ObjRanRunSp = 20;
                ObjStop = 300;
                ObjRunT = 0;

                BackOff = 0;
                BackRunEff = 2;
                BackEffNum = 0;
                BackTmpNum = 0;
                BackRunSp = 2;
                BackRanRunSp = 2;
                BackRunT = 0;
                
                RimOff = 2;
                RimRunEff = 0;
                RimEffNum = 0;
                RimTmpNum = 0;
                RimRunSp = 5;
                RimRanRunSp = 5;
                RimRunT = 0;
            }
        }
    

        #endregion

        #region --  文本文件结构定义

        public struct TextStru
        {
            public byte IsPict;
            public ushort PictSize;
            public ushort PictNum;
            public ushort[] PictAddr;
            public SubTextStru[] Picts;
            /// <summary>
            /// Starts with one picture whose single address is 2; the matching Picts entry is a
            /// default SubTextStru with a null SubTargets array.
            /// </summary>
            public TextStru(byte pispict,ushort psize)
            {
                IsPict = pispict;
                PictSize = psize;
                PictNum = 1;
                PictAddr = new ushort[1];
                PictAddr[0] = 2;
                Picts = new SubTextStru[1];
            }
        }

        public struct SubTextStru
        {
            public ushort TargetNum;
            public Target[] SubTargets;
        }

        /// <summary>
        /// One character cell in a text picture: a special-character byte plus its location and
        /// size.
        /// </summary>
        public struct Target
        {
            public byte SpecialChar;

            public Point Location;

            public Size Size;
        }

        #endregion

        #region --  专项：A8 组的索引帧结构体


        /// <summary>
        /// 62 * 3 gives 186 bytes for this block.
        /// </summary>
        public const int ScrConStruLen_A = 62 * 3;


        public const int RunRecordStruLen_A = 44;

        #endregion

    }
}
