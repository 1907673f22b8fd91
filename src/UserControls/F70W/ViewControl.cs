/*
 * Keeps an off-screen bitmap in view pixels (the LED screen scaled by uZoomNum) and paints it,
 * shifted by the scroll position, with a dashed selection border on top. uChangeSize must come
 * first, because it creates the bitmap that every draw and clear writes into and sets the scroll
 * range to the same size. Draw calls scale LED rectangles through ZoomRect with nearest-neighbour
 * sampling, and they show only once the control is invalidated, by pflag or a later call. Mouse
 * events are passed on in view pixels, with the scrolled distance added back.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelveNo.F60.UserControls.F70W
{
    /// <summary>
    /// 屏幕编辑视图：按放大倍数显示节目图像、数据实体图像、预览帧和选择框
    /// </summary>
    public class ViewControl : UserControl
    {
        /// <summary>
        /// 鼠标事件，坐标为视图像素（LED像素乘以放大倍数），以视图左上角为原点
        /// </summary>
        public delegate void PointHandler(MouseEventArgs e);
        /// <summary>
        /// Each is raised after the base handler, with the point in view pixels; dividing by
        /// uZoomNum gives the LED pixel, e.g. 13 at zoom 4 is LED pixel 3.
        /// </summary>
        public event PointHandler uDownPointEvent;
        public event PointHandler uDoublePointEvent;
        public event PointHandler uMovePointEvent;
        public event PointHandler uUpPointEvent;

        // Everything shown is drawn into this bitmap (view pixels) and painted from it, so a
        // repaint keeps the drawing.
        private Bitmap _ViewBmp;
        // The selection border in LED pixels; it is painted over the bitmap, so clearing it
        // leaves the drawing below untouched.
        private Rectangle _SelRect = Rectangle.Empty;
        /// <summary>
        /// Read only at draw and paint time; setting it neither resizes nor redraws the bitmap, so
        /// uChangeSize and the drawings must be redone for a new zoom.
        /// </summary>
        private int _ZoomNum = 1;

        public ViewControl()
        {
            // The background and the bitmap are composed in one off-screen buffer per paint, so
            // the frequent Invalidate calls from border updates do not flash.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.AutoScroll = true;
        }

        /// <summary>
        /// 光标
        /// </summary>
        public Cursor uCursor
        {
            get { return this.Cursor; }
            set { this.Cursor = value; }
        }

        /// <summary>
        /// 放大倍数，绘制时LED像素乘以此数
        /// </summary>
        public int uZoomNum
        {
            get { return _ZoomNum; }
            set { _ZoomNum = value; }
        }

        /// <summary>
        /// 设置视图大小（视图像素，即屏幕大小乘以放大倍数），视图清为黑色
        /// </summary>
        public void uChangeSize(int pwidth, int pheight)
        {
            if (_ViewBmp != null)
            {
                // The old drawing goes with the bitmap; the new bitmap is cleared to black below.
                _ViewBmp.Dispose();
            }
            _ViewBmp = new Bitmap(pwidth, pheight);
            // The scroll range equals the bitmap size, so every view pixel can be scrolled into
            // sight.
            this.AutoScrollMinSize = new Size(pwidth, pheight);
            this.uClearView(true);
        }

        /// <summary>
        /// 清除视图（图像与选择框）；pflag为真时立即显示，为假时留待随后的绘制显示
        /// </summary>
        public void uClearView(bool pflag)
        {
            using (Graphics g = Graphics.FromImage(_ViewBmp))
            {
                g.Clear(Color.Black);
            }
            _SelRect = Rectangle.Empty;
            if (pflag)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// 清除选择框
        /// </summary>
        public void uClearSelBorder()
        {
            _SelRect = Rectangle.Empty;
            this.Invalidate();
        }

        /// <summary>
        /// 绘制选择框（LED像素）
        /// </summary>
        public void uDrawSelBorder(Rectangle prect)
        {
            _SelRect = prect;
            this.Invalidate();
        }

        /// <summary>
        /// 绘制数据实体图像到prect（LED像素）；pflag为真时立即显示
        /// </summary>
        public void uDrawImage(Bitmap pbmp, Rectangle prect, bool pflag)
        {
            this.DrawZoomImage(pbmp, prect);
            if (pflag)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制预览帧到prect（LED像素）；pflag为真时立即显示
        /// </summary>
        public void uDrawPreviewImage(Bitmap pbmp, Rectangle prect, bool pflag)
        {
            this.uDrawImage(pbmp, prect, pflag);
        }

        /// <summary>
        /// 绘制节目图像（屏幕大小，LED像素）
        /// </summary>
        public void uDrawProgImage(Bitmap pbmp)
        {
            // Not invalidated here; the image shows at the next repaint, such as one caused by a
            // later call with pflag true.
            this.DrawZoomImage(pbmp, new Rectangle(0, 0, pbmp.Width, pbmp.Height));
        }

        private void DrawZoomImage(Bitmap pbmp, Rectangle prect)
        {
            using (Graphics g = Graphics.FromImage(_ViewBmp))
            {
                // Every LED pixel becomes a square of zoom x zoom view pixels.
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                // With a half-pixel offset, nearest-neighbour scaling maps pixel centres, so the
                // first row and column also get full zoom-sized squares.
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(pbmp, ZoomRect(prect));
            }
        }

        private Rectangle ZoomRect(Rectangle prect)
        {
            // Example: at zoom 4, LED rect (2,3,5,1) gives view rect (8,12,20,4).
            return new Rectangle(prect.X * _ZoomNum, prect.Y * _ZoomNum, prect.Width * _ZoomNum, prect.Height * _ZoomNum);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_ViewBmp != null)
            {
                // AutoScrollPosition is negative when scrolled, so drawing at 0,0 moves the bitmap
                // up and left by the scrolled distance.
                e.Graphics.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                e.Graphics.DrawImageUnscaled(_ViewBmp, 0, 0);
                if (!_SelRect.IsEmpty)
                {
                    // The border lies on the outermost view pixels of the element.
                    Rectangle xrect = ZoomRect(_SelRect);
                    using (Pen xpen = new Pen(Color.White))
                    {
                        xpen.DashStyle = DashStyle.Dash;
                        // DrawRectangle covers width+1 pixels, hence the minus one: view rect
                        // (8,12,20,4) gets a border from x 8 to 27 and from y 12 to 15.
                        e.Graphics.DrawRectangle(xpen, xrect.X, xrect.Y, xrect.Width - 1, xrect.Height - 1);
                    }
                }
                // Reset so that the Paint handlers raised by base.OnPaint get untranslated
                // coordinates.
                e.Graphics.ResetTransform();
            }
            base.OnPaint(e);
        }

        // The events carry view coordinates: the control's point plus the scrolled distance.
        private MouseEventArgs ViewArgs(MouseEventArgs e)
        {
            // Example: scrolled 40 to the right, AutoScrollPosition.X is -40, so a click at
            // control x 10 reports view x 50.
            return new MouseEventArgs(e.Button, e.Clicks, e.X - this.AutoScrollPosition.X, e.Y - this.AutoScrollPosition.Y, e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (uDownPointEvent != null)
            {
                uDownPointEvent(ViewArgs(e));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (uMovePointEvent != null)
            {
                uMovePointEvent(ViewArgs(e));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (uUpPointEvent != null)
            {
                uUpPointEvent(ViewArgs(e));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (uDoublePointEvent != null)
            {
                uDoublePointEvent(ViewArgs(e));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_ViewBmp != null))
            {
                // Set to null so that a late paint skips drawing rather than using a disposed
                // bitmap.
                _ViewBmp.Dispose();
                _ViewBmp = null;
            }
            base.Dispose(disposing);
        }
    }
}
