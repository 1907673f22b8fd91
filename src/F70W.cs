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
    public class F70W
    {
        public static string[] LunarTianGan;
        public static string[] LunarDiZhi;
        public static string[] LunarMonthName;
        public static string[] LunarDayName;
        public static string[] LunarDivisions;
        public static Lunarhjz GetLunarTianGanByte(ushort pyear, ushort pmonth, ushort pday) { throw new NotImplementedException(); }
        public static byte GetLunarDivisionByte(ushort pyear, ushort pmonth, ushort pday) { throw new NotImplementedException(); }
        public class Lunarhjz {
            public int year;
            public int month;
            public int day;
        }
        public class PinClockRec {
            public ushort[] pinoffect;
            public PinShareRec[] pinshare;
        }
        public class PinShareRec {
            public ushort px;
            public ushort py;
            public ushort pw;
            public ushort ph;
            public byte[] pindata;
        }
    }
}
