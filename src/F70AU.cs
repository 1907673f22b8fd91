/*
 * Sets the sizes for this 266-byte-screen variant and places up to 50 act areas one after another.
 * The base class does the encoding. GetActAddress adds up the byte lengths of the earlier areas to
 * get each area's start address.
 */
using System;

namespace TelveNo.F60
{
    public class F70AU : F70BaseClass
    {
        public const int ScreenLength = 266;
        public const int ProgramLength = 10;
        public const int RecordLength = 44;
        public const int ProgramMaxNum = 50;

        public F70AU(LedFileHeader pheader, LedFileData pdata, UnitConfig punit)
            : base(pheader, pdata, punit)
        {
        }

        public override byte[] GetFileHeaderBytes(int pnull)
        {
            // The pnull argument is replaced by 266, whatever the caller passes.
            return base.GetFileHeaderBytes(ScreenLength);
        }

        protected override byte[] GetProgramBytes(ActArea pprogram, int pnull)
        {
            return base.GetProgramBytes(pprogram, RecordLength);
        }

        protected override UInt32[] GetActAddress()
        {
            int pmax = ProgramMaxNum;
            ActArea _pactarea = new ActArea();
            UInt32[] m_ActAddress = new UInt32[pmax];

            // The first area always begins at ActStartAddr from LedFileHeader.
            m_ActAddress[0] = LedFileHeader.ActStartAddr;
            for (int i = 0; i < Data.ActAreaList.Count; i++)
            {
                if (i != 0)
                {
                    _pactarea = (ActArea)Data.ActAreaList[i - 1];
                    // Each area's address is the previous address plus the encoded length of the
                    // previous area. With 44-byte records, the lengths are whatever the base class
                    // builds for that size.
                    m_ActAddress[i] = m_ActAddress[i - 1] + (UInt32)GetProgramBytes(_pactarea, RecordLength).Length;
                }
            }

            return m_ActAddress;
        }
    }
}
