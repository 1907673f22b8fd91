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

namespace TelveNo.F60.UserForms
{
    public class SubFontForm : System.Windows.Forms.Form
    {
        public string ScrColor { get; set; }
        public void InitFontObj(Font pfont, Color pcolor) { throw new NotImplementedException(); }
        public DialogResult ShowDialogFont() { throw new NotImplementedException(); }
        public string FontNmae { get { throw new NotImplementedException(); } }
        public float FontSize { get { throw new NotImplementedException(); } }
        public FontStyle FontStyle { get { throw new NotImplementedException(); } }
        public FontStyle FontEffect { get { throw new NotImplementedException(); } }
        public Color FontColor { get { throw new NotImplementedException(); } }
    }
}
