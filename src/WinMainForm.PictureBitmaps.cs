/*
 * Builds the display bitmaps for picture and caption items on the main form. Picture items are
 * loaded from the project resource folder, rotated or flipped by their parameters and, with auto
 * zoom on, cropped to a zoom rectangle. Caption items go through CartDrawRotOrZomBit, which keeps
 * only the file's first frame and hands it to CartRotOrZomBit for the same rotate-and-crop step.
 * InitCartBitmap then places that result inside the item, reduces each pixel to pure channel
 * values for the card's color mode and draws borders around it. The finished bitmap replaces the
 * item's DataEntityBitmap, and the recomputed inner size is written back to its parameters.
 */
namespace TelveNo.F60
{
 #region 引用
 using System.IO;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;
 using System.Drawing.Drawing2D;
 using System.Drawing.Imaging;
 #endregion

 public partial class WinMainForm : Form
 {
  #region 二位处理

  #region 图片处理

  /// <summary>
  /// 图形旋转、缩放
  /// </summary>
  /// <param name="pden">数据对象实体信息</param>
  /// <param name="ppara">图片参数对象</param>
  /// <returns>图片实体</returns>
  private Bitmap PictDrawRotOrZomBit(DataEntity pden, DataEntityParaObj.PictParaObj ppara)
  {
   // 转换后的图片
   Bitmap TempTranBit;

   // 图片路径
   string TempImgFile = ProjApplication.ProjResource + pden.DataEntityStr;

   // 图片实体
   Bitmap ImgOldTempBit = new Bitmap(TempImgFile);

   // 保存原始图片大小
   ppara.S_PicOldSize = new Size(ImgOldTempBit.Width, ImgOldTempBit.Height);

   // 图片旋转方式
   switch (ppara.S_PicRote)
   {
    // Only these five RotateFlip values are applied; any other value leaves the loaded image
    // unchanged. The original size is saved before rotation, so for 90 and 270 degrees it holds
    // the unrotated width and height.
    case RotateFlipType.Rotate90FlipNone:                           // 顺时针旋转90度
     ImgOldTempBit.RotateFlip(RotateFlipType.Rotate90FlipNone);
     break;
    case RotateFlipType.Rotate180FlipNone:                          // 旋转180度
     ImgOldTempBit.RotateFlip(RotateFlipType.Rotate180FlipNone);
     break;
    case RotateFlipType.Rotate270FlipNone:                          // 顺时针旋转270度
     ImgOldTempBit.RotateFlip(RotateFlipType.Rotate270FlipNone);
     break;
    case RotateFlipType.RotateNoneFlipX:                            // X方向倒转
     ImgOldTempBit.RotateFlip(RotateFlipType.RotateNoneFlipX);
     break;
    case RotateFlipType.Rotate180FlipX:                             // Y方向倒转
     ImgOldTempBit.RotateFlip(RotateFlipType.Rotate180FlipX);
     break;
   }

   /* 由于没有自动缩放的节目特效的切割点与自动缩放的切割点没有统一，
    * 所以拿到图片旋转后的图片后，再进行相应的操作
    */
   // 图片自动缩放,根据相应的方式进行处理
   if (!ppara.S_IsAutoZoom)
   {
    // 设置转换图片对象
    TempTranBit = ImgOldTempBit;
   }
   else
   {
    // 设置转换图片对象
    TempTranBit = new Bitmap(ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height);

    // 设置缩放，切割对象
    Graphics TempTranGra = Graphics.FromImage(TempTranBit);

    // 画图片
    TempTranGra.DrawImage(ImgOldTempBit, new Rectangle(0, 0, ppara.S_PicZoomRec.Width, ppara.S_PicZoomRec.Height), ppara.S_PicZoomRec, GraphicsUnit.Pixel);

    // 释放资源
    TempTranGra.Dispose();
    // The loaded bitmap is disposed only in this branch, because without auto zoom it is itself
    // the returned object. The DrawImage above copies the zoom rectangle at its own size, so this
    // is a crop, not a scale: a zoom rectangle of (20, 10, 64, 32) yields the 64x32 region
    // starting at 20,10.
    ImgOldTempBit.Dispose();
   }

   // 返回图片实体
   return TempTranBit;
  }

  #endregion

  #region 字幕处理

