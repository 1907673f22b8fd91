/*
 * Sets the sizes for a variant with 60-byte program records and places its act areas one after
 * another. The base class encodes the header and the programs using these constants. GetActAddress
 * gives the offset of each area from the running total of the areas before it.
 */
using System;

namespace TelveNo.F60
{
    public class F70DC : F70BaseClass
    {
        public const int ScreenLength = 266;
        public const int ProgramLength = 10;
        public const int RecordLength = 60;
        public const int ProgramMaxNum = 50;

        public F70DC(LedFileHeader pheader, LedFileData pdata, UnitConfig punit):base(pheader, pdata, punit)
        {
        }

        public override byte[] GetFileHeaderBytes(int pnull)
        {
            // The caller's value is ignored, and a 266-byte screen length is used.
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
            // There are 50 slots, so any slots past the list count remain zero.
            UInt32[] m_ActAddress = new UInt32[pmax];

            m_ActAddress[0] = LedFileHeader.ActStartAddr;
            for (int i = 0; i < Data.ActAreaList.Count; i++)
            {
                if (i != 0)
                {
                    _pactarea = (ActArea)Data.ActAreaList[i - 1];
                    // For example, if the start is S and area 0 encodes to 200 bytes, area 1
                    // begins at S + 200.
                    m_ActAddress[i] = m_ActAddress[i - 1] + (UInt32)GetProgramBytes(_pactarea, RecordLength).Length;
                }
            }

            return m_ActAddress;
        }
    }
}
