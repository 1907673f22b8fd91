/*
 * Converts Gregorian dates to Chinese lunar dates and solar terms by direct astronomical
 * computation. GetLunarTianGanByte finds the month that starts at the new moon before the winter
 * solstice, lists the new moons up to the next such month, marks a leap month when there are
 * thirteen months, and places the day among them. GetLunarDivisionByte compares the sun's
 * longitude at the start of the day and of the next day. Every day value is an integer day number
 * in Beijing time from DayNumber or LocalDay, so results from different helpers compare directly.
 * Nothing is cached, and the nested types only carry data.
 */
using System;

namespace TelveNo.F60
{
    /// <summary>
    /// 农历(中国阴阳历)与二十四节气, 以及 F70W 时钟指针记录.
    /// 历法按北京时间(东八区)计算: 月首为朔日, 冬至所在月为十一月, 两个十一月之间有十三个月时,
    /// 第一个不含中气的月为闰月(沿用前一月的月数). 朔望用 Meeus《天文算法》第49章的公式,
    /// 太阳视黄经用 VSOP87 截断级数(同书第32章), 对程序可显示的任何日期都直接算出, 不查表.
    /// </summary>
    public class F70W
    {
        #region 名称表
        /// <summary>
        /// 天干, 按 (农历年 - 4) % 60 % 10 取.
        /// </summary>
        public static string[] LunarTianGan = { "甲", "乙", "丙", "丁", "戊", "己", "庚", "辛", "壬", "癸" };
        /// <summary>
        /// 地支, 按 (农历年 - 4) % 60 % 12 取.
        /// </summary>
        public static string[] LunarDiZhi = { "子", "丑", "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥" };
        /// <summary>
        /// 月名, 按 月 - 1 取.
        /// </summary>
        public static string[] LunarMonthName = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        /// <summary>
        /// 日名, 按 日 - 1 取.
        /// </summary>
        public static string[] LunarDayName = {
            "初一", "初二", "初三", "初四", "初五", "初六", "初七", "初八", "初九", "初十",
            "十一", "十二", "十三", "十四", "十五", "十六", "十七", "十八", "十九", "二十",
            "廿一", "廿二", "廿三", "廿四", "廿五", "廿六", "廿七", "廿八", "廿九", "三十" };
        /// <summary>
        /// 节气名, 调用处按 [2 + GetLunarDivisionByte(...)] 取: 节气码 1 为小寒 … 24 为冬至(公历年内顺序),
        /// 码 0 (无节气)对应空串; 前两项不用.
        /// </summary>
        public static string[] LunarDivisions = { "", "", "",
            "小寒", "大寒", "立春", "雨水", "惊蛰", "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至",
            "小暑", "大暑", "立秋", "处暑", "白露", "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至" };
        #endregion

