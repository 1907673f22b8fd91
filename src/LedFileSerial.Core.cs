// SCAFFOLD: declarations only, replaced by the issue that writes this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using TelveNo.F60;

namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        private LedFileHeader _header;
        private LedFileData _data;
        private UnitConfig _unit;
        private int _ActNum;
        public bool DInterrupt { get; set; }
        public LedFileSerial(LedFileHeader pheader, LedFileData pdata, UnitConfig punit, System.Windows.Forms.Form powner) { }
        public byte[] HeaderBytes { get { throw new NotImplementedException(); } }
        public byte[] DataBytes { get { throw new NotImplementedException(); } }
        public void F60XGetLedFileSerialBytes() { throw new NotImplementedException(); }
        private byte[] F60XGetActAreaBytes(ActArea pact) { throw new NotImplementedException(); }
        public void Dispose() { throw new NotImplementedException(); }
        public static partial class EffectCode
        {
            private static ArrayList _TextPos;
            private static float _TextMaxHeight;
            private static int _TextPicWith;
            private static Bitmap _ElemTempBit;
            private static LedFileHeader _FileHeader;
            private static Bitmap DrawPlayBitmap(Bitmap pbmp, DataEntityParaObj.CartParaObj pobj, Size psize) { throw new NotImplementedException(); }
            private static Bitmap GetBitFormCartImage(int pframe, string pfile, DataEntityParaObj.CartParaObj pobj, FrameDimension pfd) { throw new NotImplementedException(); }
        }
        public static partial class TimeCode
        {
            private static LedFileHeader _FileHeader;
            private static TimeStruct _STime;
            private static ArrayList GetBitmapByte(Bitmap pbmp) { throw new NotImplementedException(); }
            public static TimeStruct GetTimeData(DataEntity pden) { throw new NotImplementedException(); }
            public static object GetRecordDesc(DataEntity pden) { throw new NotImplementedException(); }
        }
        public static partial class TimerCode
        {
            private static LedFileHeader _FileHeader;
            private static DataEntityParaObj.TimerParaObj _TimerParaObj;
            private static ArrayList GetBitmapByte(Bitmap pbmp) { throw new NotImplementedException(); }
            private static int[] GetCharWidth(string ptext, Font pfont) { throw new NotImplementedException(); }
        }
        public static class ClockCode
        {
            public static Bitmap GetClockBitmap(DataEntity pden, LedFileHeader pheader, bool pshowdate) { throw new NotImplementedException(); }
        }
    }
}
