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
    public class CCart : System.Windows.Forms.UserControl
    {
        public delegate void AttrEventHandler();
        public event AttrEventHandler AttrChangEvent;
        public event AttrEventHandler SizeChangEvent;
        public event AttrEventHandler NameChangEvent;
        public void LanguageChanged() { throw new NotImplementedException(); }
        public void ControlRefresh() { throw new NotImplementedException(); }
        public void ChangViewSize() { throw new NotImplementedException(); }
    }
}
