using System;

namespace TelveNo.F60
{
    /// <summary>
    /// F70A、F70AU、F70DC 的基类: 屏参、节目数据与节目地址都由 LedFileSerial 生成,
    /// 记录长度随卡型 (F70-4A/4U 为 44 字节, 5D/5C 与 6 系列为 60 字节).
    /// </summary>
    public class F70BaseClass
    {
        private LedFileSerial _serial;

        public F70BaseClass(LedFileHeader pheader, LedFileData pdata, UnitConfig punit)
        {
            _serial = new LedFileSerial(pheader, pdata, punit, null);
        }

        /// <summary>
        /// 生成所用的节目数据 (工程数据的副本)
        /// </summary>
        public LedFileData Data
        {
            get { return _serial.WorkData; }
        }

        /// <summary>
        /// plength 字节的屏参, 节目地址取 GetActAddress
        /// </summary>
        public virtual byte[] GetFileHeaderBytes(int plength)
        {
            return _serial.GetScreenBytes(plength, GetActAddress());
        }

        /// <summary>
        /// 一个节目的数据 (Data 中的节目)
        /// </summary>
        protected virtual byte[] GetProgramBytes(ActArea pprogram, int precordlength)
        {
            return _serial.GetProgramBytes(pprogram);
        }

        protected virtual UInt32[] GetActAddress()
        {
            return _serial.GetActAddress();
        }
    }
}