        #region 农历日期
        /// <summary>
        /// 公历日期转农历: 返回农历年(正月初一起算)、月(1-12, 闰月取所闰之月)、日(1-30).
        /// </summary>
        public static Lunarhjz GetLunarTianGanByte(ushort pyear, ushort pmonth, ushort pday)
        {
            // This day number compares directly with the results of NewMoonDay and Month11Start.
            int day = DayNumber(pyear, pmonth, pday);
            int year = pyear;
            int m11 = Month11Start(year);
            // Days before this year's month-11 start belong to the cycle beginning the previous
            // December, so a date in February uses the previous year.
            if (day < m11)
            {
                year--;
                m11 = Month11Start(year);
            }
            // The cycle ends just before next year's month-11 start.
            int next11 = Month11Start(year + 1);
            // 从本年十一月起的各月首
            int k = NewMoonIndex(m11);
            // There are 15 slots because a cycle has 12 or 13 months plus the end marker. On exit
            // starts[count] is the next month-11 start and count is the number of months.
            int[] starts = new int[15];
            int count = 0;
            while (true)
            {
                starts[count] = NewMoonDay(k + count);
                if (starts[count] >= next11)
                {
                    break;
                }
                count++;
            }
            // 十三个月的岁中, 第一个不含中气的月为闰月
            int leap = -1;
            if (count == 13)
            {
                // The loop starts at 1 because month 11 contains the solstice by construction. The
                // same 30-degree sector at both ends of a month means no principal term falls
                // inside it.
                for (int i = 1; i < count; i++)
                {
                    if (Math.Floor(SunLongitude(starts[i]) / 30) == Math.Floor(SunLongitude(starts[i + 1]) / 30))
                    {
                        leap = i;
                        break;
                    }
                }
            }
            int idx = 0;
            // idx becomes the last month starting on or before the day. For example, a day 40 days
            // after a 29-day month 11 gives idx 1.
            while (idx + 1 <= count && starts[idx + 1] <= day)
            {
                idx++;
            }
            int num = idx;
            // Months at or after the leap shift down by one, so the leap month repeats the
            // previous number.
            if (leap > 0 && idx >= leap)
            {
                num--;
            }
            Lunarhjz result = new Lunarhjz();
            // num 0 gives month 11, num 1 gives 12, and num 2 gives (2+10)%12+1 = 1.
            result.month = (num + 10) % 12 + 1;
            result.day = day - starts[idx] + 1;
            // 十一月、十二月(含其闰月)仍属冬至那一年的农历年
            result.year = result.month >= 11 && num < 2 ? year : year + 1;
            return result;
        }

        /// <summary>
        /// 这一天(北京时间)交的节气: 1 小寒 … 24 冬至, 不交节气为 0.
        /// </summary>
        public static byte GetLunarDivisionByte(ushort pyear, ushort pmonth, ushort pday)
        {
            int day = DayNumber(pyear, pmonth, pday);
            // Each 15-degree sector holds one solar term, so a change of sector by the next
            // midnight means a term begins on this day.
            int from = (int)Math.Floor(SunLongitude(day) / 15);
            int to = (int)Math.Floor(SunLongitude(day + 1) / 15);
            if (from == to)
            {
                return 0;
            }
            // 黄经 285° (小寒) 为码 1
            return (byte)((to + 24 - 19) % 24 + 1);
        }
        #endregion

        #region 天文计算
        /// <summary>
        /// 北京时间的日序号(儒略日数)
        /// </summary>
        private static int DayNumber(int pyear, int pmonth, int pday)
        {
            // The whole-day difference is offset so the reference date maps to 2451545, the
            // numbering LocalDay also produces.
            return (int)(new DateTime(pyear, pmonth, pday) - new DateTime(2000, 1, 1)).TotalDays + 2451545;
        }

        /// <summary>
        /// 儒略日(世界时)所在的北京时间日序号
        /// </summary>
        private static int LocalDay(double pjd)
        {
            // Adding 0.5 moves the boundary from noon to midnight, and 8/24 shifts to Beijing
            // time. For example, JD x.0 (noon UT) falls in day x because 0.5 + 0.333 < 1.
            return (int)Math.Floor(pjd + 0.5 + 8.0 / 24.0);
        }

        /// <summary>
        /// 力学时与世界时之差(日), 抛物线近似, 1900-2100 年误差在半分钟内
        /// </summary>
        private static double DeltaT(double pjd)
        {
            // u counts centuries from 1820. For example, at u = 0 the result is -20 seconds,
            // expressed in days.
            double u = ((pjd - 2451545.0) / 365.25 + 2000 - 1820) / 100;
            return (-20 + 32 * u * u) / 86400.0;
        }

