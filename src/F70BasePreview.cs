/*
 * Renders animated preview frames onto bitmaps as a function of an elapsed time in milliseconds,
 * for a program of positioned entities that each carry a background, a border and a content
 * element. MakeProgram turns the program's data list into one PreviewEntityStruct per item. The
 * background, border and element structs are passed by ref to the GetBackground…, GetBorder… and
 * GetEff… methods, so the frame indices and bar heights those methods write persist in the
 * caller's copy. Most effects follow the same path: a cycle length of frame count times
 * milliseconds per frame (plus a hold time per page), ptime modulo that cycle, a frame or page
 * index from the remainder, a black clear, then a partial copy from a source bitmap whose pages
 * are stacked vertically. The Get…CountFrame methods return the frame counts those cycles are
 * built from; a zero count or speed makes the modulo divide by zero.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TelveNo.F60
{
    /// <summary>
    /// 带预览的基类
    /// </summary>
    public abstract class F70BasePreview : IDisposable
    {
        /// <summary>
        /// Screen width and height in pixels; the constructor rejects values below 1, so both are
        /// at least 1 afterwards.
        /// </summary>
        protected int _width;
        protected int _height;
        /// <summary>
        /// Program whose Data list MakeProgram walks; the constructor guarantees it is not null.
        /// </summary>
        protected ActArea _program;
        /// <summary>
        /// Bitmap slot for deriving classes; this class neither assigns nor disposes it.
        /// </summary>
        protected Bitmap _resultbmp;
        /// <summary>
        /// One entry per item of _program.Data, rebuilt on every MakeProgram call; entries for
        /// items that are not DataEntity keep default values.
        /// </summary>
        protected PreviewEntityStruct[] _denarray;
        /// <summary>
        /// Struct slot for deriving classes; this class does not read or write it.
        /// </summary>
        protected PreviewEntityStruct _progstru;
        /// <summary>
        /// Set at the end of every Dispose(bool) call, so the forced collection runs at most once.
        /// </summary>
        private bool IsDisposed;

        /// <summary>
        /// Handlers receive a frame bitmap through the TickHandle delegate declared at the end of
        /// the class.
        /// </summary>
        public event TickHandle PreviewTickEvent;

        /// <summary>
        /// 获取当前动画幀图片
        /// </summary>
        /// <param name="ptime">計時時間ms</param>
        /// <returns></returns>
        public abstract Bitmap GetCurBitmap(long ptime);

        #region 子類繪製
        /// <summary>
        ///  背景图片
        /// </summary>
        /// <param name="ptime">计时ms</param>
        /// <param name="pb">背景结构体</param>
        /// <param name="pbmp">画布</param>
        protected abstract void GetBackgroundBmp(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp);
        /// <summary>
        /// 繪製邊框
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected abstract void GetBorderBmp(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp);
        /// <summary>
        /// 繪製附加元素
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected abstract void GetElemBmp(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp);


        /// <summary>
        /// 繪製图文圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetSubTitleBmp(DataEntity pden, ref ArrayList pcharshare);
        /// <summary>
        /// 繪製文本圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetTextBmp(DataEntity pden, ref ArrayList pcharshare);
        /// <summary>
        /// 繪製表格圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetTableBmp(DataEntity pden);
        /// <summary>
        /// 繪製圖片圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetPictBmp(DataEntity pden);
        /// <summary>
        /// 繪製日期圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetCartBmp(DataEntity pden);
        /// <summary>
        /// 繪製数字圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetDigitalBmp(DataEntity pden);
        /// <summary>
        /// 繪製时钟圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetClockBmp(DataEntity pden);
        /// <summary>
        /// 繪製倒计时圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetTimerBmp(DataEntity pden);
        /// <summary>
        /// 繪製农历圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetLunarBmp(DataEntity pden);
        /// <summary>
        /// 繪製温度圖片
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        protected abstract Bitmap GetTempertureBmp(DataEntity pden);



        #endregion

        #region 基本方法
        /// <summary>
        /// Rejects any width or height below 1 and a null program with a plain Exception whose
        /// message begins with ToString(), the type name unless a deriving class overrides it,
        /// followed by the offending value.
        /// </summary>
        public F70BasePreview(int pscrwid, int pscrhei, ActArea pprogram)
        {
            if (pscrwid < 1)
            {
                throw new Exception(ToString() + "pscrwid=" + pscrwid);
            }
            if (pscrhei < 1)
            {
                throw new Exception(ToString() + "pscrhei=" + pscrhei);
            }
            if (pprogram == null)
            {
                throw new Exception(ToString() + "pprogram=null");
            }
            _width = pscrwid;
            _height = pscrhei;
            _program = pprogram;
        }

        /// <summary>
        /// Usual dispose pattern: run the disposing path, then tell the runtime the finalizer no
        /// longer needs to run.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call with pdisposing true does work, a forced garbage collection; later
        /// calls and the finalizer path just set the flag. No bitmap held in the fields is disposed
        /// here.
        /// </summary>
        protected virtual void Dispose(bool pdisposing)
        {
            if (!IsDisposed)
            {
                if (pdisposing)
                {
                    GC.Collect();
                }
            }
            IsDisposed = true;
        }

        /// <summary>
        /// Finalizer path passes false, so no collection is forced from the finalizer thread.
        /// </summary>
        ~F70BasePreview()
        {
            Dispose(false);
        }

        /// <summary>
        /// 生成節目預覽
        /// </summary>
        public virtual void MakeProgram()
        {
            // i advances for every item, not only DataEntity ones, so _denarray[i] stays at the
            // same index as the item in _program.Data.
            int i = 0;
            int sdencou = _program.Data.Count;
            // Sized to the full item count; an empty program gives an empty array and the loop
            // does nothing.
            _denarray = new PreviewEntityStruct[sdencou];
            foreach (object elem in _program.Data)
            {
                Type elemtype = elem.GetType();
                // Matched by simple type name, so a class named DataEntity in any namespace
                // passes, while a subclass of DataEntity with its own name is skipped and its slot
                // stays default.
                if (elemtype.Name == "DataEntity")
                {
                    // Copies the entity's location and size; the nested background, border and
                    // element structs start empty and both enable flags stay false.
                    _denarray[i] = new PreviewEntityStruct();
                    DataEntity den = (DataEntity)elem;
                    _denarray[i].denx = den.DataEntityLocation.X;
                    _denarray[i].deny = den.DataEntityLocation.Y;
                    _denarray[i].denwid = den.DataEntitySize.Width;
                    _denarray[i].denhei = den.DataEntitySize.Height;
                    _denarray[i].backgroundstruct = new PreviewBackgroundStruct();
                    _denarray[i].borderstruct = new PreviewBorderStruct();
                    _denarray[i].elemstruct = new PreviewElemStruct();
                }
                i++;
            }
        }
        /// <summary>
        /// Loads a picture entity's image file, applies its rotate/flip setting and, with auto zoom
        /// on, crops it to the zoom rectangle; the unrotated size is recorded in ppara first.
        /// </summary>
        protected Bitmap PictDrawRotOrZomBit(DataEntity pden, DataEntityParaObj.PictParaObj ppara)
        {
            Bitmap resultbmp = null;
            // The resource root and the entity string are joined by plain concatenation, with no
            // separator added.
            string srcpath = ProjApplication.ProjResource + pden.DataEntityStr;
            // The Bitmap(string) constructor throws if the file is missing or is not a readable
            // image, and nothing here catches that.
            Bitmap srcbmp = new Bitmap(srcpath);
            // Recorded before rotation, so S_PicOldSize keeps the file's own width and height even
            // after a 90 or 270 degree turn swaps them.
            ppara.S_PicOldSize = new Size(srcbmp.Width, srcbmp.Height);
            // Only these five rotate/flip values are applied; any other value, including
            // RotateNoneFlipNone, leaves the image as loaded.
            switch (ppara.S_PicRote)
            {
                case RotateFlipType.Rotate90FlipNone: srcbmp.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case RotateFlipType.Rotate180FlipNone: srcbmp.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case RotateFlipType.Rotate270FlipNone: srcbmp.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                case RotateFlipType.RotateNoneFlipX: srcbmp.RotateFlip(RotateFlipType.RotateNoneFlipX); break;
                case RotateFlipType.Rotate180FlipX: srcbmp.RotateFlip(RotateFlipType.Rotate180FlipX); break;
            }
            // Without auto zoom the loaded, possibly rotated bitmap itself is returned and the
            // caller becomes its owner.
            if (!ppara.S_IsAutoZoom)
            {
                resultbmp = srcbmp;
            }
            else
            {
                // Crop, not scale: the S_PicZoomRec area of the rotated image is copied 1:1 into a
                // new bitmap of that size, and the loaded bitmap is disposed. Example: a zoom
                // rectangle (10,20,64,32) yields a 64x32 bitmap holding source columns 10..73 and
                // rows 20..51.
                resultbmp = new Bitmap(ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height);
                Graphics tg = Graphics.FromImage(resultbmp);
                tg.DrawImage(srcbmp, new Rectangle(0, 0, ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height), ppara.S_PicZoomRec, GraphicsUnit.Pixel);
                tg.Dispose();
                srcbmp.Dispose();
            }
            return resultbmp;
        }
        #endregion

        #region 背景 0x01-0x19
        /// <summary>
        /// 获取背景的数量,用于确定每个背景的播完所用的时间
        /// </summary>
        /// <param name="peffval"></param>
        /// <param name="pb"></param>
        /// <returns></returns>
        protected virtual int GetBackgroundCountFrame(int peffval, ref PreviewBackgroundStruct pb)
        {
            int count = 0;
            // A new Random on each call; only effect 0x04 uses it, to seed bar heights.
            Random ran = new Random();
            switch (peffval)
            {
                //静止
                case 0x01:
                    //横移
                    count = pb.sourcebmps.Height / pb.backhei;
                    // Frames for 0x01: source image height over background height, rounded up.
                    // Example: a 100-pixel-high image in a 32-pixel-high background gives 3 with
                    // remainder 4, so 4 frames. A zero backhei throws here.
                    if (pb.sourcebmps.Height % pb.backhei != 0)
                    {
                        count++;
                    }
                    break;
                // One frame per 16 pixels of width plus height, matching the 16-pixel line spacing
                // in GetBackground0x03. Example: 128x32 gives 160/16 = 10 frames.
                case 0x03:
                    //电子眼
                    count = ((pb.backwid + pb.backhei) / 16);
                    break;
                // One frame per pixel of height. The bar arrays are created only when still null,
                // so they are seeded once per struct: one bar per 64 pixels of width, each
                // starting at a random height in 0..backhei-1 and rising. A width under 64 gives
                // empty arrays and no bars.
                case 0x04:
                    count = pb.backhei;
                    if (pb.musicnum == null)
                    {
                        pb.musicnum = new int[pb.backwid / 64];
                        pb.musicaddnum = new int[pb.backwid / 64];
                        for (int i = 0; i < pb.musicnum.Length; i++)
                        {
                            pb.musicnum[i] = ran.Next(pb.backhei);
                            pb.musicaddnum[i] = 1;
                        }
                    }
                    break;
                // Four frames each for 0x05 and 0x06; their draw methods grow a shape by 12 pixels
                // per frame, from 12 to 48.
                case 0x05:
                    count = 4;
                    break;
                case 0x06:
                    count = 4;
                    break;
                case 0x07:
                    count = 0;
                    break;
                case 0x08:
                    count = 0;
                    break;
                case 0x09:
                    count = 0;
                    break;
                // One frame per 16 pixels of width after the first 16. Example: width 128 gives
                // 112/16 = 7 frames.
                case 0x0E:
                    count = (pb.backwid - 16) / 16;
                    break;
                // One frame per background-height step across the width. Example: 128x32 gives 4
                // frames; GetBackground0x10 multiplies this by a further 2 or 3.
                case 0x0F:
                    count = pb.backwid / pb.backhei;
                    break;
                case 0x10:
                    count = pb.backwid / pb.backhei;
                    break;
                // The solid-colour effects 0x12 to 0x18 use a single frame.
                case 0x12:
                case 0x13:
                case 0x14:
                case 0x15:
                case 0x16:
                case 0x17:
                case 0x18:
                    count = 1;
                    break;
            }
            return count;
        }

        #region 基本背景
        /// <summary>
        /// 静止
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x01(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 电子眼
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x03(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            // Cycle length is frames times backspd; ptime modulo that gives the position within
            // the cycle and dividing by backspd gives the frame. Example: 10 frames of 50 ms,
            // ptime 1234: 1234 % 500 = 234, frame 4.
            int totaltime = pb.curcountframe * pb.backspd;
            // The remainder is smaller in magnitude than the int cycle length, so converting it
            // back to int cannot overflow.
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / pb.backspd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Every line up to the current frame is redrawn on a cleared canvas, so lines
            // accumulate over the cycle: vertical lines every 16 pixels from x = 2 until they pass
            // the width, then horizontal lines every 16 pixels from y = 10.
            for (int i = 0; i <= pb.cureffframe; i++)
            {
                int num = 2 + i * 16;
                if (num < pb.backwid)
                {
                    g.DrawLine(System.Drawing.Pens.Red, new Point(num, 0), new Point(num, pb.backhei));
                }
                else
                {
                    // The horizontal row is i minus the number of vertical lines. Example: width
                    // 128 gives vertical lines at x 2..114 for i 0..7; i = 8 computes 130, fails
                    // the width test, and draws the first horizontal line at y = 10 + (8 - 8) * 16
                    // = 10.
                    num = 10 + (i - pb.backwid / 16) * 16;
                    g.DrawLine(System.Drawing.Pens.Red, new Point(0, num), new Point(pb.backwid, num));
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 音乐条
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x04(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            // Reads musicnum and musicaddnum, which GetBackgroundCountFrame creates for effect
            // 0x04; with them still null the loop below throws.
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            for (int i = 0; i < pb.musicnum.Length; i++)
            {
                // Each bar bounces between 0 and half the height: its direction becomes -1 at or
                // above backhei/2 and +1 at or below 0.
                if (pb.musicnum[i] >= pb.backhei / 2)
                {
                    pb.musicaddnum[i] = -1;
                }
                if (pb.musicnum[i] <= 0)
                {
                    pb.musicaddnum[i] = 1;
                }
                // Heights move only when the frame index differs from the last call's, so repeated
                // calls within one frame draw the same bars; each change moves a bar by one pixel
                // however many frames were skipped.
                if (curtime / pb.backspd != pb.cureffframe)
                {
                    pb.musicnum[i] = pb.musicnum[i] + pb.musicaddnum[i];
                }
                // Bar i is 8 pixels wide at x = i * 64 + 8, centred vertically and twice its value
                // tall. Example: backhei 32 and value 5 give a rectangle from y 11, 10 pixels
                // tall.
                g.FillRectangle(System.Drawing.Brushes.Red, new Rectangle(i * 64 + 8, pb.backhei / 2 - pb.musicnum[i], 8, pb.musicnum[i] * 2));
            }
            // Saved after the loop so the comparison above always sees the previous call's frame.
            pb.cureffframe = curtime / pb.backspd;
            g.Dispose();
        }
        /// <summary>
        /// 渐显
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x05(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            if (curtime / pb.backspd != pb.cureffframe)
            {
                pb.cureffframe = curtime / pb.backspd;
            }
            // Square side grows 12 pixels per frame: 12, 24, 36 and 48 over the four frames
            // GetBackgroundCountFrame gives this effect.
            int tmpwid = (pb.cureffframe + 1) * 12;
            // A 60x60 tile holding one centred square outline, stamped along the top of the
            // canvas.
            Bitmap tmp = new Bitmap(60, 60);
            Graphics tmpg = Graphics.FromImage(tmp);
            tmpg.Clear(Color.Black);
            // (60 - side) / 2 centres the square in the tile: side 24 starts at (18,18).
            tmpg.DrawRectangle(System.Drawing.Pens.Red, new Rectangle((60 - tmpwid) / 2, (60 - tmpwid) / 2, tmpwid, tmpwid));
            tmpg.Dispose();
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Tiles at x = 2, 69, 136 and so on while inside the width; each tile is 60 pixels
            // tall, so a shorter background shows only its upper part.
            for (int i = 2; i < pb.backwid; i = i + 67)
            {
                g.DrawImage(tmp, new Point(i, 0));
            }
            g.Dispose();
        }
        /// <summary>
        /// 色块打底
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x06(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            if (curtime / pb.backspd != pb.cureffframe)
            {
                pb.cureffframe = curtime / pb.backspd;
            }
            // Same timing, tile size and tiling as GetBackground0x05, but the tile holds a diamond
            // whose corners are the midpoints of the growing square's sides.
            int tmpwid = (pb.cureffframe + 1) * 12;
            Bitmap tmp = new Bitmap(60, 60);
            Graphics tmpg = Graphics.FromImage(tmp);
            tmpg.Clear(Color.Black);
            // t1 to t4 are the left, top, right and bottom midpoints. Example: side 24 gives a
            // square at (18,18) and corners (18,30), (30,18), (42,30) and (30,42).
            Point t1 = new Point((60 - tmpwid) / 2, (60 - tmpwid) / 2 + tmpwid / 2);
            Point t2 = new Point((60 - tmpwid) / 2 + tmpwid / 2, (60 - tmpwid) / 2);
            Point t3 = new Point((60 - tmpwid) / 2 + tmpwid, (60 - tmpwid) / 2 + tmpwid / 2);
            Point t4 = new Point((60 - tmpwid) / 2 + tmpwid / 2, (60 - tmpwid) / 2 + tmpwid);
            tmpg.DrawLine(Pens.Red, t1, t2);
            tmpg.DrawLine(Pens.Red, t2, t3);
            tmpg.DrawLine(Pens.Red, t3, t4);
            tmpg.DrawLine(Pens.Red, t4, t1);
            tmpg.Dispose();
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            for (int i = 2; i < pb.backwid; i = i + 67)
            {
                g.DrawImage(tmp, new Point(i, 0));
            }
            g.Dispose();
        }
        /// <summary>
        /// 网格方块
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x07(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 单色
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x08(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        { }

        protected virtual void GetBackground0x09(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            if (curtime / pb.backspd != pb.cureffframe)
            {
                pb.cureffframe = curtime / pb.backspd;
            }
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            for (int i = 2; i < pb.backwid; i = i + 67)
            {
            }
            g.Dispose();
        }
        /// <summary>
        /// 涟漪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x0E(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / pb.backspd;
            // The pen is 8 pixels wide, so from frame 1 on the diamond is drawn as a thick ring.
            Pen p = new Pen(Color.Red, 8);
            int curwid = pb.cureffframe * 8;
            // Diamond centred at (backwid/2, backwid/2) in a square scratch bitmap, half-diagonal
            // 16 plus 8 per frame. Example: width 128, frame 2 gives curwid 16 and corners
            // (32,64), (64,32), (96,64), (64,96).
            Point t1 = new Point(pb.backwid / 2 - 16 - curwid, pb.backwid / 2);
            Point t2 = new Point(pb.backwid / 2, pb.backwid / 2 - 16 - curwid);
            Point t3 = new Point(pb.backwid / 2 + 16 + curwid, pb.backwid / 2);
            Point t4 = new Point(pb.backwid / 2, pb.backwid / 2 + 16 + curwid);
            Bitmap tmp = new Bitmap(pb.backwid, pb.backwid);
            Graphics tmpg = Graphics.FromImage(tmp);
            tmpg.Clear(Color.Black);
            // Frame 0 draws a filled diamond and later frames only its outline, so the ring
            // appears to expand from a solid core.
            if (pb.cureffframe == 0)
            {
                tmpg.FillPolygon(System.Drawing.Brushes.Red, new Point[] { t1, t2, t3, t4 });
            }
            else
            {
                tmpg.DrawPolygon(p, new Point[] { t1, t2, t3, t4 });
            }
            tmpg.Dispose();
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Copies the middle band of the square, backhei tall, starting (backwid - backhei) / 2
            // from the top, so the diamond stays centred in a wide, short background. Example:
            // 128x32 copies rows 48..79.
            g.DrawImage(tmp, new Rectangle(0, 0, pb.backwid, pb.backhei), new Rectangle(0, (pb.backwid - pb.backhei) / 2, pb.backwid, pb.backhei), GraphicsUnit.Pixel);
            g.Dispose();
            tmp.Dispose();
        }
        /// <summary>
        /// 随机方块
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x0F(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            int totaltime = pb.curcountframe * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / pb.backspd;
            //16*16
            Bitmap tmp = new Bitmap(16, 16);
            Graphics tmpg = Graphics.FromImage(tmp);
            tmpg.Clear(Color.Black);
            tmpg.DrawEllipse(Pens.Red, 0, 0, 15, 15);
            tmpg.Dispose();
            Random ran = new Random();
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Random.Next throws on a negative bound, so this needs a background at least 16
            // pixels wide and tall.
            g.DrawImage(tmp, new Point(ran.Next(pb.backwid - 16), ran.Next(pb.backhei - 16)));
            g.Dispose();
            tmp.Dispose();
        }
        /// <summary>
        /// 跑马灯
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x10(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            // Steps per cycle frame: 3 for backgrounds taller than 32, otherwise 2. Example:
            // 128x16 with backspd 100 gives 4 * 2 * 100 = 800 ms and frame indices 0..7, enough
            // for wid below to sweep roughly the full width.
            int speed = 2;
            if (pb.backhei > 32)
            {
                speed = 3;
            }
            int totaltime = pb.curcountframe * speed * pb.backspd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / pb.backspd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (pb.backhei > 32)
            {
                //高度大於32
                int num = 6 - (pb.cureffframe + 1) % 6;
                // Left x of the current step; integer division happens first, so it jumps by 2 *
                // backhei every six frames. Example: backhei 40, frame 13 gives 13 / 6 = 2, so wid
                // = 160.
                int wid = pb.cureffframe / 6 * 2 * pb.backhei;
                // Each phase draws one diagonal stroke inside the step, some with a 4x3 tick at a
                // stroke end; phases 2 and 5 use a fixed 32-pixel stroke.
                switch (num)
                {
                    case 1:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid + 2 * pb.backhei, pb.backhei), new Point(wid + pb.backhei, 0));
                        break;
                    case 2:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid + pb.backhei + 32, 32), new Point(wid + pb.backhei, 0));
                        break;
                    case 3:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid, pb.backhei), new Point(wid + pb.backhei, 0));
                        g.FillRectangle(System.Drawing.Brushes.Red, new Rectangle(wid + pb.backhei - 3, 0, 4, 3));
                        break;
                    case 4:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid, pb.backhei), new Point(wid + pb.backhei, 0));
                        break;
                    case 5:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid, pb.backhei), new Point(wid + 32, pb.backhei - 32));
                        break;
                    case 6:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid + 2 * pb.backhei, pb.backhei), new Point(wid + pb.backhei, 0));
                        g.FillRectangle(System.Drawing.Brushes.Red, new Rectangle(wid + 2 * pb.backhei - 3, pb.backhei - 2, 4, 3));
                        break;
                }
            }
            else
            {
                //高度小於32
                int num = 4 - (pb.cureffframe + 1) % 4;
                // Step x advances by 2 * backhei every four frames.
                int wid = pb.cureffframe / 4 * 2 * pb.backhei;
                switch (num)
                {
                    case 1:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid + 2 * pb.backhei, pb.backhei), new Point(wid + pb.backhei, 0));
                        break;
                    case 2:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid, pb.backhei), new Point(wid + pb.backhei, 0));
                        g.FillRectangle(System.Drawing.Brushes.Red, new Rectangle(wid + pb.backhei - 3, 0, 4, 3));
                        break;
                    case 3:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid, pb.backhei), new Point(wid + pb.backhei, 0));
                        break;
                    case 4:
                        g.DrawLine(System.Drawing.Pens.Red, new Point(wid + 2 * pb.backhei, pb.backhei), new Point(wid + pb.backhei, 0));
                        g.FillRectangle(System.Drawing.Brushes.Red, new Rectangle(wid + 2 * pb.backhei - 3, pb.backhei - 2, 4, 3));
                        break;
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 红闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x12(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            // The solid-colour effects ignore ptime and pb and fill the whole canvas with one
            // colour.
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Red);
            g.Dispose();
        }
        /// <summary>
        /// 绿闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x13(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Lime);
            g.Dispose();
        }
        /// <summary>
        /// 黄闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x14(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Yellow);
            g.Dispose();
        }
        /// <summary>
        /// 蓝闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x15(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Blue);
            g.Dispose();
        }
        /// <summary>
        /// 紫闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x16(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Fuchsia);
            g.Dispose();
        }
        /// <summary>
        /// 青闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x17(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Cyan);
            g.Dispose();
        }
        /// <summary>
        /// 白闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBackground0x18(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.White);
            g.Dispose();
        }
        #endregion

        #endregion

        #region 边框
        /// <summary>
        /// 获取边框的数量,用于确定每个边框的播完所用的时间
        /// </summary>
        /// <param name="peffval"></param>
        /// <param name="pb"></param>
        /// <returns></returns>
        protected virtual int GetBorderCountFrame(int peffval, ref PreviewBorderStruct pb)
        {
            // Border effect values not listed return 0.
            int count = 0;
            // 0x00 alternates two frames, drawn and blank; 0x05 has a single frame.
            switch (peffval)
            {
                //静止
                case 0x00: count = 2; break;
                //水滴线
                case 0x05: count = 1; break;
                //其它的
                case 0x01:
                case 0x02:
                case 0x03:
                // The moving borders use 48 frames, and their draw methods use the frame directly
                // as a pixel offset inside the tile, so it runs 0..47.
                case 0x04: count = 48; break;
            }
            return count;
        }
        #region 基本边框
        /// <summary>
        /// 静止
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder0(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            int j = 0, i = 0;
            int spd = pb.borderspd;
            // A zero border speed leaves pbmp as it was; this also keeps the modulo below from
            // dividing by zero.
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.curframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // With two frames, odd frames draw the border and even ones leave the canvas black, so
            // the border blinks with a period of 2 * borderspd.
            if (pb.curframe % 2 != 0)
            {
                // Top edge: whole tiles every borderpicwid pixels at y = 0, since i is still 0.
                for (j = 0; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                // The tile is rotated in place between edges: 180 for the bottom, then +90 (270 in
                // all) for the left, +180 (90 in all) for the right, and a final 270 brings it
                // back to 360. The shared bitmap ends the call as it began but is changed while
                // drawing, so anything else reading it meanwhile sees a rotated tile.
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                for (j = 0; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    // Bottom edge is placed borderwid pixels above the canvas bottom, so borderwid
                    // acts as the tile thickness.
                    g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
                }
                j = 0;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                // Left and right edges step down by borderpicwid, the tile length, now vertical
                // after the rotation.
                for (i = 0; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                // Right edge x is canvas width minus border thickness.
                j = pbmp.Width - pb.borderwid;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                for (i = 0; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            g.Dispose();
        }
        #region 0x01-0x04一样的
        /// <summary>
        /// 闪烁
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder5(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            // Draws the full border on every call with the same tiling and rotation order as
            // GetBorder0, so the image does not depend on ptime.
            int j = 0, i = 0;
            int spd = pb.borderspd;
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            for (j = 0; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            for (j = 0; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
            }
            j = 0;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            for (i = 0; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            j = pbmp.Width - pb.borderwid;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            for (i = 0; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            g.Dispose();
        }
        /// <summary>
        /// 推右移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder1(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            int j = 0, i = 0;
            int spd = pb.borderspd;
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.curframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // The frame is a scroll offset in pixels. Top edge: the last curframe columns of the
            // tile fill x 0..curframe-1, then whole tiles start at x = curframe, so the pattern
            // moves right one pixel per frame. Example: tile 64, frame 10 puts tile columns 54..63
            // at the left and whole tiles at 10, 74 and so on.
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.curframe, pb.borderpichei), new Rectangle(pb.borderpicwid - pb.curframe, 0, pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
            for (j = pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // Bottom edge, tile at 180: the leading piece is borderpicwid - curframe wide, so this
            // edge moves left as the frame rises.
            g.DrawImage(pb.sourcebmp, new Rectangle(0, pbmp.Height - pb.borderwid, pb.borderpicwid - pb.curframe, pb.borderpichei), new Rectangle(pb.curframe, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
            for (j = pb.borderpicwid - pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
            }
            j = 0;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            // Left edge, tile at 270: a top piece borderpicwid - curframe tall, so this column
            // moves up; with the top moving right and the right moving down, the four edges run
            // clockwise.
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpichei, pb.borderpicwid - pb.curframe), new Rectangle(0, pb.curframe, pb.borderpichei, pb.borderpicwid - pb.curframe), GraphicsUnit.Pixel);
            for (i = pb.borderpicwid - pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            j = pbmp.Width - pb.borderwid;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // Right edge, tile at 90: a top piece curframe tall, so this column moves down.
            g.DrawImage(pb.sourcebmp, new Rectangle(j, 0, pb.borderpichei, pb.curframe), new Rectangle(0, pb.borderpicwid - pb.curframe, pb.borderpichei, pb.curframe), GraphicsUnit.Pixel);
            for (i = pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            // Restores the tile's original orientation after the four edges.
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            g.Dispose();
        }
        /// <summary>
        /// 缩小
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder2(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            int j = 0, i = 0;
            int spd = pb.borderspd;
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.curframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Mirror of GetBorder1: each edge swaps the two offsets, so the top moves left, the
            // bottom right, the left edge down and the right edge up, a counter-clockwise run.
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), new Rectangle(pb.curframe, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
            for (j = pb.borderpicwid - pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, pbmp.Height - pb.borderwid, pb.curframe, pb.borderpichei), new Rectangle(pb.borderpicwid - pb.curframe, 0, pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
            for (j = pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
            }
            j = 0;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpichei, pb.curframe), new Rectangle(0, pb.borderpicwid - pb.curframe, pb.borderpichei, pb.curframe), GraphicsUnit.Pixel);
            for (i = pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            j = pbmp.Width - pb.borderwid;
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            g.DrawImage(pb.sourcebmp, new Rectangle(j, 0, pb.borderpichei, pb.borderpicwid - pb.curframe), new Rectangle(0, pb.curframe, pb.borderpichei, pb.borderpicwid - pb.curframe), GraphicsUnit.Pixel);
            for (i = pb.borderpicwid - pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
            {
                g.DrawImage(pb.sourcebmp, j, i);
            }
            pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            g.Dispose();
        }
        /// <summary>
        /// 从上到下
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder3(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            int j = 0, i = 0;
            int spd = pb.borderspd;
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.curframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Same clockwise run as GetBorder1, drawn only on odd frames; even frames stay black,
            // so the moving border also blinks.
            if (pb.curframe % 2 != 0)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.curframe, pb.borderpichei), new Rectangle(pb.borderpicwid - pb.curframe, 0, pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
                for (j = pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, pbmp.Height - pb.borderwid, pb.borderpicwid - pb.curframe, pb.borderpichei), new Rectangle(pb.curframe, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
                for (j = pb.borderpicwid - pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
                }
                j = 0;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpichei, pb.borderpicwid - pb.curframe), new Rectangle(0, pb.curframe, pb.borderpichei, pb.borderpicwid - pb.curframe), GraphicsUnit.Pixel);
                for (i = pb.borderpicwid - pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                j = pbmp.Width - pb.borderwid;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(j, 0, pb.borderpichei, pb.curframe), new Rectangle(0, pb.borderpicwid - pb.curframe, pb.borderpichei, pb.curframe), GraphicsUnit.Pixel);
                for (i = pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            g.Dispose();
        }
        /// <summary>
        /// 从后到前
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetBorder4(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            int j = 0, i = 0;
            int spd = pb.borderspd;
            if (spd == 0)
            {
                return;
            }
            int totaltime = pb.curcountframe * spd;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.curframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Same counter-clockwise run as GetBorder2, drawn only on odd frames.
            if (pb.curframe % 2 != 0)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), new Rectangle(pb.curframe, 0, pb.borderpicwid - pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
                for (j = pb.borderpicwid - pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, pbmp.Height - pb.borderwid, pb.curframe, pb.borderpichei), new Rectangle(pb.borderpicwid - pb.curframe, 0, pb.curframe, pb.borderpichei), GraphicsUnit.Pixel);
                for (j = pb.curframe; j < pbmp.Width; j = j + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, pbmp.Height - pb.borderwid);
                }
                j = 0;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.borderpichei, pb.curframe), new Rectangle(0, pb.borderpicwid - pb.curframe, pb.borderpichei, pb.curframe), GraphicsUnit.Pixel);
                for (i = pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                j = pbmp.Width - pb.borderwid;
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(pb.sourcebmp, new Rectangle(j, 0, pb.borderpichei, pb.borderpicwid - pb.curframe), new Rectangle(0, pb.curframe, pb.borderpichei, pb.borderpicwid - pb.curframe), GraphicsUnit.Pixel);
                for (i = pb.borderpicwid - pb.curframe; i < pbmp.Height; i = i + pb.borderpicwid)
                {
                    g.DrawImage(pb.sourcebmp, j, i);
                }
                pb.sourcebmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            g.Dispose();
        }
        #endregion
        #endregion
        #endregion

        #region 元素绘制
        /// <summary>
        /// 获取元素播放时候的.一帧的幀數
        /// </summary>
        /// <param name="peffval"></param>
        /// <param name="pb"></param>
        /// <returns></returns>
        protected virtual int GetEffCountFrame(int peffval, ref PreviewElemStruct pb)
        {
            int count = 0;
            // Only the low byte selects the case, so 0x0101 counts like 0x0001; values not listed,
            // and 0x36 to 0x39, return 0.
            switch (peffval & 0xFF)
            {
                // Most counts are pages (bmpnums) times the frames one page's transition takes.
                // For example case 0x01 gives six frames per page, the blink length GetEff0x0002
                // uses; the draw methods add bmpnums * elemstp of hold time on top.
                case 0x00: count = pb.bmpnums; break;
                case 0x01: count = pb.bmpnums * 6; break;
                case 0x02: count = pb.bmpnums * (pb.elemhei * 5); break;
                case 0x05: count = pb.bmpnums * (pb.elemwid / 2); break;
                case 0x06: count = pb.bmpnums * (pb.elemwid / 2); break;
                case 0x07: count = pb.bmpnums * (pb.elemwid); break;
                case 0x08: count = pb.bmpnums * (54); break;
                case 0x09: count = pb.bmpnums * (pb.elemhei / 2); break;
                // One frame per pixel the strip must travel to pass fully through the element:
                // strip length plus element length. Example: a 300-pixel-wide strip and a 64-pixel
                // element give 364 frames.
                case 0x0A: count = pb.sourcebmp.Width + pb.elemwid; break;
                case 0x0B: count = pb.sourcebmp.Width + pb.elemwid; break;
                case 0x0C: count = pb.sourcebmp.Height + pb.elemhei; break;
                case 0x0D: count = pb.sourcebmp.Height + pb.elemhei; break;
                // These cases also rewrite bmpnums, through the ref struct, as the number of
                // element-sized pages covering the strip plus one, rounded up. Example: width 300,
                // element 64: 300 / 64 = 4, plus 1 is 5, remainder 44 makes 6 pages and 384
                // frames. A zero element size throws.
                case 0x0E:
                    pb.bmpnums = pb.sourcebmp.Width / pb.elemwid + 1;
                    if (pb.sourcebmp.Width % pb.elemwid != 0)
                    {
                        pb.bmpnums++;
                    }
                    count = pb.bmpnums * (pb.elemwid);
                    break;
                case 0x0F:
                    pb.bmpnums = pb.sourcebmp.Width / pb.elemwid + 1;
                    if (pb.sourcebmp.Width % pb.elemwid != 0)
                    {
                        pb.bmpnums++;
                    }
                    count = pb.bmpnums * (pb.elemwid);
                    break;
                case 0x10:
                    pb.bmpnums = pb.sourcebmp.Height / pb.elemhei + 1;
                    if (pb.sourcebmp.Height % pb.elemhei != 0)
                    {
                        pb.bmpnums++;
                    }
                    count = pb.bmpnums * (pb.elemhei);
                    break;
                case 0x11:
                    pb.bmpnums = pb.sourcebmp.Height / pb.elemhei + 1;
                    if (pb.sourcebmp.Height % pb.elemhei != 0)
                    {
                        pb.bmpnums++;
                    }
                    count = pb.bmpnums * (pb.elemhei);
                    break;
                case 0x12: count = pb.bmpnums * 48; break;
                case 0x15: count = pb.bmpnums * (pb.elemwid); break;
                case 0x16: count = pb.bmpnums * (pb.elemwid); break;
                case 0x17: count = pb.bmpnums * (pb.elemwid); break;
                case 0x18: count = pb.bmpnums * (pb.elemhei); break;
                case 0x19: count = pb.bmpnums * (pb.elemhei); break;
                case 0x1A: count = pb.bmpnums * (pb.elemwid / 2); break;
                case 0x1B: count = pb.bmpnums * (pb.elemwid / 2); break;
                case 0x1C: count = pb.bmpnums * (pb.elemhei / 2); break;
                case 0x1D: count = pb.bmpnums * (pb.elemhei / 2); break;
                case 0x1E: count = pb.bmpnums * (8); break;
                case 0x1F: count = pb.bmpnums * (8); break;
                case 0x20: count = pb.bmpnums * 72; break;
                case 0x21: count = pb.bmpnums * 18; break;
                case 0x22: count = pb.bmpnums * 18; break;
                case 0x23: count = pb.bmpnums * 48; break;
                case 0x24: count = pb.bmpnums * (pb.elemwid * 5); break;
                case 0x25: count = pb.bmpnums * (pb.elemwid * 5); break;
                case 0x26: count = pb.bmpnums * (pb.elemhei * 5); break;
                case 0x27: count = pb.bmpnums * (pb.elemhei * 5); break;
                case 0x28: count = pb.bmpnums * (pb.elemwid); break;
                case 0x29: count = pb.bmpnums * (pb.elemwid); break;
                case 0x2A: count = pb.bmpnums * (pb.elemhei); break;
                case 0x2B: count = pb.bmpnums * (pb.elemhei); break;
                // Multiplies before dividing: bmpnums * (w + h) / 2. Example: 3 pages of 64x32
                // give 288 / 2 = 144.
                case 0x2C: count = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2; break;
                case 0x2D: count = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2; break;
                case 0x2E: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2); break;
                case 0x2F: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2); break;
                case 0x30: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2); break;
                case 0x31: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2); break;
                case 0x32: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei)); break;
                case 0x33: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei)); break;
                case 0x34: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei)); break;
                case 0x35: count = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei)); break;
                case 0x36: break;
                case 0x37: break;
                case 0x38: break;
                case 0x39: break;
            }
            return count;
        }

        #region 基本元素

        /// <summary>
        /// 多行水平显示:静止
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0001(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Whole pages with no transition, each held elemstp ms; page k is read from rows k *
            // elemhei onward. Example: stp 1000, 3 pages (curcountframe 3), ptime 2500: 2500 %
            // 3000 = 2500, page 2. A zero elemstp throws.
            int stp = pb.elemstp;
            int totaltime = pb.curcountframe * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / stp;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 闪烁
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0002(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            // Leaves pbmp as it was only when both speed and hold time are zero.
            if (stp == 0 && spd == 0)
            {
                return;
            }
            // Cycle is transition frames times speed plus one hold per page; with curcountframe =
            // bmpnums * 6 each page gets 6 * spd ms of blinking and then stp ms of steady display.
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Page index from the fixed per-page slot 6 * spd + stp; tmptime is the position
            // inside that slot. Example: spd 100 and stp 1000 give a 1600 ms slot; curtime 2000 is
            // page 1 with tmptime 400.
            pb.cureffframe = curtime / (6 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (6 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // After 6 * spd the page is shown steadily; before that it shows on odd spd ticks and
            // stays black on even ones, three blinks in all. Example: tmptime 400 with spd 100 is
            // tick 4, even, so black.
            if (tmptime >= 6 * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                if (((tmptime / spd) % 2) != 0)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 从上至下
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0003(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Slot per page is elemhei * 5 frames of spd plus the hold. Example: elemhei 16, spd
            // 10, stp 500 give 1300 ms.
            pb.cureffframe = curtime / (pb.elemhei * 5 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * 5 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * 5) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                // Pixels of movement so far in this page's transition, 0 to elemhei * 5 - 1.
                int wid = (tmptime % (pb.elemhei * 5 * spd)) / spd;
                // From page 1 on, the previous page is drawn shifted down by wid so it slides out
                // of the bottom.
                if (pb.cureffframe > 0)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, wid, pb.elemwid, pb.elemhei - wid), new Rectangle(0, pb.elemhei * (pb.cureffframe - 1) + wid, pb.elemwid, pb.elemhei - wid), GraphicsUnit.Pixel);
                }
                // New page in two phases: while wid is at most elemhei, the page's bottom wid/4
                // rows are stretched four times into the top wid rows; after that tmp = (wid -
                // elemhei) / 4 bottom rows are copied 1:1 at the bottom and the rows above get a
                // squeezed strip. Example: elemhei 16, wid 8 stretches source rows 14..15 over
                // rows 0..7.
                if (pb.elemhei - wid < 0)
                {
                    int tmp = (wid - pb.elemhei) / 4;
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei - tmp), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - (pb.elemhei - tmp) / 4 - tmp, pb.elemwid, (pb.elemhei - tmp) / 4), GraphicsUnit.Pixel);
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - tmp, pb.elemwid, tmp), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - tmp, pb.elemwid, tmp), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, wid), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - wid / 4, pb.elemwid, wid / 4), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 多止位显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0004(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int tmpheight = 0;
            Rectangle[] tmprec = null;
            // bmpnums is replaced by the count of sharepoint entries; each entry is the
            // Rectangle[] of regions of one page, revealed one after another.
            pb.bmpnums = pb.sharepoint.Count;
            int[] spdheight = new int[pb.bmpnums];
            // spdheight[i] is the running total of every region height on pages 0..i times spd;
            // tmpheight is never reset, so the totals are cumulative. Example: spd 10, page 0 with
            // two regions 8 tall and page 1 with one 16 tall give 160 and 320.
            for (int i = 0; i < pb.bmpnums; i++)
            {
                tmprec = (Rectangle[])pb.sharepoint[i];
                for (int j = 0; j < tmprec.Length; j++)
                {
                    tmpheight += tmprec[j].Height * spd;
                }
                spdheight[i] = tmpheight;
            }
            // Cycle is all reveal time plus one hold per page.
            int totaltime = tmpheight + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);

            // ttt becomes the time inside the current page once the loop below subtracts each
            // earlier page's reveal and hold.
            int ttt = curtime;
            for (int i = 0; i < pb.bmpnums; i++)
            {
                // Page i is current while curtime is within its cumulative reveal end plus i + 1
                // holds.
                if (curtime <= (spdheight[i] + (i + 1) * stp))
                {
                    int tt = spdheight[i];
                    pb.cureffframe = i;
                    // tt is the end of page i's reveal, its cumulative reveal plus the i holds
                    // before it; after tt the page is in its hold and drawn whole.
                    if (i > 0)
                    {
                        tt = tt + i * stp;
                    }
                    if (curtime > tt)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        int hei1 = 0;
                        int totalhei = 0;
                        tmprec = (Rectangle[])pb.sharepoint[i];
                        // Regions reveal in order at one pixel row per spd ms: finished regions
                        // are drawn whole and the current one shows its bottom hei1 rows at its
                        // top. Example: regions 8 tall, spd 10, ttt 120: region 0 is done at 80,
                        // region 1 shows 120 / 10 - 8 = 4 rows.
                        for (int j = 0; j < tmprec.Length; j++)
                        {
                            totalhei += tmprec[j].Height;
                            if (ttt > totalhei * spd)
                            {
                                g.DrawImage(pb.sourcebmp, tmprec[j], new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + tmprec[j].Y, tmprec[j].Width, tmprec[j].Height), GraphicsUnit.Pixel);
                            }
                            else
                            {
                                hei1 = ttt / spd - (totalhei - tmprec[j].Height);
                                g.DrawImage(pb.sourcebmp, new Rectangle(tmprec[j].X, tmprec[j].Y, tmprec[j].Width, hei1), new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + (tmprec[j].Height + tmprec[j].Y) - hei1, tmprec[j].Width, hei1), GraphicsUnit.Pixel);
                                break;
                            }
                        }
                    }
                    break;
                }
                else
                {
                    if (i > 0)
                    {
                        // Takes page i's own reveal (difference of cumulative totals) and its hold
                        // off ttt, so ttt starts again at the next page.
                        ttt = ttt - (spdheight[i] - spdheight[i - 1] + stp);
                    }
                    else
                    {
                        // Page 0's reveal is spdheight[0] itself.
                        ttt = ttt - (spdheight[i] + stp);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 异形显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0005(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int tmpwid = 0;
            Rectangle[] tmprec = null;
            pb.bmpnums = pb.sharepoint.Count;
            int[] spdwid = new int[pb.bmpnums];
            for (int i = 0; i < pb.bmpnums; i++)
            {
                tmprec = (Rectangle[])pb.sharepoint[i];
                // Here every region costs spd ms whatever its size; spdwid is cumulative like
                // spdheight in GetEff0x0004. Example: spd 50 and pages of 4 and 6 regions give 200
                // and 500.
                tmpwid += tmprec.Length * spd;
                spdwid[i] = tmpwid;
            }
            int totaltime = tmpwid + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);

            int ttt = curtime;
            for (int i = 0; i < pb.bmpnums; i++)
            {
                if (curtime <= (spdwid[i] + (i + 1) * stp))
                {
                    int tt = spdwid[i];
                    pb.cureffframe = i;
                    if (i > 0)
                    {
                        tt = tt + i * stp;
                    }
                    if (curtime > tt)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        tmprec = (Rectangle[])pb.sharepoint[i];
                        for (int j = 0; j < tmprec.Length; j++)
                        {
                            // Regions with ttt of at least j * spd are drawn whole, so region 0
                            // appears at once and one more appears every spd ms.
                            if (ttt < j * spd)
                            {
                                break;
                            }
                            g.DrawImage(pb.sourcebmp, tmprec[j], new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + tmprec[j].Y, tmprec[j].Width, tmprec[j].Height), GraphicsUnit.Pixel);
                        }
                    }
                    break;
                }
                else
                {
                    if (i > 0)
                    {
                        ttt = ttt - (spdwid[i] - spdwid[i - 1] + stp);
                    }
                    else
                    {
                        ttt = ttt - (spdwid[i] + stp);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 中间往两边移动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0006(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Slot per page is elemwid / 2 pixel steps of spd plus the hold.
            pb.cureffframe = curtime / ((pb.elemwid / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemwid / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemwid / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                // Two strips of width wid grow outward from the centre line: the page's left wid
                // columns end at the centre and its right wid columns start there. Example:
                // elemwid 64, wid 10 draws source x 0..9 at 22..31 and source x 54..63 at 32..41.
                int wid = (tmptime % ((pb.elemwid / 2) * spd)) / spd;
                g.DrawImage(pb.sourcebmp, new Rectangle((pb.elemwid / 2) - wid, 0, wid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
                g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid / 2, 0, wid, pb.elemhei), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 两边往中间移动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0007(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / ((pb.elemwid / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemwid / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemwid / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                // The page's two central halves enter from the edges. Example: elemwid 64, wid 10
                // draws source x 22..31 at 0..9 and source x 32..41 at 54..63.
                int wid = (tmptime % ((pb.elemwid / 2) * spd)) / spd;
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle((pb.elemwid / 2) - wid, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
                g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(pb.elemwid / 2, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 对开显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0008(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Slot per page is elemwid pixel steps plus the hold.
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // Rows go in 16-pixel bands: the upper 8 rows of each band slide in from the right
                // and the lower 8 from the left. Example: elemwid 64, wid 20: rows 0..7 show
                // source x 0..19 at x 44..63, rows 8..15 show source x 44..63 at x 0..19.
                for (int i = 0; i < pb.elemhei; i = i + 16)
                {
                    // A last band shorter than 16 is trimmed: with under 8 rows left only the
                    // right-entering part is drawn, otherwise the left-entering part gets the rows
                    // below i + 8.
                    if (i + 16 > pb.elemhei)
                    {
                        if (i + 8 > pb.elemhei)
                        {
                            g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, i, wid, pb.elemhei - i), new Rectangle(0, pb.cureffframe * pb.elemhei + i, wid, pb.elemhei - i), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, i, wid, 8), new Rectangle(0, pb.cureffframe * pb.elemhei + i, wid, 8), GraphicsUnit.Pixel);
                            g.DrawImage(pb.sourcebmp, new Rectangle(0, i + 8, wid, pb.elemhei - (i + 8)), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei + i + 8, wid, pb.elemhei - (i + 8)), GraphicsUnit.Pixel);
                        }
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, i, wid, 8), new Rectangle(0, pb.cureffframe * pb.elemhei + i, wid, 8), GraphicsUnit.Pixel);
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, i + 8, wid, 8), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei + i + 8, wid, 8), GraphicsUnit.Pixel);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 伸缩式左右进出
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0009(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // A fixed 54 transition frames per page, the same 54 that count case 0x08 uses.
            int fixednum = 54;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixednum * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixednum * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixednum * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                // wid cycles 0..17 three times over the 54 frames; frames 0..8 give a shrinking
                // width and 9..17 a growing one, and wid1 becomes the horizontal margin around a
                // centred, squeezed page. Example: elemwid 100, wid 3: 100 * 6 * 10 / 100 = 60,
                // margin 40, drawn 60 wide at x 20. At wid 9 the width is 0; wid2 always ends at
                // 0, so height is unchanged.
                int wid = (tmptime % (fixednum * spd)) / spd;
                wid = wid % 18;
                int wid1 = pb.elemwid;
                int wid2 = pb.elemhei;
                if (wid < 9)
                {
                    wid1 = (pb.elemwid * (9 - wid) * 10) / 100;
                }
                else
                {
                    wid1 = (pb.elemwid * (wid - 9) * 10) / 100;
                }
                wid1 = pb.elemwid - wid1;
                wid2 = pb.elemhei - wid2;
                g.DrawImage(pb.sourcebmp, new Rectangle(wid1 / 2, wid2 / 2, pb.elemwid - wid1, pb.elemhei - wid2), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 伸缩式上下进出
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000A(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Transition of elemhei / 2 frames per page.
            int fixednum = pb.elemhei / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixednum * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixednum * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixednum * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = pb.elemwid / 2;
                int hei = pb.elemhei / 2;
                // ght rises from 0 to elemhei / 2 - 1; the whole page is scaled into a band 2 *
                // ght tall centred vertically, so it opens out from the middle row. Example:
                // elemhei 32, ght 4 squeezes the page into rows 12..19.
                int ght = (tmptime % (fixednum * spd)) / spd;
                // Drawn through a scratch bitmap of element size, which is then copied 1:1 onto
                // pbmp.
                Bitmap bmp = new Bitmap(pb.elemwid, pb.elemhei);
                Graphics tmpg = Graphics.FromImage(bmp);
                tmpg.DrawImage(pb.sourcebmp, new Rectangle(0, hei - ght, pb.elemwid, ght * 2), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                tmpg.Dispose();
                bmp.Dispose();
            }
            g.Dispose();
        }
        /// <summary>
        /// 左右伸缩式出进
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000B(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Shows page cureffframe whole, using whatever index pb already holds; ptime is not
            // read.
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 上下伸缩式出进
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000C(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Same static draw as GetEff0x000B.
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 左右收缩式出进
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000D(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 上下收缩式出进
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000E(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 混和模糊方式显示文本
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x000F(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            g.Dispose();
        }
        /// <summary>
        /// 飞入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0010(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            // No hold time: one frame per pixel of travel, and cureffframe is the distance the
            // strip has moved. This effect reads the source as one horizontal strip starting at
            // row 0.
            int totaltime = (pb.curcountframe * spd);
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / spd;
            // While the strip's front is still inside the element (wid > 0), its first cureffframe
            // columns are drawn ending at the right edge; afterwards an element-wide window slides
            // along the strip. Example: elemwid 64, frame 20 puts source x 0..19 at 44..63; frame
            // 100 shows source x 36..99.
            int wid = pb.elemwid - pb.cureffframe;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (wid > 0)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(wid, 0, pb.cureffframe, pb.elemhei), new Rectangle(0, 0, pb.cureffframe, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(pb.cureffframe - pb.elemwid, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 飞出
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0011(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd);
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Reads from the strip's right end: the window starts at strip width minus
            // cureffframe. Up to elemwid frames only the first cureffframe columns are filled.
            // Example: strip 300, elemwid 64, frame 20 puts source x 280..299 at 0..19; frame 100
            // fills the element from x 200..263.
            if (pb.cureffframe > pb.elemwid)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(pb.sourcebmp.Width - pb.cureffframe, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.cureffframe, pb.elemhei), new Rectangle(pb.sourcebmp.Width - pb.cureffframe, 0, pb.cureffframe, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 上下飞入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0012(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd);
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / spd;
            // Vertical form of GetEff0x0010: the strip's top rows enter at the bottom of the
            // element, then an elemhei-tall window slides down the strip.
            int wid = pb.elemhei - pb.cureffframe;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (wid > 0)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, wid, pb.elemwid, pb.cureffframe), new Rectangle(0, 0, pb.elemwid, pb.cureffframe), GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe - pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 上下飞出
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0013(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd);
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / spd;
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            // Vertical form of GetEff0x0011, reading from the strip's bottom end upward.
            if (pb.cureffframe > pb.elemhei)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.sourcebmp.Height - pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.cureffframe), new Rectangle(0, pb.sourcebmp.Height - pb.cureffframe, pb.elemwid, pb.cureffframe), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 多行位置显示倒计时
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0014(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }

            // Holds are counted for bmpnums - 1 pages, and pages sit side by side: page k starts
            // at x = k * elemwid on row 0.
            int totaltime = (pb.curcountframe * spd) + (pb.bmpnums - 1) * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(pb.cureffframe * pb.elemwid, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // From page 1 the view is a window wid pixels past the previous page, scrolling
                // left from page k-1 into page k; page 0 instead slides in from the right edge.
                // Example: elemwid 64, page 2, wid 16 shows source x 80..143.
                if (pb.cureffframe > 0)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(wid + (pb.cureffframe - 1) * pb.elemwid, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(0, 0, wid, pb.elemhei), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 多行反向位置显示倒计时
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0015(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }

            int totaltime = (pb.curcountframe * spd) + (pb.bmpnums - 1) * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                // Pages are taken from the strip's right end: in the hold of frame k the page at
                // bmpnums - 2 - k is shown. Example: 5 pages, frame 1 shows page 2, source x
                // 128..191 for elemwid 64.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle((pb.bmpnums - 1 - (pb.cureffframe + 1)) * pb.elemwid, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    // With more than two pages the window slides left from page bmpnums - 1 - k by
                    // wid pixels; with two or fewer, the page at x 0 is shifted right by wid
                    // instead.
                    if (pb.bmpnums > 2)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle((pb.bmpnums - 1 - pb.cureffframe) * pb.elemwid - wid, 0, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(wid, 0, pb.elemwid - wid, pb.elemhei), new Rectangle(0, 0, pb.elemwid - wid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    // Page 0 shows the wid columns ending at x (bmpnums - 1) * elemwid at the
                    // element's left, only while their start lies inside the strip.
                    if ((pb.bmpnums - pb.cureffframe - 1) * pb.elemwid - wid < pb.sourcebmp.Width)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle((pb.bmpnums - pb.cureffframe - 1) * pb.elemwid - wid, 0, wid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 上到下位置显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0016(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }

            int totaltime = (pb.curcountframe * spd) + (pb.bmpnums - 1) * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Vertical form of GetEff0x0014 on stacked pages: page 0 rises from the bottom edge
            // and later pages scroll up out of the previous one by wid rows.
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemhei * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, wid + (pb.cureffframe - 1) * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - wid, pb.elemwid, wid), new Rectangle(0, 0, pb.elemwid, wid), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 下到上位置显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0017(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }

            int totaltime = (pb.curcountframe * spd) + (pb.bmpnums - 1) * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Vertical form of GetEff0x0015, counting pages from the bottom of the stack.
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, (pb.bmpnums - 1 - (pb.cureffframe + 1)) * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemhei * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    if (pb.bmpnums > 2)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, (pb.bmpnums - 1 - pb.cureffframe) * pb.elemhei - wid, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, wid, pb.elemwid, pb.elemhei - wid), new Rectangle(0, 0, pb.elemwid, pb.elemhei - wid), GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    if ((pb.bmpnums - pb.cureffframe - 1) * pb.elemhei - wid < pb.sourcebmp.Height)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, wid), new Rectangle(0, (pb.bmpnums - pb.cureffframe - 1) * pb.elemhei - wid, pb.elemwid, wid), GraphicsUnit.Pixel);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 垂直栅栏
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0018(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // 48 transition frames per page.
            pb.cureffframe = curtime / (48 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (48 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (48 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (48 * spd)) / spd;
                // wid cycles 0..15 three times and the x offset follows a triangle wave: 0 to -3,
                // -4 to -1, 0 to 3, 4 to 1, shaking the page by up to 4 pixels. Example: wid 5
                // gives -(8 - 5) = -3 and wid 13 gives 16 - 13 = 3.
                wid = wid % 16;
                if (wid < 8)
                {
                    if (wid < 4)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(-wid, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(-(8 - wid), 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    if (wid < 12)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(wid - 8, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(16 - wid, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 水平栅栏
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0019(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 印章
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001A(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int tmpwid = 0;
            Rectangle[] tmprec = null;
            // Same page and region timing as GetEff0x0005: every region has an spd-long time slot.
            pb.bmpnums = pb.sharepoint.Count;
            int[] spdwid = new int[pb.bmpnums];
            for (int i = 0; i < pb.bmpnums; i++)
            {
                tmprec = (Rectangle[])pb.sharepoint[i];
                tmpwid += tmprec.Length * spd;
                spdwid[i] = tmpwid;
            }
            int totaltime = tmpwid + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);




            int ttt = curtime;
            for (int i = 0; i < pb.bmpnums; i++)
            {
                if (curtime <= (spdwid[i] + (i + 1) * stp))
                {
                    int tt = spdwid[i];
                    pb.cureffframe = i;
                    if (i > 0)
                    {
                        tt = tt + i * stp;
                    }
                    if (curtime > tt)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        tmprec = (Rectangle[])pb.sharepoint[i];
                        for (int j = 0; j < tmprec.Length; j++)
                        {
                            // The region whose slot holds ttt is drawn 20% larger about its own
                            // centre and all others at normal size, so every region of the page is
                            // visible. Example: a 40x20 region becomes 48x24, moved by (-4,-2).
                            if (ttt > j * spd && ttt <= (j + 1) * spd)
                            {
                                int totalwid = tmprec[j].Width + (tmprec[j].Width * 20) / 100;
                                int totalhei = tmprec[j].Height + (tmprec[j].Height * 20) / 100;
                                g.DrawImage(pb.sourcebmp, new Rectangle(tmprec[j].X - (totalwid - tmprec[j].Width) / 2, tmprec[j].Y - (totalhei - tmprec[j].Height) / 2, totalwid, totalhei), new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + tmprec[j].Y, tmprec[j].Width, tmprec[j].Height), GraphicsUnit.Pixel);
                            }
                            else
                            {
                                g.DrawImage(pb.sourcebmp, tmprec[j], new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + tmprec[j].Y, tmprec[j].Width, tmprec[j].Height), GraphicsUnit.Pixel);
                            }
                        }
                    }
                    break;
                }
                else
                {
                    if (i > 0)
                    {
                        ttt = ttt - (spdwid[i] - spdwid[i - 1] + stp);
                    }
                    else
                    {
                        ttt = ttt - (spdwid[i] + stp);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 淡入淡出
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001B(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int tmpwid = 0;
            Rectangle[] tmprec = null;
            pb.bmpnums = pb.sharepoint.Count;
            int[] spdwid = new int[pb.bmpnums];
            for (int i = 0; i < pb.bmpnums; i++)
            {
                tmprec = (Rectangle[])pb.sharepoint[i];
                tmpwid += tmprec.Length * spd;
                spdwid[i] = tmpwid;
            }
            int totaltime = tmpwid + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);

            int ttt = curtime;
            for (int i = 0; i < pb.bmpnums; i++)
            {
                if (curtime <= (spdwid[i] + (i + 1) * stp))
                {
                    int tt = spdwid[i];
                    pb.cureffframe = i;
                    if (i > 0)
                    {
                        tt = tt + i * stp;
                    }
                    if (curtime > tt)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        tmprec = (Rectangle[])pb.sharepoint[i];
                        for (int j = 0; j < tmprec.Length; j++)
                        {
                            // The active region is drawn as one-pixel columns taken in reverse,
                            // source offsets W down to 1, a horizontal mirror; the rest are drawn
                            // normally. Example: width 4 fills columns 0..3 from source offsets 4,
                            // 3, 2, 1.
                            if (ttt > j * spd && ttt <= (j + 1) * spd)
                            {
                                for (int i1 = 0; i1 < tmprec[j].Width; i1++)
                                {
                                    g.DrawImage(pb.sourcebmp, new Rectangle(tmprec[j].X + i1, tmprec[j].Y, 1, tmprec[j].Height), new Rectangle(tmprec[j].X + (tmprec[j].Width - i1), pb.cureffframe * pb.elemhei + tmprec[j].Y, 1, tmprec[j].Height), GraphicsUnit.Pixel);
                                }
                            }
                            else
                            {
                                g.DrawImage(pb.sourcebmp, tmprec[j], new Rectangle(tmprec[j].X, pb.cureffframe * pb.elemhei + tmprec[j].Y, tmprec[j].Width, tmprec[j].Height), GraphicsUnit.Pixel);
                            }
                        }
                    }
                    break;
                }
                else
                {
                    if (i > 0)
                    {
                        ttt = ttt - (spdwid[i] - spdwid[i - 1] + stp);
                    }
                    else
                    {
                        ttt = ttt - (spdwid[i] + stp);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 马赛克效果
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001C(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 推拉连字效果
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001D(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Same 54-frame pulse as GetEff0x0009, but width and height shrink by the same
            // percentage around the centre. Example: 100x50 at wid 3 is drawn 60x30 at (20,10).
            int fixednum = 54;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixednum * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixednum * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixednum * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (fixednum * spd)) / spd;
                wid = wid % 18;
                int wid1 = pb.elemwid;
                int wid2 = pb.elemhei;
                if (wid < 9)
                {
                    wid1 = (pb.elemwid * (9 - wid) * 10) / 100;
                    wid2 = (pb.elemhei * (9 - wid) * 10) / 100;
                }
                else
                {
                    wid1 = (pb.elemwid * (wid - 9) * 10) / 100;
                    wid2 = (pb.elemhei * (wid - 9) * 10) / 100;
                }
                wid1 = pb.elemwid - wid1;
                wid2 = pb.elemhei - wid2;
                g.DrawImage(pb.sourcebmp, new Rectangle(wid1 / 2, wid2 / 2, pb.elemwid - wid1, pb.elemhei - wid2), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 推拉转闪
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001E(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 往返推移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x001F(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 右到左单行走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0020(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // Reveals the page from its right edge: the right wid columns appear in place,
                // growing leftward.
                g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 左到右走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0021(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // Reveals the left wid columns in place, growing rightward.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 上到下走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0022(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int ght = (tmptime % (pb.elemhei * spd)) / spd;
                // Reveals the bottom ght rows in place, growing upward.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - ght, pb.elemwid, ght), new Rectangle(0, pb.cureffframe * pb.elemhei + (pb.elemhei - ght), pb.elemwid, ght), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 下到上走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0023(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int ght = (tmptime % (pb.elemhei * spd)) / spd;
                // Reveals the top ght rows in place, growing downward.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, ght), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, ght), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 中间到两边走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0024(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / ((pb.elemwid / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemwid / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemwid / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % ((pb.elemwid / 2) * spd)) / spd;
                // Reveals a centred band 2 * wid wide in place, widening to both sides.
                g.DrawImage(pb.sourcebmp, new Rectangle((pb.elemwid / 2) - wid, 0, wid * 2, pb.elemhei), new Rectangle((pb.elemwid / 2) - wid, pb.cureffframe * pb.elemhei, wid * 2, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 两边到中间走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0025(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / ((pb.elemwid / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemwid / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemwid / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % ((pb.elemwid / 2) * spd)) / spd;
                // Reveals both outer bands of width wid in place, closing toward the centre.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
                g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 中间到两边上下走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0026(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / ((pb.elemhei / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemhei / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemhei / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int ght = (tmptime % ((pb.elemhei / 2) * spd)) / spd;
                // Reveals a centred band 2 * ght tall in place, opening up and down.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, (pb.elemhei / 2) - ght, pb.elemwid, ght * 2), new Rectangle(0, pb.cureffframe * pb.elemhei + ((pb.elemhei / 2) - ght), pb.elemwid, ght * 2), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 两边到中间上下走动
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0027(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / ((pb.elemhei / 2) * spd + stp);
            int tmptime = curtime - pb.cureffframe * ((pb.elemhei / 2) * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= ((pb.elemhei / 2)) * spd)
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % ((pb.elemhei / 2) * spd)) / spd;
                // Reveals top and bottom bands wid tall in place, meeting in the middle.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, wid), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, wid), GraphicsUnit.Pixel);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - wid, pb.elemwid, wid), new Rectangle(0, pb.cureffframe * pb.elemhei + pb.elemhei - wid, pb.elemwid, wid), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 百叶窗
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0028(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // 8 frames per page, one per pixel of each blind.
            pb.cureffframe = curtime / (8 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (8 * spd + stp);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (8 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = 8;
                int wid1 = (tmptime % (8 * spd)) / spd;
                // The element is cut into 8-pixel columns and the first wid1 pixels (0..7) of each
                // are revealed in place. Example: wid1 3 shows x 0..2, 8..10 and so on.
                for (int i = 0; i < pb.elemwid; i = i + 8)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(i, 0, wid1, pb.elemhei), new Rectangle(i, pb.cureffframe * pb.elemhei, wid1, pb.elemhei), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 百叶窗
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0029(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (8 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (8 * spd + stp);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (8 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int hei = 8;
                int hei1 = (tmptime % (8 * spd)) / spd;
                // Same blinds in 8-row bands: the first hei1 rows of each band are revealed.
                for (int i = 0; i < pb.elemhei; i = i + 8)
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, i, pb.elemwid, hei1), new Rectangle(0, pb.cureffframe * pb.elemhei + i, pb.elemwid, hei1), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 风车
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002A(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // 72 frames per page at 5 degrees each, so one transition sweeps a full turn.
            pb.cureffframe = curtime / (72 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (72 * spd + stp);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (72 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = 0;
                double tmpval = 0;
                double tmpval1 = 0;
                int atelemh = pb.elemhei / 2;
                int atelemw = pb.elemwid / 2;
                // tmpvar is the sweep angle, 0 to 355 in steps of 5, measured clockwise from
                // straight up about the centre (atelemw, atelemh).
                int curagree = ((tmptime % (72 * spd)) / spd);
                int tmpvar = curagree * 5;
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                // The quarter angles use fixed shapes: 90 the top-right quadrant, 180 the right
                // half, 270 all but the top-left quadrant.
                if (tmpvar == 90)
                {
                    path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh) });
                }
                else
                    if (tmpvar == 180)
                    {
                        path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(atelemw, atelemh * 2) });
                    }
                    else
                        if (tmpvar == 270)
                        {
                            path.AddPolygon(new Point[] { new Point(0, atelemh), new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(0, atelemh * 2) });
                        }
                        else
                            if (tmpvar == 360)
                            {
                                path.AddRectangle(new Rectangle(0, 0, pb.elemwid, pb.elemhei));
                            }
                            else
                                if (tmpvar < 90)
                                {
                                    tmpval1 = tmpvar * Math.PI / 180;
                                    tmpval = Math.Tan(tmpval1);
                                    // Below 90 the sweep edge meets the top side at centre +
                                    // atelemh * tan(angle); if that passes the right side, it
                                    // meets the right side atelemw / tan(angle) above the centre
                                    // instead. Example: 64x32 at 45 degrees gives wid 16, at most
                                    // 32, so a triangle to (48,0).
                                    wid = Convert.ToInt32(atelemh * tmpval);
                                    if (wid > atelemw)
                                    {
                                        wid = Convert.ToInt32(atelemw / tmpval);
                                        path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh - wid) });
                                    }
                                    else
                                    {
                                        path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw + wid, 0) });
                                    }
                                }
                                else
                                    if (tmpvar < 180)
                                    {
                                        // Each later quadrant repeats this with the angle taken
                                        // from the previous axis, adding the quadrants already
                                        // swept as fixed corners.
                                        tmpval1 = (tmpvar - 90) * Math.PI / 180;
                                        tmpval = Math.Tan(tmpval1);
                                        wid = Convert.ToInt32(atelemw * tmpval);
                                        if (wid > atelemh)
                                        {
                                            wid = Convert.ToInt32(atelemh / tmpval);
                                            path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(atelemw + wid, atelemh * 2) });
                                        }
                                        else
                                        {
                                            path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh + wid) });
                                        }
                                    }
                                    else
                                        if (tmpvar < 270)
                                        {
                                            tmpval1 = (tmpvar - 180) * Math.PI / 180;
                                            tmpval = Math.Tan(tmpval1);
                                            wid = Convert.ToInt32(atelemh * tmpval);
                                            if (wid > atelemw)
                                            {
                                                wid = Convert.ToInt32(atelemw / tmpval);
                                                path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(0, atelemh * 2), new Point(0, atelemh + wid) });
                                            }
                                            else
                                            {
                                                path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(0, atelemh * 2), new Point(atelemw - wid, atelemh * 2) });
                                            }
                                        }
                                        else
                                            if (tmpvar < 360)
                                            {
                                                tmpval1 = (tmpvar - 270) * Math.PI / 180;
                                                tmpval = Math.Tan(tmpval1);
                                                wid = Convert.ToInt32(atelemw * tmpval);
                                                if (wid > atelemh)
                                                {
                                                    wid = Convert.ToInt32(atelemh / tmpval);
                                                    path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(0, atelemh * 2), new Point(0, 0), new Point(atelemw - wid, 0) });
                                                }
                                                else
                                                {
                                                    path.AddPolygon(new Point[] { new Point(atelemw, atelemh), new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(0, atelemh * 2), new Point(0, atelemh - wid) });
                                                }
                                            }
                // Clipping to the swept path and drawing the whole page shows only the swept area;
                // the clip belongs to g, which is disposed right after.
                g.SetClip(path);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                path.Dispose();
            }
            g.Dispose();
        }
        /// <summary>
        /// 顺时针旋转
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002B(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // 18 frames per page at 5 degrees each, so the angle runs 0 to 85.
            pb.cureffframe = curtime / (18 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (18 * spd + stp);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (18 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = 0;
                double tmpval = 0;
                double tmpval1 = 0;
                int atelemh = pb.elemhei / 2;
                int atelemw = pb.elemwid / 2;
                int curagree = ((tmptime % (18 * spd)) / spd);
                int tmpvar = curagree * 5;
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                if (tmpvar == 90)
                {
                    path.AddRectangle(new Rectangle(0, 0, pb.elemwid, pb.elemhei));
                }
                else
                    if (tmpvar < 90)
                    {
                        //right
                        tmpval1 = (tmpvar) * Math.PI / 180;
                        // Two mirrored wedges hang from the top centre to the bottom edge and open
                        // to each side by atelemh * tan(angle); if that passes half the width, the
                        // polygons use the side edges at height wid instead. Example: 64x32 at 30
                        // degrees: round(16 * 0.577) = 9, wedges reaching x 23 and 41 on the
                        // bottom edge.
                        tmpval = Math.Tan(tmpval1);
                        wid = Convert.ToInt32(atelemh * tmpval);
                        if (wid > atelemw)
                        {
                            wid = Convert.ToInt32(atelemw / tmpval);
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(0, atelemh * 2), new Point(0, atelemh * 2), new Point(0, wid) });
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(0, atelemh * 2), new Point(atelemw * 2, atelemh * 2), new Point(atelemw * 2, wid) });
                        }
                        else
                        {
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(atelemw, atelemh * 2), new Point(atelemw - wid, atelemh * 2) });
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(atelemw, atelemh * 2), new Point(atelemw + wid, atelemh * 2) });
                        }
                    }
                g.SetClip(path);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                path.Dispose();
            }
            g.Dispose();
        }
        /// <summary>
        /// 逆时针旋转
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002C(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (18 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (18 * spd + stp);
            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (18 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = 0;
                double tmpval = 0;
                double tmpval1 = 0;
                int atelemh = pb.elemhei / 2;
                int atelemw = pb.elemwid / 2;
                int curagree = ((tmptime % (18 * spd)) / spd);
                int tmpvar = curagree * 5;
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                if (tmpvar == 90)
                {
                    path.AddRectangle(new Rectangle(0, 0, pb.elemwid, pb.elemhei));
                }
                else
                    if (tmpvar < 90)
                    {
                        //left
                        tmpval1 = (tmpvar) * Math.PI / 180;
                        tmpval = Math.Tan(tmpval1);
                        // Two wedges from the top centre cover the top corners down to wid =
                        // atelemw * tan(angle) at each side; once that passes atelemh, they reach
                        // the bottom edge at atelemw -/+ atelemh / tan(angle). Example: 64x32 at
                        // 20 degrees: round(32 * 0.364) = 12, triangles down to y 12 at both
                        // sides.
                        wid = Convert.ToInt32(atelemw * tmpval);
                        if (wid > atelemh)
                        {
                            wid = Convert.ToInt32(atelemh / tmpval);
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(0, 0), new Point(0, atelemh * 2), new Point(atelemw - wid, atelemh * 2) });
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, atelemh * 2), new Point(atelemw + wid, atelemh * 2) });
                        }
                        else
                        {
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(0, 0), new Point(0, wid) });
                            path.AddPolygon(new Point[] { new Point(atelemw, 0), new Point(atelemw * 2, 0), new Point(atelemw * 2, wid) });
                        }
                    }
                g.SetClip(path);
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                path.Dispose();
            }
            g.Dispose();
        }
        /// <summary>
        /// 随机块状
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002D(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int spd = pb.elemspd;
            int stp = pb.elemstp;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (48 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (48 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (48 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (48 * spd)) / spd;
                // Same 48-frame triangle wave as GetEff0x0018, applied vertically, so the page
                // bobs up and down by up to 4 pixels.
                wid = wid % 16;
                if (wid < 8)
                {
                    if (wid < 4)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, -wid, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, -(8 - wid), pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    if (wid < 12)
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, wid - 8, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(pb.sourcebmp, new Rectangle(0, 16 - wid, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                    }
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 随机马赛克
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002E(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {

        }
        /// <summary>
        /// 随机显示
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x002F(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 栅栏左右移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0030(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            // Slot of elemwid * 5 frames plus the hold; wid runs 0 to 5 * elemwid - 1.
            pb.cureffframe = curtime / (pb.elemwid * 5 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * 5 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * 5 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * 5 * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    // From page 1 the previous page keeps its left elemwid - wid columns in place,
                    // shrinking as the new page enters.
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid - wid, pb.elemhei), new Rectangle(0, pb.elemhei * (pb.cureffframe - 1), pb.elemwid - wid, pb.elemhei), GraphicsUnit.Pixel);
                }
                // New page: while wid is at most elemwid, its first wid/4 columns are stretched
                // four times over the right wid columns; later tmp = (wid - elemwid) / 4 left
                // columns are copied 1:1 and the rest stay stretched. Example: elemwid 64, wid 40
                // stretches source x 0..9 over x 24..63.
                if (pb.elemwid - wid < 0)
                {
                    int tmp = (wid - pb.elemwid) / 4;
                    g.DrawImage(pb.sourcebmp, new Rectangle(tmp, 0, wid, pb.elemhei), new Rectangle(tmp, pb.elemhei * pb.cureffframe, wid / 4, pb.elemhei), GraphicsUnit.Pixel);
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, tmp, pb.elemhei), new Rectangle(0, pb.elemhei * pb.cureffframe, tmp, pb.elemhei), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(0, pb.elemhei * pb.cureffframe, wid / 4, pb.elemhei), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 栅栏左右移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0031(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * 5 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * 5 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * 5 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int wid = (tmptime % (pb.elemwid * 5 * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    // Mirror of GetEff0x0030: the previous page keeps its right part and the new
                    // page's last columns are stretched in from the left edge.
                    g.DrawImage(pb.sourcebmp, new Rectangle(wid, 0, pb.elemwid - wid, pb.elemhei), new Rectangle(wid, pb.elemhei * (pb.cureffframe - 1), pb.elemwid - wid, pb.elemhei), GraphicsUnit.Pixel);
                }
                if (pb.elemwid - wid < 0)
                {
                    int tmp = (wid - pb.elemwid) / 4;
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid - tmp, pb.elemhei), new Rectangle(pb.elemwid - (pb.elemwid - tmp) / 4 - tmp, pb.elemhei * pb.cureffframe, (pb.elemwid - tmp) / 4, pb.elemhei), GraphicsUnit.Pixel);
                    g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - tmp, 0, tmp, pb.elemhei), new Rectangle(pb.elemwid - tmp, pb.elemhei * pb.cureffframe, tmp, pb.elemhei), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle(pb.elemwid - wid / 4, pb.elemhei * pb.cureffframe, wid / 4, pb.elemhei), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 栅栏上下移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0032(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * 5 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * 5 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * 5 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int hei = (tmptime % (pb.elemhei * 5 * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    // Vertical form of GetEff0x0030: the previous page keeps its top rows and the
                    // new page's top rows are stretched four times into the bottom.
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei - hei), new Rectangle(0, pb.elemhei * (pb.cureffframe - 1), pb.elemwid, pb.elemhei - hei), GraphicsUnit.Pixel);
                }
                if (pb.elemhei - hei < 0)
                {
                    int tmp = (hei - pb.elemhei) / 4;
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, tmp, pb.elemwid, hei), new Rectangle(0, pb.elemhei * pb.cureffframe + tmp, pb.elemwid, hei / 4), GraphicsUnit.Pixel);
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, tmp), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, tmp), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - hei, pb.elemwid, hei), new Rectangle(0, pb.elemhei * pb.cureffframe, pb.elemwid, hei / 4), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 栅栏上下移
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0033(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * 5 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * 5 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * 5 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int hei = (tmptime % (pb.elemhei * 5 * spd)) / spd;
                if (pb.cureffframe > 0)
                {
                    // Draws the same frames as GetEff0x0003: the previous page slides down and the
                    // new page's bottom rows are stretched into the top.
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, hei, pb.elemwid, pb.elemhei - hei), new Rectangle(0, pb.elemhei * (pb.cureffframe - 1) + hei, pb.elemwid, pb.elemhei - hei), GraphicsUnit.Pixel);
                }
                if (pb.elemhei - hei < 0)
                {
                    int tmp = (hei - pb.elemhei) / 4;
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei - tmp), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - (pb.elemhei - tmp) / 4 - tmp, pb.elemwid, (pb.elemhei - tmp) / 4), GraphicsUnit.Pixel);
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - tmp, pb.elemwid, tmp), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - tmp, pb.elemwid, tmp), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, hei), new Rectangle(0, pb.elemhei * pb.cureffframe + pb.elemhei - hei / 4, pb.elemwid, hei / 4), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 渐显渐隐
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0034(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                Color tmpc = Color.Black;
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // The right wid columns are revealed in place and each row to their left is filled
                // with the colour of the pixel just left of the revealed edge, smearing that
                // column across. Example: elemwid 64, wid 10 reveals x 54..63 and reads row
                // colours at x 53.
                g.DrawImage(pb.sourcebmp, new Rectangle(pb.elemwid - wid, 0, wid, pb.elemhei), new Rectangle(pb.elemwid - wid, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
                for (int i = 0; i < pb.elemhei; i++)
                {
                    tmpc = pb.sourcebmp.GetPixel(pb.elemwid - 1 - wid, pb.cureffframe * pb.elemhei + i);
                    g.DrawLine(new Pen(tmpc), new Point(0, i), new Point(pb.elemwid - wid, i));
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 渐显渐隐
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0035(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemwid * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemwid * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemwid * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                Color tmpc = Color.Black;
                int wid = (tmptime % (pb.elemwid * spd)) / spd;
                // Left wid columns revealed; the rest of each row takes the colour at x wid, the
                // first column not yet revealed.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, wid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, wid, pb.elemhei), GraphicsUnit.Pixel);
                for (int i = 0; i < pb.elemhei; i++)
                {
                    tmpc = pb.sourcebmp.GetPixel(wid, pb.cureffframe * pb.elemhei + i);
                    g.DrawLine(new Pen(tmpc), new Point(wid, i), new Point(pb.elemwid, i));
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 渐显渐隐
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0036(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                Color tmpc = Color.Black;
                int hei = (tmptime % (pb.elemhei * spd)) / spd;
                // Bottom hei rows revealed; each column above takes the colour of the pixel just
                // above the revealed band.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, pb.elemhei - hei, pb.elemwid, hei), new Rectangle(0, pb.cureffframe * pb.elemhei + (pb.elemhei - hei), pb.elemwid, hei), GraphicsUnit.Pixel);
                for (int i = 0; i < pb.elemwid; i++)
                {
                    tmpc = pb.sourcebmp.GetPixel(i, pb.cureffframe * pb.elemhei + (pb.elemhei - 1 - hei));
                    g.DrawLine(new Pen(tmpc), new Point(i, 0), new Point(i, pb.elemhei - hei));
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 渐显渐隐
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0037(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (pb.elemhei * spd + stp);
            int tmptime = curtime - pb.cureffframe * (pb.elemhei * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (pb.elemhei * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                Color tmpc = Color.Black;
                int hei = (tmptime % (pb.elemhei * spd)) / spd;
                // Top hei rows revealed; each column below takes the colour at row hei.
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, hei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, hei), GraphicsUnit.Pixel);
                for (int i = 0; i < pb.elemwid; i++)
                {
                    tmpc = pb.sourcebmp.GetPixel(i, pb.cureffframe * pb.elemhei + hei);
                    g.DrawLine(new Pen(tmpc), new Point(i, pb.elemhei), new Point(i, hei));
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 矩形阵列
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0038(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Transition length is the mean of width and height in frames.
            int fixed1 = (pb.elemwid + pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int halfatelemw = pb.elemwid / 2;
                int halfatelemh = pb.elemhei / 2;
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // The whole page is drawn and a centred diamond is then cleared to black; its
                // corners start beyond the edges and move inward by wid, so the black shape
                // shrinks. Example: 64x32 at wid 0 gives corners (-16,16), (32,-32), (80,16),
                // (32,64).
                g.DrawImage(pb.sourcebmp, new RectangleF(0, 0, pb.elemwid, pb.elemhei), new RectangleF(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                path.AddPolygon(new PointF[] { new PointF(-halfatelemh + wid, halfatelemh), new PointF(halfatelemw, -halfatelemw + wid), new PointF(pb.elemwid + halfatelemh - wid, halfatelemh), new PointF(halfatelemw, pb.elemhei + halfatelemw - wid) });
                g.SetClip(path);
                g.Clear(Color.Black);
            }
            g.Dispose();
        }
        /// <summary>
        /// 矩形阵列
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0039(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = (pb.elemwid + pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                int halfatelemw = pb.elemwid / 2;
                int halfatelemh = pb.elemhei / 2;
                System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // A diamond of half-diagonal wid grows from the centre; only inside it is the page
                // drawn, and everything outside stays black from the first clear.
                path.AddPolygon(new PointF[] { new PointF(halfatelemw - wid, halfatelemh), new PointF(halfatelemw, halfatelemh + wid), new PointF(halfatelemw + wid, halfatelemh), new PointF(halfatelemw, halfatelemh - wid) });
                g.SetClip(path);
                g.Clear(Color.Black);
                g.DrawImage(pb.sourcebmp, new RectangleF(0, 0, pb.elemwid, pb.elemhei), new RectangleF(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            g.Dispose();
        }
        /// <summary>
        /// 三角阵列
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003A(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 顺时针旋转清除
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003B(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 逆时针旋转清除
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003C(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 综合式扫光效果
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003D(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 左上角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003E(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 右上角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x003F(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 左下角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0040(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        { }
        /// <summary>
        /// 右下角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0041(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // Transition length is half the smaller side.
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                RectangleF tmprectf = new RectangleF();
                // rad scales the step on the longer axis so both axes finish together. Example:
                // 64x32 gives fixed1 16 and rad 32 / 16 = 2.
                float rad = (float)Math.Max(pb.elemwid / 2, pb.elemhei / 2) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                g.DrawImage(pb.sourcebmp, new RectangleF(0, 0, pb.elemwid, pb.elemhei), new RectangleF(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
                // The page is drawn whole and an inset rectangle shrinking by wid (times rad on
                // the long axis) is cleared to black, so the page appears from the edges inward.
                // Example: 64x32, wid 4 clears (8,4,48,24).
                if (pb.elemwid > pb.elemhei)
                {
                    tmprectf = new RectangleF(wid * rad, wid, pb.elemwid - wid * rad * 2, pb.elemhei - wid * 2);
                }
                else
                {
                    tmprectf = new RectangleF(wid, wid * rad, pb.elemwid - wid * 2, pb.elemhei - wid * 2 * rad);
                }
                g.SetClip(tmprectf);
                g.Clear(Color.Black);
            }
            g.Dispose();
        }
        /// <summary>
        /// 左上角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0042(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                RectangleF tmprectf = new RectangleF();
                float rad = (float)Math.Max(pb.elemwid / 2, pb.elemhei / 2) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // A centred rectangle growing by wid (times rad on the long axis) is cleared and
                // filled with the matching part of the page; outside it stays black. Example:
                // 64x32, wid 4 gives (24,12,16,8).
                if (pb.elemwid > pb.elemhei)
                {
                    tmprectf = new RectangleF(pb.elemwid / 2 - wid * rad, pb.elemhei / 2 - wid, wid * rad * 2, wid * 2);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(tmprectf.X, pb.cureffframe * pb.elemhei + tmprectf.Y, tmprectf.Width, tmprectf.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    tmprectf = new RectangleF(pb.elemwid / 2 - wid, pb.elemhei / 2 - wid * rad, wid * 2, wid * 2 * rad);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(tmprectf.X, pb.cureffframe * pb.elemhei + tmprectf.Y, tmprectf.Width, tmprectf.Height), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 右上角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0043(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                RectangleF tmprectf = new RectangleF();
                float rad = (float)Math.Max(pb.elemwid / 2, pb.elemhei / 2) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // A centred vertical band 2 * wid * rad wide is drawn, then a centred horizontal
                // band 2 * wid tall is cleared and drawn, together a growing cross. Example:
                // 64x32, wid 4 gives x 24..39 full height and y 12..19 full width.
                if (pb.elemwid > pb.elemhei)
                {
                    tmprectf = new RectangleF(pb.elemwid / 2 - wid * rad, 0, wid * 2 * rad, pb.elemhei);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(pb.elemwid / 2 - wid * rad, pb.cureffframe * pb.elemhei, wid * 2 * rad, pb.elemhei), GraphicsUnit.Pixel);
                    tmprectf = new RectangleF(0, pb.elemhei / 2 - wid, pb.elemwid, wid * 2);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei / 2 - wid), pb.elemwid, wid * 2), GraphicsUnit.Pixel);
                }
                else
                {
                    tmprectf = new RectangleF(pb.elemwid / 2 - wid, 0, wid * 2, pb.elemhei);
                    g.DrawImage(pb.sourcebmp, tmprectf, new Rectangle(pb.elemwid / 2 - wid, pb.cureffframe * pb.elemhei, wid * 2, pb.elemhei), GraphicsUnit.Pixel);
                    tmprectf = new RectangleF(0, pb.elemhei / 2 - wid * rad, pb.elemwid, wid * 2 * rad);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei / 2 - wid * rad), pb.elemwid, wid * 2 * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 右下角入
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0044(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei) / 2;
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                RectangleF tmprectf = new RectangleF();
                float rad = (float)Math.Max(pb.elemwid / 2, pb.elemhei / 2) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // Draws the same cross as GetEff0x0043; the Rectangle in the narrow branch
                // converts implicitly to RectangleF.
                if (pb.elemwid > pb.elemhei)
                {
                    tmprectf = new RectangleF(pb.elemwid / 2 - wid * rad, 0, wid * 2 * rad, pb.elemhei);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(pb.elemwid / 2 - wid * rad, pb.cureffframe * pb.elemhei, wid * 2 * rad, pb.elemhei), GraphicsUnit.Pixel);
                    tmprectf = new RectangleF(0, pb.elemhei / 2 - wid, pb.elemwid, wid * 2);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei / 2 - wid), pb.elemwid, wid * 2), GraphicsUnit.Pixel);
                }
                else
                {
                    tmprectf = new Rectangle(pb.elemwid / 2 - wid, 0, wid * 2, pb.elemhei);
                    g.DrawImage(pb.sourcebmp, tmprectf, new Rectangle(pb.elemwid / 2 - wid, pb.cureffframe * pb.elemhei, wid * 2, pb.elemhei), GraphicsUnit.Pixel);
                    tmprectf = new RectangleF(0, pb.elemhei / 2 - wid * rad, pb.elemwid, wid * 2 * rad);
                    g.SetClip(tmprectf);
                    g.Clear(Color.Black);
                    g.DrawImage(pb.sourcebmp, tmprectf, new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei / 2 - wid * rad), pb.elemwid, wid * 2 * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 左上角层开
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0045(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei);
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                float rad = (float)Math.Max(pb.elemwid, pb.elemhei) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // The page's bottom-right block, wid * rad by wid, is drawn at the top-left, so
                // the page slides in from that corner. Example: 64x32, wid 8, rad 2: source x
                // 48..63, rows 24..31 drawn at (0,0), 16x8.
                if (pb.elemwid > pb.elemhei)
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(0, 0, wid * rad, wid), new RectangleF(pb.elemwid - wid * rad, pb.cureffframe * pb.elemhei + (pb.elemhei - wid), wid * rad, wid), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(0, 0, wid, wid * rad), new RectangleF(pb.elemwid - wid, pb.cureffframe * pb.elemhei + (pb.elemhei - wid * rad), wid, wid * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 右上角层开
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0046(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei);
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                float rad = (float)Math.Max(pb.elemwid, pb.elemhei) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // The page's bottom-left block is drawn at the top-right corner.
                if (pb.elemwid > pb.elemhei)
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(pb.elemwid - wid * rad, 0, wid * rad, wid), new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei - wid), wid * rad, wid), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(pb.elemwid - wid, 0, wid, wid * rad), new RectangleF(0, pb.cureffframe * pb.elemhei + (pb.elemhei - wid * rad), wid, wid * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 右下角层开
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0047(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei);
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                float rad = (float)Math.Max(pb.elemwid, pb.elemhei) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // The page's top-right block is drawn at the bottom-left corner.
                if (pb.elemwid > pb.elemhei)
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(0, pb.elemhei - wid, wid * rad, wid), new RectangleF(pb.elemwid - wid * rad, pb.cureffframe * pb.elemhei, wid * rad, wid), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(0, pb.elemhei - wid * rad, wid, wid * rad), new RectangleF(pb.elemwid - wid, pb.cureffframe * pb.elemhei, wid, wid * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// 左下角层开
        /// </summary>
        /// <param name="ptime"></param>
        /// <param name="pb"></param>
        /// <param name="pbmp"></param>
        protected virtual void GetEff0x0048(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int fixed1 = Math.Min(pb.elemwid, pb.elemhei);
            int stp = pb.elemstp;
            int spd = pb.elemspd;
            if (stp == 0 && spd == 0)
            {
                return;
            }
            int totaltime = (pb.curcountframe * spd) + pb.bmpnums * stp;
            int curtime = Convert.ToInt32(ptime % totaltime);
            pb.cureffframe = curtime / (fixed1 * spd + stp);
            int tmptime = curtime - pb.cureffframe * (fixed1 * spd + stp);

            Graphics g = Graphics.FromImage(pbmp);
            g.Clear(Color.Black);
            if (tmptime >= (fixed1 * spd))
            {
                g.DrawImage(pb.sourcebmp, new Rectangle(0, 0, pb.elemwid, pb.elemhei), new Rectangle(0, pb.cureffframe * pb.elemhei, pb.elemwid, pb.elemhei), GraphicsUnit.Pixel);
            }
            else
            {
                float rad = (float)Math.Max(pb.elemwid, pb.elemhei) / fixed1;
                int wid = (tmptime % (fixed1 * spd)) / spd;
                // The page's top-left block is drawn at the bottom-right corner.
                if (pb.elemwid > pb.elemhei)
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(pb.elemwid - wid * rad, pb.elemhei - wid, wid * rad, wid), new RectangleF(0, pb.cureffframe * pb.elemhei, wid * rad, wid), GraphicsUnit.Pixel);
                }
                else
                {
                    g.DrawImage(pb.sourcebmp, new RectangleF(pb.elemwid - wid, pb.elemhei - wid * rad, wid, wid * rad), new RectangleF(0, pb.cureffframe * pb.elemhei, wid, wid * rad), GraphicsUnit.Pixel);
                }
            }
            g.Dispose();
        }

        #endregion
        #endregion

        #region 结构体
        /// <summary>
        /// Background state for one entity; passed by ref so frame indices and bar state survive
        /// between calls.
        /// </summary>
        protected struct PreviewBackgroundStruct
        {
            public int backval;
            public int tmpbackval;
            public int backwid;
            /// <summary>
            /// Background size in pixels; the frame counts divide by backhei and the draw methods
            /// step across backwid in 16, 64 or 67 pixel units.
            /// </summary>
            public int backhei;
            /// <summary>
            /// Milliseconds per frame; the draw methods divide by it.
            /// </summary>
            public int backspd;
            /// <summary>
            /// Frame index written by the draw methods; GetBackground0x04 compares against it to
            /// move its bars once per frame.
            /// </summary>
            public int cureffframe;
            /// <summary>
            /// Frames in one cycle, multiplied by backspd for the cycle length.
            /// </summary>
            public int curcountframe;
            public int horcountnum;
            public int horstopnum;
            public int horstoplen;
            public int horcurlen;
            /// <summary>
            /// Bar half-heights for effect 0x04, created by GetBackgroundCountFrame; musicaddnum
            /// holds each bar's +1 or -1 direction.
            /// </summary>
            public int[] musicnum;
            public int[] musicaddnum;
            public int curframe;
            /// <summary>
            /// Source image; only its height is read here, by the 0x01 frame count.
            /// </summary>
            public Bitmap sourcebmps;
        }

        /// <summary>
        /// Border state for one entity, passed by ref to the border methods.
        /// </summary>
        protected struct PreviewBorderStruct
        {
            public int borderval;
            public int tmpborderval;
            /// <summary>
            /// Border thickness, used to place the bottom and right edges.
            /// </summary>
            public int borderwid;
            /// <summary>
            /// Tile length along an edge, also the step between tiles and the width cropped in the
            /// moving borders.
            /// </summary>
            public int borderpicwid;
            /// <summary>
            /// Tile thickness, used as the crop height in the moving borders.
            /// </summary>
            public int borderpichei;
            /// <summary>
            /// Milliseconds per frame; zero makes the border methods return without drawing.
            /// </summary>
            public int borderspd;
            public int cureffframe;
            public int curcountframe;
            /// <summary>
            /// Frame index written by the border methods; in the moving ones it is the pixel offset
            /// into the tile.
            /// </summary>
            public int curframe;
            /// <summary>
            /// Border tile; the draw methods rotate it in place and restore it before returning.
            /// </summary>
            public Bitmap sourcebmp;
        }

        /// <summary>
        /// Element state for one entity, passed by ref to GetEffCountFrame and the GetEff methods.
        /// </summary>
        protected struct PreviewElemStruct
        {
            public int elemval;
            public int tmpelemval;
            public int elemx;
            public int elemy;
            /// <summary>
            /// Element size; in most effects page k of the source occupies rows k * elemhei to (k +
            /// 1) * elemhei - 1.
            /// </summary>
            public int elemwid;
            public int elemhei;
            /// <summary>
            /// Milliseconds per transition frame.
            /// </summary>
            public int elemspd;
            /// <summary>
            /// Milliseconds each page is held after its transition.
            /// </summary>
            public int elemstp;
            /// <summary>
            /// Current page written by the draw methods, or the travel distance for the fly
            /// effects.
            /// </summary>
            public int cureffframe;
            /// <summary>
            /// Transition frames for all pages, as GetEffCountFrame returns them.
            /// </summary>
            public int curcountframe;
            /// <summary>
            /// Number of pages; some count and draw methods overwrite it.
            /// </summary>
            public int bmpnums;
            public Bitmap sourcebmp;
            /// <summary>
            /// One Rectangle[] per page, listing the regions the region-by-region effects reveal in
            /// order.
            /// </summary>
            public ArrayList sharepoint;
        }

        /// <summary>
        /// One entity's placement and its three effect states, built by MakeProgram.
        /// </summary>
        protected struct PreviewEntityStruct
        {
            public int denx;
            public int deny;
            public int denwid;
            public int denhei;
            /// <summary>
            /// Default to false; this class never sets them.
            /// </summary>
            public bool backgroundenable;
            public bool borderenable;
            public PreviewBackgroundStruct backgroundstruct;
            public PreviewBorderStruct borderstruct;
            public PreviewElemStruct elemstruct;
        }

        /// <summary>
        /// Signature of PreviewTickEvent handlers, which receive a frame bitmap.
        /// </summary>
        public delegate void TickHandle(Bitmap bmp);
        #endregion
    }
}
