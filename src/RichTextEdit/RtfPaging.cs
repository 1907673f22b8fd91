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

namespace RichTextEdit
{
    public class RtfPaging
    {
        public int VertOff { get; set; }
        public bool Scattered { get; set; }
        public bool ElemEmpty { get { throw new NotImplementedException(); } }
        public void LoadRtfPar(string prtf, int pwidth, int pheight, uint pmode) { throw new NotImplementedException(); }
        public void GetAllPage(ref Bitmap pbmp, ref ArrayList pcharshare, ref string[] ppageno) { throw new NotImplementedException(); }
        public Bitmap GetFirstPage() { throw new NotImplementedException(); }
    }
}