  /// <summary>
  /// 获取并设置字幕效果GraphicsPath
  /// </summary>
  /// <param name="pden">数据实体</param>
  private unsafe void InitCartBitmap(DataEntity pden)
  {
   // A null entity does nothing. Otherwise the inner size is recomputed, the caption file is
   // rendered at the entity's size, filtered per pixel, framed and stored as the entity's bitmap;
   // a missing file yields a labelled placeholder instead.
   if (pden != null)
   {
    // TempTripHei stays 0 in the file branch, where it is the y of the top border strip; in the
    // placeholder branch it becomes the inset.
    int TempCutHei = 0, TempTripHei = 0;
    DataEntityParaObj.CartParaObj TempCartPara = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
    Rectangle TempDenRect = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
    BorderConfig TempBorCof = EffectXMLOperation.GetCurBorder(TempCartPara.S_BorderEff);
    // Without an explicit border width and outside WCard mode the configured border width is
    // zeroed, so the last rule of the size formulas and the later inset both use 0.
    if ((TempCartPara.S_BorderWid == 0) && !ConstPara.C_FileHeaer.FileHeaderWCard)
    {
     TempBorCof.BorderWidth = 0;
    }
    // The first matching rule wins: an explicit S_BorderWid is removed on both sides (64 wide with
    // 2 gives 60); in WCard mode the entity's own border width is removed only when IsUSEBorder is
    // set; otherwise the configured border width is removed, which is 0 here. Height follows the
    // same rules.
    TempCartPara.S_Width = (TempCartPara.S_BorderWid != 0) ? pden.DataEntitySize.Width - (TempCartPara.S_BorderWid * 2) : (ConstPara.C_FileHeaer.FileHeaderWCard ? (pden.IsUSEBorder ? pden.DataEntitySize.Width - (pden.BorderEff.s_width * 2) : pden.DataEntitySize.Width) : pden.DataEntitySize.Width - (TempBorCof.BorderWidth * 2));
    TempCartPara.S_Height = (TempCartPara.S_BorderWid != 0) ? pden.DataEntitySize.Height - (TempCartPara.S_BorderWid * 2) : (ConstPara.C_FileHeaer.FileHeaderWCard ? (pden.IsUSEBorder ? pden.DataEntitySize.Height - (pden.BorderEff.s_width * 2) : pden.DataEntitySize.Height) : pden.DataEntitySize.Height - (TempBorCof.BorderWidth * 2));
    // The updated parameters are stored back on the entity so later readers see the new S_Width
    // and S_Height.
    pden.DataEntityObj = TempCartPara;

    string TempCartFile = ProjApplication.ProjResource + pden.DataEntityStr;
    if (File.Exists(TempCartFile))
    {
     // The returned bitmap is already rotated, and cropped to its zoom rectangle when auto zoom is
     // on.
     Bitmap TarnBit = CartDrawRotOrZomBit(pden, TempCartPara);
     int X1, X2, Y1, Y2;
     int AutoH1, AutoH2;
     Rectangle RecOld, RecNew;
     // Without auto zoom the cut point shifts the image against the item: a negative coordinate
     // moves it right or down in the target, a positive one skips that many source pixels, and
     // S_CartOldSize limits the span. With an item 64 wide and an image 100 wide, X -10 gives
     // source 0, target 10, width 54; X 20 gives width 64; X 50 gives 64 + 50 > 100, so width 50.
     if (!TempCartPara.S_IsAutoZoom)
     {
      if (TempCartPara.S_CartCutPot.X < 0)
      {
       X1 = 0;
       X2 = -TempCartPara.S_CartCutPot.X;
       if ((TempDenRect.Width + TempCartPara.S_CartCutPot.X) > TempCartPara.S_CartOldSize.Width)
       {
        AutoH1 = TempCartPara.S_CartOldSize.Width;
       }
       else
       {
        AutoH1 = TempDenRect.Width + TempCartPara.S_CartCutPot.X;
       }
      }
      else
      {
       X1 = TempCartPara.S_CartCutPot.X;
       X2 = 0;
       if ((TempDenRect.Width + TempCartPara.S_CartCutPot.X) > TempCartPara.S_CartOldSize.Width)
       {
        AutoH1 = TempCartPara.S_CartOldSize.Width - TempCartPara.S_CartCutPot.X;
       }
       else
       {
        AutoH1 = TempDenRect.Width;
       }
      }
      if (TempCartPara.S_CartCutPot.Y < 0)
      {
       Y1 = 0;
       Y2 = -TempCartPara.S_CartCutPot.Y;
       if ((TempDenRect.Height + TempCartPara.S_CartCutPot.Y) > TempCartPara.S_CartOldSize.Height)
       {
        AutoH2 = TempCartPara.S_CartOldSize.Height;
       }
       else
       {
        AutoH2 = TempDenRect.Height + TempCartPara.S_CartCutPot.Y;
       }
      }
      else
      {
       Y1 = TempCartPara.S_CartCutPot.Y;
       Y2 = 0;
       if ((TempDenRect.Height + TempCartPara.S_CartCutPot.Y) > TempCartPara.S_CartOldSize.Height)
       {
        AutoH2 = TempCartPara.S_CartOldSize.Height - TempCartPara.S_CartCutPot.Y;
       }
       else
       {
        AutoH2 = TempDenRect.Height;
       }
      }
      // Both rectangles share one size, so DrawImage copies pixels one to one without scaling.
      RecOld = new Rectangle(X1, Y1, AutoH1, AutoH2);
      RecNew = new Rectangle(X2, Y2, AutoH1, AutoH2);
     }
     else
     {
      // With auto zoom the whole bitmap is scaled by the smaller ratio and centered on the other
      // axis. For an item 64x32 and a 100x100 bitmap the ratios are 0.64 and 0.32, so it is drawn
      // 32x32 at x = (64 - 32) / 2 = 16, y = 0.
      RectangleF TempRec = new RectangleF();
      float SRat1 = (float)TempDenRect.Width / (float)TarnBit.Width;
      float SRat2 = (float)TempDenRect.Height / (float)TarnBit.Height;
      if (SRat1 > SRat2)
      {
       TempRec = new RectangleF((TempDenRect.Width - (TarnBit.Width * SRat2)) / 2, 0, (TarnBit.Width * SRat2), (TarnBit.Height * SRat2));
      }
      else
      {
       TempRec = new RectangleF(0, (TempDenRect.Height - (TarnBit.Height * SRat1)) / 2, (TarnBit.Width * SRat1), (TarnBit.Height * SRat1));
      }
      RecOld = new Rectangle(0, 0, TarnBit.Width, TarnBit.Height);
      // The float rectangle is truncated to whole pixels.
      RecNew = new Rectangle((int)TempRec.X, (int)TempRec.Y, (int)TempRec.Width, (int)TempRec.Height);
     }
     // This bitmap has the full entity size, not S_Width by S_Height; the border offsets are
     // applied only when it is drawn into the entity bitmap.
     Bitmap TempTranBit = new Bitmap(TempDenRect.Width, TempDenRect.Height, PixelFormat.Format32bppRgb);
     Graphics TempTranGra = Graphics.FromImage(TempTranBit);
     TempTranGra.DrawImage(TarnBit, RecNew, RecOld, GraphicsUnit.Pixel);
     TempTranGra.Dispose();
     TarnBit.Dispose();
     int TempWid = TempDenRect.Width;
     int TempHei = TempDenRect.Height;
     // Both bitmaps are locked as 32-bit RGB, so each row is exactly width times four bytes and
     // the pointers can run straight across row ends with no stride adjustment.
     BitmapData TempSDA = TempTranBit.LockBits(new Rectangle(0, 0, TempWid, TempHei), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
     Bitmap TempDestBit = new Bitmap(TempWid, TempHei, PixelFormat.Format32bppRgb);
     BitmapData TempDDA = TempDestBit.LockBits(new Rectangle(0, 0, TempWid, TempHei), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
     byte* ScanP = (byte*)TempSDA.Scan0.ToPointer();
     byte* DestP = (byte*)TempDDA.Scan0.ToPointer();
     // Pixels equal to the caption background color are skipped and never written to the
     // destination.
     byte TempR = TempCartPara.S_CartBackColor.R, TempG = TempCartPara.S_CartBackColor.G, TempB = TempCartPara.S_CartBackColor.B;
     byte ColR, ColG, ColB;
     for (int i = 0; i < TempHei; i++)
     {
      for (int j = 0; j < TempWid; j++)
      {
       // Each pixel is stored as blue, green, red, then an unused byte.
       ColR = (byte)ScanP[2];
       ColG = (byte)ScanP[1];
       ColB = (byte)ScanP[0];
       if ((ColR != TempR) || (ColG != TempG) || (ColB != TempB))
       {
        // In single-color mode a pixel with red at least S_CartColorFiltA and green and blue at
        // most S_CartColorFiltB becomes pure red; others stay unwritten. With thresholds 128 and
        // 64, (200, 30, 10) becomes red and (200, 100, 10) is dropped.
        if (ConstPara.C_FileHeaer.FileHeaderColor == "单色")
        {
         if ((ColR >= TempCartPara.S_CartColorFiltA) && (ColG <= TempCartPara.S_CartColorFiltB) && (ColB <= TempCartPara.S_CartColorFiltB))
         {
          DestP[2] = 255;
         }
        }
        else if (ConstPara.C_FileHeaer.FileHeaderColor == "双色")
        {
         // Red and green are each set fully on or off, and a blue value above S_CartColorFiltB
         // forces both off; blue is never written, so with thresholds 128 and 64 the pixel (200,
         // 200, 10) becomes yellow.
         if ((ColR >= TempCartPara.S_CartColorFiltA) && (ColB <= TempCartPara.S_CartColorFiltB))
         {
          ColR = 255;
         }
         else
         {
          ColR = 0;
         }
         if ((ColG >= TempCartPara.S_CartColorFiltA) && (ColB <= TempCartPara.S_CartColorFiltB))
         {
          ColG = 255;
         }
         else
         {
          ColG = 0;
         }
         DestP[2] = ColR;
         DestP[1] = ColG;
        }
        else if (ConstPara.C_FileHeaer.FileHeaderColor == "彩色")
        {
         // In full-color mode each channel is set to 255 when it reaches S_CartColorFiltA and to 0
         // otherwise, giving one of eight colors; S_CartColorFiltB plays no part here.
         if (ColR >= TempCartPara.S_CartColorFiltA)
         {
          ColR = 255;
         }
         else
         {
          ColR = 0;
         }
         if (ColG >= TempCartPara.S_CartColorFiltA)
         {
          ColG = 255;
         }
         else
         {
          ColG = 0;
         }
         if (ColB >= TempCartPara.S_CartColorFiltA)
         {
          ColB = 255;
         }
         else
         {
          ColB = 0;
         }
         DestP[2] = ColR;
         DestP[1] = ColG;
         DestP[0] = ColB;
        }
       }
       // Both pointers advance one four-byte pixel whether or not it was written.
       ScanP += 4;
       DestP += 4;
      }
     }
     TempDestBit.UnlockBits(TempDDA);
     TempTranBit.UnlockBits(TempSDA);
     if (pden.DataEntityBitmap != null)
     {
      // 释放资源
      pden.DataEntityBitmap.Dispose();
     }
     // The entity bitmap is rebuilt at full size on a black background.
     pden.DataEntityBitmap = new Bitmap(TempWid, TempHei, PixelFormat.Format32bppRgb);
     Graphics TempGra = Graphics.FromImage(pden.DataEntityBitmap);
     TempGra.Clear(Color.Black);

     // In WCard mode with IsUSEBorder, an explicit S_BorderWid only insets the content and draws
     // no border images; otherwise the content is inset by the entity's own border width and the
     // border bitmap is tiled around the edge.
     if (ConstPara.C_FileHeaer.FileHeaderWCard)
     {
      if (pden.IsUSEBorder)
      {
       #region 绘制字幕边框
       int i = 0;
       if (TempCartPara.S_BorderWid != 0)
       {
        TempGra.DrawImage(TempDestBit, new Rectangle(TempCartPara.S_BorderWid, TempCartPara.S_BorderWid, TempCartPara.S_Width, TempCartPara.S_Height), new Rectangle(0, 0, TempCartPara.S_Width, TempCartPara.S_Height), GraphicsUnit.Pixel);
       }
       else
       {
        TempGra.DrawImage(TempDestBit, new Rectangle((int)(pden.BorderEff.s_width), (int)(pden.BorderEff.s_width), TempCartPara.S_Width, TempCartPara.S_Height), new Rectangle(0, 0, TempCartPara.S_Width, TempCartPara.S_Height), GraphicsUnit.Pixel);
        if (pden.BorderEff.s_value == 32768)
        {
         TempCartPara.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
        }
        Bitmap TempBit = new Bitmap(TempCartPara.S_BorderFilePath);
        // The tile runs across the top at y TempTripHei, which is 0 here, is flipped vertically
        // for the bottom row, rotated 90 degrees for the left column at x 0 and a further 180
        // degrees for the right column. Each RotateFlip changes the same bitmap, so this order
        // matters; a last tile past the edge is clipped.
        for (i = 0; i < pden.DataEntitySize.Width; i += TempBit.Width)
        {
         TempGra.DrawImage(TempBit, i, TempTripHei);
        }
        TempBit.RotateFlip(RotateFlipType.Rotate180FlipX);
        for (i = 0; i < pden.DataEntitySize.Width; i += TempBit.Width)
        {
         TempGra.DrawImage(TempBit, i, pden.DataEntitySize.Height - pden.BorderEff.s_width);
        }
        i = 0;
        TempBit.RotateFlip(RotateFlipType.Rotate90FlipNone);
        for (TempCutHei = 0; TempCutHei < pden.DataEntitySize.Height; TempCutHei += TempBit.Height)
        {
         TempGra.DrawImage(TempBit, i, TempCutHei);
        }
        i = pden.DataEntitySize.Width - pden.BorderEff.s_width;
        TempBit.RotateFlip(RotateFlipType.Rotate180FlipNone);
        for (TempCutHei = 0; TempCutHei < pden.DataEntitySize.Height; TempCutHei += TempBit.Height)
        {
         TempGra.DrawImage(TempBit, i, TempCutHei);
        }
        TempBit.Dispose();
       }
       #endregion
      }
      else
      {
       // Without a border the filtered bitmap covers the entity exactly, since both have the
       // entity's size.
       TempGra.DrawImage(TempDestBit, new Point(0, 0));
      }
     }
     else
     {
      // Outside WCard mode the border effect is drawn first through the shared Graphics, then the
      // inner area on top, offset by the configured border width.
      EffectXMLOperation.SetBorderBmp(ref TempGra, pden.DataEntitySize, TempCartPara.S_BorderEff);
      TempGra.DrawImage(TempDestBit, new Rectangle(TempBorCof.BorderWidth, TempBorCof.BorderWidth, TempCartPara.S_Width, TempCartPara.S_Height), new Rectangle(0, 0, TempCartPara.S_Width, TempCartPara.S_Height), GraphicsUnit.Pixel);
     }
     TempGra.Dispose();
     TempDestBit.Dispose();
     TempTranBit.Dispose();
     // MakeTransparent turns every black pixel transparent, including black left by the color
     // filtering, not only the cleared background.
     if (TempCartPara.S_CartBackTran)
     {
      pden.DataEntityBitmap.MakeTransparent(Color.Black);
     }
    }
    else
    {
     // For a missing file the inset is half the width lost to borders, used on both axes: 64 wide
     // with S_Width 60 gives 2. The dark green box with the item's name in red marks the missing
     // source.
     TempTripHei = (pden.DataEntitySize.Width - TempCartPara.S_Width) / 2;
     pden.DataEntityBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
     Graphics TempTranGra = Graphics.FromImage(pden.DataEntityBitmap);
     SolidBrush TempBrush = new SolidBrush(Color.FromArgb(0, 100, 0));
     Font TempFont = ConstPara.AppFont;
     SolidBrush TempArialCBrush = new SolidBrush(Color.Red);
     TempTranGra.FillRectangle(TempBrush, new Rectangle(TempTripHei, TempTripHei, TempCartPara.S_Width, TempCartPara.S_Height));
     TempTranGra.DrawString(pden.GetName(), TempFont, TempArialCBrush, TempTripHei + 2, TempTripHei + 2);
     TempTranGra.Dispose();
    }
   }
  }
  /// <summary>
  /// 字幕旋转、缩放
  /// </summary>
  /// <param name="pden">数据实体</param>
  /// <param name="ppara">字幕节目参数类</param>
  /// <returns>字幕位图</returns>
  private Bitmap CartDrawRotOrZomBit(DataEntity pden, DataEntityParaObj.CartParaObj ppara)
  {
   // 图片路径
   string TempImgFile = ProjApplication.ProjResource + pden.DataEntityStr;

   // 图片实体
   Image TempOldBit = Image.FromFile(TempImgFile);

   // 第一帧图片
   FrameDimension TempCur = new FrameDimension(TempOldBit.FrameDimensionsList[0]);


   // 内存流
   MemoryStream TempMS = new MemoryStream();

   // 选择第一帧用于保存
   TempOldBit.SelectActiveFrame(TempCur, 0);

   // 保存为png格式
   TempOldBit.Save(TempMS, ImageFormat.Png);

   // 转换后图片
   Bitmap TempTrunBit = new Bitmap(Image.FromStream(TempMS));

   // 关闭对象
   TempMS.Close();

   // 释放资源
   TempMS.Dispose();
   // Only the first frame of the first frame dimension survives: it is saved to PNG in memory and
   // reloaded as a single-frame bitmap. Disposing here releases the file, which Image.FromFile
   // holds open while the image lives.
   TempOldBit.Dispose();

   // 新分配位图
   Bitmap TempNdWBit = new Bitmap(TempTrunBit.Width, TempTrunBit.Height);

   // 建立一个与位图大小一样的图形对象
   Graphics TempNdWGra = Graphics.FromImage(TempNdWBit);

   // 绘制新图
   TempNdWGra.DrawImage(TempTrunBit, 0, 0);

   // 释放资源
   TempNdWGra.Dispose();
   // Drawing into a fresh bitmap gives an independent copy in the default 32-bit ARGB format for
   // the rotate and crop step.
   TempTrunBit.Dispose();

   // 返回位图
   return CartRotOrZomBit(TempNdWBit, ppara);
  }
  /// <summary>
  /// 字幕图片旋转缩放
  /// </summary>
  /// <param name="TempTrunBit">字幕图片实体</param>
  /// <param name="ppara">字幕节目参数类</param>
  /// <returns>返回图片校正完成后的图片实体</returns>
  private Bitmap CartRotOrZomBit(Bitmap TempTrunBit, DataEntityParaObj.CartParaObj ppara)
  {
   // 根据相应的方式选择字幕旋转
   switch (ppara.S_CartRote)
   {
    // Rotation happens in place on the passed bitmap; only these five values change it.
    case RotateFlipType.Rotate90FlipNone:                           // 顺时针旋转90度
     TempTrunBit.RotateFlip(RotateFlipType.Rotate90FlipNone);
     break;
    case RotateFlipType.Rotate180FlipNone:                          // 旋转180度
     TempTrunBit.RotateFlip(RotateFlipType.Rotate180FlipNone);
     break;
    case RotateFlipType.Rotate270FlipNone:                          // 顺时针旋转270度
     TempTrunBit.RotateFlip(RotateFlipType.Rotate270FlipNone);
     break;
    case RotateFlipType.RotateNoneFlipX:                            // X方向倒转
     TempTrunBit.RotateFlip(RotateFlipType.RotateNoneFlipX);
     break;
    case RotateFlipType.Rotate180FlipX:                             // Y方向倒转
     TempTrunBit.RotateFlip(RotateFlipType.Rotate180FlipX);
     break;
   }

   /* 由于没有自动缩放的节目特效的切割点与自动缩放的切割点没有统一，
    * 所以在这里重新设置图片对象
    */
   // 根据相应的方式选择字幕是否自动缩放，然后返回处理后的字符对象
   if (!ppara.S_IsAutoZoom)
   {
    // Here the passed bitmap itself is returned; with auto zoom it is disposed and a new one
    // returned, so callers must use only the return value.
    return TempTrunBit;
   }
   else
   {
    // 由于在这里有旋转过，所以大小需要经过转换
    Bitmap TempTrunBitOne = new Bitmap(ppara.S_CartZoomRec.Width, ppara.S_CartZoomRec.Height);
    Graphics TempTrunBitOneGra = Graphics.FromImage(TempTrunBitOne);
    // The zoom rectangle is copied at its own size, so this crops the rotated image without
    // scaling, in the rotated image's coordinates.
    TempTrunBitOneGra.DrawImage(TempTrunBit, new Rectangle(0, 0, ppara.S_CartZoomRec.Width, ppara.S_CartZoomRec.Height), ppara.S_CartZoomRec, GraphicsUnit.Pixel);

    // 释放资源
    TempTrunBitOneGra.Dispose();
    TempTrunBit.Dispose();
    return TempTrunBitOne;
   }
  }

  #endregion

  #endregion
 }
}
