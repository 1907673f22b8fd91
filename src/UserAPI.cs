/*
 * Static helpers for Windows Forms code. They map colour names and palette indices to RGB, and the
 * palette depends on the colour mode in ConstPara.C_FileHeaer.FileHeaderColor. They also measure
 * fonts and screen resolution, show message boxes whose text comes from ConstPara.LanguageFile,
 * append exceptions to a log file and process bitmaps. Most bitmap helpers first redraw the input
 * onto a black 32bpp RGB bitmap and then walk its locked pixels as 4-byte blue, green, red groups.
 * GetVaildBitmap and GetSubBitmap treat any pixel with non-zero red, green or blue as ink: the
 * first crops out the first band of ink, the second splits rows of ink into bands and restacks
 * them, optionally on fixed-height pages with top, centre or bottom alignment.
 */
using System;
using System.Security.Permissions;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace TelveNo.F60
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal class UserAPI
    {
        /// <summary>
        /// Null window handle: GetDC on it returns a device context for the whole screen, which
        /// TwipsPerPixelX/Y then release with the same handle.
        /// </summary>
        private const Int32 HWND_DESKTOP = 0;
        /// <summary>
        /// GetDeviceCaps index for horizontal logical pixels per inch; the next constant is the
        /// vertical one.
        /// </summary>
        private const Int32 LOGPIXELSX = 88;
        private const Int32 LOGPIXELSY = 90;
        /// <summary>
        /// Caption of every message box here, prefix of ShowError's text and first word of each log
        /// entry; it is a mutable static, so changing it affects all later calls.
        /// </summary>
        public static string ShowTitle = "TelveNo.F70";

        #region 颜色转换



        /// <summary>
        /// Compares the name exactly and case-sensitively against Chinese and English names; an
        /// unmatched name, including null, falls through to black (0,0,0). The names are distinct,
        /// so at most one branch applies. Alpha is always 255 from the three-argument FromArgb, and
        /// "Purple" yields (255,0,255) while "Cyanogen" yields (0,255,255).
        /// </summary>
        public static System.Drawing.Color StrNameToColor(string StrCol)
        {
            int iR = 0;
            int iG = 0;
            int iB = 0;
            if (StrCol == "红色" || StrCol == "Red")
            {
                iR = 255;
                iG = 0;
                iB = 0;
            }
            if (StrCol == "绿色" || StrCol == "Green")
            {
                iR = 0;
                iG = 255;
                iB = 0;
            }
            if (StrCol == "蓝色" || StrCol == "Blue")
            {
                iR = 0;
                iG = 0;
                iB = 255;
            }
            if (StrCol == "黄色" || StrCol == "Yellow")
            {
                iR = 255;
                iG = 255;
                iB = 0;
            }
            if (StrCol == "紫色" || StrCol == "Purple")
            {
                iR = 255;
                iG = 0;
                iB = 255;
            }
            if (StrCol == "青色" || StrCol == "Cyanogen")
            {
                iR = 0;
                iG = 255;
                iB = 255;
            }
            if (StrCol == "白色" || StrCol == "White")
            {
                iR = 255;
                iG = 255;
                iB = 255;
            }
            if (StrCol == "黑色" || StrCol == "Black")
            {
                iR = 0;
                iG = 0;
                iB = 0;
            }
            
            
            return Color.FromArgb(iR, iG, iB);
        }

        /// <summary>
        /// Palette lookup: 0 red, 1 green, 2 blue, 3 yellow, 4 (255,0,255), 5 cyan, 6 white; any
        /// other index, negative or above 6, leaves black.
        /// </summary>
        public static System.Drawing.Color IndexToColor(int pindex)
        {
            // In "双色" mode index 2 is remapped to 3, so that mode returns yellow where others
            // return blue; the other two modes pass the index through. ColorToIndex applies the
            // reverse remap.
            switch (ConstPara.C_FileHeaer.FileHeaderColor)
            {
                case "单色":
                    break;
                case "双色":
                    if (pindex == 2)
                    {
                        pindex = 3;
                    }
                    break;
                case "彩色":
                    break;
            }

            int iR = 0;
            int iG = 0;
            int iB = 0;
            switch (pindex)
            {
                case 0:
                    iR = 255;
                    iG = 0;
                    iB = 0;
                    break;
                case 1:
                    iR = 0;
                    iG = 255;
                    iB = 0;
                    break;
                case 2:
                    iR = 0;
                    iG = 0;
                    iB = 255;
                    break;
                case 3:
                    iR = 255;
                    iG = 255;
                    iB = 0;
                    break;
                case 4:
                    iR = 255;
                    iG = 0;
                    iB = 255;
                    break;
                case 5:
                    iR = 0;
                    iG = 255;
                    iB = 255;
                    break;
                case 6:
                    iR = 255;
                    iG = 255;
                    iB = 255;
                    break;
            }
            return Color.FromArgb(iR, iG, iB);
        }

        /// <summary>
        /// Same remap and palette as the int overload after Convert.ToInt32: "2" parses to 2, null
        /// gives 0 (red), and non-numeric text throws FormatException before any colour is chosen.
        /// </summary>
        public static System.Drawing.Color IndexToColor(string pindex)
        {
            int iR = 0;
            int iG = 0;
            int iB = 0;

            int temindex = 0;
            temindex = Convert.ToInt32(pindex);

            switch (ConstPara.C_FileHeaer.FileHeaderColor)
            {
                case "单色":
                    break;
                case "双色":
                    if (temindex == 2)
                    {
                        temindex = 3;
                    }
                    break;
                case "彩色":
                    break;
            }
            switch (temindex)
            {
                case 0:
                    iR = 255;
                    iG = 0;
                    iB = 0;
                    break;
                case 1:
                    iR = 0;
                    iG = 255;
                    iB = 0;
                    break;
                case 2:
                    iR = 0;
                    iG = 0;
                    iB = 255;
                    break;
                case 3:
                    iR = 255;
                    iG = 255;
                    iB = 0;
                    break;
                case 4:
                    iR = 255;
                    iG = 0;
                    iB = 255;
                    break;
                case 5:
                    iR = 0;
                    iG = 255;
                    iB = 255;
                    break;
                case 6:
                    iR = 255;
                    iG = 255;
                    iB = 255;
                    break;
            }
            return Color.FromArgb(iR, iG, iB);
        }

        /// <summary>
        /// Reverse of IndexToColor, comparing only R, G and B so alpha is ignored; any colour
        /// outside the seven palette entries returns 0. In "双色" mode yellow's 3 becomes 2, so
        /// IndexToColor(2) gives yellow there and ColorToIndex of that yellow gives 2 again,
        /// keeping the round trip stable.
        /// </summary>
        public static int ColorToIndex(System.Drawing.Color pcol)
        {
            int idex = 0;
            if (pcol.R == 255 && pcol.G == 255 && pcol.B == 255)
            {
                idex = 6;
            }
            if (pcol.R == 255 && pcol.G == 255 && pcol.B == 0)
            {
                idex = 3;
            }
            if (pcol.R == 255 && pcol.G == 0 && pcol.B == 0)
            {
                idex = 0;
            }
            if (pcol.R == 0 && pcol.G == 255 && pcol.B == 0)
            {
                idex = 1;
            }
            if (pcol.R == 255 && pcol.G == 0 && pcol.B == 255)
            {
                idex = 4;
            }
            if (pcol.R == 0 && pcol.G == 0 && pcol.B == 255)
            {
                idex = 2;
            }
            if (pcol.R == 0 && pcol.G == 255 && pcol.B == 255)
            {
                idex = 5;
            }
            switch (ConstPara.C_FileHeaer.FileHeaderColor)
            {
                case "单色":
                    break;
                case "双色":
                    if (idex == 3)
                    {
                        idex = 2;
                    }
                    break;
                case "彩色":
                    break;
            }
            return idex;
        }

        /// <summary>
        /// Twips per horizontal screen pixel: 1440 twips per inch divided by the logical DPI in
        /// integer division, so 96 DPI gives 15, 120 gives 12, and 100 gives 14 after truncation.
        /// The device context is released before returning so none is held between calls.
        /// </summary>
        public static float TwipsPerPixelX()
        {
            Int32 lDC = SystemAPI.GetDC(new IntPtr(HWND_DESKTOP));
            Int32 lngTwipsPerPixelX = 1440 / SystemAPI.GetDeviceCaps(lDC, LOGPIXELSX);

            SystemAPI.ReleaseDC(new IntPtr(HWND_DESKTOP), lDC);
            return lngTwipsPerPixelX;
        }

        /// <summary>
        /// Same calculation as TwipsPerPixelX, using the vertical DPI.
        /// </summary>
        public static float TwipsPerPixelY()
        {
            Int32 lDC = SystemAPI.GetDC(new IntPtr(HWND_DESKTOP));

            Int32 lngTwipsPerPixelY = 1440 / SystemAPI.GetDeviceCaps(lDC, LOGPIXELSY);

            SystemAPI.ReleaseDC(new IntPtr(HWND_DESKTOP), lDC);
            return lngTwipsPerPixelY;
        }

        /// <summary>
        /// Builds a closed outline from four quarter arcs of diameter 2 * cornerRadius, going
        /// clockwise from the top-left corner (start angles 180, 270, 0 and 90) with a line added
        /// between each pair. GraphicsPath also joins every new segment to the previous end point,
        /// and CloseFigure joins the last line back to the first arc. The caller owns the returned
        /// path.
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }
        #endregion
        /// <summary>
        /// Measures a font into seven integers: [0] is the rendered height of one CJK character
        /// from TextRenderer, and [1] to [6] are the advance widths of that character, '8', '/',
        /// '-', '.' and ':'. Each width is the doubled string's width minus the single one, which
        /// cancels the fixed padding MeasureString adds to every string. Widths are then enlarged
        /// by 10% and all seven values are rounded up; a single width of 20.5 and a double of 36.5
        /// give 16, then 17.6, then 18.
        /// </summary>
        internal static Int32[] GetSizeByFont1111(Font StrType)
        {
            
            Int32[] strreturn = new Int32[7];
            Single[] thaibb = new Single[7];
            Bitmap testbit = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(testbit);
            SizeF sfz = g.MeasureString("汉", StrType);
            SizeF sfs = g.MeasureString("汉汉", StrType);
            thaibb[0] = TextRenderer.MeasureText("汉", StrType).Height;
            thaibb[1] = sfs.Width - sfz.Width;
            thaibb[1] += thaibb[1] * 0.1f;
            
            sfz = g.MeasureString("8", StrType);
            sfs = g.MeasureString("88", StrType);
            thaibb[2] = sfs.Width - sfz.Width;
            thaibb[2] += thaibb[2] * 0.1f;
            sfz = g.MeasureString("/", StrType);
            sfs = g.MeasureString("//", StrType);
            thaibb[3] = sfs.Width - sfz.Width;
            thaibb[3] += thaibb[3] * 0.1f;
            
            
            sfz = g.MeasureString("-", StrType);
            sfs = g.MeasureString("--", StrType);
            thaibb[4] = sfs.Width - sfz.Width;
            thaibb[4] += thaibb[4] * 0.1f;
            
            sfz = g.MeasureString(".", StrType);
            sfs = g.MeasureString("..", StrType);
            thaibb[5] = sfs.Width - sfz.Width;
            thaibb[5] += thaibb[5] * 0.1f;
            
            sfz = g.MeasureString(":", StrType);
            sfs = g.MeasureString("::", StrType);
            thaibb[6] = sfs.Width - sfz.Width;
            thaibb[6] += thaibb[6] * 0.1f;
            g.Dispose();
            testbit.Dispose();
            for (Int32 a = 0; a < 7; a++)
            {
                strreturn[a] = (int)Math.Ceiling(thaibb[a]);
            }
            return strreturn;
        }
 

        /// <summary>
        /// Fills the same seven slots as GetSizeByFont1111, but slot [0] is the font's em size in
        /// pixels: points times DPI over 72, so a 12 pt font at 96 DPI gives 16. Slots [1] to [6]
        /// are single-character widths measured with GenericTypographic, which leaves out the extra
        /// padding, so no doubling is needed. Convert.ToInt32 rounds halves to even rather than up.
        /// </summary>
        internal static Int32[] GetSizeByFont(Font StrType)
        {
            Int32[] strreturn = new Int32[7];
            Bitmap testbit = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(testbit);
            // The hint and contrast are set before measuring because MeasureString results depend
            // on the Graphics text settings; the 1x1 bitmap only supplies a Graphics and its DPI.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            g.TextContrast = 0;
            strreturn[0] = Convert.ToInt32(StrType.SizeInPoints * g.DpiX / 72);
            strreturn[1] = Convert.ToInt32(g.MeasureString("汉", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            strreturn[2] = Convert.ToInt32(g.MeasureString("8", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            strreturn[3] = Convert.ToInt32(g.MeasureString("/", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            strreturn[4] = Convert.ToInt32(g.MeasureString("-", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            strreturn[5] = Convert.ToInt32(g.MeasureString(".", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            strreturn[6] = Convert.ToInt32(g.MeasureString(":", StrType, Int32.MaxValue, StringFormat.GenericTypographic).Width);
            g.Dispose();
            testbit.Dispose();
            return strreturn;
        }

        #region 异常与警告处理
        /// <summary>
        /// Selects ShowError's text: System shows only the stored system message and drops the
        /// passed detail, while Application and User append the detail to their stored prefix.
        /// </summary>
        public enum UserErrorType
        {
            System,
            Application,
            User
        }
        /// <summary>
        /// Reads all three texts from the Message section of the language INI file on every call,
        /// each defaulting to "unknow" when the key or file is missing, then picks one by type. The
        /// StringBuilder is reused because each GetPrivateProfileString call overwrites its
        /// contents, and its 255-character capacity bounds each text. The box text starts with
        /// ShowTitle, which is also the caption.
        /// </summary>
        public static void ShowError(UserErrorType etype, string err)
        {
            string showstr = "";
            String strSysErr = String.Empty;
            String strAppErr = String.Empty;
            String strUserErr = String.Empty;
            
            StringBuilder temstr = new StringBuilder(255);
            SystemAPI.GetPrivateProfileString("Message", "Message_SysErr", "unknow", temstr, temstr.Capacity, ConstPara.LanguageFile);
            strSysErr = temstr.ToString();
            SystemAPI.GetPrivateProfileString("Message", "Message_AppErr", "unknow", temstr, temstr.Capacity, ConstPara.LanguageFile);
            strAppErr = temstr.ToString();
            SystemAPI.GetPrivateProfileString("Message", "Message_UsrErr", "unknow", temstr, temstr.Capacity, ConstPara.LanguageFile);
            strUserErr = temstr.ToString();
             
            switch (etype)
            {
                case UserErrorType.System:
                    showstr = strSysErr;
                    break;
                case UserErrorType.Application:
                    showstr = strAppErr + err;
                    break;
                case UserErrorType.User:
                    showstr = strUserErr+err;

                    break;
            }
            MessageBox.Show(ShowTitle + showstr, ShowTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Shows an OK/Cancel prompt and returns the button chosen; closing the box without
        /// choosing also returns Cancel, so anything but OK can be treated as a refusal.
        /// </summary>
        public static DialogResult ShowWarning(string warn)
        {
            DialogResult dsr = DialogResult.Cancel;
            dsr = MessageBox.Show(warn, ShowTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            return dsr;
        }
        /// <summary>
        /// Writes one entry: time of day, exception type name, the last line of the stack trace,
        /// the message and three blank lines. A file whose creation date is today is appended to;
        /// otherwise it is opened with truncation. A missing file reports a creation time far in
        /// the past, so it is created fresh. Any failure is swallowed, so logging never raises to
        /// the caller.
        /// </summary>
        public static void SaveErrorToFile(Exception e, string filename)
        {
            try
            {
                bool isoveride = true;
                DateTime a = File.GetCreationTime(filename);
                if (a.Date != DateTime.Now.Date)
                {
                    isoveride = false;
                }
                StreamWriter sw = new StreamWriter(filename, isoveride);
                sw.WriteLine(ShowTitle + "-" + DateTime.Now.TimeOfDay.ToString());
                sw.WriteLine("Type:" + e.GetType().Name);
                // Only the last line of the stack trace is kept, which is the outermost frame
                // recorded between the throw and the catch.
                string[] aa = e.StackTrace.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                sw.WriteLine("StackTrace" + aa[aa.Length - 1]);
                sw.WriteLine("Error:" + e.Message);
                sw.WriteLine();
                sw.WriteLine();
                sw.WriteLine();
                sw.Close();
                sw.Dispose();
            }
            catch
            {
                
            }
        }

        #endregion


        #region 图形处理

        /// <summary>
        /// 放大图像
        /// </summary>
        /// <param name="psourbmp"></param>
        /// <param name="pzoomnum"></param>
        /// <returns></returns>
        internal static Bitmap ZoomBitmap(Bitmap psourbmp, Int32 pzoomnum)
        {
            // A factor of 1 returns the same Bitmap instance rather than a copy, so a caller that
            // disposes the result also disposes its input.
            if (pzoomnum == 1)
            {
                return psourbmp;
            }
            Int32 iWidth = psourbmp.Width;
            Int32 iHeight = psourbmp.Height;
            // Redrawing onto a black 32bpp RGB bitmap fixes the layout at 4 bytes per pixel in
            // blue, green, red order, whatever the input format, and turns transparent areas
            // black.
            Bitmap bmpsour = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            Bitmap bmpdest = new Bitmap(iWidth * pzoomnum, iHeight * pzoomnum, PixelFormat.Format32bppRgb);
            //填充背景色
            Graphics gg = Graphics.FromImage(bmpsour);
            gg.Clear(System.Drawing.Color.Black);
            gg.DrawImage(psourbmp, new Point(0, 0));
            gg.Dispose();
           

            // The destination is cleared to black because each enlarged pixel fills only part of
            // its cell, and the cell's untouched row and column must stay black.
            Graphics gg2 = Graphics.FromImage(bmpdest);
            gg2.Clear(System.Drawing.Color.Black);
            gg2.Dispose();

            // In 32bpp formats each row is exactly width * 4 bytes with no padding. The pointer
            // arithmetic below relies on this: source rows follow each other directly, and
            // destination rows are iWidth * 4 * pzoomnum bytes apart.
            BitmapData bmpsourdata = bmpsour.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            BitmapData Bmpdestdata = bmpdest.LockBits(new Rectangle(0, 0, iWidth * pzoomnum, iHeight * pzoomnum),
                ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            unsafe
            {
                byte* p = (byte*)bmpsourdata.Scan0.ToPointer();
                byte* pdt = (byte*)Bmpdestdata.Scan0.ToPointer();
                // Each source pixel owns a pzoomnum by pzoomnum cell and is copied into that
                // cell's top-left (pzoomnum - 1) square, leaving the last row and column black so
                // enlarged pixels show as separate dots. With pzoomnum 3 a 2x2 source becomes 6x6
                // holding four 2x2 blocks; with 2 each pixel is a single dot in a 2x2 cell. Only
                // the three colour bytes are copied.
                for (int i = 0; i < iHeight; i++)
                {
                    for (int k = 0; k < iWidth; k++)
                    {
                        // Writes the cell's first row, columns 0 to pzoomnum - 2, then the next
                        // line steps back to column 0.
                        for (int j = 1; j < pzoomnum; j++)
                        {
                            *(pdt + 2) = *(p + 2);
                            *(pdt + 1) = *(p + 1);
                            *(pdt + 0) = *(p + 0);
                            pdt += 4;
                        }
                        pdt -= (pzoomnum - 1) * 4;
                        // Each pass moves down one destination row and writes column 0; the inner
                        // loop then writes columns 1 to pzoomnum - 2 by stepping right and back,
                        // leaving pdt at column 0 of that row.
                        for (int n = 2; n < pzoomnum; n++)
                        {
                            pdt += iWidth * 4 * pzoomnum;
                            *(pdt + 2) = *(p + 2);
                            *(pdt + 1) = *(p + 1);
                            *(pdt + 0) = *(p + 0);
                            for (int m = 2; m < pzoomnum; m++)
                            {
                                pdt += (m - 1) * 4;
                                *(pdt + 2) = *(p + 2);
                                *(pdt + 1) = *(p + 1);
                                *(pdt + 0) = *(p + 0);
                                pdt -= (m - 1) * 4;

                            }
                        }
                        // Returns pdt to the cell's first row; with pzoomnum 2 the row loop never
                        // ran, so there is nothing to undo.
                        if (pzoomnum > 2)
                        {
                            pdt -= (pzoomnum - 2) * iWidth * 4 * pzoomnum;
                        }
                        p += 4;
                        // Moves to the top-left of the next cell in the same cell row.
                        pdt += pzoomnum * 4;
                    }
                    // After a full source row pdt is at the start of the next destination row, so
                    // it skips the remaining pzoomnum - 1 destination rows to reach the next cell
                    // row.
                    pdt += (pzoomnum - 1) * iWidth * 4 * pzoomnum;
                }
            }
            bmpdest.UnlockBits(Bmpdestdata);
            bmpsour.UnlockBits(bmpsourdata);
            return bmpdest;
        }

        /// <summary>
        /// Thresholds the red channel only: a red byte strictly greater than pred becomes 255 and
        /// any other becomes 0, so with pred 128 a red of 200 becomes 255 and a red of 128 becomes
        /// 0. A pred of 255 or more clears every red byte, and a negative pred sets every one.
        /// Green and blue of the result are not written here, so they keep whatever the new bitmap
        /// started with.
        /// </summary>
        internal static Bitmap FilterBitmap(Bitmap psourbmp, Int32 pred)
        {
            Int32 iWidth = psourbmp.Width;
            Int32 iHeight = psourbmp.Height;

            Bitmap bmpsour = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            Bitmap bmpdest = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            //填充背景色
            Graphics gg = Graphics.FromImage(bmpsour);
            gg.Clear(System.Drawing.Color.Black);
            gg.DrawImage(psourbmp, new Point(0, 0));
            gg.Dispose();

            BitmapData bmpsourdata = bmpsour.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                 ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            BitmapData Bmpdestdata = bmpdest.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);

            unsafe
            {
                byte* p = (byte*)bmpsourdata.Scan0.ToPointer();
                byte* pdt = (byte*)Bmpdestdata.Scan0.ToPointer();
                // Pixels are walked as one continuous run of 4-byte groups across rows, which
                // works because 32bpp rows carry no padding; offset 2 is red, 1 green and 0 blue.
                for (int i = 0; i < iHeight; i++)
                {
                    for (int k = 0; k < iWidth; k++)
                    {

                        if (*(p + 2) > pred)
                        {
                            *(pdt + 2) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 2) = 0x0;
                        }

                        p += 4;
                        pdt += 4;
                    }
                }
            }
            bmpdest.UnlockBits(Bmpdestdata);
            bmpsour.UnlockBits(bmpsourdata);
            return bmpdest;
        }


        /// <summary>
        /// Same as the red-only overload, with green compared against pgreen independently; blue in
        /// the result is left unwritten.
        /// </summary>
        internal static Bitmap FilterBitmap(Bitmap psourbmp, Int32 pred, Int32 pgreen)
        {
            Int32 iWidth = psourbmp.Width;
            Int32 iHeight = psourbmp.Height;

            Bitmap bmpsour = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            Bitmap bmpdest = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            //填充背景色
            Graphics gg = Graphics.FromImage(bmpsour);
            gg.Clear(System.Drawing.Color.Black);
            gg.DrawImage(psourbmp, new Point(0, 0));
            gg.Dispose();

            BitmapData bmpsourdata = bmpsour.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                 ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            BitmapData Bmpdestdata = bmpdest.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);

            unsafe
            {
                byte* p = (byte*)bmpsourdata.Scan0.ToPointer();
                byte* pdt = (byte*)Bmpdestdata.Scan0.ToPointer();
                for (int i = 0; i < iHeight; i++)
                {
                    for (int k = 0; k < iWidth; k++)
                    {

                        if (*(p + 2) > pred)
                        {
                            *(pdt + 2) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 2) = 0x0;
                        }

                        if (*(p + 1) > pgreen)
                        {
                            *(pdt + 1) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 1) = 0x0;
                        }

                        p += 4;
                        pdt += 4;
                    }
                }
            }
            bmpdest.UnlockBits(Bmpdestdata);
            bmpsour.UnlockBits(bmpsourdata);

            return bmpdest;
        }

        /// <summary>
        /// Applies an independent strict threshold to red, green and blue, so every output channel
        /// is 0 or 255 and each pixel is one of eight colours: black, white or one of the six
        /// saturated colours in IndexToColor's palette.
        /// </summary>
        internal static Bitmap FilterBitmap(Bitmap psourbmp, Int32 pred, Int32 pgreen, Int32 pblue)
        {
            Int32 iWidth = psourbmp.Width;
            Int32 iHeight = psourbmp.Height;

            Bitmap bmpsour = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            Bitmap bmpdest = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppRgb);
            //填充背景色
            Graphics gg = Graphics.FromImage(bmpsour);
            gg.Clear(System.Drawing.Color.Black);
            gg.DrawImage(psourbmp, new Point(0, 0));
            gg.Dispose();

            BitmapData bmpsourdata = bmpsour.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                 ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            BitmapData Bmpdestdata = bmpdest.LockBits(new Rectangle(0, 0, iWidth, iHeight),
                ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);

            unsafe
            {
                byte* p = (byte*)bmpsourdata.Scan0.ToPointer();
                byte* pdt = (byte*)Bmpdestdata.Scan0.ToPointer();
                for (int i = 0; i < iHeight; i++)
                {
                    for (int k = 0; k < iWidth; k++)
                    {

                        if (*(p + 2) > pred)
                        {
                            *(pdt + 2) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 2) = 0x0;
                        }

                        if (*(p + 1) > pgreen)
                        {
                            *(pdt + 1) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 1) = 0x0;
                        }


                        if (*p > pblue)
                        {
                            *(pdt + 0) = unchecked((Byte)0xff);
                        }
                        else
                        {
                            *(pdt + 0) = 0x0;
                        }


                        p += 4;
                        pdt += 4;
                    }
                }
            }
            bmpdest.UnlockBits(Bmpdestdata);
            bmpsour.UnlockBits(bmpsourdata);

            return bmpdest;
        }
        #endregion
        /// <summary>
        /// 获得图像的有效尺寸，即去除空白(包括透明)区域后的尺寸
        /// </summary>
        /// <param name="psourbmp"></param>
        /// <returns></returns>
        internal static Size VaildBitmap(Bitmap psourbmp)
        {
            // Starts from the full size and cuts each dimension at the first fully transparent
            // pixel: width along the top row from the left, height down the left column from the
            // top. A 100x20 image whose top row turns transparent at x = 64 and whose left column
            // never does gives 64x20. Only those two edge lines are examined, and a transparent
            // top-left pixel gives 0x0.
            Size szvaild = new Size(psourbmp.Width, psourbmp.Height);
            Int32 stpoint = psourbmp.Width;
            Int32 stpointH = psourbmp.Height;
            for (Int32 k = 0; k < stpoint; k++)
            {
                Color cor = psourbmp.GetPixel(k, 0);
                if (cor.A == 0)
                {
                    szvaild = new Size(k, szvaild.Height);
                    break;
                }
            }
            for (Int32 k = 0; k < stpointH; k++)
            {
                Color cor = psourbmp.GetPixel(0, k);
                if (cor.A == 0)
                {
                    szvaild = new Size(szvaild.Width, k);
                    break;
                }
            }
            return szvaild;
        }

        /// <summary>
        /// 删除无用的高度（将有行宽、字体高度(包括字体之间有停顿的高度)）
        /// </summary>
        /// <param name="psourbmp"></param>
        /// <returns></returns>
        internal static Bitmap GetVaildBitmap(Bitmap psourbmp)
        {
            // A null input is returned as is, as are the two early exits below, so callers may get
            // back the same instance rather than a new bitmap.
            if (psourbmp == null)
            {
                return psourbmp;
            }
            Int32 iTop = 0;
            Int32 iButtom = 0;
            Int32 iBackH = 0;
            bool isBlack = true;
            // Finds the first row holding any pixel with non-zero red, green or blue; alpha is
            // ignored, so transparent black counts as blank. DoEvents on each row keeps the window
            // responsive during the slow GetPixel scan but also lets other event handlers run in
            // the middle of it.
            for (int y = 0; y < psourbmp.Height; y++)
            {
                Application.DoEvents();
                isBlack = false;
                for (int x = 0; x < psourbmp.Width; x++)
                {
                    Color cr = psourbmp.GetPixel(x, y);
                    if (cr.R != 0 || cr.G != 0 || cr.B != 0)
                    {
                        iButtom = y;
                        isBlack = true;
                        break;
                    }
                }
                if (isBlack) break;
            }
            // iButtom of 0 stands for 'not found', so both an all-black image and one whose ink
            // starts on row 0 come back unchanged.
            if (iButtom == 0) return psourbmp;
            // From the first ink row, finds the first all-black row below it, which ends the first
            // band of ink.
            for (int y = iButtom; y < psourbmp.Height; y++)
            {
                Application.DoEvents();
                isBlack = true;
                for (int x = 0; x < psourbmp.Width; x++)
                {
                    Color cr = psourbmp.GetPixel(x, y);
                    if (cr.R != 0 || cr.G != 0 || cr.B != 0)
                    {
                        isBlack = false;
                        break;
                    }
                }
                if (isBlack)
                {
                    iBackH = y;
                    break;
                }
            }
            // No all-black row after the ink means the ink reaches the bottom edge, and the image
            // is returned unchanged.
            if (iBackH == 0) return psourbmp;
            // Keeps only rows iButtom to iBackH - 1: ink on rows 3 to 9 with row 10 black gives 7
            // rows copied from y = 3. Anything after that first blank gap is dropped.
            iTop = iBackH - iButtom;
            Bitmap bmpreturn = new Bitmap(psourbmp.Width, iTop);
            Graphics gg = Graphics.FromImage(bmpreturn);
            gg.Clear(System.Drawing.Color.Black);
            gg.DrawImage(psourbmp, new Rectangle(0, 0, bmpreturn.Width, bmpreturn.Height),
                new Rectangle(0, iButtom, bmpreturn.Width, bmpreturn.Height),
                GraphicsUnit.Pixel);
            gg.Dispose();
            return bmpreturn;
        }

        #region 字模处理
        /// <summary>
        /// Splits an image into horizontal bands of ink separated by all-black rows, pads each band
        /// and restacks the bands on black. Each band gets one extra row above and below (iInstead)
        /// plus plinewidth rows underneath. With an empty psize the bands simply follow each other.
        /// Otherwise they go on pages of psize.Height, moving a band to the next page when it would
        /// reach the boundary. palign 1 centres and 2 bottom-aligns each page's bands; 0 and other
        /// values leave them at the top.
        /// </summary>
        internal static Bitmap GetSubBitmap(Bitmap psourbmp, Int32 plinewidth, Int32 palign, Size psize)
        {
            Int32 iWidth = psourbmp.Width;
            Int32 iHeight = psourbmp.Height;
            Int32 iInstead = 1;
            Int32 starth = 0;
            Int32 endh = 0;
            bool isover = true;
            bool iszeroline = false;
            IList<Bitmap> strReturn = new List<Bitmap>();
            ArrayList ar = new ArrayList();
            ar.Clear();
            // ar holds band heights offset by one: ar[0] is 0 and ar[k] is the padded height of
            // band k - 1, which lets pl[k] = pl[k - 1] + ar[k] give the top of band k.
            ar.Add(0);
            // Each pass finds the next band start (endh, the first row with ink at or after
            // starth) and its end (starth, the next all-black row), then copies the band out. endh
            // of 0 means no ink found yet. Reaching the last row during that search ends the whole
            // loop, including when the ink is first found on that row.
            while (isover)
            {
                for (int k = starth; k < iHeight; k++)
                {
                    for (int i = 0; i < iWidth; i++)
                    {
                        Color dadf = psourbmp.GetPixel(i, k);
                        if ((dadf.R != 0 || dadf.G != 0 || dadf.B != 0))
                        {
                            endh = k;
                            break;
                        }
                    }
                    if (k == iHeight - 1)
                    {
                        isover = false;
                    }
                    if (endh != 0)
                    {
                        break;
                    }
                }
                if (!isover)
                {
                    break;
                }
                // starth is updated only when an all-black row follows; if the ink runs to the
                // bottom, starth keeps its older value, heitem is not positive and the loop stops
                // without that band.
                for (int k = endh; k < iHeight; k++)
                {
                    iszeroline = true;
                    for (int i = 0; i < iWidth; i++)
                    {
                        Color dadf = psourbmp.GetPixel(i, k);
                        if (dadf.R != 0 || dadf.G != 0 || dadf.B != 0)
                        {
                            iszeroline = false;
                            break;
                        }
                    }
                    if (iszeroline)
                    {
                        starth = k;//记录空白处的开始位置
                        iszeroline = false;
                        break;
                    }
                }
                Int32 heitem = starth - endh;
                if (heitem <= 0)
                {
                    break;
                }
                // Ink on rows 10 to 19 with row 20 blank and plinewidth 2 gives 10 + 2 + 2 = 14
                // rows: source rows 9 to 20 are drawn into the top 12, and the last 2 are left
                // undrawn.
                heitem += iInstead * 2;
                heitem += plinewidth;
                ar.Add(heitem);
                Bitmap bmptem = new Bitmap(iWidth, heitem);
                Graphics gg = Graphics.FromImage(bmptem);
                gg.DrawImage(psourbmp, new Rectangle(0, 0, iWidth, heitem - plinewidth),
                    new Rectangle(0, endh - iInstead, iWidth, heitem - plinewidth),
                    GraphicsUnit.Pixel);
                gg.Dispose();
                strReturn.Add(bmptem);
                // Resetting endh lets the next search tell whether it found new ink.
                endh = 0;
            }
            Int32 killtype = 1;
            Int32 ddd = 0;
            Int32 tim = 0;
            // pl[k] becomes the y at which band k is drawn; pl has one entry more than there are
            // bands, and without pages its last entry is the end of the last band.
            Int32[] pl = new Int32[ar.Count];
            for (Int32 k = 1; k < ar.Count; k++)
            {
                if (!psize.IsEmpty)
                {
                    ddd += Convert.ToInt32(ar[k]);
                    if (k + 1 < ar.Count)
                    {
                        tim = Convert.ToInt32(ar[k + 1]);
                    }
                    else
                    {
                        tim = 0;
                    }
                    // If the next band's height would take the running total to or past the
                    // current page end (killtype * psize.Height), band k is moved to the top of
                    // the next page. With 16-row pages and two 10-row bands, pl becomes [0, 16,
                    // 26] and two pages result; two 8-row bands also split, since 8 + 8 reaches 16
                    // exactly.
                    if (ddd + tim >= killtype * psize.Height)
                    {
                        ddd = killtype * psize.Height;
                        pl[k] = ddd;
                        killtype++;
                    }
                    else
                    {
                        pl[k] = pl[k - 1] + Convert.ToInt32(ar[k]);
                    }
                }
                else
                {
                    pl[k] = pl[k - 1] + Convert.ToInt32(ar[k]);
                }
            }





            #region 对齐

            // Alignment works page by page: a pl entry at or past killtype * psize.Height marks
            // the first band of the next page, so bands end to start - 1 share a page. ssa first
            // sums their heights (ar[end + 1] to ar[start]). It then becomes the shift that places
            // that group on the page, minus how far the group's first band already sits below the
            // page top; a negative shift is clamped to 0.
            if (!psize.IsEmpty)
            {
                switch (palign)
                {
                    case 0:
                        break;
                    // Example: one 10-row band on a 16-row page leaves pl = [0, 10]; the
                    // last-entry branch sums ar[1] = 10, computes (16 - 10) / 2 - 0 = 3, and the
                    // band is drawn at y = 3.
                    case 1:
                        //居中
                        Int32 start = 0;
                        Int32 end = 0;
                        Int32 ssa = 0;
                        killtype = 1;
                        for (int i = 0; i < pl.Length; i++)
                        {
                            if (pl[i] >= killtype * psize.Height)
                            {
                                start = i;
                                ssa = 0;
                                for (int j = start; j > end; j--)
                                {
                                    ssa += Convert.ToInt32(ar[j]);
                                }
                                ssa = (psize.Height - ssa) / 2 - (pl[end] - (killtype - 1) * psize.Height);
                                if (ssa < 0)
                                {
                                    ssa = 0;
                                }
                                for (int j = start - 1; j >= end; j--)
                                {
                                    pl[j] += ssa;
                                }
                                end = i;
                                killtype++;
                            }
                            else
                            {
                                // The final page has no boundary entry after it, so it is aligned
                                // when the loop reaches the last pl entry; that end-marker entry
                                // itself is not shifted.
                                if (i + 1 == pl.Length)
                                {
                                    ssa = 0;
                                    for (int j = i; j > end; j--)
                                    {
                                        ssa += Convert.ToInt32(ar[j]);
                                    }
                                    ssa = (psize.Height - ssa) / 2 - (pl[end] - (killtype - 1) * psize.Height);
                                    if (ssa < 0)
                                    {
                                        ssa = 0;
                                    }
                                    for (int j = i - 1; j >= end; j--)
                                    {
                                        pl[j] += ssa;
                                    }
                                }
                            }
                        }

                        break;
                    // Same page walk as centring, but the shift is the whole free space, so the
                    // same 10-row band on a 16-row page is drawn at y = 6.
                    case 2:
                        //下齐
                        start = 0;
                        end = 0;
                        ssa = 0;
                        killtype = 1;
                        for (int i = 0; i < pl.Length; i++)
                        {
                            if (pl[i] >= killtype * psize.Height)
                            {
                                start = i;
                                ssa = 0;
                                for (int j = start; j > end; j--)
                                {
                                    ssa += Convert.ToInt32(ar[j]);
                                }
                                ssa = psize.Height - ssa - (pl[end] - (killtype - 1) * psize.Height);
                                if (ssa < 0)
                                {
                                    ssa = 0;
                                }
                                for (int j = start - 1; j >= end; j--)
                                {
                                    pl[j] += ssa;
                                }
                                end = i;
                                killtype++;
                            }
                            else
                            {
                                if (i + 1 == pl.Length)
                                {
                                    ssa = 0;
                                    for (int j = i; j > end; j--)
                                    {
                                        ssa += Convert.ToInt32(ar[j]);
                                    }
                                    ssa = psize.Height - ssa - (pl[end] - (killtype - 1) * psize.Height);
                                    if (ssa < 0)
                                    {
                                        ssa = 0;
                                    }
                                    for (int j = i - 1; j >= end; j--)
                                    {
                                        pl[j] += ssa;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            #endregion
            // Without pages the height is the sum of all bands, which is 0 when no ink was found,
            // and a zero-height Bitmap makes the constructor throw. With pages it is a whole
            // number of pages, killtype counting the pages reached.
            Int32 finalsize = pl[pl.Length - 1];
            if (!psize.IsEmpty)
            {
                finalsize = killtype * psize.Height;
            }
            Bitmap finalbmp = new Bitmap(iWidth, finalsize);
            Graphics finalg = Graphics.FromImage(finalbmp);
            finalg.Clear(System.Drawing.Color.Black);
            // Bands are drawn in order at their pl offsets; the rest stays black, matching the
            // black-means-blank rule used for splitting.
            for (int k = 0; k < strReturn.Count; k++)
            {
                finalg.DrawImage(strReturn[k], new Point(0, pl[k]));
            }
            finalg.Dispose();
            return finalbmp;

        }


        #endregion

        /// <summary>
        /// 延迟指定的时间，同时兼顾当前程序的消息循环
        /// </summary>
        /// <param name="pmillisecond">延迟的时间</param>
        public static void DelayMillisecond(int pmillisecond)
        {
            // Spins until the TickCount difference reaches pmillisecond, pumping messages on every
            // pass so the window keeps painting and handling input; those handlers run inside this
            // call. The int subtraction stays correct across TickCount wrap-around because it is
            // unchecked, and a zero or negative delay returns at once.
            int istart = System.Environment.TickCount;
            int item = 0;
            while (item < pmillisecond)
            {
                Application.DoEvents();
                item = System.Environment.TickCount - istart;
            }
        }

    }
}
