using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TelveNo.F60.UserForms
{
    /// <summary>
    /// 动画窗口: PictFrom for the selected animation element (a GIF, or a still picture as one
    /// frame). On OK it also sets the frame fields the card data and the previews read.
    /// </summary>
    public class CartFormB : PictFrom
    {
        /// <summary>
        /// Raised after AttrChangEvent: the main window shows the panel again with the new frame
        /// count and delay.
        /// </summary>
        public event AttrEventHandler ParaChangEvent;

        protected override string TitleKey
        {
            get { return "Carttsb_Text"; }
        }

        protected override string FileFilter
        {
            get { return "GIF(*.gif)|*.gif|*.*|*.*"; }
        }

        protected override void LoadPara()
        {
            DataEntityParaObj.CartParaObj cartObj = (DataEntityParaObj.CartParaObj)this._entity.DataEntityObj;
            SetTurn(cartObj.S_IsAutoZoom, cartObj.S_CartRote, cartObj.S_CartCutPot);
            SetColor(cartObj.S_CartBackTran, cartObj.S_CartBackColor, cartObj.S_CartColorFiltA, cartObj.S_CartColorFiltB);
        }

        /// <summary>
        /// Delay of a frame in 10 ms units, as GIF property 0x5100 holds it: GDI+ gives all
        /// frames in one item, libgdiplus only the active frame's. A GIF without delays or with 0
        /// plays at 10 (100 ms).
        /// </summary>
        private static int FrameDelay(Image pimg, int pframe)
        {
            int delay = 0;
            if (Array.IndexOf(pimg.PropertyIdList, 0x5100) >= 0)
            {
                byte[] value = pimg.GetPropertyItem(0x5100).Value;
                delay = BitConverter.ToInt32(value, value.Length >= (pframe + 1) * 4 ? pframe * 4 : 0);
            }
            return delay > 0 ? delay : 10;
        }

        protected override void SavePara(string pfile)
        {
            DataEntityParaObj.CartParaObj cartObj = (DataEntityParaObj.CartParaObj)this._entity.DataEntityObj;
            using (FileStream fs = new FileStream(pfile, FileMode.Open, FileAccess.Read))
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
            // The card shows one slot per S_CartOldDelay (the shortest delay); GetCartBitmap
            // repeats a frame delay / S_CartOldDelay times, so S_CartCountNum counts the slots of
            // all frames.
            cartObj.S_CartModDelay = cartObj.S_CartOldDelay;
            cartObj.S_CartCountNum = 0;
            foreach (int delay in cartObj.S_CartFraDelay)
            {
                cartObj.S_CartCountNum += Math.Max(delay / cartObj.S_CartOldDelay, 1);
            }
            cartObj.S_IsAutoZoom = TurnZoom;
            cartObj.S_CartRote = TurnRote;
            cartObj.S_CartZoomRec = TurnRect(cartObj.S_CartOldSize);
            cartObj.S_CartCutPot = TurnCut;
            cartObj.S_CartBackTran = ColorBackTran;
            cartObj.S_CartBackColor = ColorBack;
            cartObj.S_CartColorFiltA = ColorFiltA;
            cartObj.S_CartColorFiltB = ColorFiltB;
            this._entity.DataEntityObj = cartObj;
        }

        protected override void RaiseEvents()
        {
            base.RaiseEvents();
            if (this.ParaChangEvent != null)
            {
                this.ParaChangEvent();
            }
        }
    }
}