        /// <summary>
        /// 第 k 次朔(k=0 为 2000年1月6日)所在的北京时间日序号
        /// </summary>
        private static int NewMoonDay(int k)
        {
            // t is approximated in centuries as k / 1236.85 lunations.
            double t = k / 1236.85;
            double jde = 2451550.09766 + 29.530588861 * k + 0.00015437 * t * t - 0.000000150 * t * t * t + 0.00000000073 * t * t * t * t;
            double e = 1 - 0.002516 * t - 0.0000074 * t * t;
            double m = Rad(2.5534 + 29.10535670 * k - 0.0000014 * t * t - 0.00000011 * t * t * t);
            double mp = Rad(201.5643 + 385.81693528 * k + 0.0107582 * t * t + 0.00001238 * t * t * t - 0.000000058 * t * t * t * t);
            double f = Rad(160.7108 + 390.67050284 * k - 0.0016118 * t * t - 0.00000227 * t * t * t + 0.000000011 * t * t * t * t);
            double om = Rad(124.7746 - 1.56375588 * k + 0.0020672 * t * t + 0.00000215 * t * t * t);
            jde += -0.40720 * Math.Sin(mp) + 0.17241 * e * Math.Sin(m) + 0.01608 * Math.Sin(2 * mp) + 0.01039 * Math.Sin(2 * f)
                + 0.00739 * e * Math.Sin(mp - m) - 0.00514 * e * Math.Sin(mp + m) + 0.00208 * e * e * Math.Sin(2 * m)
                - 0.00111 * Math.Sin(mp - 2 * f) - 0.00057 * Math.Sin(mp + 2 * f) + 0.00056 * e * Math.Sin(2 * mp + m)
                - 0.00042 * Math.Sin(3 * mp) + 0.00042 * e * Math.Sin(m + 2 * f) + 0.00038 * e * Math.Sin(m - 2 * f)
                - 0.00024 * e * Math.Sin(2 * mp - m) - 0.00017 * Math.Sin(om) - 0.00007 * Math.Sin(mp + 2 * m)
                + 0.00004 * Math.Sin(2 * mp - 2 * f) + 0.00004 * Math.Sin(3 * m) + 0.00003 * Math.Sin(mp + m - 2 * f)
                + 0.00003 * Math.Sin(2 * mp + 2 * f) - 0.00003 * Math.Sin(mp + m + 2 * f) + 0.00003 * Math.Sin(mp - m + 2 * f)
                - 0.00002 * Math.Sin(mp - m - 2 * f) - 0.00002 * Math.Sin(3 * mp + m) + 0.00002 * Math.Sin(4 * mp);
            // 行星摄动
            double[] pa = { 299.77, 251.88, 251.83, 349.42, 84.66, 141.74, 207.14, 154.84, 34.52, 207.19, 291.34, 161.72, 239.56, 331.55 };
            double[] pb = { 0.107408, 0.016321, 26.651886, 36.412478, 18.206239, 53.303771, 2.453732, 7.306860, 27.261239, 0.121824, 1.844379, 24.198154, 25.513099, 3.592518 };
            double[] pc = { 0.000325, 0.000165, 0.000164, 0.000126, 0.000110, 0.000062, 0.000060, 0.000056, 0.000047, 0.000042, 0.000040, 0.000037, 0.000035, 0.000023 };
            for (int i = 0; i < pa.Length; i++)
            {
                // Only the first planetary argument carries the t² term.
                double a = pa[i] + pb[i] * k - (i == 0 ? 0.009173 * t * t : 0);
                jde += pc[i] * Math.Sin(Rad(a));
            }
            // Dynamical time is converted to universal time before the local day is taken.
            return LocalDay(jde - DeltaT(jde));
        }

        /// <summary>
        /// 该日或其前最近一次朔的序号
        /// </summary>
        private static int NewMoonIndex(int pday)
        {
            // This starts from a mean-lunation estimate and then corrects it with true new-moon
            // days, ending with NewMoonDay(k) <= day < NewMoonDay(k+1).
            int k = (int)Math.Floor((pday - 2451550.1) / 29.530588861);
            while (NewMoonDay(k + 1) <= pday)
            {
                k++;
            }
            while (NewMoonDay(k) > pday)
            {
                k--;
            }
            return k;
        }

        /// <summary>
        /// 公历某年冬至所在农历月(十一月)的月首日序号
        /// </summary>
        private static int Month11Start(int pyear)
        {
            // 冬至日: 该年12月中黄经跨过 270° 的那一天
            int day = DayNumber(pyear, 12, 15);
            // The loop advances from December 15 while the next midnight is still below 270° and
            // stops on the day the longitude crosses 270°.
            while (SunLongitude(day + 1) < 270)
            {
                day++;
            }
            // The solstice month starts at the last new moon on or before the solstice day.
            return NewMoonDay(NewMoonIndex(day));
        }

