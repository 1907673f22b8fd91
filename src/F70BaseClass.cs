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
    public class F70BaseClass
    {
        public F70BaseClass(LedFileHeader pheader, LedFileData pdata, UnitConfig punit) { }
        public LedFileData Data { get { throw new NotImplementedException(); } }
        public virtual byte[] GetFileHeaderBytes(int plength) { throw new NotImplementedException(); }
        protected virtual byte[] GetProgramBytes(ActArea pprogram, int precordlength) { throw new NotImplementedException(); }
        protected virtual UInt32[] GetActAddress() { throw new NotImplementedException(); }
    }
}
