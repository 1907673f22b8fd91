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
    public class F70DCEffect : TelveNo.F60.F70BasePreview
    {
        public F70DCEffect(int pscrwid, int pscrhei, ActArea pprogram) : base(pscrwid, pscrhei, pprogram) { }
        public override Bitmap GetCurBitmap(long ptime) { throw new NotImplementedException(); }
        protected override void GetBackgroundBmp(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp) { throw new NotImplementedException(); }
        protected override void GetBorderBmp(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp) { throw new NotImplementedException(); }
        protected override void GetElemBmp(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp) { throw new NotImplementedException(); }
        protected override Bitmap GetSubTitleBmp(DataEntity pden, ref ArrayList pcharshare) { throw new NotImplementedException(); }
        protected override Bitmap GetTextBmp(DataEntity pden, ref ArrayList pcharshare) { throw new NotImplementedException(); }
        protected override Bitmap GetTableBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetPictBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetCartBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetDigitalBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetClockBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetTimerBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetLunarBmp(DataEntity pden) { throw new NotImplementedException(); }
        protected override Bitmap GetTempertureBmp(DataEntity pden) { throw new NotImplementedException(); }
    }
}
