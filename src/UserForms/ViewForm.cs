/*
 * Shows a looping preview of the current program in a window the size of the screen header. OnLoad
 * sets the localized texts, picks one of three renderers by the card's value, builds the program
 * and starts Playtmr. Each tick asks that renderer for the frame at the accumulated play time.
 * Closing stops the timer and disposes the renderer.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 播放窗口: plays the preview of the current program (ConstPara.C_ActArea) at screen size,
    /// with the renderer the main window's play button chooses for the card.
    /// </summary>
    public partial class ViewForm : Form
    {
        private F70BasePreview _preview;
        private long _playTime;

        public ViewForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // One 255-character buffer serves both INI reads, since each read overwrites it;
            // "unknow" is passed as the text for a missing key.
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("MainForm", "Screen_Panel_Text2", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("Button", "Const_Close_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Closebtn.Text = sb.ToString();
            int width = ConstPara.C_FileHeaer.FileHeaderWidth;
            int height = ConstPara.C_FileHeaer.FileHeaderHeight;
            this.Viewpic.Size = new Size(width, height);
            try
            {
                // F70-6U0 and F70-6U1 get F70UEffect, and the listed 6D, 6W and 6C2 values get
                // F70WEffect; any other value, an unknown one included, gets F70DCEffect.
                switch (CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard))
                {
                    case "F70-6U0":
                    case "F70-6U1":
                        _preview = new F70UEffect(width, height, ConstPara.C_ActArea);
                        break;
                    case "F70-6D0":
                    case "F70-6D1":
                    case "F70-6D2":
                    case "F70-6D3":
                    case "F70-6W0":
                    case "F70-6W1":
                    case "F70-6W2":
                    case "F70-6W3":
                    case "F70-6C2":
                        _preview = new F70WEffect(width, height, ConstPara.C_ActArea);
                        break;
                    default:
                        _preview = new F70DCEffect(width, height, ConstPara.C_ActArea);
                        break;
                }
                _preview.MakeProgram();
                _playTime = 0;
                // The timer starts only after MakeProgram returned, so a renderer whose build
                // threw is never ticked.
                this.Playtmr.Enabled = true;
            }
            catch (Exception ex)
            {
                // As the main window's play button: a program that cannot be built is not played.
                UserAPI.SaveErrorToFile(ex, ConstPara.AppLogFile);
            }
        }

        private void Playtmr_Tick(object sender, EventArgs e)
        {
            try
            {
                // The play time moves by the timer interval per tick, as in the main window.
                _playTime += this.Playtmr.Interval;
                // The old frame is disposed only after the new one is assigned, so the picture box
                // never holds a disposed image; with an Interval of 40 the third tick asks for the
                // frame at 120.
                Image old = this.Viewpic.Image;
                this.Viewpic.Image = _preview.GetCurBitmap(_playTime);
                if (old != null)
                {
                    old.Dispose();
                }
            }
            catch (Exception ex)
            {
                this.Playtmr.Enabled = false;
                UserAPI.SaveErrorToFile(ex, ConstPara.AppLogFile);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer stops before the renderer is disposed and cleared, so no later tick
            // reaches a disposed renderer.
            this.Playtmr.Enabled = false;
            if (_preview != null)
            {
                _preview.Dispose();
                _preview = null;
            }
            base.OnFormClosed(e);
        }
    }
}
