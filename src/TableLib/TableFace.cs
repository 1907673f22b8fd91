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

namespace TableLib
{
    public class TableFace
    {
        public Bitmap GetAllBmp(int pwidth, int pheight, int pmode, GridTableStruct ptable) { throw new NotImplementedException(); }
        public Bitmap GetFirstGridMergeBmp(int pwidth, int pheight, GridTableStruct ptable) { throw new NotImplementedException(); }
        [Serializable] public class GridTableStruct {
        }
    }
}