        /// <summary>
        /// 北京时间该日 0 时的太阳视黄经(度, 0-360)
        /// </summary>
        private static double SunLongitude(int pday)
        {
            // Local midnight goes back to UT by subtracting half a day and 8 hours, then DeltaT
            // converts it to dynamical time.
            double jd = pday - 0.5 - 8.0 / 24.0;
            jd += DeltaT(jd);
            double tau = (jd - 2451545.0) / 365250.0;
            double l = 0;
            double tp = 1;
            for (int n = 0; n < VsopL.Length; n++)
            {
                double s = 0;
                double[] terms = VsopL[n];
                for (int i = 0; i < terms.Length; i += 3)
                {
                    s += terms[i] * Math.Cos(terms[i + 1] + terms[i + 2] * tau);
                }
                // tp holds τ^n, so series n is weighted by τ to the power of its index.
                l += s * tp;
                tp *= tau;
            }
            // Series values are in units of 1e-8 radians. Adding 180° turns the Earth's
            // heliocentric longitude into the Sun's geocentric longitude.
            l = l / 1e8 * 180 / Math.PI + 180;
            double t = tau * 10;
            // 转 FK5、章动、光行差
            double om = Rad(125.04452 - 1934.136261 * t);
            double ls = Rad(280.4665 + 36000.7698 * t);
            double lm = Rad(218.3165 + 481267.8813 * t);
            double dpsi = -17.20 * Math.Sin(om) - 1.32 * Math.Sin(2 * ls) - 0.23 * Math.Sin(2 * lm) + 0.21 * Math.Sin(2 * om);
            // The corrections are in arc seconds: -0.09033, the nutation dpsi and -20.4898,
            // divided by 3600 to give degrees.
            l += (-0.09033 + dpsi - 20.4898) / 3600.0;
            // C# % keeps the sign of its operand, so negative results are lifted into 0-360.
            l %= 360;
            if (l < 0)
            {
                l += 360;
            }
            return l;
        }

        private static double Rad(double pdeg)
        {
            // Reducing modulo 360 first keeps large arguments, which grow with k, small before the
            // conversion to radians.
            return pdeg % 360 * Math.PI / 180;
        }

