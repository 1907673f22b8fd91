/*
 * Builds the preview bitmaps for date/time, clock and timer display items in two ways.
 * InitTimeBitmap, InitClockBitmap and InitTimerBitmap get a ready image from TimeCode, ClockCode
 * or TimerCode; InitTimeBitmap then crops it, fits it inside the screen header and overwrites the
 * digit slots with the current date and time. The three F70W methods follow one shared order: work
 * out the inner size on the item's parameter object, write the object back, render it at that
 * size, then place it on a black canvas of the item's size with an optional tiled border. All of
 * them read shared settings from ConstPara, such as the header size, the WCard flag and the
 * application path.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

using static TelveNo.F60.LedFileSerial;
using TelveNo.F60;


namespace TelveNo.F60
{
    public partial class  WinMainForm : System.Windows.Forms.Form
    {
        #region 获取时间码
        /// <summary>
        /// Replaces pden.DataEntityBitmap with a live date/time image and may also move and shrink
        /// the item's recorded location and size; a null pden does nothing.
        /// </summary>
        private void InitTimeBitmap(DataEntity pden)
        {
            if(pden!=null)
            {
                // The template is only a source: the part of it that fits the item's current size
                // is copied into a new canvas, and the template is then disposed.
                Bitmap p_tempbmp = TimeCode.GetTimeBitmap(pden, ConstPara.C_FileHeaer);
                
                // The canvas takes the item's size before clamping, and the source and destination
                // rectangles are equal, so only the template's top-left region is copied at 1:1
                // scale; any area the template does not cover stays black from Clear.
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
                Graphics g = Graphics.FromImage(pden.DataEntityBitmap);
                g.Clear(Color.Black);
                g.DrawImage(p_tempbmp, new Rectangle(0, 0, pden.DataEntitySize.Width, pden.DataEntitySize.Height), new Rectangle(0, 0, pden.DataEntitySize.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
                g.Dispose();
                p_tempbmp.Dispose();

                //控制区域控件不可以越出界，要检测，不过这样对动画也有影响
                Size s = pden.DataEntityBitmap.Size;
                Point p = pden.DataEntityLocation;
                int pwidth = 0, pheight = 0;
                // Horizontal fit against the header width. If the item sticks out on the right, it
                // is shifted left so its right edge meets the header edge; if it is wider than the
                // header, it is pinned at X=0 and its recorded width is cut to the header width.
                // Example with header 128: width 48 at X 100 gives 148>128, so X becomes 80 and
                // width stays 48; width 160 gives px=-32, so X becomes 0 and width 128.
                if ((p.X + s.Width) > ConstPara.C_FileHeaer.FileHeaderWidth)
                {
                    int px = ConstPara.C_FileHeaer.FileHeaderWidth - s.Width;
                    if (px >= 0)
                    {
                        p = new Point(px, p.Y);
                        pwidth = s.Width;
                    }
                    else
                    {
                        p = new Point(0, p.Y);
                        pwidth = ConstPara.C_FileHeaer.FileHeaderWidth;
                    }
                }
                else
                    pwidth = s.Width;
                // Same fit vertically against the header height; px holds a Y value here. Example
                // with header 32: height 16 at Y 20 gives 36>32, so Y becomes 16.
                if ((p.Y + s.Height) > ConstPara.C_FileHeaer.FileHeaderHeight)
                {
                    int px = ConstPara.C_FileHeaer.FileHeaderHeight - s.Height;
                    if (px >= 0)
                    {
                        p = new Point(p.X, px);
                        pheight = s.Height;
                    }
                    else
                    {
                        p = new Point(p.X, 0);
                        pheight = ConstPara.C_FileHeaer.FileHeaderHeight;
                    }
                }
                else
                    pheight = s.Height;
               
                pden.DataEntityLocation = p;
                // Only the recorded size is clamped; DataEntityBitmap keeps its earlier size, so
                // the copy below is sized from the bitmap and not from the clamped values.
                pden.DataEntitySize = new Size(pwidth, pheight);
                
                // Digits are drawn onto a copy so that the old bitmap can be disposed at the end
                // and swapped out.
                Bitmap bmpnew = new Bitmap(pden.DataEntityBitmap.Width, pden.DataEntityBitmap.Height);
                Graphics g_new = Graphics.FromImage(bmpnew);
                g_new.DrawImage(pden.DataEntityBitmap, new Point(0, 0));
                String pstr = pden.DataEntityStr.ToString();
                // DataEntityStr is read as comma-separated fields: [1] selects the date format,
                // [2] the weekday format, [3] the time format, and [5] goes to
                // UserAPI.IndexToColor for the text colour. Fewer than six fields raises
                // IndexOutOfRangeException.
                String[] p_str = pstr.Split(',');
                SolidBrush b = new SolidBrush(UserAPI.IndexToColor(p_str[5]));
                // A single DateTime.Now snapshot is used for every field, so date, weekday and
                // time agree even if the clock ticks while drawing.
                DateTime dtnow = DateTime.Now;
                // Slot positions come from TimeCode: indexes 0–5 hold the date digits, 6 the
                // weekday and 7–12 the time digits, with digit cells sized
                // S_NumbWidth×S_NumbHeight.
                TimeStruct p_timestruct = TimeCode.GetTimeData(pden);
                switch (p_str[1])
                {
                    // All six date formats draw the same six digits in the same slots; the
                    // separators come from the template image.
                    case "YYYY年MM月DD日":
                    case "YY年MM月DD日":
                    case "YY.MM.DD":
                    case "MM/DD/YYYY":
                    case "YYYY/MM/DD":
                    case "YYYY-MM-DD":
                        {
                            // Only two year digits are produced, from the year modulo 2000. For
                            // example, 2024 gives 24, so "2" and "4"; month 7 gives "0" and "7";
                            // day 31 gives "3" and "1".
                            string s1 = (Convert.ToString(dtnow.Year % 2000 / 10));
                            string s2=(Convert.ToString(dtnow.Date.Year%2000 % 10));
                            string s3=(Convert.ToString(dtnow.Month / 10));
                            string s4=(Convert.ToString(dtnow.Month % 10));
                            string s5=(Convert.ToString(dtnow.Day / 10));
                            string s6=(Convert.ToString(dtnow.Day % 10));
                            // Each slot is filled with black before its digit is drawn, so
                            // whatever the template had in that cell does not show through the new
                            // glyph.
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[0], (int)p_timestruct.S_StartPosY[0], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[1], (int)p_timestruct.S_StartPosY[1], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[2], (int)p_timestruct.S_StartPosY[2], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[3], (int)p_timestruct.S_StartPosY[3], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[4], (int)p_timestruct.S_StartPosY[4], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[5], (int)p_timestruct.S_StartPosY[5], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            // GenericTypographic drops the default layout padding, so each glyph
                            // starts at the slot origin that the black fill above used.
                            g_new.DrawString(s1, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[0], (float)p_timestruct.S_StartPosY[0]), StringFormat.GenericTypographic);
                            g_new.DrawString(s2, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[1], (float)p_timestruct.S_StartPosY[1]), StringFormat.GenericTypographic);
                            g_new.DrawString(s3, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[2], (float)p_timestruct.S_StartPosY[2]), StringFormat.GenericTypographic);
                            g_new.DrawString(s4, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[3], (float)p_timestruct.S_StartPosY[3]), StringFormat.GenericTypographic);
                            g_new.DrawString(s5, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[4], (float)p_timestruct.S_StartPosY[4]), StringFormat.GenericTypographic);
                            g_new.DrawString(s6, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[5], (float)p_timestruct.S_StartPosY[5]), StringFormat.GenericTypographic);
                        }
                        break;
                    default:
                        break;
                }
                // Slot 6 is cleared at the weekday size and filled with a one-character Chinese
                // day for "星期X" or a three-letter English day for "Mon"; any other value leaves
                // the template's weekday untouched.
                switch (p_str[2])
                {
                    case "星期X":
                        {
                            string s1 = GetWeekStr(dtnow.DayOfWeek, true);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[6], (int)p_timestruct.S_StartPosY[6], (int)p_timestruct.S_WeekWidth, (int)p_timestruct.S_WeekHeight);
                            g_new.DrawString(s1, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[6], (float)p_timestruct.S_StartPosY[6]), StringFormat.GenericTypographic);
                        }
                        break;
                    case "Mon":
                        {
                            string s1 = GetWeekStr(dtnow.DayOfWeek, false);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[6], (int)p_timestruct.S_StartPosY[6], (int)p_timestruct.S_WeekWidth, (int)p_timestruct.S_WeekHeight);
                            g_new.DrawString(s1, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[6], (float)p_timestruct.S_StartPosY[6]), StringFormat.GenericTypographic);
                        }
                        break;
                    default:
                        break;
                }
                // Time digits are split the same way as the date digits. For example, 09:05:30
                // gives "0","9","0","5","3","0".
                string s7=(Convert.ToString(dtnow.Hour / 10));
                string s8=(Convert.ToString(dtnow.Hour % 10));
                string s9=(Convert.ToString(dtnow.Minute / 10));
                string s10=(Convert.ToString(dtnow.Minute % 10));
                string s11=(Convert.ToString(dtnow.Second / 10));
                string s12=(Convert.ToString(dtnow.Second % 10));
                // Formats with seconds write slots 7–12, and hour-minute formats write slots 7–10;
                // there is no default case, so any other format keeps the template's time area.
                switch (p_str[3])
                {
                    case "HH時mm分ss秒":
                    case "HH时mm分ss秒":
                    case "HH:mm:ss":
                        {
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[7], (int)p_timestruct.S_StartPosY[7], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[8], (int)p_timestruct.S_StartPosY[8], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[9], (int)p_timestruct.S_StartPosY[9], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[10], (int)p_timestruct.S_StartPosY[10], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[11], (int)p_timestruct.S_StartPosY[11], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[12], (int)p_timestruct.S_StartPosY[12], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.DrawString(s7, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[7], (float)p_timestruct.S_StartPosY[7]), StringFormat.GenericTypographic);
                            g_new.DrawString(s8, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[8], (float)p_timestruct.S_StartPosY[8]), StringFormat.GenericTypographic);
                            g_new.DrawString(s9, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[9], (float)p_timestruct.S_StartPosY[9]), StringFormat.GenericTypographic);
                            g_new.DrawString(s10, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[10], (float)p_timestruct.S_StartPosY[10]), StringFormat.GenericTypographic);
                            g_new.DrawString(s11, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[11], (float)p_timestruct.S_StartPosY[11]), StringFormat.GenericTypographic);
                            g_new.DrawString(s12, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[12], (float)p_timestruct.S_StartPosY[12]), StringFormat.GenericTypographic);
                        }
                        break;
                    case "HH時mm分":
                    case "HH时mm分":
                    case "HH:mm":
                        {
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[7], (int)p_timestruct.S_StartPosY[7], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[8], (int)p_timestruct.S_StartPosY[8], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[9], (int)p_timestruct.S_StartPosY[9], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.FillRectangle(Brushes.Black, (int)p_timestruct.S_StartPosX[10], (int)p_timestruct.S_StartPosY[10], (int)p_timestruct.S_NumbWidth, (int)p_timestruct.S_NumbHeight);
                            g_new.DrawString(s7, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[7], (float)p_timestruct.S_StartPosY[7]), StringFormat.GenericTypographic);
                            g_new.DrawString(s8, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[8], (float)p_timestruct.S_StartPosY[8]), StringFormat.GenericTypographic);
                            g_new.DrawString(s9, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[9], (float)p_timestruct.S_StartPosY[9]), StringFormat.GenericTypographic);
                            g_new.DrawString(s10, pden.DataEntityFont, b, new PointF((float)p_timestruct.S_StartPosX[10], (float)p_timestruct.S_StartPosY[10]), StringFormat.GenericTypographic);
                        }
                        break;
                }
                // The Graphics is released before the old bitmap is disposed and replaced, because
                // the old bitmap was only needed as the source of the copy.
                g_new.Dispose();
                pden.DataEntityBitmap.Dispose();
                pden.DataEntityBitmap = bmpnew;
            }
        }
        /// <summary>
        /// Fits an F70W date/time object into the item's bounds, renders it and puts it on a fresh
        /// black canvas of the item's size. It does not clamp the position; a null pden does
        /// nothing.
        /// </summary>
        private void InitF70WTimeBitmap(DataEntity pden)
        {
            if (pden != null)
            {

                int width = 0;
                int height = 0;
                DataEntityParaObj.F70WDiaitall p_diaitall = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
                // The inner size comes from the object's own border width if that is set, and
                // otherwise from BorderEff when the header's WCard flag is on. If neither applies,
                // S_Width and S_Height keep whatever values they already had. Example: a 64×32
                // item with border 2 gives a 60×28 inner area.
                if (p_diaitall.S_BorderWid != 0)
                { 
                    p_diaitall.S_Width = pden.DataEntitySize.Width - p_diaitall.S_BorderWid * 2;
                    p_diaitall.S_Height = pden.DataEntitySize.Height - p_diaitall.S_BorderWid * 2;
                }
                else if (ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    if (pden.IsUSEBorder)
                    {
                        p_diaitall.S_Width = pden.DataEntitySize.Width - (int)pden.BorderEff.s_width * 2;
                        p_diaitall.S_Height = pden.DataEntitySize.Height - (int)pden.BorderEff.s_width * 2;
                    }
                    else
                    {
                        p_diaitall.S_Width = pden.DataEntitySize.Width;
                        p_diaitall.S_Height = pden.DataEntitySize.Height;
                    }
                }
                pden.DataEntityObj = p_diaitall;
                // The content is rendered at the inner size before the canvas is created, and it
                // is drawn offset by the border width so that the frame surrounds it.
                Bitmap DiaitallBitmap = p_diaitall.GetdiaitallBitmap(p_diaitall.S_Width, p_diaitall.S_Height);
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
                Graphics g = Graphics.FromImage(pden.DataEntityBitmap);
                g.Clear(Color.Black);
                // There are three layouts. With the object's own border width, the content is only
                // offset and no frame is drawn here. With a BorderEff border, the content is
                // offset and a tiled frame is painted. With no border, the content is drawn at the
                // origin.
                if (pden.IsUSEBorder)
                {
                    if (p_diaitall.S_BorderWid != 0)
                    {
                        g.DrawImage(DiaitallBitmap, new Point(p_diaitall.S_BorderWid, p_diaitall.S_BorderWid));
                    }
                    else
                    {
                        g.DrawImage(DiaitallBitmap, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));
                        // The value 32768 makes the code overwrite S_BorderFilePath with a fixed
                        // image under AppStartPath; otherwise the path already on the object is
                        // loaded. Loading throws if that file cannot be opened.
                        if (pden.BorderEff.s_value == 32768)
                        {
                            p_diaitall.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap p_sBitmap = new Bitmap(p_diaitall.S_BorderFilePath);
                        width = 0;
                        height = 0;
                        // The top edge is tiled from x=0 in steps of the tile width until the item
                        // width is covered; the last tile may run past the edge and is clipped.
                        // Example: width 64 and tile 10 draw at 0,10,…,60, which is seven tiles.
                        while (width < pden.DataEntitySize.Width)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            width += p_sBitmap.Width;
                        }
                        // Rotate180FlipX is the same as a vertical flip, so the bottom strip is
                        // the top strip mirrored and drawn at Height − s_width.
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                        width = 0;
                        while (width < pden.DataEntitySize.Width)
                        {
                            g.DrawImage(p_sBitmap, width, pden.DataEntitySize.Height - pden.BorderEff.s_width);
                            width += p_sBitmap.Width;
                        }
                        width = 0;//保证画图正确
                        // RotateFlip changes the same bitmap each time, so the steps build on each
                        // other. From the vertically flipped strip, Rotate90 gives the left-edge
                        // strip at x=0, and Rotate180 then gives the mirrored right-edge strip.
                        // Rotate90 swaps width and height, so these loops step by the bitmap's
                        // Height, which is the strip's original length.
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            height += p_sBitmap.Height;
                        }
                        // The right edge starts s_width pixels in from the canvas width, so the
                        // strip lies entirely inside the canvas.
                        width = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            height += p_sBitmap.Height;
                        }
                        p_sBitmap.Dispose();
                    }
                }
                else
                {
                    g.DrawImage(DiaitallBitmap, new Point(0, 0));
                }
                // Only the intermediate rendered image is disposed; the canvas stays on the entity
                // as its new DataEntityBitmap.
                g.Dispose();
                DiaitallBitmap.Dispose();
            }
        }
        /// <summary>
        /// Scans ConstPara.C_ActArea.Data in order and returns the first entry whose runtime type
        /// name is "TimeStruct" and whose TimeIndex string equals index.ToString(). For example,
        /// index 3 matches "3" but not "03". If nothing matches, a default new TimeStruct is
        /// returned.
        /// </summary>
        private TimeStruct GetTimeStruct(int index)
        {
            TimeStruct p_result;
            p_result = new TimeStruct();
            foreach (System.Object rs in ConstPara.C_ActArea.Data)
            {
                Type obj = rs.GetType();

                if (obj.Name == "TimeStruct" && ((TimeStruct)rs).TimeIndex == index.ToString())
                {
                    p_result = (TimeStruct)rs;
                    break;
                }
            }


            return p_result;
        }
        /// <summary>
        /// Maps a DayOfWeek to one Chinese character when pch is true, or to a three-letter English
        /// abbreviation otherwise. A value outside the seven named days returns an empty string.
        /// </summary>
        private string GetWeekStr(DayOfWeek pweek, bool pch)
        {
            string pweekstr = "";
            switch (pweek)
            {

                case DayOfWeek.Monday:
                    {
                        if (pch)
                            pweekstr = "一";
                        else
                            pweekstr = "Mon";
                    }
                    break;
                case DayOfWeek.Tuesday:
                    {
                        if (pch)
                            pweekstr = "二";
                        else
                            pweekstr = "Tue";
                    }
                    break;
                case DayOfWeek.Wednesday:
                    {
                        if (pch)
                            pweekstr = "三";
                        else
                            pweekstr = "Wed";
                    }
                    break;
                case DayOfWeek.Thursday:
                    {
                        if (pch)
                            pweekstr = "四";
                        else
                            pweekstr = "Thu";
                    }
                    break;
                case DayOfWeek.Friday:
                    {
                        if (pch)
                            pweekstr = "五";
                        else
                            pweekstr = "Fri";
                    }
                    break;
                case DayOfWeek.Saturday:
                    {
                        if (pch)
                            pweekstr = "六";
                        else
                            pweekstr = "Sat";
                    }
                    break;
                case DayOfWeek.Sunday:
                    {
                        if (pch)
                            pweekstr = "日";
                        else
                            pweekstr = "Sun";
                    }
                    break;
            
            }
            return pweekstr;
        }
        #endregion
        #region 获取时钟
        /// <summary>
        /// Replaces the entity's bitmap with whatever ClockCode builds from the entity and the
        /// shared header; a null pden leaves everything unchanged.
        /// </summary>
        private void InitClockBitmap(DataEntity pden)
        {
            if (pden != null)
            {
                pden.DataEntityBitmap=ClockCode.GetClockBitmap(pden, ConstPara.C_FileHeaer,true);

            }
        }
        /// <summary>
        /// Follows the same steps as InitF70WTimeBitmap but for an F70WClock object, which must be
        /// held in DataEntityObj or the cast throws. The same rules apply to the inner size, the
        /// write-back, the border layout and the 32768 border file.
        /// </summary>
        private void InitF70WClockBitmap(DataEntity pden)
        {
            if (pden != null)
            {
                int width=0;
                int height=0;
                DataEntityParaObj.F70WClock p_clock = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
                // Example: a 96×48 clock with S_BorderWid 4 is rendered at 88×40 and drawn at
                // (4,4).
                if (p_clock.S_BorderWid != 0)
                { 
                    p_clock.S_Width = pden.DataEntitySize.Width - p_clock.S_BorderWid* 2;
                    p_clock.S_Height = pden.DataEntitySize.Height - p_clock.S_BorderWid * 2;
                }
                else if (ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    if (pden.IsUSEBorder)
                    {
                        p_clock.S_Width = pden.DataEntitySize.Width - (int)pden.BorderEff.s_width * 2;
                        p_clock.S_Height = pden.DataEntitySize.Height - (int)pden.BorderEff.s_width * 2;
                    }
                    else
                    {
                        p_clock.S_Width = pden.DataEntitySize.Width;
                        p_clock.S_Height = pden.DataEntitySize.Height;
                    }
                }
                pden.DataEntityObj = p_clock;
                Bitmap clockBitmap = p_clock.GetClockBitmap(p_clock.S_Width, p_clock.S_Height);
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width,pden.DataEntitySize.Height);
                Graphics g = Graphics.FromImage(pden.DataEntityBitmap);
                g.Clear(Color.Black);
                if (pden.IsUSEBorder)
                {
                    if (p_clock.S_BorderWid != 0)
                    {
                        g.DrawImage(clockBitmap, new Point(p_clock.S_BorderWid, p_clock.S_BorderWid));
                    }
                    else
                    {
                        g.DrawImage(clockBitmap, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));
                        // The border image path is taken from the clock object unless BorderEff
                        // selects the fixed file; each edge is then tiled as in the date/time
                        // version.
                        if (pden.BorderEff.s_value == 32768)
                        {
                            p_clock.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap p_sBitmap=new Bitmap(p_clock.S_BorderFilePath);
                        width = 0;
                        height = 0;
                        while (width < pden.DataEntitySize.Width)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            width += p_sBitmap.Width;
                        }
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                        width = 0;//保证画图正确
                        while (width < pden.DataEntitySize.Width)
                        {
                            // The bottom strip is the vertically flipped top strip, drawn so that
                            // its top sits s_width pixels above the canvas bottom.
                            g.DrawImage(p_sBitmap, width, pden.DataEntitySize.Height-pden.BorderEff.s_width);
                            width += p_sBitmap.Width;
                        }
                        width = 0;//保证画图正确
                        // This rotation continues from the flipped state left by the bottom edge,
                        // so moving these steps around changes which orientation each side
                        // receives.
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap,width,height);
                            height += p_sBitmap.Height;
                        }
                        width = pden.DataEntitySize.Width - pden.BorderEff.s_width;//保证画图正确
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            height += p_sBitmap.Height;
                        }
                        p_sBitmap.Dispose();
                    }
                }
                else
                {
                    g.DrawImage(clockBitmap, new Point(0, 0));
                }
                g.Dispose();
                clockBitmap.Dispose();
            }
        }
        #endregion
        #region 获取计时器
        /// <summary>
        /// The guard tests ConstPara.C_DataEntity, not pden. When it is non-null, the image that
        /// TimerCode builds for pden replaces pden's bitmap.
        /// </summary>
        private void InitTimerBitmap(DataEntity pden)
        {
            if(ConstPara.C_DataEntity!=null)
            {
			   Bitmap p_tempdata=TimerCode.GetTimerBitmap(pden,ConstPara.C_FileHeaer,true);
			   pden.DataEntityBitmap =p_tempdata;

            }
        }
        /// <summary>
        /// Follows the same steps as InitF70WTimeBitmap but for an F70WTimer object held in
        /// DataEntityObj. The inner size is set, written back, rendered, and then placed on a black
        /// canvas with an optional border.
        /// </summary>
        private void InitF70WTimerBitmap(DataEntity pden)
        {
            if (pden != null)
            {
                int width = 0;
                int height = 0;
                DataEntityParaObj.F70WTimer p_timer = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
                // Example: a 64×16 timer with S_BorderWid 1 is rendered at 62×14 and placed at
                // (1,1) without any frame tiles.
                if (p_timer.S_BorderWid != 0)
                {
                    p_timer.S_Width = pden.DataEntitySize.Width - p_timer.S_BorderWid * 2;
                    p_timer.S_Height = pden.DataEntitySize.Height - p_timer.S_BorderWid * 2;
                }
                else if (ConstPara.C_FileHeaer.FileHeaderWCard)
                {
                    if (pden.IsUSEBorder)
                    {
                        p_timer.S_Width = pden.DataEntitySize.Width - (int)pden.BorderEff.s_width * 2;
                        p_timer.S_Height = pden.DataEntitySize.Height - (int)pden.BorderEff.s_width * 2;
                    }
                    else
                    {
                        p_timer.S_Width = pden.DataEntitySize.Width;
                        p_timer.S_Height = pden.DataEntitySize.Height;
                    }
                }
                pden.DataEntityObj = p_timer;
                Bitmap timerBitmap = p_timer.GetTimerBitmap(p_timer.S_Width, p_timer.S_Height);
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
                Graphics g = Graphics.FromImage(pden.DataEntityBitmap);
                g.Clear(Color.Black);
                if (pden.IsUSEBorder)
                {
                    if (p_timer.S_BorderWid != 0)
                    {
                        g.DrawImage(timerBitmap, new Point(p_timer.S_BorderWid, p_timer.S_BorderWid));
                    }
                    else
                    {
                        g.DrawImage(timerBitmap, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));
                        // When BorderEff chooses the fixed file, it replaces S_BorderFilePath on
                        // the timer object after the write-back line, and the edges are then tiled
                        // from that image.
                        if (pden.BorderEff.s_value == 32768)
                        {
                            p_timer.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap p_sBitmap = new Bitmap(p_timer.S_BorderFilePath);
                        width = 0;
                        height = 0;
                        while (width < pden.DataEntitySize.Width)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            width += p_sBitmap.Width;
                        }
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                        width = 0;
                        while (width < pden.DataEntitySize.Width)
                        {
                            g.DrawImage(p_sBitmap, width, pden.DataEntitySize.Height - pden.BorderEff.s_width);
                            width += p_sBitmap.Width;
                        }
                        width = 0;//保证画图正确
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            height += p_sBitmap.Height;
                        }
                        // The right-edge strip is drawn at Width − s_width after one more 180°
                        // rotation of the left-edge strip.
                        width = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        p_sBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        height = 0;
                        while (height < pden.DataEntitySize.Height)
                        {
                            g.DrawImage(p_sBitmap, width, height);
                            height += p_sBitmap.Height;
                        }
                        // The loaded border image is disposed once all four edges are painted; the
                        // canvas graphics and the rendered timer image are released next.
                        p_sBitmap.Dispose();
                    }
                }
                else
                {
                    g.DrawImage(timerBitmap, new Point(0, 0));
                }
                g.Dispose();
                timerBitmap.Dispose();
            }
        }
        #endregion
    }
}
