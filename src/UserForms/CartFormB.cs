using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 动画窗口: chooses the animation (GIF, or a still picture as one frame) of the selected
    /// animation element. On OK the file is copied into the Resources folder as PictFrom does,
    /// and the frame fields the card data and the previews read are set from it.
    /// </summary>
    public partial class CartFormB : Form
    {
        public delegate void AttrEventHandler();
        /// <summary>
        /// Raised on OK once the element holds the new animation: the main window redraws it.
        /// </summary>
        public event AttrEventHandler AttrChangEvent;
        /// <summary>
        /// Raised after AttrChangEvent: the main window shows the panel again with the new frame
        /// count and delay.
        /// </summary>
        public event AttrEventHandler ParaChangEvent;

        private DataEntity _cartEntity;

        public CartFormB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新窗口内容: loads the current element (ConstPara.C_DataEntity) and its animation.
        /// </summary>
        public void ReDrawForm()
        {
            StringBuilder sb = new StringBuilder(255);
            this.Font = ConstPara.AppFont;
            SystemAPI.GetPrivateProfileString("MainForm", "Carttsb_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("PictFrom", "Pict_File_Text", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Filelbl.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("PictFrom", "Pict_OK_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.OKbtn.Text = sb.ToString();
            SystemAPI.GetPrivateProfileString("Button", "Const_Cancel_btn", "unknow", sb, sb.Capacity, ConstPara.LanguageFile);
            this.Cancelbtn.Text = sb.ToString();
            this._cartEntity = ConstPara.C_DataEntity;
            this.Text = this.Text + " - " + this._cartEntity.DataEntityName;
            string file = PictFrom.ResourceFile(this._cartEntity);
            this.Filetxt.Text = File.Exists(file) ? file : string.Empty;
            PictFrom.ShowPicture(this.Filetxt, this.Pictpic, this.Infolbl);
        }

        private void Browsebtn_Click(object sender, EventArgs e)
        {
            PictFrom.BrowseFile(this.Filetxt, "GIF(*.gif)|*.gif|*.*|*.*");
        }

        private void Filetxt_TextChanged(object sender, EventArgs e)
        {
            PictFrom.ShowPicture(this.Filetxt, this.Pictpic, this.Infolbl);
        }

        /// <summary>
        /// Delay of a frame in ms. GIF property 0x5100 holds 1/100 s per frame: GDI+ gives all
        /// frames in one item, libgdiplus only the active frame's. A GIF without delays or with 0
        /// plays at 100 ms.
        /// </summary>
        private static int FrameDelay(Image pimg, int pframe)
        {
            int delay = 0;
            if (Array.IndexOf(pimg.PropertyIdList, 0x5100) >= 0)
            {
                byte[] value = pimg.GetPropertyItem(0x5100).Value;
                delay = BitConverter.ToInt32(value, value.Length >= (pframe + 1) * 4 ? pframe * 4 : 0) * 10;
            }
            return delay > 0 ? delay : 100;
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // ShowPicture leaves no image when no file or no picture file is chosen.
            if (this.Pictpic.Image == null)
            {
                this.Infolbl.Text = PictFrom.FileError();
                return;
            }
            DataEntityParaObj.CartParaObj cartObj = (DataEntityParaObj.CartParaObj)this._cartEntity.DataEntityObj;
            using (FileStream fs = new FileStream(this.Filetxt.Text, FileMode.Open, FileAccess.Read))
            using (Image img = Image.FromStream(fs))
            {
                FrameDimension fd = new FrameDimension(img.FrameDimensionsList[0]);
                cartObj.S_CartAllNum = img.GetFrameCount(fd);
                cartObj.S_CartFraDelay = new int[cartObj.S_CartAllNum];
                cartObj.S_CartOldDelay = int.MaxValue;
                for (int i = 0; i < cartObj.S_CartAllNum; i++)
                {
                    img.SelectActiveFrame(fd, i);
                    cartObj.S_CartFraDelay[i] = FrameDelay(img, i);
                    cartObj.S_CartOldDelay = Math.Min(cartObj.S_CartOldDelay, cartObj.S_CartFraDelay[i]);
                }
                cartObj.S_CartOldSize = img.Size;
            }
            // The card plays one slot per S_CartOldDelay (the shortest delay); GetCartBitmap
            // repeats a longer frame delay / S_CartOldDelay times, so S_CartCountNum counts the
            // slots of all frames.
            cartObj.S_CartModDelay = cartObj.S_CartOldDelay;
            cartObj.S_CartCountNum = 0;
            foreach (int delay in cartObj.S_CartFraDelay)
            {
                cartObj.S_CartCountNum += Math.Max(delay / cartObj.S_CartOldDelay, 1);
            }
            cartObj.S_CartZoomRec = new Rectangle(Point.Empty, cartObj.S_CartOldSize);
            cartObj.S_CartCutPot = Point.Empty;
            this._cartEntity.DataEntityStr = PictFrom.CopyToResource(this.Filetxt.Text);
            this._cartEntity.DataEntityObj = cartObj;
            if (this.AttrChangEvent != null)
            {
                this.AttrChangEvent();
            }
            if (this.ParaChangEvent != null)
            {
                this.ParaChangEvent();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
