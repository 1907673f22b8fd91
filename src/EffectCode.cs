/*
 * Renders text entities into bitmaps for the LED display. F60XCreateViewBit takes the RTF of a
 * single- or multi-text entity and calls ComPosByRTf, which uses SaveTxtSize to lay every
 * character out on one row. The layout goes into the shared static _TextPos list, _TextMaxHeight
 * and _TextPicWith. F60XCreateViewBit then paints those characters, snaps each colour channel to
 * fully on or off, and keeps the result in _ElemTempBit. F60XGetSTextBitmapUpdate and
 * F60XGetMTextBitmapUpdate pick a layout from the entity's run-effect string: a wide strip for the
 * sideways effects, or a full-height image otherwise. The two GetSubBitmap overloads find
 * non-black row bands and place them within a target height by an alignment code of 0, 1 or 2.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TelveNo.F60
{
    /// <summary>
    /// 文件串口
    /// </summary>
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 效果编码
        /// </summary>
        public static partial class EffectCode
        {
            /// <summary>
            /// 获取单文本图像
            /// </summary>
            /// <param name="pden">实体对象</param>
            /// <returns></returns>
            public static void F60XCreateViewBit(DataEntity pden)
            {
                //提取文本信息
                string vRtf = string.Empty;
                // Only the two text kinds supply RTF; a Table entity leaves vRtf empty, and
                // ComPosByRTf still runs on it.
                switch (pden.DataEntityType)
                {
                    case DataEntity.EntityType.SText:
                        DataEntityParaObj.STextParaObj vST = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                        vRtf = vST.S_RTF;
                        break;
                    case DataEntity.EntityType.MText:
                        DataEntityParaObj.MTextParaObj vMT = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                        vRtf = vMT.S_RTF;
                        break;
                    case DataEntity.EntityType.Table:
                        DataEntityParaObj.MTableParaObj vMst = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                        break;
                }
                //计算文本坐标
                ComPosByRTf(vRtf);
                // An empty layout skips drawing and takes the else branch, which drops the
                // previous _ElemTempBit so no stale image is left behind.
                if (_TextPos.Count > 0)
                {
                    int vWith = _TextPicWith;
                    // Rounds the strip width up to a whole number of entity widths. For example,
                    // text 150 px wide on a 64 px entity gives 150 % 64 = 22, so the width becomes
                    // (150 / 64 + 1) * 64 = 192, which is three screens.
                    if (vWith % pden.DataEntitySize.Width != 0)
                    {
                        vWith = ((vWith / pden.DataEntitySize.Width) + 1) * pden.DataEntitySize.Width;
                    }
                    // The canvas is the entity height tall and starts black; black is later
                    // treated as transparent and as "no pixel".
                    Bitmap vTBit = new Bitmap(vWith, pden.DataEntitySize.Height, PixelFormat.Format32bppRgb);
                    System.Drawing.Graphics vGr = Graphics.FromImage(vTBit);
                    vGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    vGr.Clear(Color.Black);
                    // Centres the tallest character vertically. Every character shares this
                    // baseline offset, and HTAlign only shifts it within the _TextMaxHeight band.
                    float vY = (pden.DataEntitySize.Height - _TextMaxHeight) / 2.0f;//所有文本位置相同
                    //画文字
                    System.Drawing.Pen vPen = new Pen(Color.Red);
                    Brush vFBrush = new SolidBrush(Color.Black);
                    Brush vTBrush = new SolidBrush(Color.Red);
                    int vFor = 0;
                    do
                    {
                        // The do-while is safe because the enclosing check guarantees at least one
                        // entry. Each entry's colours replace the pen and brushes used to draw it.
                        HText vHT = (HText)_TextPos[vFor];                       
                        vPen = new Pen(vHT.HTFColor);
                        vFBrush = new SolidBrush(vHT.HTBColor);
                        vTBrush = new SolidBrush(vHT.HTFColor);
                        //底色
                        vGr.FillRectangle(vFBrush, vHT.HTRec.X, vHT.HTRec.Y, vHT.HTRec.Width, pden.DataEntitySize.Height);
                        // Vertical fonts, whose family names ComPosByRTf prefixed with "@", are
                        // drawn as a path. This lets the glyph be rotated instead of being drawn
                        // with DrawString.
                        if (vHT.HTFont.GdiVerticalFont)
                        {
                            Matrix vM = new Matrix();
                            GraphicsPath vPath = new GraphicsPath();
                            vPath.AddString(vHT.HTCahr, vHT.HTFont.FontFamily, (int)vHT.HTFont.Style, vHT.HTFont.Size, vHT.HTLocation, System.Drawing.StringFormat.GenericDefault);
                            // Rotates the outline a quarter turn counter-clockwise about its own
                            // drawing point. The translations below then move it back into the
                            // column, with the shift depending on HTAlign.
                            vM.RotateAt(-90, vHT.HTLocation);
                            // HTAlign 0, 1 and 2 come from a negative, positive and zero RTF
                            // character offset. They pull the rotated glyph to the top, middle or
                            // bottom of the _TextMaxHeight band, using the 1.125 and 0.125
                            // multiples of the glyph height.
                            if (vHT.HTAlign == 0)
                            {
                                vM.Translate(-vY - (float)(vHT.HTRec.Height * 1.125), (float)(vHT.HTRec.Height * 0.125));
                            }
                            else if (vHT.HTAlign == 1)
                            {
                                vM.Translate(-vY - (float)(vHT.HTRec.Height * 1.125) + (vHT.HTRec.Height - _TextMaxHeight) / 2, (float)(vHT.HTRec.Height * 0.125));
                            }
                            else if (vHT.HTAlign == 2)
                            {
                                vM.Translate(-vY - _TextMaxHeight - (float)(vHT.HTRec.Height * 0.125), (float)(vHT.HTRec.Height * 0.125));
                            }
                            vPath.Transform(vM);
                            // Both outlines and fills the path, so thin strokes still light whole
                            // pixels.
                            vGr.DrawPath(vPen, vPath);
                            vGr.FillPath(vTBrush, vPath);
                            vPath.Dispose();
                            vM.Dispose();
                        }
                        else
                        {
                            //绘制文字
                            if (vHT.HTAlign == 0)
                            {
                                // Shifts a glyph shorter than the tallest one within the band by a
                                // fraction of the height difference: -0.125 for align 0, 0.375 for
                                // align 1, 0.875 for align 2. For example, a difference of 8 px
                                // puts the glyph 1 px above, 3 px below, or 7 px below the shared
                                // baseline.
                                vGr.DrawString(vHT.HTCahr, vHT.HTFont, vTBrush, vHT.HTLocation.X, vY - (_TextMaxHeight - vHT.HTRec.Height) * 0.125f + vHT.HTLocation.Y);
                            }
                            else if (vHT.HTAlign == 1)
                            {
                                vGr.DrawString(vHT.HTCahr, vHT.HTFont, vTBrush, vHT.HTLocation.X, vY + (_TextMaxHeight - vHT.HTRec.Height) * 0.375f + vHT.HTLocation.Y);
                            }
                            else if (vHT.HTAlign == 2)
                            {
                                vGr.DrawString(vHT.HTCahr, vHT.HTFont, vTBrush, vHT.HTLocation.X, vY + (_TextMaxHeight - vHT.HTRec.Height) * 0.875f + vHT.HTLocation.Y);
                            }
                        }

                        vFor++;
                    }
                    while (vFor < _TextPos.Count);
                    // All drawing is finished here, before the pixels are locked and read below.
                    vGr.Dispose();
                    vPen.Dispose();
                    vFBrush.Dispose();
                    vTBrush.Dispose();
                    #region 处理单位背景
                    //处理单位背景
                    int vWidth = vTBit.Width;//宽度
                    int vHeight = vTBit.Height;//高度
                    // Reads the drawn strip and writes a same-size copy. The pixel loop depends on
                    // both being locked as 32-bit RGB.
                    BitmapData vBData = vTBit.LockBits(new System.Drawing.Rectangle(0, 0, vWidth, vHeight), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);//LockBit图片
                    Bitmap vTarbmp = new Bitmap(vWidth, vHeight, PixelFormat.Format32bppRgb);
                    BitmapData vTarData = vTarbmp.LockBits(new System.Drawing.Rectangle(0, 0, vWidth, vHeight), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);//LockBit图片
                    IntPtr Iptr = vBData.Scan0;
                    unsafe
                    {
                        // In 32bpp data the bytes run blue, green, red, then an unused fourth
                        // byte. Index 2 is red, 1 is green and 0 is blue.
                        byte* Ptr = (byte*)Iptr.ToPointer();
                        byte* tPtr = (byte*)vTarData.Scan0.ToPointer();
                        for (int Y = 0; Y < vHeight; Y++)
                        {
                            for (int X = 0; X < vWidth; X++)
                            {
                                // Each channel becomes 0 or 255. Anti-aliased or mixed colours
                                // therefore collapse to the eight pure on/off combinations an LED
                                // panel can show; for example, (120, 0, 30) becomes (255, 0, 255).
                                if (Ptr[2] != 0)
                                {
                                    tPtr[2] = 255;
                                }
                                else
                                {
                                    tPtr[2] = 0;
                                }
                                if (Ptr[1] != 0)
                                {
                                    tPtr[1] = 255;
                                }
                                else
                                {
                                    tPtr[1] = 0;
                                }
                                //有颜色的地方都是不透明
                                if (Ptr[0] != 0)
                                {
                                    tPtr[0] = 255;
                                }
                                else
                                {
                                    tPtr[0] = 0;
                                }
                                // At four bytes per pixel a row has no padding. Stepping the
                                // pointers continuously therefore walks row after row without
                                // using the stride.
                                Ptr += 4;
                                tPtr += 4;
                            }//X
                        }//Y
                    }//U
                    vTarbmp.UnlockBits(vTarData);
                    vTBit.UnlockBits(vBData);
                    // Marks pure black as transparent, so only lit pixels stay opaque before the
                    // copy onto _ElemTempBit.
                    vTarbmp.MakeTransparent(Color.Black);
                    #endregion
                    // _ElemTempBit is shared static state. The old bitmap is disposed before the
                    // new one replaces it, and this class owns it until the next call.
                    if (_ElemTempBit != null)
                        _ElemTempBit.Dispose();
                    _ElemTempBit = new Bitmap(vWidth, vHeight, PixelFormat.Format32bppRgb);
                    Graphics vGrs = Graphics.FromImage(_ElemTempBit);
                    vGrs.Clear(Color.Black);
                    vGrs.DrawImage(vTarbmp, 0, 0);
                    vGrs.Dispose();
                    vTBit.Dispose();
                    vTarbmp.Dispose();
                }
                else
                {
                    // With no characters there is nothing to show, so the cached image is released
                    // and set to null. Readers must check for null.
                    if (_ElemTempBit != null)
                    {
                        _ElemTempBit.Dispose();
                        _ElemTempBit = null;
                    }
                }
            }
            /// <summary>
            /// 计算文本坐标
            /// </summary>
            /// <param name="prtf">RTF内容</param>
            /// <returns></returns>
            public static void ComPosByRTf(string prtf)
            {
                // Resets the shared layout state that SaveTxtSize accumulates. _TextPicWith is
                // only reassigned when the RTF has text.
                _TextMaxHeight = 0;
                Font REY = new Font("宋体", 100F, GraphicsUnit.Pixel);
                // Pixels per point at the current screen DPI, found by comparing a 100 px font's
                // Size with its SizeInPoints. At 96 DPI, 100 px is 75 pt, giving 1.333, so a 12 pt
                // RTF character is sized to 16 px.
                float vRetf = REY.Size / REY.SizeInPoints;
                REY.Dispose();
                PointF vCurPot = new PointF(0, 0);
                RichTextBox richTxt = new RichTextBox();
                richTxt.BackColor = Color.Black;
                // The RichTextBox is only a parser. Its per-character selection properties supply
                // font, colours and offset for each character.
                richTxt.Rtf = prtf;
                // The list is reused across calls, so earlier layout entries are always cleared
                // before new ones are added.
                if (_TextPos != null)
                {
                    _TextPos.Clear();
                }
                else
                {
                    _TextPos = new ArrayList();
                }
                int vLenth = richTxt.TextLength;
                if (vLenth > 0)
                {
                    // Selecting one character at a time gives each character its own font, colours
                    // and offset, even inside mixed-format text.
                    for (int vFor = 0; vFor < vLenth; vFor++)
                    {
                        HText vHT = new HText();
                        richTxt.Select(vFor, 1);
                        vHT.HTCahr = richTxt.SelectedText;
                        // GdiVerticalFont marks an "@" vertical face. The "@" prefix is kept so
                        // the rebuilt pixel-unit font is vertical too, and F60XCreateViewBit takes
                        // its rotated-path branch.
                        if (richTxt.SelectionFont.GdiVerticalFont)
                        {
                            vHT.HTFont = new Font("@" + richTxt.SelectionFont.FontFamily.Name, richTxt.SelectionFont.Size * vRetf, richTxt.SelectionFont.Style, GraphicsUnit.Pixel);
                        }
                        else
                        {
                            vHT.HTFont = new Font(richTxt.SelectionFont.FontFamily.Name, richTxt.SelectionFont.Size * vRetf, richTxt.SelectionFont.Style, GraphicsUnit.Pixel);
                        }
                        vHT.HTFColor = richTxt.SelectionColor;
                        vHT.HTBColor = richTxt.SelectionBackColor;
                        // Subscript (negative offset) maps to 0, superscript (positive) to 1, and
                        // normal text (zero) to 2. These are the codes the drawing code uses for
                        // top, middle and bottom placement.
                        if (richTxt.SelectionCharOffset < 0)
                        {
                            vHT.HTAlign = 0;
                        }
                        else if (richTxt.SelectionCharOffset == 0)
                        {
                            vHT.HTAlign = 2;
                        }
                        else if (richTxt.SelectionCharOffset > 0)
                        {
                            vHT.HTAlign = 1;
                        }
                        // vCurPot stays at (0,0). SaveTxtSize places every character after the
                        // previous one's right edge, so all text lies on one row and line breaks
                        // in the RTF are not honoured.
                        SaveTxtSize(vHT, vCurPot);
                    }
                    // The last character's right edge is the total strip width, rounded up. For
                    // example, a right edge of 149.2 gives 150.
                    RectangleF vrec = ((HText)_TextPos[_TextPos.Count - 1]).HTRec;
                    _TextPicWith = (int)Math.Ceiling(vrec.Right);
                }
                richTxt.Dispose();
            }
            private static void SaveTxtSize(HText hText, PointF _richCurPot)
            {
                string vNew = "";
                if (hText.HTCahr == " ")
                {
                    vNew = "H";
                }
                else if (hText.HTCahr == "　")
                {
                    vNew = "国";
                }
                else
                {
                    vNew = hText.HTCahr;
                }
                // Measures only the first character, inside an effectively unbounded layout box,
                // so no wrapping or clipping affects the result.
                CharacterRange[] vChrRanges = new CharacterRange[1];
                vChrRanges[0] = new CharacterRange(0, 1);
                RectangleF vMRec = new RectangleF(0, 0, float.MaxValue, float.MaxValue);
                StringFormat vStrF = new StringFormat();
                vStrF.SetMeasurableCharacterRanges(vChrRanges);
                Bitmap tempBit = new Bitmap(1, 1);
                Graphics tempGrap = Graphics.FromImage(tempBit);
                Region[] vRigon = new Region[1];
                vRigon = tempGrap.MeasureCharacterRanges(vNew, hText.HTFont, vMRec, vStrF);
                // vCharRect is the glyph's box relative to the drawing origin, including the
                // font's leading offset in X and Y.
                RectangleF vCharRect = vRigon[0].GetBounds(tempGrap);
                tempGrap.Dispose();
                tempBit.Dispose();
                #region 确定文本属性坐标信息
                // A vertical glyph is drawn rotated, so its measured width and height swap roles:
                // the height becomes the column width, and the width is what competes for
                // _TextMaxHeight.
                if (hText.HTFont.GdiVerticalFont)
                {
                    //当前文字区域
                    if (_TextPos.Count > 0)
                    {
                        // Each character starts at the previous entry's right edge, which packs
                        // the characters left to right with no extra gap.
                        RectangleF vRitf = ((HText)_TextPos[_TextPos.Count - 1]).HTRec;
                        hText.HTRec = new RectangleF(vRitf.Right, _richCurPot.Y, vCharRect.Height, vCharRect.Width);

                    }
                    else
                    {
                        hText.HTRec = new RectangleF(_richCurPot.X, _richCurPot.Y, vCharRect.Height, vCharRect.Width);
                    }
                    //绘制文字坐标位置
                    if (_TextPos.Count == 0)
                    {
                        // Subtracting the glyph box offset sets the drawing origin so the inked
                        // box, not the origin, lands at HTRec. For example, a box starting at X =
                        // 2 under a previous right edge of 40 is drawn from X = 38.
                        hText.HTLocation = new PointF(_richCurPot.X - vCharRect.X, hText.HTRec.Y - vCharRect.Y);
                    }
                    else
                    {
                        RectangleF vRitf = ((HText)_TextPos[_TextPos.Count - 1]).HTRec;
                        hText.HTLocation = new PointF(vRitf.Right - vCharRect.X, hText.HTRec.Y - vCharRect.Y);
                    }
                    //最大文本高度
                    _TextMaxHeight = Math.Max(_TextMaxHeight, vCharRect.Width);
                }
                else
                {
                    //当前文字区域
                    if (_TextPos.Count > 0)
                    {
                        // Same chaining for normal fonts, with the measured width and height used
                        // as they are.
                        RectangleF vRitf = ((HText)_TextPos[_TextPos.Count - 1]).HTRec;
                        hText.HTRec = new RectangleF(vRitf.Right, _richCurPot.Y, vCharRect.Width, vCharRect.Height);

                    }
                    else
                    {
                        hText.HTRec = new RectangleF(_richCurPot.X, _richCurPot.Y, vCharRect.Width, vCharRect.Height);
                    }
                    //绘制文字坐标位置
                    if (_TextPos.Count == 0)
                    {
                        // Location and the running maximum height are worked out before the entry
                        // is appended. "Previous entry" therefore still means the last character
                        // already in _TextPos.
                        hText.HTLocation = new PointF(_richCurPot.X - vCharRect.X, hText.HTRec.Y - vCharRect.Y);
                    }
                    else
                    {
                        RectangleF vRitf = ((HText)_TextPos[_TextPos.Count - 1]).HTRec;
                        hText.HTLocation = new PointF(vRitf.Right - vCharRect.X, hText.HTRec.Y - vCharRect.Y);
                    }
                    //最大文本高度
                    _TextMaxHeight = Math.Max(_TextMaxHeight, vCharRect.Height);
                }
                #endregion
                //对象属性赋值
                _TextPos.Add(hText);
            }

            //----------------------------------------效果码----------------------------------------------------------------------------------- 

            /// <summary>
            /// 生成实体单文本图像
            /// </summary>
            /// <param name="pden">实体对象</param>
            /// <returns></returns>
            public static Bitmap F60XGetSTextBitmapUpdate(DataEntity pden)
            {
                //获取编程效果
                string vRunEff = "";
                //对齐方式-最后对齐
                System.Drawing.ContentAlignment vAlinLast = new System.Drawing.ContentAlignment();
                // This entity-sized bitmap is only the initial value. Each matched effect case
                // assigns a new bitmap.
                Bitmap vReturnBit = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);//生成新图像
                DataEntityParaObj.STextParaObj tST = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                vRunEff = tST.S_RunEff;
                // The effect name is matched as an exact string. The four sideways-move effects
                // build a strip one entity high, the two vertical-scroll effects a full-height
                // image, and anything else takes the default.
                switch (vRunEff)
                {
                    case "向左连移":
                    case "向右移动":
                    case "向右连移":
                    case "向左移动":
                        // The sideways effects start from the single-line rich-text image, passed
                        // through UserAPI.GetVaildBitmap. The result keeps that image's width but
                        // is cut to the entity height.
                        Bitmap vOld = UserAPI.GetVaildBitmap(SRichTextBoxToBitmapUpdate(pden));
                        vReturnBit = new Bitmap(vOld.Width, pden.DataEntitySize.Height);
                        Graphics vGr = Graphics.FromImage(vReturnBit);
                        vGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vGr.Clear(Color.Black);
                        vAlinLast = tST.S_Align;
                        // Only the vertical part of S_Align matters here. Left, centre and right
                        // variants of a row are handled alike, and the image always starts at X =
                        // 0.
                        switch (vAlinLast)
                        {
                            case System.Drawing.ContentAlignment.TopLeft:
                            case System.Drawing.ContentAlignment.TopCenter:
                            case System.Drawing.ContentAlignment.TopRight:
                                vGr.DrawImage(vOld, new Point(0, 0));
                                break;
                            case System.Drawing.ContentAlignment.MiddleLeft:
                            case System.Drawing.ContentAlignment.MiddleCenter:
                            case System.Drawing.ContentAlignment.MiddleRight:
                                // A shorter image is centred. A taller one is cropped evenly from
                                // top and bottom; for example, height 20 on a 16 px entity copies
                                // source rows 2 to 17.
                                int vSub = pden.DataEntitySize.Height - vOld.Height;
                                if (vSub >= 0)
                                {
                                    vGr.DrawImage(vOld, new Point(0, (pden.DataEntitySize.Height - vOld.Height) / 2));
                                }
                                else
                                {
                                    vGr.DrawImage(vOld, new Rectangle(0, 0, vOld.Width, pden.DataEntitySize.Height), new Rectangle(0, (vOld.Height - pden.DataEntitySize.Height) / 2, vOld.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
                                }
                                break;
                            case System.Drawing.ContentAlignment.BottomLeft:
                            case System.Drawing.ContentAlignment.BottomCenter:
                            case System.Drawing.ContentAlignment.BottomRight:
                                // A shorter image is pushed to the bottom. A taller one keeps its
                                // last entity-height rows; for example, height 20 on 16 copies
                                // rows 4 to 19.
                                int vSub2 = pden.DataEntitySize.Height - vOld.Height;
                                if (vSub2 >= 0)
                                {
                                    vGr.DrawImage(vOld, new Point(0, pden.DataEntitySize.Height - vOld.Height));
                                }
                                else
                                {
                                    vGr.DrawImage(vOld, new Rectangle(0, 0, vOld.Width, pden.DataEntitySize.Height), new Rectangle(0, vOld.Height - pden.DataEntitySize.Height, vOld.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
                                }
                                break;
                        }
                        vGr.Dispose();
                        vOld.Dispose();
                        break;
                    case "向上连移":
                    case "向下连移":
                        // The vertical scroll effects keep the full rendered height, clipped to
                        // the entity width, so the scroll can travel the whole text.
                        Bitmap vOld1 = MRichTextBoxToBitmapUpdate(pden);
                        vReturnBit = new Bitmap(pden.DataEntitySize.Width, vOld1.Height);
                        Graphics vTem = Graphics.FromImage(vReturnBit);
                        vTem.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vTem.Clear(Color.Black);
                        vTem.DrawImage(vOld1, new Point(0, 0));
                        vTem.Dispose();
                        vOld1.Dispose();
                        break;
                    default:
                        #region 获取位图并偏移
                        // Other effects use the same full-height layout, built from the rich-text
                        // image with the extra true argument.
                        Bitmap vReturnBoj = MRichTextBoxToBitmapUpdate(pden, true);
                        vReturnBit = new Bitmap(pden.DataEntitySize.Width, vReturnBoj.Height);
                        Graphics vGrs = Graphics.FromImage(vReturnBit);
                        vGrs.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vGrs.Clear(Color.Black);
                        vGrs.DrawImage(vReturnBoj, new Point(0, 0));
                        vReturnBoj.Dispose();
                        vGrs.Dispose();
                        #endregion
                        break;
                }
                return vReturnBit;
            }

            /// <summary>
            /// 生成实体多文本图像
            /// </summary>
            /// <param name="pden">实体对象</param>
            /// <returns></returns>
            public static Bitmap F60XGetMTextBitmapUpdate(DataEntity pden)
            {
                //获取编程效果
                string vRunEff = "";
                // The multi-text version follows the same effect dispatch, but the sideways
                // effects lay its pages out in a row.
                Bitmap vReturnBit = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);//生成新图像
                DataEntityParaObj.MTextParaObj tST = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                vRunEff = tST.S_RunEff;
                switch (vRunEff)
                {
                    case "向左连移":
                    case "向右移动":
                    case "向右连移":
                    case "向左移动":
                        Bitmap vOld = MRichTextBoxToBitmapUpdate(pden, true);
                        // Cuts the tall rendered text into entity-height pages and sets them side
                        // by side for sideways scrolling. For example, a 64 x 16 entity with a 50
                        // px image gives 50 / 16 = 3 pages in a 192 x 16 strip; the last 2 rows
                        // are dropped by integer division.
                        int vNum = vOld.Height / pden.DataEntitySize.Height;
                        vReturnBit = new Bitmap(pden.DataEntitySize.Width * vNum, pden.DataEntitySize.Height);
                        Graphics vGr = Graphics.FromImage(vReturnBit);
                        vGr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vGr.Clear(Color.Black);
                        for (int vFor = 0; vFor < vNum; vFor++)
                        {
                            // Page vFor comes from source rows vFor * height onward and goes to
                            // column vFor * width.
                            vGr.DrawImage(vOld, new Rectangle(vFor * pden.DataEntitySize.Width, 0, pden.DataEntitySize.Width, pden.DataEntitySize.Height), new Rectangle(0, vFor * pden.DataEntitySize.Height, pden.DataEntitySize.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
                        }
                        vGr.Dispose();
                        vOld.Dispose();
                        break;
                    case "向上连移":
                    case "向下连移":
                        // Vertical scrolling keeps the multi-line image whole, clipped to the
                        // entity width.
                        Bitmap vOld1 = MRichTextBoxToBitmapUpdate(pden);
                        vReturnBit = new Bitmap(pden.DataEntitySize.Width, vOld1.Height);
                        Graphics vTem = Graphics.FromImage(vReturnBit);
                        vTem.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vTem.Clear(Color.Black);
                        vTem.DrawImage(vOld1, new Point(0, 0));
                        vTem.Dispose();
                        vOld1.Dispose();
                        break;
                    default:
                        #region 获取位图并偏移
                        // The default layout matches the single-text default: entity width, full
                        // rendered height.
                        Bitmap vReturnBoj = MRichTextBoxToBitmapUpdate(pden, true);
                        vReturnBit = new Bitmap(pden.DataEntitySize.Width, vReturnBoj.Height);
                        Graphics vGrs = Graphics.FromImage(vReturnBit);
                        vGrs.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        vGrs.Clear(Color.Black);
                        vGrs.DrawImage(vReturnBoj, new Point(0, 0));
                        vGrs.Dispose();
                        vReturnBoj.Dispose();
                        #endregion
                        break;
                }
                return vReturnBit;
            }
            //获取裁剪部分位图
            public static Bitmap GetSubBitmap(Bitmap psourbmp, Size psize, int palign)
            {
                // Cuts out the first horizontal band of non-black rows and places it in a bitmap
                // psize.Height tall. Despite their names, vButtom is the band's first row and vTop
                // the first blank row after it. Only psize.Height is used from psize.
                int vTop = 0;
                int vButtom = 0;
                int vWidth = psourbmp.Width;
                int vHeight = psourbmp.Height;
                // Finds the first row holding any non-black pixel, where any of R, G or B is
                // non-zero; alpha is ignored.
                for (int vY = 0; vY < vHeight; vY++)
                {
                    for (int vX = 0; vX < vWidth; vX++)
                    {
                        Color vOver = psourbmp.GetPixel(vX, vY);
                        if (vOver.R != 0 || vOver.G != 0 || vOver.B != 0)
                        {
                            vButtom = vY;
                            break;
                        }
                    }
                    // Zero doubles as "not found", so ink on row 0 does not stop the scan. The
                    // outer loop continues until an inked row after row 0 sets vButtom.
                    if (vButtom != 0)
                    {
                        break;
                    }
                }
                bool isHavePix = false;
                // From the band start, looks for the first row that is black all the way across;
                // that row ends the band.
                for (int vX = vButtom; vX < vHeight; vX++)
                {
                    isHavePix = true;
                    for (int vY = 0; vY < vWidth; vY++)
                    {
                        Color vOver = psourbmp.GetPixel(vY, vX);
                        if (vOver.R != 0 || vOver.G != 0 || vOver.B != 0)
                        {
                            isHavePix = false;
                            break;
                        }
                    }
                    if (isHavePix)
                    {
                        vTop = vX;
                        isHavePix = false;
                        break;
                    }

                }
                // The band height is the first blank row minus the first inked row. If no blank
                // row follows, or nothing was found, vTop stays 0 and the source object itself is
                // returned rather than a new bitmap, so callers must not dispose both.
                int vRemian = vTop - vButtom;
                if (vRemian <= 0)
                {
                    return psourbmp;
                }
                // Copies just the band, at full source width, into its own bitmap.
                Bitmap vTempBit = new Bitmap(vWidth, vRemian);
                Graphics vGrSource = Graphics.FromImage(vTempBit);
                vGrSource.DrawImage(psourbmp, new Rectangle(0, 0, vWidth, vRemian), new Rectangle(0, vButtom, vWidth, vRemian), GraphicsUnit.Pixel);
                vGrSource.Dispose();
                //开始处理剩余部分
                int vTarHeigth = psize.Height;
                Bitmap vReBit = new Bitmap(vWidth, vTarHeigth);
                Graphics vReGr = Graphics.FromImage(vReBit);
                vReGr.Clear(Color.Black);
                // 0 places the band at the top, 1 centres it, 2 puts it at the bottom; any other
                // code leaves the result black. For example, a 10 px band in 16 px centres at y =
                // 3. A band taller than the target gets a negative offset and is cut off.
                switch (palign)
                {
                    //上对齐
                    case 0:
                        vReGr.DrawImage(vTempBit, new Point(0, 0));
                        break;
                    case 1:
                        vReGr.DrawImage(vTempBit, new Point(0, (vTarHeigth - vRemian) / 2));
                        break;
                    case 2:
                        vReGr.DrawImage(vTempBit, new Point(0, (vTarHeigth - vRemian)));
                        break;
                }
                vTempBit.Dispose();
                vReGr.Dispose();
                return vReBit;
            }
            //获取裁剪部分位图
            public static Bitmap GetSubBitmap(Bitmap psourbmp, int plinewidth, Size psize, int palign)
            {
                // Splits the bitmap into every row band of ink, in the same way as the other
                // overload, and restacks the bands with plinewidth extra rows after each one. If
                // the stack fits, it is aligned within psize.Height.
                int vWidth = psourbmp.Width;
                int vHeight = psourbmp.Height;
                int vMargin = 0;//上下边距
                int vTop = 0;
                int vButtom = 0;
                bool vIsEnd = true;
                bool vIsHavePix = false;
                int[] vPosArr = new int[1];

                // vBitList holds each band's bitmap. vBitHerPos holds a leading 0 followed by each
                // band's height plus spacing, which later becomes the running Y positions.
                IList<Bitmap> vBitList = new List<Bitmap>();//图片集合
                ArrayList vBitHerPos = new ArrayList();
                vBitHerPos.Clear();
                vBitHerPos.Add(0);
                // Each pass finds the next band, starting from vTop. vTop is 0 on the first pass
                // and afterwards the blank row that ended the previous band.
                while (vIsEnd)
                {
                    for (int vY = vTop; vY < vHeight; vY++)
                    {
                        for (int vX = 0; vX < vWidth; vX++)
                        {
                            Color vOver = psourbmp.GetPixel(vX, vY);
                            if (vOver.R != 0 || vOver.G != 0 || vOver.B != 0)
                            {
                                vButtom = vY;
                                break;
                            }
                        }
                        // Reaching the last row ends the whole split, even if that row has ink. A
                        // band that begins on the last row is therefore not cut out.
                        if (vY == (vHeight - 1))
                        {
                            vIsEnd = false;
                        }
                        // As in the other overload, 0 means "not found". An inked row 0 does not
                        // stop this scan, so only later rows can start a band.
                        if (vButtom != 0)
                        {
                            break;
                        }
                    }
                    if (!vIsEnd)
                    {
                        break;
                    }
                    // The band ends at the first fully black row at or after its start.
                    for (int vY = vButtom; vY < vHeight; vY++)
                    {
                        vIsHavePix = true;
                        for (int vX = 0; vX < vWidth; vX++)
                        {
                            Color vOver = psourbmp.GetPixel(vX, vY);
                            if (vOver.R != 0 || vOver.G != 0 || vOver.B != 0)
                            {
                                vIsHavePix = false;
                                break;
                            }
                        }
                        if (vIsHavePix)
                        {
                            vTop = vY;
                            vIsHavePix = false;
                            break;
                        }
                    }
                    // If the ink runs to the bottom with no blank row, vTop still holds its
                    // earlier value, which is not past vButtom. The height is then not positive,
                    // and the source itself is returned, discarding bands already cut.
                    int vEveryLineH = vTop - vButtom;//每行高度
                    if (vEveryLineH <= 0)
                    {
                        return psourbmp;
                    }
                    // The margin is zero, so only plinewidth is added. It becomes empty rows under
                    // the band's copied pixels.
                    vEveryLineH += vMargin * 2;//行高
                    vEveryLineH += plinewidth;//间隔
                    vBitHerPos.Add(vEveryLineH);
                    Bitmap vTempBit = new Bitmap(vWidth, vEveryLineH);
                    Graphics vGrSource = Graphics.FromImage(vTempBit);

                    // The copy fills only the top vEveryLineH - plinewidth rows. The spacing rows
                    // below stay as the new bitmap's untouched pixels.
                    vGrSource.DrawImage(psourbmp, new Rectangle(0, 0, vWidth, vEveryLineH - plinewidth), new Rectangle(0, vButtom - vMargin, vWidth, vEveryLineH - plinewidth), GraphicsUnit.Pixel);
                    vGrSource.Dispose();
                    vBitList.Add(vTempBit);
                    // Resetting to the not-found value lets the next pass detect whether another
                    // band exists.
                    vButtom = 0;
                }
                // Running sums give each band its Y position, and the last entry is the total
                // height. For example, bands of 10 and 8 rows with plinewidth 2 give heights 12
                // and 10, so positions become 0, 12 and 22.
                vPosArr = new int[vBitHerPos.Count];
                for (int vFor = 1; vFor < vBitHerPos.Count; vFor++)
                {
                    vPosArr[vFor] = vPosArr[vFor - 1] + Convert.ToInt32(vBitHerPos[vFor]);
                }
                // Alignment only applies when the whole stack fits in the target height. Otherwise
                // bands stay stacked from y = 0 and the result is taller than the target.
                if (vPosArr[vPosArr.Length - 1] <= psize.Height)
                {
                    switch (palign)
                    {
                        //上对齐
                        case 0:
                            //不用调整
                            break;
                        case 1:

                            int vTemO = 0;
                            int vTemJ = (psize.Height - vPosArr[vPosArr.Length - 1]) / 2;
                            // The offset equals half the height when the stack is empty, or 1 row
                            // high with an odd target, and such an offset is reset to 0. In the 12
                            // + 10 example with a 32 px target, the offset is (32 - 22) / 2 = 5,
                            // giving positions 5, 17 and 27.
                            if (vTemJ == psize.Height / 2)
                            {
                                vTemJ = 0;
                            }
                            vPosArr[0] = vTemJ;
                            for (int vFor = 1; vFor < vBitHerPos.Count; vFor++)
                            {
                                vTemO += Convert.ToInt32(vBitHerPos[vFor]);
                                vPosArr[vFor] = vTemO + vTemJ;
                            }
                            break;
                        case 2:

                            int vTemO1 = 0;
                            // Bottom alignment shifts everything by the leftover space, which is
                            // 10 in the 12 + 10 example with a 32 px target. An empty stack, whose
                            // offset would equal the full height, is left at 0.
                            int vTemJ1 = psize.Height - vPosArr[vPosArr.Length - 1];
                            if (vTemJ1 == psize.Height)
                            {
                                vTemJ1 = 0;
                            }
                            vPosArr[0] = vTemJ1;
                            for (int vFor = 1; vFor < vBitHerPos.Count; vFor++)
                            {
                                vTemO1 += Convert.ToInt32(vBitHerPos[vFor]);
                                vPosArr[vFor] = vTemO1 + vTemJ1;
                            }
                            break;
                    }
                }
                // The output is as tall as the target when the stack fits, and otherwise as tall
                // as the stack. With no bands at all the result is a black bitmap of the target
                // height.
                int vFinlehieut = vPosArr[vPosArr.Length - 1];
                if (vPosArr[vPosArr.Length - 1] <= psize.Height)
                {
                    vFinlehieut = psize.Height;
                }
                Bitmap vFnBit = new Bitmap(vWidth, vFinlehieut);
                Graphics vGr = Graphics.FromImage(vFnBit);
                vGr.Clear(Color.Black);
                // Band i is drawn at vPosArr[i]. The last vPosArr entry is only the total height
                // and has no band.
                for (int vFor = 0; vFor < vBitList.Count; vFor++)
                {
                    vGr.DrawImage(vBitList[vFor], new Point(0, vPosArr[vFor]));
                }
                vGr.Dispose();
                return vFnBit;
            }
        }
    }
}
