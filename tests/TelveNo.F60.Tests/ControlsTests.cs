/*
 * These tests build a ViewControl, draw through its u-methods in LED pixels, and read back what it
 * paints with DrawToBitmap. The last test instead raises mouse events through reflection. NewView
 * fixes the call order: control size, then uChangeSize with the zoomed screen size, then uZoomNum.
 * Rgb drops alpha, so every pixel check compares plain 24-bit RGB against Red, Black and White.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TelveNo.F60.UserControls.F70W;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// The editing canvas (ViewControl), driven the way WinMainForm.View.cs drives it: uChangeSize with
    /// the screen size times the zoom, uZoomNum, then the drawing calls in LED pixels.
    /// </summary>
    public class ControlsTests
    {
        // A 64x32 screen; the element sits at LED (10,5) and is 8x4 LED pixels.
        private static readonly Rectangle ElemRect = new Rectangle(10, 5, 8, 4);

        private static ViewControl NewView(int zoom)
        {
            ViewControl view = new ViewControl();
            // 64*3+20 by 32*3+20 is 212x116, large enough for the 64x32 screen at zoom up to 3.
            view.Size = new Size(64 * 3 + 20, 32 * 3 + 20);
            view.uChangeSize(64 * zoom, 32 * zoom);
            view.uZoomNum = zoom;
            return view;
        }

        /// <summary>
        /// Returns a bitmap filled with one colour; the caller owns and disposes it.
        /// </summary>
        private static Bitmap Solid(int w, int h, Color c)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(c);
            }
            return bmp;
        }

        // What the control paints.
        private static Bitmap Shot(ViewControl view)
        {
            // Captures the whole control, including any area outside the zoomed screen.
            Bitmap shot = new Bitmap(view.Width, view.Height);
            view.DrawToBitmap(shot, new Rectangle(0, 0, view.Width, view.Height));
            return shot;
        }

        private static int Rgb(Bitmap bmp, int x, int y)
        {
            // Masking with 0xFFFFFF drops the alpha byte, so fully opaque pixels compare equal to
            // the RGB constants.
            return bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF;
        }

        /// <summary>
        /// Black is what the cleared view shows around elements.
        /// </summary>
        private const int Red = 0xFF0000, Black = 0, White = 0xFFFFFF;

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void Element_is_drawn_at_its_led_place_times_the_zoom(int zoom)
        {
            using (ViewControl view = NewView(zoom))
            using (Bitmap elem = Solid(ElemRect.Width, ElemRect.Height, Color.Red))
            {
                view.uClearView(false);
                view.uDrawImage(elem, ElemRect, false);
                using (Bitmap shot = Shot(view))
                {
                    // At zoom 2 this gives left 20, top 10, right 36, bottom 18. The checks cover
                    // the inner corners, plus one pixel outside each edge, which must stay black.
                    int left = ElemRect.X * zoom, top = ElemRect.Y * zoom;
                    int right = ElemRect.Right * zoom, bottom = ElemRect.Bottom * zoom;
                    Assert.Equal(Red, Rgb(shot, left, top));
                    Assert.Equal(Red, Rgb(shot, right - 1, bottom - 1));
                    Assert.Equal(Black, Rgb(shot, left - 1, top));
                    Assert.Equal(Black, Rgb(shot, left, top - 1));
                    Assert.Equal(Black, Rgb(shot, right, bottom - 1));
                    Assert.Equal(Black, Rgb(shot, right - 1, bottom));
                }
            }
        }

        [Fact]
        public void Selection_border_is_drawn_over_the_element_and_cleared_without_losing_it()
        {
            using (ViewControl view = NewView(2))
            using (Bitmap elem = Solid(ElemRect.Width, ElemRect.Height, Color.Red))
            {
                view.uClearView(false);
                view.uDrawImage(elem, ElemRect, false);
                view.uDrawSelBorder(ElemRect);
                using (Bitmap shot = Shot(view))
                {
                    // At zoom 2, point 20,10 is the element's top-left view pixel, where the
                    // border is drawn. Point 26,13 lies inside the element, away from the border,
                    // and stays red.
                    Assert.Equal(White, Rgb(shot, 20, 10));
                    Assert.Equal(Red, Rgb(shot, 26, 13));
                }
                // A repaint shows the same, and clearing the border uncovers the element.
                using (Bitmap shot = Shot(view))
                {
                    // A second capture with no new drawing must still show the border, so it
                    // survives a repaint.
                    Assert.Equal(White, Rgb(shot, 20, 10));
                }
                view.uClearSelBorder();
                using (Bitmap shot = Shot(view))
                {
                    // Once the border is cleared, the corner shows the element's red again, not
                    // the background.
                    Assert.Equal(Red, Rgb(shot, 20, 10));
                }
                // Clearing the view (ShowProgram) blanks the element and the border.
                view.uDrawSelBorder(ElemRect);
                view.uClearView(true);
                using (Bitmap shot = Shot(view))
                {
                    // uClearView(true) blanks both the border corner and the element's inside.
                    Assert.Equal(Black, Rgb(shot, 20, 10));
                    Assert.Equal(Black, Rgb(shot, 26, 13));
                }
            }
        }

        [Fact]
        public void Preview_frame_stays_shown_after_the_timer_disposes_it()
        {
            using (ViewControl view = NewView(2))
            {
                // timer1_Tick: clear, draw the whole-screen frame, dispose the frame.
                Bitmap frame = Solid(64, 32, Color.Black);
                // A single red LED pixel in the bottom-right corner covers view pixels 126..127 by
                // 62..63 at zoom 2. Pixel 125,61 must stay black, so the LED pixel is scaled as a
                // block.
                frame.SetPixel(63, 31, Color.Red);
                view.uClearView(false);
                view.uDrawPreviewImage(frame, new Rectangle(0, 0, 64, 32), true);
                // The capture after this still shows the red pixel, so the view must keep its own
                // pixels rather than the disposed bitmap.
                frame.Dispose();
                using (Bitmap shot = Shot(view))
                {
                    Assert.Equal(Red, Rgb(shot, 126, 62));
                    Assert.Equal(Red, Rgb(shot, 127, 63));
                    Assert.Equal(Black, Rgb(shot, 125, 61));
                }
            }
        }

        private static void Raise(ViewControl view, string onMethod, MouseButtons button, int x, int y)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so they are fetched
            // as non-public instance methods and invoked on the view.
            MethodInfo m = typeof(Control).GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(view, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void Press_move_and_release_reach_the_handlers_in_view_pixels_of_the_scrolled_canvas()
        {
            using (Form form = new Form())
            {
                ViewControl view = NewView(3);
                // At zoom 3 the canvas is 192x96, larger than this 100x60 control, so it can
                // scroll.
                view.Size = new Size(100, 60);
                form.ClientSize = new Size(200, 200);
                form.Controls.Add(view);
                form.Show();
                // AutoScrollPosition is set with positive values but reads back negative; negating
                // it gives the scroll offset.
                view.AutoScrollPosition = new Point(30, 12);
                Point scrolled = new Point(-view.AutoScrollPosition.X, -view.AutoScrollPosition.Y);
                // Ensures scrolling really happened; a zero offset would let the coordinate check
                // pass trivially.
                Assert.NotEqual(Point.Empty, scrolled);

                List<string> got = new List<string>();
                view.uDownPointEvent += e => got.Add("down " + e.Button + " " + e.X + "," + e.Y);
                view.uMovePointEvent += e => got.Add("move " + e.Button + " " + e.X + "," + e.Y);
                view.uUpPointEvent += e => got.Add("up " + e.Button + " " + e.X + "," + e.Y);

                Raise(view, "OnMouseDown", MouseButtons.Left, 5, 6);
                Raise(view, "OnMouseMove", MouseButtons.Left, 8, 6);
                Raise(view, "OnMouseUp", MouseButtons.Left, 8, 6);

                // The handlers must receive client coordinates plus the scroll offset, i.e.
                // positions on the scrolled canvas.
                int x0 = 5 + scrolled.X, x1 = 8 + scrolled.X, y = 6 + scrolled.Y;
                Assert.Equal(new[] {
                    "down Left " + x0 + "," + y,
                    "move Left " + x1 + "," + y,
                    "up Left " + x1 + "," + y }, got);
                // Closing the form disposes it, and the view with it as one of its child controls.
                form.Close();
            }
        }
    }
}
