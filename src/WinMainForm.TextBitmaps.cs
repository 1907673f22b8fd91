/*
 * Builds the display bitmaps for data entities: single-line text, multi-line text, tables and
 * pictures, plus a helper that renders a rich text box's RTF into a bitmap. Each Init method works
 * out an inner drawing area by subtracting a border width from the entity size, stores the
 * adjusted parameter object back on the entity, and renders the content into an inner bitmap. It
 * then creates DataEntityBitmap at full entity size, cleared to black, and composites the content
 * with a border. DataEntitySourBitmap keeps the borderless content image. The global
 * ConstPara.C_FileHeaer.FileHeaderWCard flag chooses between tiling a border image by hand and
 * calling EffectXMLOperation.SetBorderBmp.
 */
using System.IO;
using System.Resources;         // ResourceManager 
using System.Globalization;     // CultureInfo
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using RichTextEdit;
using TableLib;

namespace TelveNo.F60
{
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        #region 初始化数据实体位图相关函数 注：作为内部成员为保证速度不变成个属性

        /// <summary>
        /// Renders a single-line text entity into pden.DataEntitySourBitmap (content only) and
        /// pden.DataEntityBitmap (content plus border, full entity size). The inner size is chosen
        /// first, because both the RTF paging and the placement offset depend on it.
        /// </summary>
        private void InitSTextBitmap(DataEntity pden)
        {
            // A null entity is ignored, and any bitmaps it already had are left as they were.
            if (pden == null)
            {
                return;
            }
            // iLeft and iTop only position the tiled border below. iTop is never changed, so the
            // top border row is always drawn at y = 0.
            int iLeft = 0, iTop = 0;
            // The cast throws if the entity's parameter object is not an STextParaObj, so callers
            // must only pass single-line text entities here.
            DataEntityParaObj.STextParaObj vSTextObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
            // The border configuration is looked up on every call, but its BorderWidth is only
            // used when neither a narrow border width is set nor card mode is on.
            BorderConfig vBorderCfg = EffectXMLOperation.GetCurBorder(vSTextObj.S_BorderEff);   // 依据特技边框参数取出边框配置
            // A non-zero narrow border width takes precedence over both card mode and the effect
            // configuration. Example: an entity of 128x32 with S_BorderWid 2 gives an inner area
            // of 124x28.
            if (vSTextObj.S_BorderWid != 0)
            {
                vSTextObj.S_Width = pden.DataEntitySize.Width - (vSTextObj.S_BorderWid * 2);    // 窄边框内宽
                vSTextObj.S_Height = pden.DataEntitySize.Height - (vSTextObj.S_BorderWid * 2);
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                // In card mode, the entity's own BorderEff width is used instead, and only when
                // its border is switched on.
                if (pden.IsUSEBorder)
                {
                    vSTextObj.S_Width = pden.DataEntitySize.Width - (pden.BorderEff.s_width * 2);
                    vSTextObj.S_Height = pden.DataEntitySize.Height - (pden.BorderEff.s_width * 2);
                }
                else
                {
                    // With card mode on but no border, the text fills the whole entity.
                    vSTextObj.S_Width = pden.DataEntitySize.Width;
                    vSTextObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                // With card mode off, the inset comes from the effect border configuration looked
                // up above.
                vSTextObj.S_Width = pden.DataEntitySize.Width - (vBorderCfg.BorderWidth * 2);
                vSTextObj.S_Height = pden.DataEntitySize.Height - (vBorderCfg.BorderWidth * 2);
            }
            // Writes the adjusted object back to the entity, so later readers of DataEntityObj see
            // the computed S_Width and S_Height.
            pden.DataEntityObj = vSTextObj;
            // The inner size must stay positive, because a Bitmap cannot be created with zero or
            // negative dimensions, for example when a border is half the entity height or more.
            Bitmap vBmp = new Bitmap(vSTextObj.S_Width, vSTextObj.S_Height);        // 文本描画区得有边框特技的控制量有偏移
            Graphics vGraph = Graphics.FromImage(vBmp);
            // The vertical offset and the scattered flag are copied from the parameter object onto
            // the pager before the RTF is loaded.
            RichTextEdit.RtfPaging vRtfPage = new RichTextEdit.RtfPaging();         //new一个描画信息保存类 初始化此文本box属性，
            vRtfPage.VertOff = vSTextObj.S_Offect;
            vRtfPage.Scattered = vSTextObj.S_Scattered;
            // The entity's RTF string is laid out for the inner width and height, so a size change
            // requires calling this method again to re-split the text.
            vRtfPage.LoadRtfPar(pden.DataEntityStr, vSTextObj.S_Width, vSTextObj.S_Height, ConstPara.EditText002);   // 当前实体的数据是从数据实体的字符串中提取  文本大小变化时，需要重新分割文本
            // Only the first page is kept as the source bitmap. Later pages are not used by this
            // method.
            pden.DataEntitySourBitmap = vRtfPage.GetFirstPage();        // 从Rtf文本转换而来的图像, 在实际描画中保持不变--描画区保持不变的前提下
            // The fallback runs when paging produced no elements or no first page. It paints a
            // dark green placeholder with the entity's name in red at (2,2).
            if ((!vRtfPage.ElemEmpty) && (pden.DataEntitySourBitmap != null))
            {
                vGraph.DrawImage(pden.DataEntitySourBitmap, new Point(0, 0));
            }
            else
            {// 代码测试          
                // The entity's stored text is emptied here, so the placeholder replaces its
                // content rather than just covering it.
                pden.DataEntityStr = "";
                SolidBrush vBackBrush = new SolidBrush(Color.FromArgb(0, 100, 0));
                Font vTextFont = ConstPara.AppFont;
                SolidBrush vTextBrush = new SolidBrush(Color.Red);
                vGraph.FillRectangle(vBackBrush, new Rectangle(new Point(0, 0), vBmp.Size));
                vGraph.DrawString(pden.GetName(), vTextFont, vTextBrush, 2, 2);
            }
            // The inner canvas must be released before vBmp is drawn onto the entity bitmap below.
            vGraph.Dispose();
            // The final bitmap always spans the full entity size, and the border occupies the
            // strip between it and the inner area.
            pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
            Graphics vGBmp = Graphics.FromImage(pden.DataEntityBitmap);
            // Black is the background for any pixel that neither the content nor the border
            // covers.
            vGBmp.Clear(Color.Black);
            if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    // With a narrow border width, the text is inset by that width and no border
                    // tiles are drawn.
                    if (vSTextObj.S_BorderWid != 0)
                    {
                        vGBmp.DrawImage(vBmp, new Point(vSTextObj.S_BorderWid, vSTextObj.S_BorderWid));   // 将文本位图画到数据实体的视频位图上
                    }
                    else
                    {
                        // The content is offset by the entity's border width, cast to int for the
                        // Point constructor.
                        vGBmp.DrawImage(vBmp, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));  // 控制边框的宽度
                        // The comment marks 32768 as the custom-border value. In that case the
                        // tile path is replaced by a fixed bitmap under the application start
                        // folder.
                        if (pden.BorderEff.s_value == 32768)    // 自定义边框
                        {
                            vSTextObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        // The tile is loaded from disk on every call, so a missing or unreadable
                        // file makes the Bitmap constructor throw.
                        Bitmap vBmpBorderPart = new Bitmap(vSTextObj.S_BorderFilePath); // 边框资源图像
                        // 描画上边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, iTop); } // iLeft,注意此时的vBmpBorderPart可能已经不是最开始读出来的那个了
                        // RotateFlip changes the tile in place, so every later edge builds on the
                        // orientation left by the previous rotation. The bottom edge uses the tile
                        // turned 180 degrees.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        // 描画下边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, pden.DataEntitySize.Height - pden.BorderEff.s_width); }
                        // 描画左边框
                        iLeft = 0;
                        // The tile is now at 270 degrees from the loaded image. Width and Height
                        // have swapped, so the vertical loops step by Height, which equals the
                        // original tile width.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        // 描画右边框
                        iLeft = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        // A further 180 degrees turns the left-edge tile into the right-edge tile,
                        // drawn at x = width - s_width.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        // The tile bitmap is freed once all four edges are drawn.
                        vBmpBorderPart.Dispose();
                    }
                }
                else
                {
                    // With no border in card mode, the inner bitmap already has the full entity
                    // size and is drawn at the origin.
                    vGBmp.DrawImage(vBmp, new Point(0, 0));
                }
            }
            else
            {
                // The effect border is applied to the canvas first, and the content is then drawn
                // over it, inset by the configuration's border width.
                EffectXMLOperation.SetBorderBmp(ref vGBmp, pden.DataEntitySize, vSTextObj.S_BorderEff);
                vGBmp.DrawImage(vBmp, new Point(vBorderCfg.BorderWidth, vBorderCfg.BorderWidth));
            }
            vGBmp.Dispose();
        }

        /// <summary>
        /// Builds the bitmaps for a multi-line text entity with the same steps as InitSTextBitmap.
        /// It reads an MTextParaObj and passes ConstPara.EditText004 to the pager instead.
        /// </summary>
        private void InitMTextBitmap(DataEntity pden)
        {
            if (pden == null)
            {
                return;
            }
            int iLeft = 0, iTop = 0;
            // Throws if the entity does not hold an MTextParaObj.
            DataEntityParaObj.MTextParaObj vMTextObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
            BorderConfig vBorderCfg = EffectXMLOperation.GetCurBorder(vMTextObj.S_BorderEff);   // 依据特技边框参数取出边框配置
            // Precedence is the same as for single-line text: narrow border first, then the
            // card-mode entity border, then the effect configuration.
            if (vMTextObj.S_BorderWid != 0)
            {
                vMTextObj.S_Width = pden.DataEntitySize.Width - (vMTextObj.S_BorderWid * 2);    // 窄边框内宽
                vMTextObj.S_Height = pden.DataEntitySize.Height - (vMTextObj.S_BorderWid * 2);
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    vMTextObj.S_Width = pden.DataEntitySize.Width - (pden.BorderEff.s_width * 2);
                    vMTextObj.S_Height = pden.DataEntitySize.Height - (pden.BorderEff.s_width * 2);
                }
                else
                {
                    vMTextObj.S_Width = pden.DataEntitySize.Width;
                    vMTextObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                vMTextObj.S_Width = pden.DataEntitySize.Width - (vBorderCfg.BorderWidth * 2);
                vMTextObj.S_Height = pden.DataEntitySize.Height - (vBorderCfg.BorderWidth * 2);
            }
            // The computed inner size must be stored back before paging, because S_Width and
            // S_Height are then read from this object.
            pden.DataEntityObj = vMTextObj;
            Bitmap vBmp = new Bitmap(vMTextObj.S_Width, vMTextObj.S_Height);        // 文本描画区得有边框特技的控制量有偏移
            Graphics vGraph = Graphics.FromImage(vBmp);
            RtfPaging vRtfPage = new RtfPaging();                                   //new一个描画信息保存类 初始化此文本box属性，
            vRtfPage.VertOff = vMTextObj.S_Offect;
            vRtfPage.Scattered = vMTextObj.S_Scattered;
            // The multi-line text is split into pages sized to the inner area, and only the first
            // page is turned into the source bitmap below.
            vRtfPage.LoadRtfPar(pden.DataEntityStr, vMTextObj.S_Width, vMTextObj.S_Height, ConstPara.EditText004);   // 当前实体的数据是从数据实体的字符串中提取  文本大小变化时，需要重新分割文本
            pden.DataEntitySourBitmap = vRtfPage.GetFirstPage();                    // 从Rtf文本转换而来的图像, 在实际描画中保持不变--描画区保持不变的前提下
            // Empty paging or a null first page leads to the same green placeholder and emptied
            // text as the single-line case.
            if ((!vRtfPage.ElemEmpty) && (pden.DataEntitySourBitmap != null))
            {
                vGraph.DrawImage(pden.DataEntitySourBitmap, new Point(0, 0));
            }
            else
            {// 代码测试          
                pden.DataEntityStr = "";
                SolidBrush vBackBrush = new SolidBrush(Color.FromArgb(0, 100, 0));
                Font vTextFont = ConstPara.AppFont;
                SolidBrush vTextBrush = new SolidBrush(Color.Red);
                vGraph.FillRectangle(vBackBrush, new Rectangle(new Point(0, 0), vBmp.Size));
                vGraph.DrawString(pden.GetName(), vTextFont, vTextBrush, 2, 2);
            }
            vGraph.Dispose();
            // A new full-size bitmap is assigned here on every call.
            pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
            Graphics vGBmp = Graphics.FromImage(pden.DataEntityBitmap);
            vGBmp.Clear(Color.Black);
            if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    // A narrow border width again skips tile drawing and only insets the text.
                    if (vMTextObj.S_BorderWid != 0)
                    {
                        vGBmp.DrawImage(vBmp, new Point(vMTextObj.S_BorderWid, vMTextObj.S_BorderWid));   // 将文本位图画到数据实体的视频位图上
                    }
                    else
                    {
                        vGBmp.DrawImage(vBmp, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));  // 控制边框的宽度
                        // The custom-border value redirects the tile path to the bundled border
                        // bitmap.
                        if (pden.BorderEff.s_value == 32768)    // 自定义边框
                        {
                            vMTextObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap vBmpBorderPart = new Bitmap(vMTextObj.S_BorderFilePath); // 边框资源图像
                        // 描画上边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, iTop); } // iLeft,注意此时的vBmpBorderPart可能已经不是最开始读出来的那个了
                        // Rotate180FlipX is a vertical mirror of the top tile, so this bottom edge
                        // mirrors the top one. The later 90 and 180 degree rotations then build on
                        // that mirrored image.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipX);
                        // 描画下边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, pden.DataEntitySize.Height - pden.BorderEff.s_width); }
                        // 描画左边框
                        iLeft = 0;
                        // After the 90 degree turn, width and height swap, and the left column is
                        // stepped by tile height.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        // 描画右边框
                        iLeft = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        // The right column reuses the tile turned a further 180 degrees, placed
                        // one border width in from the right edge.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        vBmpBorderPart.Dispose();
                    }
                }
                else
                {
                    vGBmp.DrawImage(vBmp, new Point(0, 0));
                }
            }
            else
            {
                // Outside card mode, the effect border is drawn before the text so that the text
                // lies on top.
                EffectXMLOperation.SetBorderBmp(ref vGBmp, pden.DataEntitySize, vMTextObj.S_BorderEff);
                vGBmp.DrawImage(vBmp, new Point(vBorderCfg.BorderWidth, vBorderCfg.BorderWidth));
            }
            vGBmp.Dispose();
        }

        /// <summary>
        /// Builds the bitmaps for a table entity with the same inner-size and border steps. The
        /// content image comes from TableFace rather than from RTF paging.
        /// </summary>
        private void InitTableBitmap(DataEntity pden)
        {
            if (pden == null)
            {
                return;
            }
            int iLeft = 0, iTop = 0;
            // Throws if the entity does not hold an MTableParaObj.
            DataEntityParaObj.MTableParaObj vMTableObj = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;      // Load DataEntityParaObj
            BorderConfig vBorderCfg = EffectXMLOperation.GetCurBorder(vMTableObj.S_BorderEff);   // 依据特技边框参数取出边框配置
            // The same three-way choice of inset applies: narrow border, card-mode entity border,
            // or effect configuration.
            if (vMTableObj.S_BorderWid != 0)
            {
                vMTableObj.S_Width = pden.DataEntitySize.Width - (vMTableObj.S_BorderWid * 2);    // 窄边框内宽
                vMTableObj.S_Height = pden.DataEntitySize.Height - (vMTableObj.S_BorderWid * 2);
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    vMTableObj.S_Width = pden.DataEntitySize.Width - (pden.BorderEff.s_width * 2);
                    vMTableObj.S_Height = pden.DataEntitySize.Height - (pden.BorderEff.s_width * 2);
                }
                else
                {
                    vMTableObj.S_Width = pden.DataEntitySize.Width;
                    vMTableObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                vMTableObj.S_Width = pden.DataEntitySize.Width - (vBorderCfg.BorderWidth * 2);
                vMTableObj.S_Height = pden.DataEntitySize.Height - (vBorderCfg.BorderWidth * 2);
            }
            // The inner size is written back before it is passed to the table renderer.
            pden.DataEntityObj = vMTableObj;
            Bitmap vBmp = new Bitmap(vMTableObj.S_Width, vMTableObj.S_Height);        // 文本描画区得有边框特技的控制量有偏移
            Graphics vGraph = Graphics.FromImage(vBmp);
            TableFace vTableFace = new TableFace();
            // The table structure in S_TableValue is cast to TableFace.GridTableStruct and
            // rendered at the inner size. Only the first grid image is kept.
            pden.DataEntitySourBitmap = vTableFace.GetFirstGridMergeBmp(vMTableObj.S_Width, vMTableObj.S_Height, (TableFace.GridTableStruct)vMTableObj.S_TableValue);
            // Unlike the text methods, the placeholder is chosen only when the returned bitmap is
            // null.
            if (pden.DataEntitySourBitmap != null)
            {
                vGraph.DrawImage(pden.DataEntitySourBitmap, new Point(0, 0));
            }
            else
            {// 代码测试          
                pden.DataEntityStr = "";
                SolidBrush vBackBrush = new SolidBrush(Color.FromArgb(0, 100, 0));
                Font vTextFont = ConstPara.AppFont;
                SolidBrush vTextBrush = new SolidBrush(Color.Red);
                vGraph.FillRectangle(vBackBrush, new Rectangle(new Point(0, 0), vBmp.Size));
                vGraph.DrawString(pden.GetName(), vTextFont, vTextBrush, 2, 2);
            }
            vGraph.Dispose();
            // The composite starts from a fresh full-size bitmap cleared to black.
            pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
            Graphics vGBmp = Graphics.FromImage(pden.DataEntityBitmap);
            vGBmp.Clear(Color.Black);
            if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    if (vMTableObj.S_BorderWid != 0)
                    {
                        vGBmp.DrawImage(vBmp, new Point(vMTableObj.S_BorderWid, vMTableObj.S_BorderWid));   // 将文本位图画到数据实体的视频位图上
                    }
                    else
                    {
                        vGBmp.DrawImage(vBmp, new Point((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width));  // 控制边框的宽度
                        // The custom-border value switches to the bundled border tile path, as for
                        // text.
                        if (pden.BorderEff.s_value == 32768)    // 自定义边框
                        {
                            vMTableObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                        }
                        Bitmap vBmpBorderPart = new Bitmap(vMTableObj.S_BorderFilePath); // 边框资源图像
                        // 描画上边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, iTop); } // iLeft,注意此时的vBmpBorderPart可能已经不是最开始读出来的那个了
                        // Bottom edge: a vertical mirror of the top tile, since the rotations
                        // accumulate in place.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipX);
                        // 描画下边框
                        for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                        { vGBmp.DrawImage(vBmpBorderPart, ii, pden.DataEntitySize.Height - pden.BorderEff.s_width); }
                        // 描画左边框
                        iLeft = 0;
                        // The left edge steps by tile height because the 90 degree turn swapped
                        // the tile's dimensions.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        // 描画右边框
                        iLeft = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                        // The right edge tile is the left one turned 180 degrees, at x = width -
                        // s_width.
                        vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                        { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                        vBmpBorderPart.Dispose();
                    }
                }
                else
                {
                    vGBmp.DrawImage(vBmp, new Point(0, 0));
                }
            }
            else
            {
                // The effect border goes on first, then the table image is inset by the
                // configuration's border width.
                EffectXMLOperation.SetBorderBmp(ref vGBmp, pden.DataEntitySize, vMTableObj.S_BorderEff);
                vGBmp.DrawImage(vBmp, new Point(vBorderCfg.BorderWidth, vBorderCfg.BorderWidth));
            }
            vGBmp.Dispose();
        }

        /// <summary>
        /// Builds a picture entity's bitmap. It loads the image file, crops it at 1:1 or fits it to
        /// the entity, and recolours non-background pixels according to the screen colour mode. The
        /// result is then composited with a border. A missing file produces a placeholder instead.
        /// </summary>
        private void InitPictBitmap(DataEntity pden)
        {
            if (pden == null)
            {
                return;
            }
            int iLeft = 0, iTop = 0;
            // Throws if the entity does not hold a PictParaObj.
            DataEntityParaObj.PictParaObj vPictObj = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
            // Only the width and height of this rectangle are used below, so the crop and fit
            // maths work in entity-local coordinates.
            Rectangle vEntirRect = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
            BorderConfig vBorderCfg = EffectXMLOperation.GetCurBorder(vPictObj.S_BorderEff);
            // The inner size follows the same precedence as text: narrow border, card-mode entity
            // border, then effect configuration.
            if (vPictObj.S_BorderWid != 0)
            {
                vPictObj.S_Width = pden.DataEntitySize.Width - (vPictObj.S_BorderWid * 2);    // 窄边框内宽
                vPictObj.S_Height = pden.DataEntitySize.Height - (vPictObj.S_BorderWid * 2);
            }
            else if (ConstPara.C_FileHeaer.FileHeaderWCard)
            {
                if (pden.IsUSEBorder)
                {
                    vPictObj.S_Width = pden.DataEntitySize.Width - (pden.BorderEff.s_width * 2);
                    vPictObj.S_Height = pden.DataEntitySize.Height - (pden.BorderEff.s_width * 2);
                }
                else
                {
                    vPictObj.S_Width = pden.DataEntitySize.Width;
                    vPictObj.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                vPictObj.S_Width = pden.DataEntitySize.Width - (vBorderCfg.BorderWidth * 2);
                vPictObj.S_Height = pden.DataEntitySize.Height - (vBorderCfg.BorderWidth * 2);
            }
            pden.DataEntityObj = vPictObj;
            // DataEntityStr holds a file name relative to the project resource folder, which is
            // prefixed to form the full path.
            string vPictStr = ProjApplication.ProjResource + pden.DataEntityStr;     // 当前实体的数据是从数据实体的字符串中提取
            if (File.Exists(vPictStr))
            {
                // The picture is obtained through PictDrawRotOrZomBit with the entity and its
                // parameters, and is disposed once copied.
                Bitmap vPictBmp = PictDrawRotOrZomBit(pden, vPictObj);                         // 提取要画图对象的文件数据

                // 判断该图是否为自动缩放，如果是图形的坐标范围是按1：1放大，按是否超出图形范围来取图形数据
                Rectangle vSourRect, vShowRect;
                // Without auto-zoom, the picture is copied at 1:1. S_PicCutPot is its offset, and
                // the copied area is limited by S_PicOldSize and the entity size.
                if (!vPictObj.S_IsAutoZoom)
                {
                    int iCutX, iCutY, iCutWid, iCutHei; // 需要剪切的图象数据矩形区
                    // A negative X shifts the picture right on the entity. Example: entity width
                    // 100, X = -20, old width 150 gives source x 0, drawn at x 20, with width
                    // min(80, 150) = 80.
                    if (vPictObj.S_PicCutPot.X < 0)
                    {
                        iCutX = 0;
                        iLeft = -vPictObj.S_PicCutPot.X;
                        iCutWid = ((vEntirRect.Width + vPictObj.S_PicCutPot.X) > vPictObj.S_PicOldSize.Width
                            ? vPictObj.S_PicOldSize.Width : (vEntirRect.Width + vPictObj.S_PicCutPot.X));
                    }
                    else
                    {
                        // A positive X crops from inside the picture. Example: X = 30, old width
                        // 100, entity width 100 gives source x 30, drawn at 0, with width 100 - 30
                        // = 70.
                        iCutX = vPictObj.S_PicCutPot.X;
                        iLeft = 0;
                        iCutWid = ((vEntirRect.Width + vPictObj.S_PicCutPot.X) > vPictObj.S_PicOldSize.Width
                            ? (vPictObj.S_PicOldSize.Width - vPictObj.S_PicCutPot.X) : vEntirRect.Width);
                    }
                    // The vertical crop mirrors the horizontal one, using Y, Height and iTop.
                    if (vPictObj.S_PicCutPot.Y < 0)
                    {
                        iCutY = 0;
                        iTop = -vPictObj.S_PicCutPot.Y;
                        iCutHei = ((vEntirRect.Height + vPictObj.S_PicCutPot.Y) > vPictObj.S_PicOldSize.Height
                            ? vPictObj.S_PicOldSize.Height : (vEntirRect.Height + vPictObj.S_PicCutPot.Y));
                    }
                    else
                    {
                        iCutY = vPictObj.S_PicCutPot.Y;
                        iTop = 0;
                        iCutHei = ((vEntirRect.Height + vPictObj.S_PicCutPot.Y) > vPictObj.S_PicOldSize.Height
                            ? (vPictObj.S_PicOldSize.Height - vPictObj.S_PicCutPot.Y) : vEntirRect.Height);
                    }
                    vSourRect = new Rectangle(iCutX, iCutY, iCutWid, iCutHei);
                    vShowRect = new Rectangle(iLeft, iTop, iCutWid, iCutHei);
                }
                else
                {
                    // With auto-zoom, the whole picture is scaled by the smaller of the two
                    // ratios, keeping its aspect ratio, and centred along the axis with spare
                    // room.
                    RectangleF vDestRect = new Rectangle();
                    float rate_w = (float)vEntirRect.Width / (float)vPictBmp.Width;
                    float rate_h = (float)vEntirRect.Height / (float)vPictBmp.Height;
                    // Example: entity 128x32 and picture 64x64 give rate_w 2 and rate_h 0.5.
                    // Scaling by 0.5 gives 32x32, placed at x = (128 - 32) / 2 = 48, y = 0.
                    if (rate_w > rate_h)
                    {
                        vDestRect = new RectangleF(((float)vEntirRect.Width - (float)(vPictBmp.Width * rate_h)) / 2.0f, 0,
                            (float)vPictBmp.Width * rate_h, (float)vPictBmp.Height * rate_h);
                    }
                    else
                    {
                        vDestRect = new RectangleF(0, ((float)vEntirRect.Height - (float)(vPictBmp.Height * rate_w)) / 2.0f,
                            (float)vPictBmp.Width * rate_w, (float)vPictBmp.Height * rate_w);
                    }
                    vSourRect = new Rectangle(0, 0, vPictBmp.Width, vPictBmp.Height);
                    // The float rectangle is truncated to whole pixels for the integer DrawImage
                    // overload.
                    vShowRect = new Rectangle((int)vDestRect.X, (int)vDestRect.Y, (int)vDestRect.Width, (int)vDestRect.Height);
                }

                // The intermediate image has the full entity size in a 32-bit format, so each
                // pixel is exactly four bytes in blue, green, red, unused order.
                Bitmap vBmpTemp = new Bitmap(vEntirRect.Width, vEntirRect.Height, PixelFormat.Format32bppRgb);
                Graphics vGraphTemp = Graphics.FromImage(vBmpTemp);
                // 为了保证刷新速度在每次重新读取bmp文件时进行下面一些相应的处理，用来保存处理后的中间结果
                vGraphTemp.DrawImage(vPictBmp, vShowRect, vSourRect, GraphicsUnit.Pixel);  // 先得到原图象并进行剪切，再做上色处理
                vGraphTemp.Dispose();
                vPictBmp.Dispose();

                int iArithWidth = vEntirRect.Width;
                int iArithHeight = vEntirRect.Height;
                // The recolouring walks raw pixel memory. Because a 32-bit row is exactly width
                // times four bytes, the pointers run straight through all rows without any stride
                // correction.
                unsafe
                {
                    BitmapData vBitmapDataTemp = vBmpTemp.LockBits(new Rectangle(0, 0, iArithWidth, iArithHeight),             // 只读位图
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    // The output image is written only where a pixel differs from the background.
                    // Pixels matching the background are skipped and keep the new bitmap's initial
                    // content.
                    Bitmap vBmpSour = new Bitmap(iArithWidth, iArithHeight, PixelFormat.Format32bppRgb);
                    BitmapData vBitmapDataSour = vBmpSour.LockBits(new Rectangle(0, 0, iArithWidth, iArithHeight),            // 只写位图
                     System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                    byte* vTempPix = (byte*)vBitmapDataTemp.Scan0.ToPointer();
                    byte* vSourPix = (byte*)vBitmapDataSour.Scan0.ToPointer();

                    // Only an exact match on all three channels counts as background. A pixel one
                    // step away is still recoloured.
                    byte R = vPictObj.S_PicBackColor.R;      // 背景色
                    byte G = vPictObj.S_PicBackColor.G;
                    byte B = vPictObj.S_PicBackColor.B;

                    for (int ii = 0; ii < iArithHeight; ii++)                                                   // for all pix
                    {
                        for (int jj = 0; jj < iArithWidth; jj++)                                                // for all pix
                        {
                            byte R1 = *(vTempPix + 2); byte G1 = *(vTempPix + 1); byte B1 = *(vTempPix + 0);
                            if (R1 != R || G1 != G || B1 != B)                                                  // 只有非背景色的才变
                            {
                                // The colour mode string from the file header selects the
                                // conversion. Any value other than the three tested leaves the
                                // output pixels unwritten.
                                if (ConstPara.C_FileHeaer.FileHeaderColor == "单色")                     // 只有当前写字屏为单色屏时才可以处理为单色
                                {
                                    // Single-colour mode: red is set to 255 only when red is at
                                    // least S_PicColorFiltA and both green and blue are at most
                                    // S_PicColorFiltB. Example: with limits 128 and 64, a pixel of
                                    // (200,30,40) becomes red, while (200,100,40) is left
                                    // unwritten.
                                    if (R1 >= vPictObj.S_PicColorFiltA && G1 <= vPictObj.S_PicColorFiltB
                                        && B1 <= vPictObj.S_PicColorFiltB)
                                    {                                                                           //在设定范围内的置为255
                                        *(vSourPix + 2) = 255;
                                    }
                                }
                                else if (ConstPara.C_FileHeaer.FileHeaderColor == "双色")                // 当前为双色屏
                                {
                                    // Two-colour mode thresholds red and green separately, and
                                    // both also require blue at or below S_PicColorFiltB. Example:
                                    // with limits 128 and 64, (200,150,20) gives red 255 and green
                                    // 255. The blue byte is never written.
                                    if (R1 >= vPictObj.S_PicColorFiltA && B1 <= vPictObj.S_PicColorFiltB)
                                    {
                                        R1 = 255;
                                    }
                                    else
                                    {
                                        R1 = 0;
                                    }
                                    if (G1 >= vPictObj.S_PicColorFiltA && B1 <= vPictObj.S_PicColorFiltB)
                                    {
                                        G1 = 255;
                                    }
                                    else
                                    {
                                        G1 = 0;
                                    }
                                    *(vSourPix + 2) = R1;
                                    *(vSourPix + 1) = G1;
                                }
                                else if (ConstPara.C_FileHeaer.FileHeaderColor == "彩色")                // 当前为彩色屏
                                {
                                    // Full-colour mode thresholds each channel against
                                    // S_PicColorFiltA alone, so every channel becomes 0 or 255 and
                                    // S_PicColorFiltB is not used.
                                    if (R1 >= vPictObj.S_PicColorFiltA) R1 = 255; else R1 = 0;
                                    if (G1 >= vPictObj.S_PicColorFiltA) G1 = 255; else G1 = 0;
                                    if (B1 >= vPictObj.S_PicColorFiltA) B1 = 255; else B1 = 0;
                                    *(vSourPix + 2) = R1; *(vSourPix + 1) = G1; *(vSourPix + 0) = B1;
                                }
                            }
                            // Both pointers advance on every pixel, including skipped background
                            // pixels, so input and output stay aligned.
                            vTempPix += 4; vSourPix += 4;
                        }
                    }
                    // Both locks must be released before the bitmaps are drawn or disposed below.
                    vBmpSour.UnlockBits(vBitmapDataSour);
                    vBmpTemp.UnlockBits(vBitmapDataTemp);
                    //--------------------------------- 上面计算出描画区需要显示的图像数据 --------------------------------
                    if (pden.DataEntityBitmap != null)      // 清空以前保留的文字图像
                    {
                        // The previous entity bitmap is released before a new one is assigned.
                        pden.DataEntityBitmap.Dispose();
                    }
                    pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height, PixelFormat.Format32bppRgb);
                    Graphics vGBmp = Graphics.FromImage(pden.DataEntityBitmap);    // 写字区位图上描画图像
                    // The canvas is cleared to black before drawing, as the comment above notes.
                    vGBmp.Clear(Color.Black);       // Clear后画布是透明的，变为纯黑背景

                    //这里的处理有点异化 , 只是为了快显的设计
                    // 其实就是把剪切，缩放等所有的操作给放在了vBmpSour这张图上,那么显示的时候让它直接显示这张图，而不是象文字一样，每一次刷新都要加景框
                    if (ConstPara.C_FileHeaer.FileHeaderWCard)
                    {
                        if (pden.IsUSEBorder)
                        {
                            if (vPictObj.S_BorderWid != 0)
                            {
                                // Only the top-left inner-size part of vBmpSour is copied, shifted
                                // by the border width. The strips of the processed image to the
                                // right of and below that area are dropped.
                                vGBmp.DrawImage(vBmpSour, new Rectangle(vPictObj.S_BorderWid, vPictObj.S_BorderWid,
                                    vPictObj.S_Width, vPictObj.S_Height), new Rectangle(0, 0, vPictObj.S_Width,
                                    vPictObj.S_Height), GraphicsUnit.Pixel);
                            }
                            else
                            {
                                // The same inner-size part is placed inside the entity's own
                                // border before the tiles are drawn around it.
                                vGBmp.DrawImage(vBmpSour, new Rectangle((int)pden.BorderEff.s_width, (int)pden.BorderEff.s_width,
                                    vPictObj.S_Width, vPictObj.S_Height), new Rectangle(0, 0, vPictObj.S_Width, vPictObj.S_Height), GraphicsUnit.Pixel);
                                // 绘制边框
                                if (pden.BorderEff.s_value == 32768)    // 自定义边框
                                {
                                    // The custom-border value redirects to the bundled tile, as in
                                    // the text methods.
                                    vPictObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
                                }
                                Bitmap vBmpBorderPart = new Bitmap(vPictObj.S_BorderFilePath);  // 边框资源图像
                                // 描画上边框
                                for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                                { vGBmp.DrawImage(vBmpBorderPart, ii, iTop); }                  // iLeft,注意此时的vBmpBorderPart可能已经不是最开始读出来的那个了
                                // Bottom edge: a vertical mirror of the top tile. The later turns
                                // build on it because RotateFlip works in place.
                                vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipX);       // 翻转 BmpBorderPart
                                // 描画下边框
                                for (int ii = 0; ii < pden.DataEntitySize.Width; ii += vBmpBorderPart.Width)
                                { vGBmp.DrawImage(vBmpBorderPart, ii, pden.DataEntitySize.Height - pden.BorderEff.s_width); }
                                // 描画左边框
                                iLeft = 0;
                                // A 90 degree turn swaps the tile's dimensions, so the left column
                                // steps by Height.
                                vBmpBorderPart.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                                { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                                // 描画右边框
                                iLeft = pden.DataEntitySize.Width - pden.BorderEff.s_width;
                                // The right column uses the left tile turned 180 degrees, at x =
                                // width - s_width.
                                vBmpBorderPart.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                for (int ii = 0; ii < pden.DataEntitySize.Height; ii += vBmpBorderPart.Height)
                                { vGBmp.DrawImage(vBmpBorderPart, iLeft, ii); }
                                vBmpBorderPart.Dispose();
                            }
                        }
                        else
                        {
                            // With no border, the whole processed image is drawn at the origin.
                            vGBmp.DrawImage(vBmpSour, new Point(0, 0));
                        }
                    }
                    else
                    {
                        // The effect border is applied before the picture, which is then copied
                        // inset by the configuration's border width.
                        EffectXMLOperation.SetBorderBmp(ref vGBmp, pden.DataEntitySize, vPictObj.S_BorderEff);  // 设置边框特技
                        vGBmp.DrawImage(vBmpSour, new Rectangle(vBorderCfg.BorderWidth, vBorderCfg.BorderWidth,
                            vPictObj.S_Width, vPictObj.S_Height), new Rectangle(0, 0, vPictObj.S_Width, vPictObj.S_Height), GraphicsUnit.Pixel);
                    }
                    // The canvas, the recoloured image and the intermediate image are all released
                    // here. Only pden.DataEntityBitmap survives.
                    vGBmp.Dispose();
                    vBmpSour.Dispose();
                    vBmpTemp.Dispose();
                }
            }
            else
            {// 图片文件不存在时显示出错信息
                // x is half the difference between the entity width and the inner width, which is
                // the border inset for a symmetric border. It is used for both the horizontal and
                // the vertical offset. Example: width 128 and S_Width 124 give x = 2.
                int x = (pden.DataEntitySize.Width - vPictObj.S_Width) / 2;
                pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);  // Error 图片
                Graphics vGBmp = Graphics.FromImage(pden.DataEntityBitmap);

                SolidBrush vBackBrush = new SolidBrush(Color.FromArgb(0, 100, 0));
                Font vTextFont = ConstPara.AppFont;
                SolidBrush vTextBrush = new SolidBrush(Color.Red);
                // Only the inner rectangle is filled with the dark green placeholder, and the
                // entity name is drawn in red just inside it.
                vGBmp.FillRectangle(vBackBrush, new Rectangle(x, x, vPictObj.S_Width, vPictObj.S_Height));
                vGBmp.DrawString(pden.GetName(), vTextFont, vTextBrush, x + 2, x + 2);
                vGBmp.Dispose();
            }
        }

        /// <summary>
        /// Renders the entity's S_RTF text into a bitmap as wide as one unwrapped line and as tall
        /// as one line. The caller owns the returned bitmap.
        /// </summary>
        private Bitmap SRichTextBoxToBitmap(DataEntity pden)
        {
            // Load RichTextBox current RichTextObj
            DataEntityParaObj.STextParaObj vSTextObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;     // Load DataEntityParaObj
            // A temporary rich text box is used only to measure and render the text. Its colours
            // apply to any text the RTF does not colour itself.
            UserFace.RichTextBoxEx enityBox = new UserFace.RichTextBoxEx();
            enityBox.BackColor = Color.Black;
            enityBox.ForeColor = Color.Red;
            enityBox.Rtf = vSTextObj.S_RTF;				// 从字符数据中取
            int txtLen = enityBox.TextLength;
            // A very large right margin keeps the text on one line, so the x position after the
            // last character gives the line's width.
            enityBox.RightMargin = 60000;               // set as const Value , 60000

            int width;
            int extLength;
            int height;
            // The width is the x position just past the last character. extLength is the width of
            // the last character. Example: positions 288 and 300 give width 300 and extLength 12.
            Point blankLoc = enityBox.GetPositionFromCharIndex(txtLen);
            width = blankLoc.X;
            extLength = blankLoc.X - (enityBox.GetPositionFromCharIndex(txtLen - 1)).X;
            // Adding a newline creates a next line, and its starting y position, minus one, gives
            // the height of the text line.
            enityBox.AppendText("\n");
            height = enityBox.GetPositionFromCharIndex(txtLen + 1).Y - 1;

            // With no text, the measured width or height can be zero, and the Bitmap constructor
            // would then throw.
            Bitmap bmpRichText = new Bitmap(width, height);

            Graphics grpRich = Graphics.FromImage(bmpRichText);
            // Zero margins let the rendering start at the bitmap's top-left corner.
            PageSettings ps = new PageSettings();
            ps.Margins = new Margins(0, 0, 0, 0);
            // The first rectangle is widened by a fifth of the last character's width beyond the
            // bitmap. The second rectangle matches the bitmap exactly.
            PrintPageEventArgs eRich =
                    new PrintPageEventArgs(grpRich, new Rectangle(0, 0, (int)(bmpRichText.Width + extLength * 0.2),
                        bmpRichText.Height), new Rectangle(0, 0, bmpRichText.Width, bmpRichText.Height), ps);
            // FormatRange is called over the full character range, which now includes the appended
            // newline, with the print arguments built above.
            enityBox.FormatRange(false, eRich, 0, enityBox.TextLength);
            // Only the Graphics is released here. The bitmap is returned to the caller.
            grpRich.Dispose();

            return bmpRichText;
        }
        #endregion

    }
}