        /// <summary>
        /// 地球日心黄经 VSOP87 级数 L0-L5 (A, B, C: A·cos(B + C·τ), 单位 1e-8 弧度)
        /// </summary>
        private static readonly double[][] VsopL = {
            new double[] {
                175347046, 0, 0, 3341656, 4.6692568, 6283.07585, 34894, 4.6261, 12566.1517, 3497, 2.7441, 5753.3849,
                3418, 2.8289, 3.5231, 3136, 3.6277, 77713.7715, 2676, 4.4181, 7860.4194, 2343, 6.1352, 3930.2097,
                1324, 0.7425, 11506.7698, 1273, 2.0371, 529.691, 1199, 1.1096, 1577.3435, 990, 5.233, 5884.927,
                902, 2.045, 26.298, 857, 3.508, 398.149, 780, 1.179, 5223.694, 753, 2.533, 5507.553,
                505, 4.583, 18849.228, 492, 4.205, 775.523, 357, 2.92, 0.067, 317, 5.849, 11790.629,
                284, 1.899, 796.298, 271, 0.315, 10977.079, 243, 0.345, 5486.778, 206, 4.806, 2544.314,
                205, 1.869, 5573.143, 202, 2.458, 6069.777, 156, 0.833, 213.299, 132, 3.411, 2942.463,
                126, 1.083, 20.775, 115, 0.645, 0.98, 103, 0.636, 4694.003, 102, 0.976, 15720.839,
                102, 4.267, 7.114, 99, 6.21, 2146.17, 98, 0.68, 155.42, 86, 5.98, 161000.69,
                85, 1.3, 6275.96, 85, 3.67, 71430.7, 80, 1.81, 17260.15, 79, 3.04, 12036.46,
                75, 1.76, 5088.63, 74, 3.5, 3154.69, 74, 4.68, 801.82, 70, 0.83, 9437.76,
                62, 3.98, 8827.39, 61, 1.82, 7084.9, 57, 2.78, 6286.6, 56, 4.39, 14143.5,
                56, 3.47, 6279.55, 52, 0.19, 12139.55, 52, 1.33, 1748.02, 51, 0.28, 5856.48,
                49, 0.49, 1194.45, 41, 5.37, 8429.24, 41, 2.4, 19651.05, 39, 6.17, 10447.39,
                37, 6.04, 10213.29, 37, 2.57, 1059.38, 36, 1.71, 2352.87, 36, 1.78, 6812.77,
                33, 0.59, 17789.85, 30, 0.44, 83996.85, 30, 2.74, 1349.87, 25, 3.16, 4690.48 },
            new double[] {
                628331966747, 0, 0, 206059, 2.678235, 6283.07585, 4303, 2.6351, 12566.1517, 425, 1.59, 3.523,
                119, 5.796, 26.298, 109, 2.966, 1577.344, 93, 2.59, 18849.23, 72, 1.14, 529.69,
                68, 1.87, 398.15, 67, 4.41, 5507.55, 59, 2.89, 5223.69, 56, 2.17, 155.42,
                45, 0.4, 796.3, 36, 0.47, 775.52, 29, 2.65, 7.11, 21, 5.34, 0.98,
                19, 1.85, 5486.78, 19, 4.97, 213.3, 17, 2.99, 6275.96, 16, 0.03, 2544.31,
                16, 1.43, 2146.17, 15, 1.21, 10977.08, 12, 2.83, 1748.02, 12, 3.26, 5088.63,
                12, 5.27, 1194.45, 12, 2.08, 4694, 11, 0.77, 553.57, 10, 1.3, 6286.6,
                10, 4.24, 1349.87, 9, 2.7, 242.73, 9, 5.64, 951.72, 8, 5.3, 2352.87,
                6, 2.65, 9437.76, 6, 4.67, 4690.48 },
            new double[] {
                52919, 0, 0, 8720, 1.0721, 6283.0758, 309, 0.867, 12566.152, 27, 0.05, 3.52,
                16, 5.19, 26.3, 16, 3.68, 155.42, 10, 0.76, 18849.23, 9, 2.06, 77713.77,
                7, 0.83, 775.52, 5, 4.66, 1577.34, 4, 1.03, 7.11, 4, 3.44, 5573.14,
                3, 5.14, 796.3, 3, 6.05, 5507.55, 3, 1.19, 242.73, 3, 6.12, 529.69,
                3, 0.31, 398.15, 3, 2.28, 553.57, 2, 4.38, 5223.69, 2, 3.75, 0.98 },
            new double[] {
                289, 5.844, 6283.076, 35, 0, 0, 17, 5.49, 12566.15, 3, 5.2, 155.42,
                1, 4.72, 3.52, 1, 5.3, 18849.23, 1, 5.97, 242.73 },
            new double[] { 114, 3.142, 0, 8, 4.13, 6283.08, 1, 3.84, 12566.15 },
            new double[] { 1, 3.14, 0 } };
        #endregion

        #region 类型
        /// <summary>
        /// 农历年月日
        /// </summary>
        public class Lunarhjz
        {
            public int year;
            public int month;
            public int day;
        }

        /// <summary>
        /// 一根指针的 16 个位置: 17 个偏移(首项为偏移表本身的 34 字节)与 16 个点阵记录
        /// </summary>
        public class PinClockRec
        {
            public ushort[] pinoffect;
            public PinShareRec[] pinshare;
        }

        /// <summary>
        /// 指针一个位置的点阵: 屏上坐标、宽高与点阵字节
        /// </summary>
        public class PinShareRec
        {
            public ushort px;
            public ushort py;
            public ushort pw;
            public ushort ph;
            public byte[] pindata;
        }
        #endregion
    }
}
