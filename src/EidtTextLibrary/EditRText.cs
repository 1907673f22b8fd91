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

namespace EidtTextLibrary
{
    public class EditRText : System.Windows.Forms.UserControl
    {
        public delegate void BmpChangedEventHandler(int pagNum);
        public event BmpChangedEventHandler FirstBmpChanged;
        public uint ElemType { get; set; }
        public int VertOff { get; set; }
        public bool Scattered { get; set; }
        public string ElemRtf { get { throw new NotImplementedException(); } }
        public bool ElemEmpty { get { throw new NotImplementedException(); } }
        public string[] TipTextStr { get; set; }
        public void LoadRtfText(string prtf, int pwidth, int pheight) { throw new NotImplementedException(); }
    }
}
