/*
 * Sets the sizes for one display type and places its act areas back to back in memory. The base
 * class builds the bytes, and these overrides pass fixed lengths instead of the caller's argument.
 * GetActAddress starts each area right after the bytes of the area before it.
 */
using System;

namespace TelveNo.F60
{
    public class F70A:F70BaseClass
    {
        private const int ScreenLength = 186;
        private const int ProgramLength = 10;
        private const int RecordLength = 44;
        private const int ProgramMaxNum = 30;

        public F70A(LedFileHeader pheader, LedFileData pdata, UnitConfig punit):base(pheader, pdata, punit)
        {
        }

        public override byte[] GetFileHeaderBytes(int pnull)
        {
            // The argument is ignored, so the 186-byte screen length always applies.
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
            // There are 30 slots, and any slot past the area count stays zero.
            UInt32[] m_ActAddress = new UInt32[pmax];

            m_ActAddress[0] = LedFileHeader.ActStartAddr;
            for (int i = 0; i < Data.ActAreaList.Count; i++)
            {
                if (i != 0)
                {
                    _pactarea = (ActArea)Data.ActAreaList[i - 1];
                    // For example, if area 0 encodes to 120 bytes, area 1 starts at ActStartAddr +
                    // 120.
                    m_ActAddress[i] = m_ActAddress[i - 1] + (UInt32)GetProgramBytes(_pactarea, RecordLength).Length;
                }
            }

            return m_ActAddress;
        }
    }
}
