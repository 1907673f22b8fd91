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

namespace TelveNo.F60.UserControls.F70W
{
    public class ViewControl : System.Windows.Forms.UserControl
    {
        public delegate void PointHandler(MouseEventArgs e);
        public event PointHandler uDownPointEvent;
        public event PointHandler uDoublePointEvent;
        public event PointHandler uMovePointEvent;
        public event PointHandler uUpPointEvent;
        public Cursor uCursor { get; set; }
        public int uZoomNum { get; set; }
        public void uChangeSize(int pwidth, int pheight) { throw new NotImplementedException(); }
        public void uClearView(bool pflag) { throw new NotImplementedException(); }
        public void uClearSelBorder() { throw new NotImplementedException(); }
        public void uDrawSelBorder(Rectangle prect) { throw new NotImplementedException(); }
        public void uDrawImage(Bitmap pbmp, Rectangle prect, bool pflag) { throw new NotImplementedException(); }
        public void uDrawPreviewImage(Bitmap pbmp, Rectangle prect, bool pflag) { throw new NotImplementedException(); }
        public void uDrawProgImage(Bitmap pbmp) { throw new NotImplementedException(); }
    }
}
