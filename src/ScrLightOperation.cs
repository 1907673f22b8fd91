/*
 * Builds the light table and the scan rate for an LED screen from the unit configuration.
 * GetLightBytes calls GetLight, which takes five time values from the comma-separated
 * ConstPara.C_UnitConfig.UnitLight string by level and pairs them with fixed voltages.
 * GetLightBytes then packs the five entries into the 30 bytes given by ScrLightLength. The static
 * fields _ScrLightLV and _ScrLightList are overwritten on every call and shared by all callers.
 * GetScanRate works on its own, scaling punit.ScanRate by screen size read from
 * ConstPara.C_FileHeaer.
 */
using System;

namespace TelveNo.F60
{
    /// <summary>
    /// 操作屏体灰度和扫描频率类
    /// </summary>
    public static class ScrLightOperation
    {
        // 屏体流水灯的字节数
        static public int ScrLightLength = 5 * 6;
        /// <summary>
        /// Level passed to the latest GetLight call.
        /// </summary>
        private static int _ScrLightLV = 0;
        /// <summary>
        /// Table from the latest GetLightBytes call; encoding shifts its voltages right in place,
        /// so afterwards they no longer hold the values GetLight set.
        /// </summary>
        private static ScrConLight[] _ScrLightList = null;

        /// <summary>
        /// 设置屏体的灰度状态
        /// </summary>
        /// <param name="punit">屏体配置结构</param>
        /// <param name="plightlv">灰度等级</param>
        /// <returns>流水灯的数据</returns>
        static private ScrConLight[] GetLight(UnitConfig punit, int plightlv)
        {
            // 过流等级
            _ScrLightLV = plightlv;
            // Entries the switch does not assign stay 0, so a level outside 0-5 yields a table
            // whose times are all 0.
            ushort[] time = new ushort[5];
            ScrConLight[] scrLight = new ScrConLight[5];

            // Needs at least five comma-separated numbers: fewer throws IndexOutOfRangeException,
            // and a non-numeric or out-of-range item makes Convert.ToUInt16 throw.
            string[] timeArray = ConstPara.C_UnitConfig.UnitLight.Split(',');

            switch (_ScrLightLV)
            {
                // Level 0 uses all five items in reverse order: entry 0 gets item 4 and entry 4
                // gets item 0.
                case 0:
                    time[0] = Convert.ToUInt16(timeArray[4]);
                    time[1] = Convert.ToUInt16(timeArray[3]);
                    time[2] = Convert.ToUInt16(timeArray[2]);
                    time[3] = Convert.ToUInt16(timeArray[1]);
                    time[4] = Convert.ToUInt16(timeArray[0]);
                    break;
                // Levels 1 to 5 fill all five entries with one item, from item 4 at level 1 down
                // to item 0 at level 5.
                case 1:
                    time[0] = Convert.ToUInt16(timeArray[4]);
                    time[1] = Convert.ToUInt16(timeArray[4]);
                    time[2] = Convert.ToUInt16(timeArray[4]);
                    time[3] = Convert.ToUInt16(timeArray[4]);
                    time[4] = Convert.ToUInt16(timeArray[4]);
                    break;
                case 2:
                    time[0] = Convert.ToUInt16(timeArray[3]);
                    time[1] = Convert.ToUInt16(timeArray[3]);
                    time[2] = Convert.ToUInt16(timeArray[3]);
                    time[3] = Convert.ToUInt16(timeArray[3]);
                    time[4] = Convert.ToUInt16(timeArray[3]);
                    break;
                case 3:
                    time[0] = Convert.ToUInt16(timeArray[2]);
                    time[1] = Convert.ToUInt16(timeArray[2]);
                    time[2] = Convert.ToUInt16(timeArray[2]);
                    time[3] = Convert.ToUInt16(timeArray[2]);
                    time[4] = Convert.ToUInt16(timeArray[2]);
                    break;
                case 4:
                    time[0] = Convert.ToUInt16(timeArray[1]);
                    time[1] = Convert.ToUInt16(timeArray[1]);
                    time[2] = Convert.ToUInt16(timeArray[1]);
                    time[3] = Convert.ToUInt16(timeArray[1]);
                    time[4] = Convert.ToUInt16(timeArray[1]);
                    break;
                case 5:
                    time[0] = Convert.ToUInt16(timeArray[0]);
                    time[1] = Convert.ToUInt16(timeArray[0]);
                    time[2] = Convert.ToUInt16(timeArray[0]);
                    time[3] = Convert.ToUInt16(timeArray[0]);
                    time[4] = Convert.ToUInt16(timeArray[0]);
                    break;
            }

            // Voltages are fixed per entry at 0, 100, 500, 800 and 16383; only the times depend on
            // the level.
            scrLight[0]._Time = time[0];
            scrLight[0]._Voltage = 0;
            scrLight[1]._Time = time[1];
            scrLight[1]._Voltage = 100;
            scrLight[2]._Time = time[2];
            scrLight[2]._Voltage = 500;
            scrLight[3]._Time = time[3];
            scrLight[3]._Voltage = 800;
            scrLight[4]._Time = time[4];
            scrLight[4]._Voltage = 16383;
            return scrLight;
        }

