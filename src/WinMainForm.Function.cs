/*
 * Builds the display bitmaps for lunar-calendar and temperature/humidity data items, re-lays out
 * the top tool strip panel after a strip is resized, assigns toolbar and menu icons, and runs the
 * main form's startup and shutdown. The two bitmap builders share one pattern. They size an inner
 * area from the border settings and measure the visible text items. They draw those items on a
 * black inner bitmap as one centred row or as stacked centred lines. They then compose that into
 * an entity-sized bitmap with its border. InitUseVar fills the static ConstPara state in a fixed
 * order: paths, configuration, catalogs, project, culture, then the serial and network links.
 * DisposeUseVar releases the parts of that state that need closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Net.Sockets;

namespace TelveNo.F60
{
    partial class WinMainForm
    {

        /// <summary>
        /// 生成农历的位图信息
        /// </summary>
        /// <param name="pden">数据项的实体数据</param>
        private void InitLunarBitmap(DataEntity pden)
        {
            // A null entity returns at once, so any DataEntityBitmap it already had is left as it
            // was.
            if (pden == null)
            {
                return;
            }
            int L_IntNoNull = 0;                                    //统计不为空的文字个数
            int L_IntDisNull = 0;                                   //行距
            int L_IntTextX = 0;                                     //横坐标
            int L_IntTextY = 0;                                     //纵坐标
            int L_HCommSet = 0;                                     //内容累计宽度
            int L_DisStar = 0;                                      //绘图边界偏移
            int L_BorderBmpStar = 0;                                //底纹绘图位置
            int L_BorderBmpY = 0;                                   //底纹纵坐标
            // The cast needs DataEntityObj to hold a LunarParaObj; any other type throws
            // InvalidCastException. The border config looked up here supplies the width and offset
            // only in the branch that is not for the universal card.
            DataEntityParaObj.LunarParaObj L_LunarObj = (DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
            BorderConfig L_Border = EffectXMLOperation.GetCurBorder(L_LunarObj.S_BorderEff);

            #region 数据项显示位图
            // Inner size is the entity size minus the border on both sides. A non-zero S_BorderWid
            // wins over everything else. Otherwise the universal-card flag picks the border effect
            // width, or no border at all. Otherwise the configured border width is used. Example:
            // a 128x32 entity with S_BorderWid 2 gives a 124x28 inner area. A result of zero or
            // less makes the Bitmap constructor below throw ArgumentException.
            if (L_LunarObj.S_BorderWid != 0)
            {
                L_LunarObj.S_Width = pden.DataEntitySize.Width - L_LunarObj.S_BorderWid * 2;
                L_LunarObj.S_Height = pden.DataEntitySize.Height - L_LunarObj.S_BorderWid * 2;
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                //万能卡
                if (pden.IsUSEBorder)
                {
                    L_LunarObj.S_Width = pden.DataEntitySize.Width - pden.BorderEff.s_width * 2;
                    L_LunarObj.S_Height = pden.DataEntitySize.Height - pden.BorderEff.s_width * 2;
                }
                else
                {
                    L_LunarObj.S_Width = pden.DataEntitySize.Width;
                    L_LunarObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                L_LunarObj.S_Width = pden.DataEntitySize.Width - L_Border.BorderWidth * 2;
                L_LunarObj.S_Height = pden.DataEntitySize.Height - L_Border.BorderWidth * 2;
            }
            // Stores the object with its updated S_Width and S_Height back on the entity, so later
            // code reads the inner size computed here.
            pden.DataEntityObj = L_LunarObj;
            //生成数据项图层
            Bitmap L_BitDataUnit = new Bitmap(L_LunarObj.S_Width, L_LunarObj.S_Height);
            //生成绘图对象
            Graphics DataUnitGraphics = Graphics.FromImage(L_BitDataUnit);
            // Single-bit grid-fitted text has no grey anti-aliased edges; every pixel is either
            // fully text or fully background.
            DataUnitGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            DataUnitGraphics.Clear(Color.Black);
            // This first brush uses the text colour index; each item below replaces it with a
            // brush in its own colour.
            Brush LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_LunarObj.S_TextColor));
            //显示日期
            DateTime Now = DateTime.Now;
            // Converts today's calendar date into lunar year, month and day fields. All later
            // lunar text is built from those fields.
            F70W.Lunarhjz MyDate = F70W.GetLunarTianGanByte((ushort)(Now.Year), (ushort)(Now.Month), (ushort)(Now.Day));
            int[] LSizeInfo = UserAPI.GetSizeByFont(L_LunarObj.S_Font);
            string mystr = String.Empty;
            string mytgstr = String.Empty;
            string muggestr = String.Empty;
            // The stem and branch indices come from (year - 4) mod 60, then mod 10 and mod 12.
            // Example: year 2024 gives 2020, then 40, so stem index 0 and branch index 4.
            mytgstr = F70W.LunarTianGan[(MyDate.year - 4) % 60 % 10];
            mytgstr += F70W.LunarDiZhi[(MyDate.year - 4) % 60 % 12] + "年";

            // Lunar month and day are 1-based, so 1 is subtracted to index the name tables.
            mystr = F70W.LunarMonthName[MyDate.month - 1] + "月"
                    + F70W.LunarDayName[MyDate.day - 1];
            // A non-zero division byte means today itself is a division day. The byte is offset by
            // 2 into the LunarDivisions table, so type 1 reads entry 3.
            byte L_jiehuigtype = F70W.GetLunarDivisionByte((ushort)(Now.Year), (ushort)(Now.Month), (ushort)(Now.Day));
            if (L_jiehuigtype != 0)
            {
                muggestr = "今日" + F70W.LunarDivisions[2 + L_jiehuigtype];
            }
            else
            {
                // Otherwise the code looks ahead 1 to 15 days and stops at the first division day,
                // writing the count with two digits (7 becomes "07"). If none falls in that
                // window, muggestr stays empty and still counts as a visible item with zero width.
                for (int ii = 1; ii < 16; ii++)
                {
                    Now = DateTime.Now.AddDays(ii);
                    L_jiehuigtype = F70W.GetLunarDivisionByte((ushort)(Now.Year), (ushort)(Now.Month), (ushort)(Now.Day));
                    if (L_jiehuigtype != 0)
                    {
                        muggestr = "距" + F70W.LunarDivisions[2 + L_jiehuigtype] + ii.ToString("D2") + "天";
                        break;
                    }
                }
            }
            #region 统计不为空数据项和总宽度
            // The first pass counts the visible items and adds up their widths. Single-line layout
            // needs the total width before anything is drawn so it can centre the row. Each width
            // is truncated to an int.
            if (L_LunarObj.S_TextShow)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString(L_LunarObj.S_Text, L_LunarObj.S_Font).Width;
            }
            if (L_LunarObj.S_ShowTianGan)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString(mytgstr, L_LunarObj.S_Font).Width;
            }
            if (L_LunarObj.S_ShowDay)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString(mystr, L_LunarObj.S_Font).Width;
            }
            if (L_LunarObj.S_ShowDivision)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString(muggestr, L_LunarObj.S_Font).Width;
            }
            #endregion
            #region 计算行距(间隔大小)
            // Multi-line layout splits the free height into n+1 equal gaps. Example: height 64,
            // three items and line height 16 give (64 - 48) / 4 = 4. The lines then start at y 4,
            // 24 and 44. The first element from GetSizeByFont serves as the line height.
            if (L_LunarObj.S_IsMuli)
            {
                L_IntDisNull = (L_LunarObj.S_Height - L_IntNoNull * LSizeInfo[0]) / (L_IntNoNull + 1);
            }
            else
            {
                // Single-line layout centres one line vertically and centres the whole row
                // horizontally. If the row is wider than the area, x is clamped to 0, so the text
                // starts at the left edge and the right end is clipped.
                L_IntDisNull = (L_LunarObj.S_Height - LSizeInfo[0]) / 2;
                L_IntTextX = (L_LunarObj.S_Width - L_HCommSet) / 2;
                if (L_IntTextX < 0)
                {
                    L_IntTextX = 0;
                }
            }
            // A negative gap only occurs when the content is taller than the area. Clamping it to
            // 0 starts the text at the top; lines that do not fit fall outside the bitmap and are
            // clipped.
            if (L_IntDisNull < 0)
            {
                L_IntDisNull = 0;
            }
            L_IntTextY = L_IntDisNull;
            #endregion

            #region 显示内容
            // The second pass draws in a fixed order: label, stem-branch year, month-day, then
            // division. The order must match the first pass so the single-line row ends where the
            // summed width predicted.
            if (L_LunarObj.S_TextShow)
            {
                LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_LunarObj.S_TextColor));
                SizeF LSize = DataUnitGraphics.MeasureString(L_LunarObj.S_Text, L_LunarObj.S_Font);
                L_DisStar = (int)LSize.Width;
                if (L_LunarObj.S_IsMuli)
                {
                    // In multi-line mode each line is centred on its own width. There is no clamp
                    // here, so a line wider than the area gets a negative x and is clipped on both
                    // sides.
                    L_IntTextX = (L_LunarObj.S_Width - L_DisStar) / 2;
                    DataUnitGraphics.DrawString(L_LunarObj.S_Text, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    // Moves down by one gap plus one line height, keeping the spacing computed
                    // above.
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    DataUnitGraphics.DrawString(L_LunarObj.S_Text, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    // In single-line mode the next item starts right after this one's measured
                    // width.
                    L_IntTextX += L_DisStar;
                }
            }
            if (L_LunarObj.S_ShowTianGan)
            {
                LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_LunarObj.S_TianGanColor));
                SizeF LSize = DataUnitGraphics.MeasureString(mytgstr, L_LunarObj.S_Font);
                L_DisStar = (int)LSize.Width;
                if (L_LunarObj.S_IsMuli)
                {
                    L_IntTextX = (L_LunarObj.S_Width - L_DisStar) / 2;
                    DataUnitGraphics.DrawString(mytgstr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    DataUnitGraphics.DrawString(mytgstr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextX += L_DisStar;
                }
            }
            if (L_LunarObj.S_ShowDay)
            {
                LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_LunarObj.S_DayColor));
                SizeF LSize = DataUnitGraphics.MeasureString(mystr, L_LunarObj.S_Font);
                L_DisStar = (int)LSize.Width;
                if (L_LunarObj.S_IsMuli)
                {
                    L_IntTextX = (L_LunarObj.S_Width - L_DisStar) / 2;
                    DataUnitGraphics.DrawString(mystr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    DataUnitGraphics.DrawString(mystr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextX += L_DisStar;
                }
            }
            if (L_LunarObj.S_ShowDivision)
            {
                LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_LunarObj.S_DivisionColor));
                L_DisStar = (int)DataUnitGraphics.MeasureString(muggestr, L_LunarObj.S_Font).Width;
                if (L_LunarObj.S_IsMuli)
                {
                    L_IntTextX = (L_LunarObj.S_Width - L_DisStar) / 2;
                    DataUnitGraphics.DrawString(muggestr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    DataUnitGraphics.DrawString(muggestr, L_LunarObj.S_Font, LTextColor, new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextX += L_DisStar;
                }
            }
            #endregion
            // The Graphics is released before L_BitDataUnit is drawn onto the final bitmap below.
            DataUnitGraphics.Dispose();
            #endregion

            #region 数据项位图
            // Replaces the entity's bitmap with a new full-size one. This is the only bitmap that
            // outlives the method.
            pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
            Graphics L_Graphics = Graphics.FromImage(pden.DataEntityBitmap);
            L_Graphics.Clear(Color.Black);    //只有黑白图像 各个颜色数据存在数据项样式中
            // Composition depends on the card flag. For the universal card, the explicit width,
            // the tiled border image or no border are chosen. Otherwise the border from the effect
            // config is drawn.
            if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                //万能卡
                if (pden.IsUSEBorder)
                {
                    // With an explicit S_BorderWid only the offset is applied, and no border
                    // pattern is drawn, so the margin stays black.
                    if (L_LunarObj.S_BorderWid != 0)
                    {
                        L_Graphics.DrawImage(L_BitDataUnit, new Point(L_LunarObj.S_BorderWid, L_LunarObj.S_BorderWid));
                    }
                    else
                    {
                        // Content is drawn first; the border tiles drawn afterwards paint over the
                        // edges of the canvas.
                        L_Graphics.DrawImage(L_BitDataUnit, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));
                        // When s_value equals 32768 the border image path is replaced by a fixed
                        // file under the start path. Otherwise the stored S_BorderFilePath is
                        // loaded. A missing file makes the Bitmap constructor throw.
                        if (pden.BorderEff.s_value == 32768)
                        {
                            L_LunarObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap L_BorderBmp = new Bitmap(L_LunarObj.S_BorderFilePath);
                        L_BorderBmpStar = 0;
                        // Tiles the image along the top edge, stepping by its width from x 0. The
                        // last tile may run past the edge and is clipped. L_BorderBmpY is still 0
                        // at this point.
                        while (L_BorderBmpStar < pden.DataEntitySize.Width)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpStar += L_BorderBmp.Width;
                        }
                        // Rotate180FlipX mirrors the tile top to bottom for the bottom edge, which
                        // is drawn at the entity height minus s_width.
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                        L_BorderBmpStar = 0;
                        while (L_BorderBmpStar < pden.DataEntitySize.Width)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, pden.DataEntitySize.Height - pden.BorderEff.s_width);
                            L_BorderBmpStar += L_BorderBmp.Width;
                        }
                        L_BorderBmpStar = 0;
                        // Each RotateFlip acts on the tile's current orientation, so the turns add
                        // up. This quarter turn of the mirrored tile makes the left-edge piece,
                        // tiled downward at x 0.
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        L_BorderBmpY = 0;
                        while (L_BorderBmpY < pden.DataEntitySize.Height)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpY += L_BorderBmp.Height;
                        }
                        // A further half turn gives the right-edge piece, tiled downward at the
                        // entity width minus s_width. Changing the order of these rotations
                        // changes which way each side faces.
                        L_BorderBmpStar = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        L_BorderBmpY = 0;
                        while (L_BorderBmpY < pden.DataEntitySize.Height)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpY += L_BorderBmp.Height;
                        }
                        L_BorderBmp.Dispose();
                    }
                }
                else
                {
                    // Without a border the inner bitmap already has the full entity size and goes
                    // at the origin.
                    L_Graphics.DrawImage(L_BitDataUnit, new Point(0, 0));
                }
            }
            else
            {
                // The border is painted over the whole canvas first. The inner bitmap is then
                // placed at the border-width offset, so it covers the middle and leaves the border
                // visible around it.
                EffectXMLOperation.SetBorderBmp(ref L_Graphics, pden.DataEntitySize, L_LunarObj.S_BorderEff);
                L_Graphics.DrawImage(L_BitDataUnit, new Point(L_Border.BorderWidth, L_Border.BorderWidth));
            }
            // Both working objects are released; only pden.DataEntityBitmap is kept.
            L_Graphics.Dispose();
            L_BitDataUnit.Dispose();
            #endregion
        }
        /// <summary>
        /// 生成温湿度的位图信息
        /// </summary>
        /// <param name="pden">数据项的实体数据</param>
        private void InitTemperBitmap(DataEntity pden)
        {
            // A null entity leaves its current bitmap untouched, as in the lunar builder.
            if (pden == null)
            {
                return;
            }
            int L_IntNoNull = 0;                                    //统计不为空的文字个数
            int L_IntDisNull = 0;                                   //行距
            int L_IntTextX = 0;                                     //横坐标
            int L_IntTextY = 0;                                     //纵坐标
            int L_HCommSet = 0;                                     //内容累计宽度
            int L_DisStar = 0;                                      //绘图边界偏移
            int L_BorderBmpStar = 0;                                //底纹绘图位置
            int L_BorderBmpY = 0;                                   //底纹纵坐标
            // The cast needs DataEntityObj to hold a TemperatureObj, or it throws
            // InvalidCastException.
            DataEntityParaObj.TemperatureObj L_VideoObj = (DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
            BorderConfig L_Border = EffectXMLOperation.GetCurBorder(L_VideoObj.S_BorderEff);

            #region 数据项显示位图
            // Same inner-size rules as the lunar builder: explicit width first, then the
            // universal-card border, then the configured border.
            if (L_VideoObj.S_BorderWid != 0)
            {
                L_VideoObj.S_Width = pden.DataEntitySize.Width - L_VideoObj.S_BorderWid * 2;
                L_VideoObj.S_Height = pden.DataEntitySize.Height - L_VideoObj.S_BorderWid * 2;
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {   //万能卡
                if (pden.IsUSEBorder)
                {
                    L_VideoObj.S_Width = pden.DataEntitySize.Width - pden.BorderEff.s_width * 2;
                    L_VideoObj.S_Height = pden.DataEntitySize.Height - pden.BorderEff.s_width * 2;
                }
                else
                {
                    L_VideoObj.S_Width = pden.DataEntitySize.Width;
                    L_VideoObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                L_VideoObj.S_Width = pden.DataEntitySize.Width - L_Border.BorderWidth * 2;
                L_VideoObj.S_Height = pden.DataEntitySize.Height - L_Border.BorderWidth * 2;
            }
            pden.DataEntityObj = L_VideoObj;
            //生成数据项图层
            Bitmap L_BitDataUnit = new Bitmap(L_VideoObj.S_Width, L_VideoObj.S_Height);
            //生成绘图对象
            Graphics DataUnitGraphics = Graphics.FromImage(L_BitDataUnit);
            DataUnitGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            DataUnitGraphics.Clear(Color.Black);
            Brush LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_TextColor));
            // The first element returned for the font is the line height used for spacing below.
            int[] LSizeInfo = UserAPI.GetSizeByFont(L_VideoObj.S_Font);
            #region 统计不为空数据项和总宽度
            // The first pass counts up to three visible items (label, temperature, humidity) and
            // sums their truncated widths for centring.
            if (L_VideoObj.S_TextShow)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString(L_VideoObj.S_Text, L_VideoObj.S_Font).Width;
            }
            if (L_VideoObj.S_ShowTemperature)
            {
                L_IntNoNull += 1;
                // Temperature is measured as the fixed text "+30.0" followed by the unit string.
                // The same text is drawn later, so the bitmap shows that fixed value, not a
                // measured reading.
                L_HCommSet += (int)DataUnitGraphics.MeasureString("+30.0" + L_VideoObj.S_TemperatureStr, L_VideoObj.S_Font).Width;
            }
            if (L_VideoObj.S_ShowHumidity)
            {
                L_IntNoNull += 1;
                L_HCommSet += (int)DataUnitGraphics.MeasureString("60.2" + L_VideoObj.S_HumidityStr, L_VideoObj.S_Font).Width;
            }
            #endregion
            #region 计算行距(间隔大小)
            // Same gap rule as the lunar builder. Example: height 32, two items and line height 12
            // give (32 - 24) / 3 = 2, so the lines start at y 2 and 16.
            if (L_VideoObj.S_IsMuli)
            {
                L_IntDisNull = (L_VideoObj.S_Height - L_IntNoNull * LSizeInfo[0]) / (L_IntNoNull + 1);
            }
            else
            {
                L_IntDisNull = (L_VideoObj.S_Height - LSizeInfo[0]) / 2;
                // The single-line row is centred on the summed width; x is clamped to 0 when the
                // row is wider than the area.
                L_IntTextX = (L_VideoObj.S_Width - L_HCommSet) / 2;
                if (L_IntTextX < 0)
                {
                    L_IntTextX = 0;
                }
            }
            // The gap is clamped to 0 when the content is taller than the area, so text starts at
            // the top.
            if (L_IntDisNull < 0)
            {
                L_IntDisNull = 0;
            }
            L_IntTextY = L_IntDisNull;
            #endregion
            //显示内容
            if (L_VideoObj.S_TextShow)
            {
                // Each item measures its own width. Multi-line mode centres on that width;
                // single-line mode adds it to x.
                SizeF LSize = DataUnitGraphics.MeasureString(L_VideoObj.S_Text, L_VideoObj.S_Font);
                L_DisStar = (int)LSize.Width;
                if (L_VideoObj.S_IsMuli)
                {
                    L_IntTextX = (L_VideoObj.S_Width - L_DisStar) / 2;
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_TextColor));
                    DataUnitGraphics.DrawString(L_VideoObj.S_Text, L_VideoObj.S_Font, LTextColor,
                                                new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_TextColor));
                    DataUnitGraphics.DrawString(L_VideoObj.S_Text, L_VideoObj.S_Font, LTextColor,
                                    new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextX += L_DisStar;
                }
            }
            if (L_VideoObj.S_ShowTemperature)
            {
                // The string is built once and used for both measuring and drawing, so the width
                // added to x matches what was drawn.
                string L_Str = "+30.0" + L_VideoObj.S_TemperatureStr;
                SizeF LSize = DataUnitGraphics.MeasureString(L_Str, L_VideoObj.S_Font);
                L_DisStar = (int)LSize.Width;
                if (L_VideoObj.S_IsMuli)
                {
                    L_IntTextX = (L_VideoObj.S_Width - L_DisStar) / 2;
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_TemperatureColor));
                    DataUnitGraphics.DrawString(L_Str, L_VideoObj.S_Font, LTextColor,
                                    new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_TemperatureColor));
                    DataUnitGraphics.DrawString(L_Str, L_VideoObj.S_Font, LTextColor,
                                    new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextX += L_DisStar;
                }
            }
            if (L_VideoObj.S_ShowHumidity)
            {
                // Humidity is the last item, so its single-line branch does not move x forward.
                string L_Str = "60.2" + L_VideoObj.S_HumidityStr;
                L_DisStar = (int)DataUnitGraphics.MeasureString(L_Str, L_VideoObj.S_Font).Width;
                if (L_VideoObj.S_IsMuli)
                {
                    L_IntTextX = (L_VideoObj.S_Width - L_DisStar) / 2;
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_HumidityColor));
                    DataUnitGraphics.DrawString(L_Str, L_VideoObj.S_Font, LTextColor,
                                    new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                    L_IntTextY += L_IntDisNull + LSizeInfo[0];
                }
                else
                {
                    LTextColor = new SolidBrush(F70BaseStatic.IndextoColor(L_VideoObj.S_HumidityColor));
                    DataUnitGraphics.DrawString(L_Str, L_VideoObj.S_Font, LTextColor,
                                    new System.Drawing.Point(L_IntTextX, L_IntTextY), StringFormat.GenericTypographic);
                }
            }
            // The Graphics is released before the inner bitmap is composed.
            DataUnitGraphics.Dispose();
            #endregion

            #region 数据项位图
            // Composition below is the same as in the lunar builder: explicit offset, tiled border
            // image, no border, or a border from the effect config.
            pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
            Graphics L_Graphics = Graphics.FromImage(pden.DataEntityBitmap);
            L_Graphics.Clear(Color.Black);    //只有黑白图像 各个颜色数据存在数据项样式中
            if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                //万能卡
                if (pden.IsUSEBorder)
                {
                    if (L_VideoObj.S_BorderWid != 0)
                    {
                        L_Graphics.DrawImage(L_BitDataUnit, new Point(L_VideoObj.S_BorderWid, L_VideoObj.S_BorderWid));
                    }
                    else
                    {
                        L_Graphics.DrawImage(L_BitDataUnit, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));
                        // The value 32768 switches to the same fixed border image file used by the
                        // lunar builder.
                        if (pden.BorderEff.s_value == 32768)
                        {
                            L_VideoObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap L_BorderBmp = new Bitmap(L_VideoObj.S_BorderFilePath);
                        L_BorderBmpStar = 0;
                        while (L_BorderBmpStar < pden.DataEntitySize.Width)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpStar += L_BorderBmp.Width;
                        }
                        // Each RotateFlip builds on the previous one: mirrored for the bottom, a
                        // quarter turn for the left, then a half turn for the right.
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                        L_BorderBmpStar = 0;
                        while (L_BorderBmpStar < pden.DataEntitySize.Width)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, pden.DataEntitySize.Height - pden.BorderEff.s_width);
                            L_BorderBmpStar += L_BorderBmp.Width;
                        }
                        L_BorderBmpStar = 0;
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        L_BorderBmpY = 0;
                        while (L_BorderBmpY < pden.DataEntitySize.Height)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpY += L_BorderBmp.Height;
                        }
                        L_BorderBmpStar = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        L_BorderBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        L_BorderBmpY = 0;
                        while (L_BorderBmpY < pden.DataEntitySize.Height)
                        {
                            L_Graphics.DrawImage(L_BorderBmp, L_BorderBmpStar, L_BorderBmpY);
                            L_BorderBmpY += L_BorderBmp.Height;
                        }
                        L_BorderBmp.Dispose();
                    }
                }
                else
                {
                    L_Graphics.DrawImage(L_BitDataUnit, new Point(0, 0));
                }
            }
            else
            {
                // The border is painted first, and the content is then placed inside it at the
                // border-width offset.
                EffectXMLOperation.SetBorderBmp(ref L_Graphics, pden.DataEntitySize, L_VideoObj.S_BorderEff);
                L_Graphics.DrawImage(L_BitDataUnit, new Point(L_Border.BorderWidth, L_Border.BorderWidth));
            }
            // Only the entity's bitmap is kept after this.
            L_Graphics.Dispose();
            L_BitDataUnit.Dispose();
            #endregion
        }
        /// <summary>
        /// Removing the handler before adding it keeps at most one pending subscription. Several
        /// size changes before the window goes idle cause only one relayout. Removing a handler
        /// that is not subscribed has no effect.
        /// </summary>
        private void Maintsp_StripSizeChanged(object sender, EventArgs e)
        {
            Application.Idle -= Maintsp_Relayout;
            Application.Idle += Maintsp_Relayout;
        }

        /// <summary>
        /// Unsubscribes first so the relayout runs once per request and not on every idle tick.
        /// </summary>
        private void Maintsp_Relayout(object sender, EventArgs e)
        {
            Application.Idle -= Maintsp_Relayout;
            // Shrinking the panel by one pixel and restoring it causes two resizes, each of which
            // makes the panel lay out its strips again. The panel ends at its original width.
            Maintsp.Width -= 1;
            Maintsp.Width += 1;
        }

        /// <summary>
        /// 初始化菜单图标
        /// </summary>
        private void InitMenuIco()
        {
            #region 顶部工具栏
            //编辑工具栏
            Maintsp.Join(Acttsr, new Point(3, 0));

            //操作工具栏
            Maintsp.Join(Operationtsr, new Point(258, 0));
            // Mono places the strips of a tool strip panel only when the panel itself is
            // resized, and not again when a strip's width changes (at start): lay the panel out
            // again once the window is idle after such a change. LanguageChanged asks for the same.
            Acttsr.SizeChanged += new EventHandler(Maintsp_StripSizeChanged);
            // Both strips that were joined above share this handler, so a width change on either
            // one schedules the relayout.
            Operationtsr.SizeChanged += new EventHandler(Maintsp_StripSizeChanged);
            #endregion

            #region 左侧按钮
            // Icons are taken by position, so ScrElemigl must hold at least 11 images (indices 0
            // to 10). MTexttsb and Tabltsb both use index 3.
            Acttsb.Image = ScrElemigl.Images[0];
            Carttsb.Image = ScrElemigl.Images[1];
            STexttsb.Image = ScrElemigl.Images[2];
            MTexttsb.Image = ScrElemigl.Images[3];
            Tabltsb.Image = ScrElemigl.Images[3];
            Picttsb.Image = ScrElemigl.Images[4];
            Timetsb.Image = ScrElemigl.Images[5];
            Clocktsb.Image = ScrElemigl.Images[6];
            Timertsb.Image = ScrElemigl.Images[7];
            Tempertsb.Image = ScrElemigl.Images[8];
            Lunartsb.Image = ScrElemigl.Images[9];
            Deletsb.Image = ScrElemigl.Images[10];
            #endregion

            #region 右侧按钮
            // Operigl must hold at least four images; each button takes one index in order.
            Sendtsb.Image = Operigl.Images[0];          //发送
            Timingtsb.Image = Operigl.Images[1];        //发送定时
            Lighttsb.Image = Operigl.Images[2];         //亮度调节
            Exporttsb.Image = Operigl.Images[3];        //导出
            #endregion

            #region 右键菜单

            //屏幕右键菜单
            this.ScrToActcsmi.Image = Csmigl.Images[0];
            // Csmigl must hold at least nine images (index 8 is the highest). Bring-to-top,
            // send-to-bottom, copy, paste and delete use the same index in every context menu.
            this.ScrToTopcmsi.Image = Csmigl.Images[4];
            this.ScrToButtomcsmi.Image = Csmigl.Images[5];
            this.ScrToSendcsmi.Image = Csmigl.Images[6];
            // Send and export share image 6.
            this.ScrToExportcsmi.Image = Csmigl.Images[6];
            this.ScrToDelcsmi.Image = Csmigl.Images[3];

            //区域右键菜单
            this.ActToTopcsmi.Image = Csmigl.Images[4];
            this.ActToButtomcsmi.Image = Csmigl.Images[5];
            this.ActToCopycsmi.Image = Csmigl.Images[1];
            this.ActToPastecsmi.Image = Csmigl.Images[2];
            // The GIF item here and the picture-add item below both use image 8.
            this.ActToGifcsmi.Image = Csmigl.Images[8];
            this.ActToDelcsmi.Image = Csmigl.Images[3];

            //文本编辑菜单
            this.TextToEditcsmi.Image = Csmigl.Images[7];
            this.TextToTopcsmi.Image = Csmigl.Images[4];
            this.TextToButtomcsmi.Image = Csmigl.Images[5];
            this.TextToCopycsmi.Image = Csmigl.Images[1];
            this.TextToPastecsmi.Image = Csmigl.Images[2];
            this.TextToDelcsmi.Image = Csmigl.Images[3];

            //单图片菜单
            this.PictToAddcsmi.Image = Csmigl.Images[8];
            this.PictToTopcsmi.Image = Csmigl.Images[4];
            this.PictToButtomcsmi.Image = Csmigl.Images[5];
            this.PictToCopycsmi.Image = Csmigl.Images[1];
            this.PictToPastecsmi.Image = Csmigl.Images[2];
            this.PictToDelcsmi.Image = Csmigl.Images[3];

            #endregion

        }
        /// <summary>
        /// 程序启动初始化变量和数据
        /// </summary>
        /// <param name="Args">启动变量</param>
        private void InitUseVar(string[] Args)
        {
            // One 255-character buffer is reused for each settings read, with its capacity passed
            // as the size limit. Every value is read out with ToString before the next read.
            StringBuilder TStrInfo = new StringBuilder(255);
            // 设置启动界面数据
            SystemAPI.GetPrivateProfileString("Message", "Message_Info6", "unknow", TStrInfo,
                                             TStrInfo.Capacity, LanguageFileConf);
            // The splash status is set from localized messages in the language file at each stage,
            // so the user can see how far startup has got.
            Splash.Status = TStrInfo.ToString();

            #region 文件路径
            // All relative file names below are prefixed with this path, which ends in a
            // directory separator. Running this block twice would prefix them twice.
            ConstPara.AppStartPath = Application.StartupPath + Path.DirectorySeparatorChar;
            ConstPara.AppLogFile = ConstPara.AppStartPath + ConstPara.AppLogFile;
            ConstPara.LanguageFile = ConstPara.AppStartPath + ConstPara.LanguageFile;
            ConstPara.AppConfigFile = ConstPara.AppStartPath + ConstPara.AppConfigFile;
            ConstPara.XmlFileName = ConstPara.AppStartPath + ConstPara.XmlFileName;
            ConstPara.XmlFileNameW = ConstPara.AppStartPath + ConstPara.XmlFileNameW;
            ConstPara.XmlNearName = ConstPara.AppStartPath + ConstPara.XmlNearName;
            ConstPara.CartFileName = ConstPara.AppStartPath + ConstPara.CartFileName;
            ConstPara.EffectFileName = ConstPara.AppStartPath + ConstPara.EffectFileName;
            #endregion

            #region 属性树记录
            // Four empty slots hold the property tree node keys.
            ConstPara.C_NowNodeKey = new string[4];
            #endregion

            #region  载入配置
            //设置软件标题
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Tilte", "F70 LedShow", TStrInfo,
                                                TStrInfo.Capacity, ConstPara.AppConfigFile);
            // The configured title is kept in UserAPI.ShowTitle and also shown as the window
            // caption.
            UserAPI.ShowTitle = TStrInfo.ToString();
            this.Text = TStrInfo.ToString();

            //设置图标
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_ShowIco", "false", TStrInfo,
                                                TStrInfo.Capacity, ConstPara.AppConfigFile);
            // bool.Parse accepts only "true" or "false" (case ignored); any other setting throws
            // FormatException and startup stops.
            if (bool.Parse(TStrInfo.ToString()))
            {
                SystemAPI.GetPrivateProfileString("ProdTile", "Prod_IcoPath", "F70.ico", TStrInfo,
                                                    TStrInfo.Capacity, ConstPara.AppConfigFile);
                // The icon path is taken relative to the start path. If the file is missing the
                // form keeps its current icon.
                string F70iconpath = ConstPara.AppStartPath + TStrInfo.ToString();
                if (File.Exists(F70iconpath))
                {
                    this.Icon = new Icon(F70iconpath);
                }
            }
            //载入卡类型
            StringBuilder TStrCartName = new StringBuilder(255);
            // The card catalog is read before the project is opened because GetCartValue needs it
            // further down.
            CartXMLOperation.ReadCardList(ConstPara.CartFileName);
            //载入机型配置
            ConstPara.C_AllUnitConf = new UnitConfigList();
            ConstPara.C_AllUnitConfW = new UnitConfigList();
            // Two unit lists are loaded from two files. Which one is used is decided after the
            // project's card is known.
            ConstPara.C_AllUnitConf = UnitXMLOperation.ReadAllUnitConf(ConstPara.XmlFileName);
            ConstPara.C_AllUnitConfW = UnitXMLOperation.ReadAllUnitConf(ConstPara.XmlFileNameW);
            //载入特效配置
            EffectXMLOperation.ReadEffectList(ConstPara.EffectFileName);

            //载入工程
            if (Args.Length > 0 && Args[0] != "" && File.Exists(Args[0]) && Path.GetExtension(Args[0])==".F70Proj")
            {
                // A command-line path is used only if it is non-empty, exists and has the project
                // extension; the == comparison is case-sensitive. Otherwise the last project name
                // is read from config, with an empty default.
                TStrCartName.Append(Args[0]);
            }
            else
            {
                SystemAPI.GetPrivateProfileString("Project", "Project_FileName", "", TStrCartName,
                                                TStrCartName.Capacity, ConstPara.AppConfigFile);
            }
            SystemAPI.GetPrivateProfileString("Message", "Message_Info7", "unknow", TStrInfo,
                                              TStrInfo.Capacity, LanguageFileConf);
            Splash.Status = TStrInfo.ToString();
            // An empty name or a missing file skips opening and creates a new project at the
            // default location instead.
            if (TStrCartName.ToString() != "" && File.Exists(TStrCartName.ToString()))
            {
                //载入工程
                ProjApplication.OpenProj(TStrCartName.ToString(), ConstPara.AppConfigFile);
                ConstPara.ProjCurFile = TStrCartName.ToString();
                ConstPara.ProjCurPath = Path.GetDirectoryName(TStrCartName.ToString());
                // A null result, or a project whose version differs from the running assembly's
                // version, makes InitProjFile create a fresh project under a free numbered name.
                // That call overwrites ProjCurFile and ProjCurPath set just above.
                if (ProjApplication.OutAppProj == null)
                {
                    //初始化到默认工程
                    InitProjFile();
                }
                else if (ProjApplication.OutAppProj.ProjVersion != Assembly.GetExecutingAssembly().GetName().Version)
                {
                    //初始化到默认工程
                    InitProjFile();
                }
                // The application project is taken from OutAppProj after any re-creation by
                // InitProjFile.
                ConstPara.C_AppProj = ProjApplication.OutAppProj;
            }
            else
            {
                // The new project goes to App1 in a fixed subfolder of the user's personal folder.
                // Unlike InitProjFile, this path does not look for a free name.
                string L_File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "F70W", "App1.F70Proj");
                ConstPara.ProjCurFile = L_File;
                // CreateProj receives the current static project, header and data objects as its
                // inputs.
                ProjApplication.CreateProj(ConstPara.C_AppProj, ConstPara.C_FileHeaer,
                                            ConstPara.C_FileData, L_File, ConstPara.AppConfigFile);
                ConstPara.C_AppProj = ProjApplication.OutAppProj;
                ConstPara.ProjCurPath = Path.GetDirectoryName(L_File);
            }

            // Header, data and active area are read from ProjApplication's outputs after whichever
            // path ran. The card and unit lookups below depend on this header.
            ConstPara.C_FileHeaer = ProjApplication.OutSubProjHeader;
            ConstPara.C_FileData = ProjApplication.OutSubProjData;
            ConstPara.C_ActArea = ProjApplication.OutSubActArea;
            SystemAPI.GetPrivateProfileString("Message", "Message_Info8", "unknow", TStrInfo,
                                             TStrInfo.Capacity, LanguageFileConf);
            Splash.Status = TStrInfo.ToString();
            //设置当前卡类型
            CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard);
            //获取工程相关的机型配置
            //载入机型配置
            if (CartXMLOperation.CartCurrent.Index < 100)
            {
                ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConf);
            }
            else
            {
                ConstPara.C_UnitConfig = UnitXMLOperation.GetCurUnit(ConstPara.C_FileHeaer.FileHeaderUnit, ConstPara.C_AllUnitConfW);
            }

            SystemAPI.GetPrivateProfileString("Message", "Message_Info9", "unknow", TStrInfo,
                                            TStrInfo.Capacity, LanguageFileConf);
            Splash.Status = TStrInfo.ToString();
            //设定当前工程相关的配置
            InitCardEff(CartXMLOperation.GetCartValue(ConstPara.C_FileHeaer.FileHeaderCard));
            //显示工程路径
            ShowProjPath();
            SystemAPI.GetPrivateProfileString("Message", "Message_Info10", "unknow", TStrInfo,
                                              TStrInfo.Capacity, LanguageFileConf);
            Splash.Status = TStrInfo.ToString();
            SystemAPI.GetPrivateProfileString("ProdTile", "Prod_Language", "en-US", TStrInfo,
                                             TStrInfo.Capacity, ConstPara.AppConfigFile);
            // The culture is set before LanguageChanged so the interface text reloads for it. A
            // name the system does not know throws CultureNotFoundException.
            Application.CurrentCulture = CultureInfo.GetCultureInfo(TStrInfo.ToString());
            LanguageChanged();
            #region 内核串口
            StringBuilder TStrComName = new StringBuilder(255);
            // If the port name key is absent, its default is the device-not-ready text. That same
            // text is also shown as the status when opening fails.
            SystemAPI.GetPrivateProfileString("SerPort", "Ser_ComName", "设备未就绪", TStrComName,
                                          TStrComName.Capacity, ConstPara.AppConfigFile);
            // The baud rate defaults to 9600 when the key is absent.
            int BaudRate = SystemAPI.GetPrivateProfileInt("SerPort", "Ser_BaudRate", 9600,
                               ConstPara.AppConfigFile);
            ConstPara.C_SerialSend = new SerialSendData(BaudRate);
            // The status bar shows the port name only if ReSerialSendData reports success.
            if (ConstPara.C_SerialSend.ReSerialSendData(TStrComName.ToString()))
            {
                ShowCommStatus(TStrComName.ToString());
            }
            else
            {
                ShowCommStatus("设备未就绪");
            }
            // The timeout handler is attached whether or not the port opened.
            ConstPara.C_SerialSend.TimeOutEvent += new SerialSendData.TimeOutEventHandle(SerialSendTimeOut);
            #endregion
            #region 网口
            ConstPara.CurSocket = new LedSocket();
            // The receive handler is attached before Start, so data arriving as soon as the socket
            // starts has a handler to go to.
            ConstPara.CurSocket.ReceiveEvent += new LedSocket.ReceiveHandle(bsocket_ReceiveEvent);//接收数据
            ConstPara.CurSocket.Start();
            #endregion
            #endregion
        }
        /// <summary>
        /// 初始化工程文件
        /// </summary>
        private void InitProjFile()
        {
            // Looks for an unused numbered file name. Example: if App1 exists, the number becomes
            // 2, the extension and one trailing digit are cut off, and App2 is tried next, then
            // App3, and so on.
            string L_File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "F70W", "App1.F70Proj");
            int L_FileNum = 1;
            while (System.IO.File.Exists(L_File))
            {
                L_FileNum++;
                // The cut removes the extension plus as many characters as the new number has
                // digits before its number is appended.
                L_File = L_File.Substring(0, L_File.Length - ".F70Proj".Length - L_FileNum.ToString().Length);
                L_File += L_FileNum.ToString() + ".F70Proj";
            }
            // The project is created at the free path, and the current file and folder are then
            // pointed at it.
            ProjApplication.CreateProj(ConstPara.C_AppProj, ConstPara.C_FileHeaer, ConstPara.C_FileData, L_File, ConstPara.AppConfigFile);
            ConstPara.ProjCurFile = L_File;
            ConstPara.ProjCurPath = Path.GetDirectoryName(L_File);
        }
        /// <summary>
        /// 释放内部对象
        /// </summary>
        private void DisposeUseVar()
        {
            // Each resource is checked for null, so this can run even if startup stopped before
            // creating all of them. The serial port is closed; the record and data entity objects
            // are disposed.
            if (ConstPara.C_SerialSend != null)
            {
                ConstPara.C_SerialSend.CloseSerPort();
            }
            if (ConstPara.C_RecordDesc != null)
            {
                ConstPara.C_RecordDesc.Dispose();
            }
            if (ConstPara.C_DataEntity != null)
            {
                ConstPara.C_DataEntity.Dispose();
            }
        }
    }
}
