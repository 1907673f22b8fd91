/*
 * Holds one shared EffectList in a static field and moves it between memory and an XML file with
 * XmlSerializer. ReadEffectList or InitEffectFile must run first to fill the field, because
 * WriteEffectList and the three name lookups all read it. The lookups scan the effect, border and
 * background lists for the first entry whose name in any of its ten name properties equals the
 * given string. SetBorderBmp turns a border name into red marks on a caller's Graphics. Some names
 * use pen strokes; others stamp a three-row bit tile in 8-pixel blocks around the edges.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace TelveNo.F60
{
     static class EffectXMLOperation
    {
        #region 属性
        /// <summary>
        /// Shared by every method in the class. It is null until ReadEffectList or InitEffectFile
        /// assigns it, so WriteEffectList and the lookups throw NullReferenceException if they are
        /// called earlier.
        /// </summary>
        private static EffectList _Effects;
        /// <summary>
        /// Has no setter, so only ReadEffectList and InitEffectFile replace the stored list.
        /// </summary>
        public static EffectList Effects { get { return _Effects; } }
        #endregion
        #region 特效函数
        /// <summary>
        /// Replaces the shared list with the file's contents and returns it. If the file does not
        /// exist, nothing is read and the result is a freshly constructed EffectList.
        /// </summary>
        public static EffectList ReadEffectList(string pfilename)
        {
            // The reset comes first so that a missing file gives a new list rather than whatever
            // was loaded before. This instance also supplies the type that the serializer is built
            // for.
            _Effects = new EffectList();
            try
            {
                if (File.Exists(pfilename))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(_Effects.GetType());
                    // FileShare.None keeps other readers and writers out of the file until Close
                    // runs.
                    Stream stream = new FileStream(pfilename, FileMode.Open, FileAccess.Read, FileShare.None);
                    // Deserialize throws InvalidOperationException on malformed XML. The catch
                    // below then handles it, and _Effects still holds the empty list assigned
                    // above.
                    _Effects = (EffectList)xmlSerializer.Deserialize(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether an I/O error or bad XML, is first logged to the application
                // log file. It then reaches the caller as a plain Exception with a fixed message,
                // so the original details survive only in the log.
                UserAPI.SaveErrorToFile(ex, ConstPara.AppLogFile);
                throw new Exception("读取特效配置出错");
            }
            return _Effects;
        }
        /// <summary>
        /// Serializes the shared list to the file. FileMode.Create makes a new file or truncates an
        /// existing one. There is no catch here, so I/O and serialization errors go straight to the
        /// caller.
        /// </summary>
        public static void WriteEffectList(string pfilename)
        {
            // The serializer is built from the runtime type of the stored instance, which matches
            // the type ReadEffectList deserializes with.
            Type tp = _Effects.GetType();
            XmlSerializer xmlSerializer = new XmlSerializer(tp);
            Stream stream = new FileStream(pfilename, FileMode.Create, FileAccess.Write, FileShare.None);
            xmlSerializer.Serialize(stream, _Effects);
            stream.Close();
        }
        /// <summary>
        /// Scans the Effects list in order and returns the first entry for which any of the ten
        /// name properties equals name. The == comparison is exact ordinal string equality, so a
        /// difference in case or spacing is a miss. Returns null when nothing matches or when the
        /// Effects list is null.
        /// </summary>
        public static EffectConfig GetCurEffect(string name)
        {
            EffectConfig effect = null;
            if (_Effects.Effects != null)
            {
                if (effect == null)
                {
                    foreach (EffectConfig efect in _Effects.Effects)
                    {
                        // The chain short-circuits on the first equal property, so the order of
                        // these tests changes only speed. Position in the list decides which entry
                        // wins when two entries share a name.
                        if (efect.EnEffectName == name || 
                            efect.TwEffectName == name || 
                            efect.EffectName == name ||
                        efect.EsEffectName == name ||
                        efect.DeEffectName == name ||
                        efect.RuEffectName == name ||
                        efect.PtEffectName == name ||
                        efect.TrEffectName == name ||
                        efect.FaEffectName == name ||
                        efect.ArEffectName == name)
                        {
                            effect = efect;
                            break;
                        }
                    }
                }
            }
            return effect;
        }
        /// <summary>
        /// Same first-match scan as GetCurEffect, over the Borders list and its ten border-name
        /// properties. Returns null when no border matches.
        /// </summary>
        public static BorderConfig GetCurBorder(string name)
        {
            BorderConfig border = null;
            if (_Effects.Effects != null)
            {
                if (border == null)
                {
                    foreach (BorderConfig bd in _Effects.Borders)
                    {
                        // A null name is equal to a null property here, so it matches the first
                        // border that has any name property left null.
                        if (bd.EnBorderName == name || 
                            bd.TwBorderName == name || 
                            bd.ArBorderName == name ||
                            bd.EsBorderName == name ||
                            bd.DeBorderName == name ||
                            bd.RuBorderName == name ||
                            bd.PtBorderName == name ||
                            bd.TrBorderName == name ||
                            bd.FaBorderName == name ||
                            bd.BorderName == name
                            )
                        {
                            border = bd;
                            break;
                        }
                    }
                }
            }
            return border;
        }
        /// <summary>
        /// Same first-match scan over the BackGrounds list and its ten background-name properties.
        /// Returns null when the list is null or no entry matches.
        /// </summary>
        public static BackConfig GetCurBack(string name)
        {
            BackConfig back = null;
            if (_Effects.BackGrounds != null)
            {
                if (back == null)
                {
                    foreach (BackConfig bk in _Effects.BackGrounds)
                    {
                        if (bk.EnBackName == name || 
                            bk.TwBackName == name || 
                            bk.ArBackName == name ||
                            bk.EsBackName == name ||
                            bk.DeBackName == name ||
                            bk.RuBackName == name ||
                            bk.PtBackName == name ||
                            bk.TrBackName == name ||
                            bk.FaBackName == name ||
                            bk.BackName == name
                            )
                        {
                            back = bk;
                            break;
                        }
                    }
                }
            }
            return back;
        }
        /// <summary>
        /// 获取特效的代码
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public static byte[] GetCurEffectBytes(string names)
        {
            byte[] databytes = new byte[names.Length];
            for (int i = 0; i < names.Length; i++)
            {

            }
            return databytes;
        }
        /// <summary>
        /// 获取边框的代码
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public static byte[] GetCurBorderBytes(string names)
        {
            byte[] databytes = new byte[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
            }
            return databytes;
        }
        /// <summary>
        /// 获取背景特效的代码
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public static byte[] GetCurBackBytes(string names)
        {
            byte[] databytes = new byte[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
            }
            return databytes;
        }

        /// <summary>
        /// Builds a default configuration, stores it as the shared list, and writes it to
        /// pfilename, overwriting any existing file. The default holds two effects, two borders and
        /// two backgrounds, with ids 1 and 2. Each entry gets one text argument in second position;
        /// the other nine string arguments are empty.
        /// </summary>
        public static void InitEffectFile(string pfilename)
        {
            _Effects = new EffectList();
            EffectConfig effect1 = new EffectConfig(1, "静止显示", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 4, 4, 2, true);
            BorderConfig border1 = new BorderConfig(1, "闪烁", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1, 4, 4, true);
            BackConfig back1 = new BackConfig(1, "精致", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 4, 4, true);
            EffectConfig effect2 = new EffectConfig(2, "静止显示", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 5, 5, 2, true);
            BorderConfig border2 = new BorderConfig(2, "闪烁", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1, 5, 5, true);
            BackConfig back2 = new BackConfig(2, "精致", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 5, 5, true);

            // These Add calls rely on the EffectList constructor having created the Effects,
            // Borders and BackGrounds lists. If it did not, they throw NullReferenceException.
            _Effects.Effects.Add(effect1);
            _Effects.Effects.Add(effect2);

            _Effects.Borders.Add(border1);
            _Effects.Borders.Add(border2);

            _Effects.BackGrounds.Add(back1);
            _Effects.BackGrounds.Add(back2);
            // The write comes last so the file receives all six entries in the order they were
            // added.
            WriteEffectList(pfilename);
        }
        /// <summary>
        /// Draws the border chosen by pborder onto pgp within the area from (0,0) to psize. The
        /// switch uses exact, case-sensitive matching. The first two labels, and any name not
        /// listed, draw nothing. pgp is passed by ref but never reassigned, so the caller's
        /// reference is unchanged.
        /// </summary>
        public static void SetBorderBmp(ref Graphics pgp, Size psize, string pborder)
        {
            switch (pborder)
            {
                case "无":
                case "随机":
                    break;
                case "单点闪烁":
                    DarwBorderA(ref pgp, psize);
                    break;
                case "四点闪烁":
                    DarwBorderB(ref pgp, psize);
                    break;
                case "四点旋转":
                    DarwBorderC(ref pgp, psize);
                    break;
                case "半周旋转":
                    DarwBorderD(ref pgp, psize);
                    break;
                case "单线闪烁":
                    DarwBorderE(ref pgp, psize);
                    break;
                case "正三角旋转":
                    // Each pattern case passes three bytes, one per row from the outer edge
                    // inward. DarwBorderX reads bit k of a byte as column k of an 8-pixel tile.
                    DarwBorderX(ref pgp, psize, new byte[3] { 4, 14, 31 });
                    break;
                case "倒三角旋转":
                    DarwBorderX(ref pgp, psize, new byte[3] { 31, 14, 4 });
                    break;
                case "菱形旋转":
                    DarwBorderX(ref pgp, psize, new byte[3] { 34, 85, 34 });
                    break;
                case "十字旋转":
                    DarwBorderX(ref pgp, psize, new byte[3] { 34, 119, 34 });
                    break;
                case "箭头":
                    DarwBorderX(ref pgp, psize, new byte[3] { 8, 31, 8 });
                    break;
                case "矩形":
                    DarwBorderX(ref pgp, psize, new byte[3] { 15, 9, 241 });
                    break;
                case "锯齿":
                    DarwBorderX(ref pgp, psize, new byte[3] { 17, 170, 68 });
                    break;
                case "字符(>)":
                    DarwBorderX(ref pgp, psize, new byte[3] { 34, 17, 34 });
                    break;
            }
        }
        /// <summary>
        /// One-pixel red dotted outline. The size is Width-1 by Height-1 because DrawRectangle
        /// covers width+1 pixels. For a 100x40 area, the outline lands on columns 0 and 99 and rows
        /// 0 and 39, inside the target.
        /// </summary>
        private static void DarwBorderA(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        /// <summary>
        /// Draws the same outline as four separate lines, clockwise from the top-left corner. The
        /// custom dash of 4 on and 4 off is in pen widths, which is 4 pixels at width 1. Each
        /// DrawLine starts its dash afresh at its start point, so the pattern restarts at every
        /// corner.
        /// </summary>
        private static void DarwBorderB(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            pen.DashPattern = new float[] { 4, 4 };
            pgp.DrawLine(pen, new Point(0, 0), new Point(psize.Width - 1, 0));
            pgp.DrawLine(pen, new Point(psize.Width - 1, 0), new Point(psize.Width - 1, psize.Height - 1));
            pgp.DrawLine(pen, new Point(psize.Width - 1, psize.Height - 1), new Point(0, psize.Height - 1));
            pgp.DrawLine(pen, new Point(0, psize.Height - 1), new Point(0, 0));
        }
        /// <summary>
        /// Dotted like DarwBorderA but drawn side by side, clockwise. The dot phase therefore
        /// restarts at each corner instead of running continuously around the rectangle.
        /// </summary>
        private static void DarwBorderC(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawLine(pen, new Point(0, 0), new Point(psize.Width - 1, 0));
            pgp.DrawLine(pen, new Point(psize.Width - 1, 0), new Point(psize.Width - 1, psize.Height - 1));
            pgp.DrawLine(pen, new Point(psize.Width - 1, psize.Height - 1), new Point(0, psize.Height - 1));
            pgp.DrawLine(pen, new Point(0, psize.Height - 1), new Point(0, 0));
        }

        /// <summary>
        /// Solid lines on only two sides: the right edge from top to bottom, then the bottom edge
        /// from right to left. The top and left edges stay untouched.
        /// </summary>
        private static void DarwBorderD(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pgp.DrawLine(pen, new Point(psize.Width - 1, 0), new Point(psize.Width - 1, psize.Height - 1));
            pgp.DrawLine(pen, new Point(psize.Width - 1, psize.Height - 1), new Point(0, psize.Height - 1));
        }

        /// <summary>
        /// Solid one-pixel red rectangle on the outermost pixel ring, using the same Width-1 and
        /// Height-1 sizing as DarwBorderA.
        /// </summary>
        private static void DarwBorderE(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        private static void DarwBorderF(ref Graphics pgp, Size psize)
        {
            int w = psize.Width - 1, h = psize.Height - 1;
            Pen pen = new Pen(Color.Red, 1);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 2, 0), new Point(x + 3, 0));//top
                pgp.DrawLine(pen, new Point(x + 1, 1), new Point(x + 4, 1));
                pgp.DrawLine(pen, new Point(x, 2), new Point(x + 5, 2));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(w, x + 2), new Point(w, x + 3));//right
                pgp.DrawLine(pen, new Point(w - 1, x + 1), new Point(w - 1, x + 4));
                pgp.DrawLine(pen, new Point(w - 2, x), new Point(w - 2, x + 5));
            }
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 2, h), new Point(x + 3, h));//bottom
                pgp.DrawLine(pen, new Point(x + 1, h - 1), new Point(x + 4, h - 1));
                pgp.DrawLine(pen, new Point(x, h - 2), new Point(x + 5, h - 2));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(0, x + 2), new Point(0, x + 3));//left
                pgp.DrawLine(pen, new Point(1, x + 1), new Point(1, x + 4));
                pgp.DrawLine(pen, new Point(2, x), new Point(2, x + 5));
            }
        }
        private static void DarwBorderG(ref Graphics pgp, Size psize)
        {
            int w = psize.Width - 1, h = psize.Height - 1;
            Pen pen = new Pen(Color.Red, 1);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 2, 2), new Point(x + 3, 2));//top
                pgp.DrawLine(pen, new Point(x + 1, 1), new Point(x + 4, 1));
                pgp.DrawLine(pen, new Point(x, 0), new Point(x + 5, 0));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(w - 2, x + 2), new Point(w - 2, x + 3));//right
                pgp.DrawLine(pen, new Point(w - 1, x + 1), new Point(w - 1, x + 4));
                pgp.DrawLine(pen, new Point(w, x), new Point(w, x + 5));
            }
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 2, h - 2), new Point(x + 3, h - 2));//bottom
                pgp.DrawLine(pen, new Point(x + 1, h - 1), new Point(x + 4, h - 1));
                pgp.DrawLine(pen, new Point(x, h), new Point(x + 5, h));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(2, x + 2), new Point(2, x + 3));//left
                pgp.DrawLine(pen, new Point(1, x + 1), new Point(1, x + 4));
                pgp.DrawLine(pen, new Point(0, x), new Point(0, x + 5));
            }
        }
        private static void DarwBorderH(ref Graphics pgp, Size psize)
        {
            int w = psize.Width - 1, h = psize.Height - 1;
            Pen pen = new Pen(Color.Red, 1);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 1, 0), new Point(x + 2, 0));//top
                pgp.DrawLine(pen, new Point(x + 5, 0), new Point(x + 5, 0));
                pgp.DrawLine(pen, new Point(x + 1, 1), new Point(x + 4, 1));
                pgp.DrawLine(pen, new Point(x, 0), new Point(x + 5, 0));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(w - 2, x + 2), new Point(w - 2, x + 3));//right
                pgp.DrawLine(pen, new Point(w - 1, x + 1), new Point(w - 1, x + 4));
                pgp.DrawLine(pen, new Point(w, x), new Point(w, x + 5));
            }
            for (int x = 0; x < w; x += 8)
            {
                pgp.DrawLine(pen, new Point(x + 2, h - 2), new Point(x + 3, h - 2));//bottom
                pgp.DrawLine(pen, new Point(x + 1, h - 1), new Point(x + 4, h - 1));
                pgp.DrawLine(pen, new Point(x, h), new Point(x + 5, h));
            }
            for (int x = 0; x < h; x += 8)
            {
                pgp.DrawLine(pen, new Point(2, x + 2), new Point(2, x + 3));//left
                pgp.DrawLine(pen, new Point(1, x + 1), new Point(1, x + 4));
                pgp.DrawLine(pen, new Point(0, x), new Point(0, x + 5));
            }
        }
        private static void DarwBorderI(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        private static void DarwBorderJ(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        private static void DarwBorderK(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        private static void DarwBorderL(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        private static void DarwBorderM(ref Graphics pgp, Size psize)
        {
            Pen pen = new Pen(Color.Red, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pgp.DrawRectangle(pen, new Rectangle(0, 0, psize.Width - 1, psize.Height - 1));
        }
        /// <summary>
        /// Stamps a 3-row by 8-column bit tile repeatedly along all four edges, on a black bitmap,
        /// with each edge's copy of the tile rotated to face inward. pdata needs at least three
        /// bytes. psize must be positive because Bitmap rejects zero sizes. Once a tile fits along
        /// a side, the crossing dimension must be at least 3 pixels, or SetPixel throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void DarwBorderX(ref Graphics pgp, Size psize, byte[] pdata)
        {
            // w and h are the last valid column and row. Bottom and right pixels are computed from
            // these and counted inward.
            int w = psize.Width - 1, h = psize.Height - 1;
            // Every pixel of this bitmap is later drawn onto pgp. The whole psize area on the
            // target therefore becomes opaque black apart from the red pattern, covering anything
            // drawn there before.
            Bitmap pBmp = new Bitmap(psize.Width, psize.Height);
            Graphics gp = Graphics.FromImage(pBmp);
            gp.Clear(Color.Black);
            // Only the Graphics used for clearing is disposed here. The bitmap itself stays alive
            // for the SetPixel calls and is disposed after it has been drawn.
            gp.Dispose();
            for (int x = 0; x < psize.Width; x += 8)
            {
                // Only whole tiles are stamped. With width 20, tiles start at x=0 and x=8, and
                // x=16 stops the loop because 24 > 20. Columns 16 to 19 of the top and bottom
                // strips stay black.
                if (x + 8 > psize.Width)
                    break;
                //第一行
                if ((pdata[0] & 0x01) != 0)
                {
                    // Bit k of pdata[r] lights (x+k, r) on the top edge and (x+7-k, h-r) on the
                    // bottom edge, so the bottom tile is the top one turned 180 degrees. For
                    // example, bit 0x04 of pdata[0] sets (x+2, 0) and (x+5, h).
                    pBmp.SetPixel(x, 0, Color.Red);
                    pBmp.SetPixel(x + 7, h, Color.Red);
                }
                if ((pdata[0] & 0x02) != 0)
                {
                    pBmp.SetPixel(x + 1, 0, Color.Red);
                    pBmp.SetPixel(x + 6, h, Color.Red);
                }
                if ((pdata[0] & 0x04) != 0)
                {
                    pBmp.SetPixel(x + 2, 0, Color.Red);
                    pBmp.SetPixel(x + 5, h, Color.Red);
                }
                if ((pdata[0] & 0x08) != 0)
                {
                    pBmp.SetPixel(x + 3, 0, Color.Red);
                    pBmp.SetPixel(x + 4, h, Color.Red);
                }
                if ((pdata[0] & 0x10) != 0)
                {
                    pBmp.SetPixel(x + 4, 0, Color.Red);
                    pBmp.SetPixel(x + 3, h, Color.Red);
                }
                if ((pdata[0] & 0x20) != 0)
                {
                    pBmp.SetPixel(x + 5, 0, Color.Red);
                    pBmp.SetPixel(x + 2, h, Color.Red);
                }
                if ((pdata[0] & 0x40) != 0)
                {
                    pBmp.SetPixel(x + 6, 0, Color.Red);
                    pBmp.SetPixel(x + 1, h, Color.Red);
                }
                if ((pdata[0] & 0x80) != 0)
                {
                    pBmp.SetPixel(x + 7, 0, Color.Red);
                    pBmp.SetPixel(x, h, Color.Red);
                }
                //第二行
                if ((pdata[1] & 0x01) != 0)
                {
                    // The second byte drives row 1 at the top and row h-1 at the bottom, with the
                    // same mirrored column mapping as the first byte.
                    pBmp.SetPixel(x, 1, Color.Red);
                    pBmp.SetPixel(x + 7, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x02) != 0)
                {
                    pBmp.SetPixel(x + 1, 1, Color.Red);
                    pBmp.SetPixel(x + 6, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x04) != 0)
                {
                    pBmp.SetPixel(x + 2, 1, Color.Red);
                    pBmp.SetPixel(x + 5, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x08) != 0)
                {
                    pBmp.SetPixel(x + 3, 1, Color.Red);
                    pBmp.SetPixel(x + 4, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x10) != 0)
                {
                    pBmp.SetPixel(x + 4, 1, Color.Red);
                    pBmp.SetPixel(x + 3, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x20) != 0)
                {
                    pBmp.SetPixel(x + 5, 1, Color.Red);
                    pBmp.SetPixel(x + 2, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x40) != 0)
                {
                    pBmp.SetPixel(x + 6, 1, Color.Red);
                    pBmp.SetPixel(x + 1, h - 1, Color.Red);
                }
                if ((pdata[1] & 0x80) != 0)
                {
                    pBmp.SetPixel(x + 7, 1, Color.Red);
                    pBmp.SetPixel(x, h - 1, Color.Red);
                }
                //第三行
                if ((pdata[2] & 0x01) != 0)
                {
                    // The third byte drives row 2 at the top and row h-2 at the bottom. If the
                    // height is below 3, h-2 is negative and SetPixel throws.
                    pBmp.SetPixel(x, 2, Color.Red);
                    pBmp.SetPixel(x + 7, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x02) != 0)
                {
                    pBmp.SetPixel(x + 1, 2, Color.Red);
                    pBmp.SetPixel(x + 6, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x04) != 0)
                {
                    pBmp.SetPixel(x + 2, 2, Color.Red);
                    pBmp.SetPixel(x + 5, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x08) != 0)
                {
                    pBmp.SetPixel(x + 3, 2, Color.Red);
                    pBmp.SetPixel(x + 4, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x10) != 0)
                {
                    pBmp.SetPixel(x + 4, 2, Color.Red);
                    pBmp.SetPixel(x + 3, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x20) != 0)
                {
                    pBmp.SetPixel(x + 5, 2, Color.Red);
                    pBmp.SetPixel(x + 2, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x40) != 0)
                {
                    pBmp.SetPixel(x + 6, 2, Color.Red);
                    pBmp.SetPixel(x + 1, h - 2, Color.Red);
                }
                if ((pdata[2] & 0x80) != 0)
                {
                    pBmp.SetPixel(x + 7, 2, Color.Red);
                    pBmp.SetPixel(x, h - 2, Color.Red);
                }
            }
            // Stamps the side strips with the same 8-step tiling and whole-tile cutoff. A height
            // of 20 leaves rows 16 to 19 of both side strips black. These strips also write into
            // rows 0 to 2 near the corners. Because every write is red, the overlap only adds
            // pixels to the top and bottom strips.
            for (int y = 0; y < psize.Height; y += 8)
            {
                if (y + 8 > psize.Height)
                    break;
                if ((pdata[0] & 0x01) != 0)
                {
                    // Bit k of pdata[r] lights (r, y+7-k) on the left edge and (w-r, y+k) on the
                    // right edge. The right strip is the top tile turned a quarter clockwise, and
                    // the left strip is turned a quarter counterclockwise. For example, bit 0x04
                    // of pdata[0] sets (0, y+5) and (w, y+2).
                    pBmp.SetPixel(0, y + 7, Color.Red);
                    pBmp.SetPixel(w, y, Color.Red);
                }
                if ((pdata[0] & 0x02) != 0)
                {
                    pBmp.SetPixel(0, y + 6, Color.Red);
                    pBmp.SetPixel(w, y + 1, Color.Red);
                }
                if ((pdata[0] & 0x04) != 0)
                {
                    pBmp.SetPixel(0, y + 5, Color.Red);
                    pBmp.SetPixel(w, y + 2, Color.Red);
                }
                if ((pdata[0] & 0x08) != 0)
                {
                    pBmp.SetPixel(0, y + 4, Color.Red);
                    pBmp.SetPixel(w, y + 3, Color.Red);
                }
                if ((pdata[0] & 0x10) != 0)
                {
                    pBmp.SetPixel(0, y + 3, Color.Red);
                    pBmp.SetPixel(w, y + 4, Color.Red);
                }
                if ((pdata[0] & 0x20) != 0)
                {
                    pBmp.SetPixel(0, y + 2, Color.Red);
                    pBmp.SetPixel(w, y + 5, Color.Red);
                }
                if ((pdata[0] & 0x40) != 0)
                {
                    pBmp.SetPixel(0, y + 1, Color.Red);
                    pBmp.SetPixel(w, y + 6, Color.Red);
                }
                if ((pdata[0] & 0x80) != 0)
                {
                    pBmp.SetPixel(0, y, Color.Red);
                    pBmp.SetPixel(w, y + 7, Color.Red);
                }
                //第二行
                if ((pdata[1] & 0x01) != 0)
                {
                    // The second byte drives column 1 on the left and column w-1 on the right,
                    // keeping the same row mapping as the first byte.
                    pBmp.SetPixel(1, y + 7, Color.Red);
                    pBmp.SetPixel(w - 1, y, Color.Red);
                }
                if ((pdata[1] & 0x02) != 0)
                {
                    pBmp.SetPixel(1, y + 6, Color.Red);
                    pBmp.SetPixel(w - 1, y + 1, Color.Red);
                }
                if ((pdata[1] & 0x04) != 0)
                {
                    pBmp.SetPixel(1, y + 5, Color.Red);
                    pBmp.SetPixel(w - 1, y + 2, Color.Red);
                }
                if ((pdata[1] & 0x08) != 0)
                {
                    pBmp.SetPixel(1, y + 4, Color.Red);
                    pBmp.SetPixel(w - 1, y + 3, Color.Red);
                }
                if ((pdata[1] & 0x10) != 0)
                {
                    pBmp.SetPixel(1, y + 3, Color.Red);
                    pBmp.SetPixel(w - 1, y + 4, Color.Red);
                }
                if ((pdata[1] & 0x20) != 0)
                {
                    pBmp.SetPixel(1, y + 2, Color.Red);
                    pBmp.SetPixel(w - 1, y + 5, Color.Red);
                }
                if ((pdata[1] & 0x40) != 0)
                {
                    pBmp.SetPixel(1, y + 1, Color.Red);
                    pBmp.SetPixel(w - 1, y + 6, Color.Red);
                }
                if ((pdata[1] & 0x80) != 0)
                {
                    pBmp.SetPixel(1, y, Color.Red);
                    pBmp.SetPixel(w - 1, y + 7, Color.Red);
                }
                //第三行
                if ((pdata[2] & 0x01) != 0)
                {
                    // The third byte drives column 2 on the left and column w-2 on the right. If
                    // the width is below 3, w-2 is negative and SetPixel throws.
                    pBmp.SetPixel(2, y + 7, Color.Red);
                    pBmp.SetPixel(w - 2, y, Color.Red);
                }
                if ((pdata[2] & 0x02) != 0)
                {
                    pBmp.SetPixel(2, y + 6, Color.Red);
                    pBmp.SetPixel(w - 2, y + 1, Color.Red);
                }
                if ((pdata[2] & 0x04) != 0)
                {
                    pBmp.SetPixel(2, y + 5, Color.Red);
                    pBmp.SetPixel(w - 2, y + 2, Color.Red);
                }
                if ((pdata[2] & 0x08) != 0)
                {
                    pBmp.SetPixel(2, y + 4, Color.Red);
                    pBmp.SetPixel(w - 2, y + 3, Color.Red);
                }
                if ((pdata[2] & 0x10) != 0)
                {
                    pBmp.SetPixel(2, y + 3, Color.Red);
                    pBmp.SetPixel(w - 2, y + 4, Color.Red);
                }
                if ((pdata[2] & 0x20) != 0)
                {
                    pBmp.SetPixel(2, y + 2, Color.Red);
                    pBmp.SetPixel(w - 2, y + 5, Color.Red);
                }
                if ((pdata[2] & 0x40) != 0)
                {
                    pBmp.SetPixel(2, y + 1, Color.Red);
                    pBmp.SetPixel(w - 2, y + 6, Color.Red);
                }
                if ((pdata[2] & 0x80) != 0)
                {
                    pBmp.SetPixel(2, y, Color.Red);
                    pBmp.SetPixel(w - 2, y + 7, Color.Red);
                }
            }
            // Copies the finished bitmap onto the caller's Graphics with its top-left corner at
            // the origin, then releases the bitmap.
            pgp.DrawImage(pBmp, new Point(0, 0));
            pBmp.Dispose();
        }
        #endregion
    }
}