        /// <summary>
        /// 获得扫描频率
        /// </summary>
        /// <param name="punit">单元板配置结构</param>
        /// <returns>扫描频率</returns>
        public static ushort GetScanRate(UnitConfig punit)
        {
            // 在改变扫描频率的时候务必移植至模拟器。
            ushort height = Convert.ToUInt16(ConstPara.C_FileHeaer.FileHeaderHeight);
            // Convert.ToUInt16 throws OverflowException if the header width or height is negative
            // or above 65535.
            ushort width = Convert.ToUInt16(ConstPara.C_FileHeaer.FileHeaderWidth);
            byte scanModel = punit.UnitConfigHeight;
            byte scanLine = punit.ScanMode;
            ushort scanRate = punit.ScanRate;
            // Replaces the value just read from punit.ScanRate; scanModel / scanLine is integer
            // division, so ScanMode 0 throws DivideByZeroException. E.g. width 256,
            // UnitConfigHeight 16, ScanMode 8 gives 256 * 2 = 512.
            scanRate = (ushort)(width * (scanModel / scanLine));
            int screenPix = height * width;
            // Tiers are tried in rising order of row rate and pixel count, scaling punit.ScanRate
            // by 3/8 up to 7/8 or keeping it. E.g. 512 with 256 x 128 = 32768 pixels hits this
            // tier, so a ScanRate of 1000 becomes 375 after truncation.
            if (scanRate <= 3840 && screenPix < 76800)
            {
                scanRate = (ushort)(punit.ScanRate * 0.375);
            }
            else if (scanRate <= 5120 && screenPix < 102400)
            {
                scanRate = (ushort)(punit.ScanRate * 0.5);
            }
            else if (scanRate <= 6400 && screenPix < 128000)
            {
                scanRate = (ushort)(punit.ScanRate * 0.625);
            }
            else if (scanRate <= 7680 && screenPix < 128000)
            {
                scanRate = (ushort)(punit.ScanRate * 0.75);
            }
            else if (scanRate <= 8960 && screenPix < 128000)
            {
                scanRate = (ushort)(punit.ScanRate * 0.875);
            }
            else if (scanRate <= 10240 && screenPix < 128000)
            {
                scanRate = punit.ScanRate;
            }
            else if (screenPix < 153600)
            {
                scanRate = punit.ScanRate;
            }


            // At 153600 pixels or more no tier matches, so the width-times-ratio value from above
            // is returned instead.
            return scanRate;
        }

        /// <summary>
        /// 设置屏体的灰度状态，供颜色转换时使用
        /// </summary>
        /// <param name="punit">屏体配置结构</param>
        /// <param name="plightlv">灰度等级</param>
        /// <returns>流水灯字节数据</returns>
        public static byte[] GetLightBytes(UnitConfig punit, int plightlv)
        {
            // Six bytes for each of the five entries.
            byte[] rtnBytes = new byte[ScrLightLength];
            // 得到对应电流的流水灯
            _ScrLightList = GetLight(punit, plightlv);
            int index = 0;
           
            // Each entry is written as four voltage bytes then two time bytes, low byte first.
            // E.g. voltage 16383 (0x3FFF) gives FF 3F 00 00, and time 300 gives 2C 01.
            for (int count = 0; count < 5; count++)
            {
                // 发送电流值
                rtnBytes[index] = (byte)(_ScrLightList[count]._Voltage % 0x100);
                index++;
                // Shifts the stored voltage itself, not a local copy, which is what changes
                // _ScrLightList in place.
                _ScrLightList[count]._Voltage = _ScrLightList[count]._Voltage >> 8;
                rtnBytes[index] = (byte)(_ScrLightList[count]._Voltage % 0x100);
                index++;
                _ScrLightList[count]._Voltage = _ScrLightList[count]._Voltage >> 8;
                rtnBytes[index] = (byte)(_ScrLightList[count]._Voltage % 0x100);
                index++;
                _ScrLightList[count]._Voltage = _ScrLightList[count]._Voltage >> 8;
                rtnBytes[index] = (byte)(_ScrLightList[count]._Voltage % 0x100);
                index++;

                // 发送时间值
                int time = _ScrLightList[count]._Time;
                rtnBytes[index] = (byte)(time % 0x100);
                index++;
                // time comes from a ushort, so time / 0x100 is at most 255 and fits the byte.
                rtnBytes[index] = (byte)(time / 0x100);
                index++;
            }
          
            return rtnBytes;
        }
    }
}
