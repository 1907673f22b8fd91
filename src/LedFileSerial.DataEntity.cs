/*
 * Renders display items into bitmaps. SetTemperatureBmp lays out an optional label, a temperature
 * field and a humidity field on a black canvas sized to the item, either stacked in rows or side
 * by side in one row, and stores the result on the entity. PictDrawRotOrZomBit loads a picture
 * from the project resource folder, records its original size, applies the chosen rotation or
 * flip, and can copy a sub-rectangle into a new bitmap. Both read their settings from parameter
 * objects and write results back to them.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        #region 温度资料

        /// <summary>
        /// 设置温度控件BMP
        /// </summary>
        private void SetTemperatureBmp(DataEntity pden)
        {
            // A null entity leaves everything untouched and no bitmap is assigned.
            if (pden == null)
            {
                return;
            }
            int vitem = 0;
            int vstartTop = 0;
            int vTopOffset = 0;
            int vLeftOffset = 0;
            int vvalueX = 0;
            int vmaxwidth = 0;
            // The cast throws if the entity's parameter object is not a TemperatureObj.
            DataEntityParaObj.TemperatureObj obj = (DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
            BorderConfig vborider = EffectXMLOperation.GetCurBorder(obj.S_BorderEff);
            Bitmap vbmp = new Bitmap(obj.S_Width, obj.S_Height);

            Graphics vgs = Graphics.FromImage(vbmp);
            vgs.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            vgs.Clear(System.Drawing.Color.Black);

            Brush vbrush = new SolidBrush(F70BaseStatic.IndextoColor(obj.S_TextColor));
            // Index 0 serves as the row height, index 2 as a per-character step for placing the
            // decimal point and unit, and index 1 only when centring the temperature row.
            int[] vwidths = UserAPI.GetSizeByFont(obj.S_Font);
            // Counts the visible items and sums their widths, measuring the fixed samples "+30.0"
            // and "60.2" plus the unit, so the layout does not depend on live readings.
            if (obj.S_TextShow)
            {
                vitem++;
                vmaxwidth += (int)vgs.MeasureString(obj.S_Text, obj.S_Font).Width;
            }
            if (obj.S_ShowTemperature)
            {
                vitem++;
                vmaxwidth += (int)vgs.MeasureString("+30.0" + obj.S_TemperatureStr, obj.S_Font).Width;
            }
            if (obj.S_ShowHumidity)
            {
                vitem++;
                vmaxwidth += (int)vgs.MeasureString("60.2" + obj.S_HumidityStr, obj.S_Font).Width;
            }
            if (obj.S_IsMuli)
            {
                // Stacked rows get equal gaps above, between and below them, e.g. height 32, two
                // items, row height 12 gives (32-24)/3 = 2, so rows start at 2 and 16.
                vTopOffset = (obj.S_Height - vitem * vwidths[0]) / (vitem + 1);
            }
            else
            {
                // A single row is centred vertically by row height and horizontally by the summed
                // item widths.
                vTopOffset = (obj.S_Height - vwidths[0]) / 2;
                vLeftOffset = (obj.S_Width - vmaxwidth) / 2;
                if (vLeftOffset < 0) { vLeftOffset = 0; }
            }
            // Content taller than the canvas starts at the top instead of a negative offset.
            if (vTopOffset < 0) { vTopOffset = 0; }
            vstartTop = vTopOffset;
            if (obj.S_TextShow)
            {
                vbrush = new SolidBrush(F70BaseStatic.IndextoColor(obj.S_TextColor));
                SizeF vsize = vgs.MeasureString(obj.S_Text, obj.S_Font);
                vvalueX = (int)vsize.Width;
                if (obj.S_IsMuli)
                {
                    // In stacked mode each row is centred on its own width.
                    vLeftOffset = (int)(obj.S_Width - vgs.MeasureString(obj.S_Text, obj.S_Font).Width) / 2;
                    vgs.DrawString(obj.S_Text, obj.S_Font, vbrush, new Point(vLeftOffset,
                        vstartTop));
                    vstartTop += vTopOffset + vwidths[0];
                }
                else
                {
                    vgs.DrawString(obj.S_Text, obj.S_Font, vbrush, new Point(vLeftOffset,
                        vstartTop), StringFormat.GenericTypographic);
                    // In single-row mode the next item starts right after this one's measured
                    // width.
                    vLeftOffset += vvalueX;
                }
            }
            if (obj.S_ShowTemperature)
            {
                string vs1 = "+30.0" + obj.S_TemperatureStr;
                SizeF vsize = vgs.MeasureString(vs1, obj.S_Font);
                vvalueX = (int)vsize.Width;
                vbrush = new SolidBrush(F70BaseStatic.IndextoColor(obj.S_TemperatureColor));
                if (obj.S_IsMuli)
                {
                    // Centres the temperature row assuming a width of vwidths[1] plus five steps,
                    // e.g. width 64 with 8 and 6 gives 13, so the point lands at 31 and the unit
                    // at 43.
                    vLeftOffset = (obj.S_Width - (vwidths[1] + vwidths[2] * 5)) / 2;
                    vgs.DrawString(".", obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 3,
                        vstartTop), StringFormat.GenericTypographic);
                    vgs.DrawString(obj.S_TemperatureStr, obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 5,
                        vstartTop), StringFormat.GenericTypographic);
                    vstartTop += vTopOffset + vwidths[0];
                }
                else
                {
                    vgs.DrawString(".", obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 3,
                        vstartTop), StringFormat.GenericTypographic);
                    vgs.DrawString(obj.S_TemperatureStr, obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 5,
                        vstartTop), StringFormat.GenericTypographic);
                    // Advances by the sample string's width so humidity follows in the same row.
                    vLeftOffset += vvalueX;
                }
            }
            if (obj.S_ShowHumidity)
            {
                string vs1 = "60.2" + obj.S_HumidityStr;
                vvalueX = (int)vgs.MeasureString(vs1, obj.S_Font).Width;
                vbrush = new SolidBrush(F70BaseStatic.IndextoColor(obj.S_HumidityColor));
                if (obj.S_IsMuli)
                {
                    // Humidity is centred on five character steps, with the point two steps in and
                    // the unit four steps in.
                    vLeftOffset = (obj.S_Width - (vwidths[2] * 5)) / 2;
                    vgs.DrawString(".", obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 2,
                        vstartTop), StringFormat.GenericTypographic);
                    vgs.DrawString(obj.S_HumidityStr, obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 4,
                       vstartTop), StringFormat.GenericTypographic);
                    vstartTop += vTopOffset + vwidths[0];
                }
                else
                {
                    vgs.DrawString(".", obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 2,
                        vstartTop), StringFormat.GenericTypographic);
                    vgs.DrawString(obj.S_HumidityStr, obj.S_Font, vbrush, new Point(vLeftOffset + vwidths[2] * 4,
                       vstartTop), StringFormat.GenericTypographic);
                }
            }
            // The Graphics is released before the bitmap is handed to the entity, which then holds
            // it.
            vgs.Dispose();
            pden.DataEntityBitmap = vbmp;
        }

        #endregion 

        #region 按比例和旋转画图
        /// <summary>
        /// 按比例和旋转画图
        /// </summary>
        private Bitmap PictDrawRotOrZomBit(DataEntity pden, DataEntityParaObj.PictParaObj ppara)
        {
            Bitmap vnewBit;
            string vs1 = ProjApplication.ProjResource + pden.DataEntityStr;
            Bitmap vbit = new Bitmap(vs1);
            // Stored before rotating, so for 90 or 270 degrees it keeps the unswapped width and
            // height.
            ppara.S_PicOldSize = new Size(vbit.Width, vbit.Height);
            // Only these five transforms are applied; any other value leaves the image as loaded.
            switch (ppara.S_PicRote)
            {
                case RotateFlipType.Rotate90FlipNone:
                    vbit.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case RotateFlipType.Rotate180FlipNone:
                    vbit.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case RotateFlipType.Rotate270FlipNone:
                    vbit.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case RotateFlipType.RotateNoneFlipX:
                    vbit.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;
                case RotateFlipType.Rotate180FlipX:
                    vbit.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
            }
            if (ppara.S_IsAutoZoom == false)
            {
                // Without zoom the loaded, transformed bitmap itself is returned, and the caller
                // owns it.
                vnewBit = vbit;
            }
            else
            {
                vnewBit = new Bitmap(ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height);
                Graphics vgs = Graphics.FromImage(vnewBit);
                // Copies S_PicZoomRec, taken in the rotated image's pixel coordinates, onto the
                // whole new bitmap, so its size equals that rectangle.
                vgs.DrawImage(vbit, new Rectangle(0, 0, ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height),
                    ppara.S_PicZoomRec, GraphicsUnit.Pixel);
                vgs.Dispose();
                // The source is disposed once copied because only the new bitmap is returned.
                vbit.Dispose();
            }
            return vnewBit;
        }
        #endregion
    }
}
