/*
 * Renders LED display content to bitmaps. Rich text is laid out in a hidden RichTextBoxEx with a
 * black background and red default colour, and FormatRange draws it into page, line or strip
 * images. Animated picture frames are stacked into one tall strip. GetSTextBitmapUpdate chooses by
 * effect name between three layouts: a single unwrapped line for horizontal moves, an unpaged
 * stack of lines for vertical scrolls, and box-tall pages for everything else. It then copies the
 * result onto a canvas whose width or height matches the box. Line and page heights come from
 * caret positions reported by the text box, and each cut piece passes through UserAPI helpers
 * before it is placed. GetCartBitmap also stores the given header in the shared static _FileHeader
 * before drawing frames.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using TelveNo.F60.UserFace;
using System.Runtime.CompilerServices;
using System.Linq;
using TelveNo.F60;

namespace TelveNo.F60
{
    /// <summary>
    /// led文件操作类
    /// </summary>
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 效果处理
        /// </summary>
        public static partial class EffectCode
        {
			#region 多行富文本(图片 )
			/// <summary>
			/// 获取图片
			/// </summary>
			/// <param name="pden">控件DataEntity</param>
			/// <param name="pisver">判断是连移还是固定</param>
			/// <returns></returns>
			private static Bitmap SRichTextBoxToBitmap(DataEntity pden, bool pisver)
			{
				// Starts as a 1x1 placeholder that both branches below replace, so the caller gets
				// a new bitmap it must dispose.
				Bitmap Vbitmapafx = new Bitmap(1, 1);
				DataEntityParaObj.STextParaObj Vstp = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
				RichTextBoxEx VrtfTemps = new RichTextBoxEx();		//对当前区域大小带'\0'的
				// The right margin starts at the box width so lines wrap where the box would; the
				// single-line branch widens it later.
				VrtfTemps.RightMargin = pden.DataEntitySize.Width;
				VrtfTemps.BackColor = Color.Black;
				VrtfTemps.ForeColor = Color.Red;
				VrtfTemps.Rtf = Vstp.S_RTF;
				if (pisver)
				{
					IList<Bitmap> Vbitmap = new List<Bitmap>();
					// Each pass makes one box-sized page; the index FormatRange returns becomes
					// the next start, and the loop runs until that index reaches TextLength.
					for (int VintPos = 0; VintPos < VrtfTemps.TextLength; )
					{
						Bitmap Vbitmaptemp = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
						Graphics gTemp = Graphics.FromImage(Vbitmaptemp);
						PageSettings ppsTemp = new PageSettings();
						ppsTemp.Margins = new Margins(0, 0, 0, 0);
						// The page and margin rectangles both cover the whole bitmap with zero
						// margins, so the printable area is exactly the box.
						PrintPageEventArgs PpeaTemp = new PrintPageEventArgs(gTemp, new Rectangle(0, 0, Vbitmaptemp.Width, Vbitmaptemp.Height), new Rectangle(0, 0, Vbitmaptemp.Width, Vbitmaptemp.Height), ppsTemp);
						VintPos = VrtfTemps.FormatRange(false, PpeaTemp, VintPos, VrtfTemps.TextLength);
						gTemp.Dispose();
						Vbitmap.Add(Vbitmaptemp);  //将创建的图片添加到列表里
					}
					//为多行文本创建图片（图片高度这里使用Count*高度）
					Vbitmapafx = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height * Vbitmap.Count);
					Graphics gCvs = Graphics.FromImage(Vbitmapafx);
					gCvs.Clear(Color.Black);
					//--调整高度问题
					for (int Vint = 0; Vint < Vbitmap.Count; Vint++)
					{
						// Only the size VaildBitmap reports for the page is used: its Height sets
						// the vertical offset and its Width the cropped draw.
						Size Vsmgde = UserAPI.VaildBitmap(Vbitmap[Vint]);
						int VintHeight = 0;
						// Only the vertical part of S_Align matters here; Left, Center and Right
						// share each branch.
						switch (Vstp.S_Align)
						{
							case System.Drawing.ContentAlignment.TopLeft:
							case System.Drawing.ContentAlignment.TopCenter:
							case System.Drawing.ContentAlignment.TopRight:
								gCvs.DrawImage(Vbitmap[Vint], new Point(0, Vint * pden.DataEntitySize.Height));
								break;
							case System.Drawing.ContentAlignment.MiddleLeft:
							case System.Drawing.ContentAlignment.MiddleCenter:
							case System.Drawing.ContentAlignment.MiddleRight:
								// Centring offset inside the page's slot. Example: box 16 and
								// measured height 10 give 3, while measured 20 gives -2, which
								// goes to the else branch.
								VintHeight = (pden.DataEntitySize.Height - Vsmgde.Height) / 2;
								if (VintHeight >= 0)
								{
									gCvs.DrawImage(Vbitmap[Vint], new Point(0, Vint * pden.DataEntitySize.Height + VintHeight));
								}
								else
								{
									// When the measured height exceeds the box, a box-tall band is
									// copied that starts |offset| rows down the page, so offset -2
									// starts the band at row 2.
									gCvs.DrawImage(Vbitmap[Vint], new Rectangle(0, Vint * pden.DataEntitySize.Height, Vsmgde.Width, pden.DataEntitySize.Height),
										new Rectangle(0, Math.Abs(VintHeight), Vsmgde.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
								}
								break;
							case System.Drawing.ContentAlignment.BottomLeft:
							case System.Drawing.ContentAlignment.BottomCenter:
							case System.Drawing.ContentAlignment.BottomRight:
								// Bottom alignment puts the measured height flush with the slot
								// bottom. Example: box 16 and measured 10 draw the page 6 rows
								// down in its slot.
								gCvs.DrawImage(Vbitmap[Vint], new Point(0, Vint * pden.DataEntitySize.Height + (pden.DataEntitySize.Height - Vsmgde.Height)));
								break;
						}
						// Each page is disposed as soon as it is copied, so the list holds no live
						// bitmaps afterwards.
						Vbitmap[Vint].Dispose();
					}
					gCvs.Dispose();
				}
				else
				{
					int Vint = VrtfTemps.TextLength;

					// A right margin of 60000 keeps the whole text on one line, so the caret
					// position just past the last character gives the total width.
					VrtfTemps.RightMargin = 60000;
					Point Vp = VrtfTemps.GetPositionFromCharIndex(Vint);

					int Vwidth = Vp.X;
					// Vbeyond is the width of the last character, found as the gap between its
					// position and the end position. Example: end at x 120 and last character at x
					// 112 give 8.
					int Vbeyond = Vwidth - VrtfTemps.GetPositionFromCharIndex(Vint - 1).X;


					// The appended newline creates a next line whose top, less one, is taken as
					// the height; without it there is no character at Vint + 1 to ask about.
					VrtfTemps.AppendText("\n");
					int Vheight = VrtfTemps.GetPositionFromCharIndex(Vint + 1).Y - 1;
					Vbitmapafx = new Bitmap(Vwidth, Vheight);
					Graphics Vgraphic = Graphics.FromImage(Vbitmapafx);		//图片下有残留东西的
					Vgraphic.Clear(Color.Black);

					PageSettings Vpageset = new PageSettings();
					Vpageset.Margins = new Margins(0, 0, 0, 0);
					// The page rectangle is wider than the bitmap by a fifth of the last
					// character's width, while the margin rectangle stays the bitmap size.
					// Example: width 120 and Vbeyond 8 give 121.6, truncated to 121.
					PrintPageEventArgs Vpgeas = new PrintPageEventArgs(Vgraphic, new Rectangle(0, 0, (int)(Vbitmapafx.Width + Vbeyond * 0.2), Vbitmapafx.Height), new Rectangle(0, 0, Vbitmapafx.Width, Vbitmapafx.Height), Vpageset);
					// Renders the whole text from index 0 in one call; the returned index is not
					// used in this branch.
					VrtfTemps.FormatRange(false, Vpgeas, 0, VrtfTemps.TextLength);
					Vgraphic.Dispose();
				}
				return Vbitmapafx;
			}

			/// <summary>
			/// 单行文本图片运算
			/// </summary>
			/// <param name="pden"></param>
			/// <returns></returns>
			private static Bitmap SRichTextBoxToBitmapUpdate(DataEntity pden)
			{
				// Empty text returns this 1x1 bitmap, so this method hands back a bitmap on both
				// of its return paths, not null.
				Bitmap Vbitmapafx = new Bitmap(1, 1);
				DataEntityParaObj.STextParaObj Vstp = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
				RichTextBoxEx VrtfTemps = new RichTextBoxEx();		//对当前区域大小带'\0'的
				VrtfTemps.RightMargin = pden.DataEntitySize.Width;
				VrtfTemps.BackColor = Color.Black;
				VrtfTemps.ForeColor = Color.Red;
				VrtfTemps.Rtf = Vstp.S_RTF;
				int Vint = VrtfTemps.TextLength;			//文字个数
				// The guard keeps the later Vint - 1 at zero or above; the steps after it measure
				// one unwrapped line the same way as the single-line branch of
				// SRichTextBoxToBitmap.
				if (Vint <= 0)
				{
					return Vbitmapafx;
				}

				VrtfTemps.RightMargin = 60000;
				Point Vp = VrtfTemps.GetPositionFromCharIndex(Vint);
				int Vwidth = Vp.X;
				int Vbeyond = Vwidth - VrtfTemps.GetPositionFromCharIndex(Vint - 1).X;

				VrtfTemps.AppendText("\n");
				// Height runs from the top of the text to one pixel above the line the newline
				// created. Example: a next-line top of 17 gives 16 rows.
				int Vheight = VrtfTemps.GetPositionFromCharIndex(Vint + 1).Y - 1;
				Vbitmapafx = new Bitmap(Vwidth, Vheight);
				Graphics Vgraphic = Graphics.FromImage(Vbitmapafx);		//图片下有残留东西的
				Vgraphic.Clear(Color.Black);

				PageSettings Vpageset = new PageSettings();
				Vpageset.Margins = new Margins(0, 0, 0, 0);
				PrintPageEventArgs Vpgeas = new PrintPageEventArgs(Vgraphic, new Rectangle(0, 0, (int)(Vbitmapafx.Width + Vbeyond * 0.2), Vbitmapafx.Height), new Rectangle(0, 0, Vbitmapafx.Width, Vbitmapafx.Height), Vpageset);
				VrtfTemps.FormatRange(false, Vpgeas, 0, VrtfTemps.TextLength);

				Vgraphic.Dispose();
				return Vbitmapafx;
			}

			/// <summary>
			/// 获取图片
			/// </summary>
			/// <param name="pden">控件DataEntity</param>
			/// <param name="pisver">连移方向</param>
			/// <returns></returns>
			private static Bitmap MRichTextBoxToBitmapUpdate(DataEntity pden, bool pisver)
			{
				// Each piece is one cut text line trimmed by UserAPI.GetVaildBitmap; the pieces
				// are later packed into box-sized pages.
				IList<Bitmap> VlistBits = new List<Bitmap>();		//按控件宽度显示的图片
				int SpaceLineHeight = 0;		//静止显示(自动换行模式)
				//--Font类型设定					  
				string VstrRtf = "";
				// These defaults stay for entity types not listed; the Table case sets spacing and
				// alignment but leaves the RTF string empty.
				ContentAlignment VeAlgn = ContentAlignment.MiddleCenter;
				switch (pden.DataEntityType)
				{
					case DataEntity.EntityType.SText:
						DataEntityParaObj.STextParaObj VstObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
						SpaceLineHeight = 0;
						VstrRtf = VstObj.S_RTF;
						VeAlgn = VstObj.S_Align;
						break;
					case DataEntity.EntityType.MText:
						DataEntityParaObj.MTextParaObj VMtObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
						SpaceLineHeight = VMtObj.S_LineWidth;
						VstrRtf = VMtObj.S_RTF;
						VeAlgn = VMtObj.S_Align;
						break;
					case DataEntity.EntityType.Table:
						DataEntityParaObj.MTableParaObj VmobObj = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
						SpaceLineHeight = VmobObj.S_LineWidth;
						VeAlgn = VmobObj.S_Align;
						break;
				}
				//--
				RichTextBoxEx VrtfTempb = new RichTextBoxEx();		//对当前区域大小带'\0'的
				//-- 临时改动
				VrtfTempb.RightMargin = pden.DataEntitySize.Width + 2;
				VrtfTempb.BackColor = Color.Black;
				VrtfTempb.ForeColor = Color.Red;
				VrtfTempb.Rtf = VstrRtf;
				//--
				if (VrtfTempb.TextLength <= 0)
				{
					// Null, not an empty bitmap, signals that there is no text;
					// GetSTextBitmapUpdate checks for it.
					return null;
				}
				//--分行
				int VintPos = 0, VintCurPos = 0, CurLine = 0, LastBufTop = 0, VintD = 0, VintScrollTD = 0, VintScrollTDH = 0;
				// Each pass handles one display line: VintPos is its first character and
				// VintCurPos the first character of the next line.
				while (VintCurPos < VrtfTempb.TextLength)			//VrtfTempb正文 
				{
					VintPos = VrtfTempb.GetFirstCharIndexFromLine(CurLine);		//VintPos行首第一个索引
					VintCurPos = VrtfTempb.GetFirstCharIndexFromLine(++CurLine);	//VintCurPos下一行索引

					// GetFirstCharIndexFromLine gives -1 when no next line exists; appending a
					// newline creates one, so the last line has an end and a top position to
					// measure.
					if (VintCurPos < 0)		//解决最后一行可能在控件正文外部问题
					{
						VrtfTempb.AppendText("\n");
						VintCurPos = VrtfTempb.GetFirstCharIndexFromLine(CurLine);
					}
					int VintTopPos = VrtfTempb.GetPositionFromCharIndex(VintCurPos).Y;

					//--控件的高度可能会变
					VintTopPos -= LastBufTop;
					LastBufTop = VintTopPos;					//单行文本显示字符区域高度
					// A height below 2 pixels falls back to the full box height.
					if (VintTopPos < 2)							//改单行,
					{
						VintTopPos = pden.DataEntitySize.Height;	//单行行高度
					}
					//--- 取字符区域的图片
					Bitmap VBitmaptemp = new Bitmap(pden.DataEntitySize.Width, VintTopPos);
					Graphics gTemp = Graphics.FromImage(VBitmaptemp);
					PageSettings ppsTemp = new PageSettings();
					ppsTemp.Margins = new Margins(0, 0, 0, 0);
					PrintPageEventArgs PpeaTemp = new PrintPageEventArgs(gTemp, new Rectangle(0, 0, VBitmaptemp.Width, VintTopPos),
						new Rectangle(0, 0, VBitmaptemp.Width, VintTopPos), ppsTemp);
					VrtfTempb.FormatRange(false, PpeaTemp, VintPos, VintCurPos);
					gTemp.Dispose();
					//-无效行的处理
					Bitmap VBitmapTemp = UserAPI.GetVaildBitmap(VBitmaptemp); //--Bitmap

					//-有效行的处理
					if (VBitmapTemp.Height >= pden.DataEntitySize.Height)
					{
						if (VintD != 0)
						{
							VintScrollTD += pden.DataEntitySize.Height;
							VintD = 0;
						}
						VintScrollTD += pden.DataEntitySize.Height;
					}
					// Shorter pieces are packed with the line spacing after each; when the running
					// height passes the box height, a page closes and this piece opens the next
					// one. Example: box 16, spacing 2 and three 6-row pieces make VintD 8, then
					// 16, then 24, which closes a page and restarts at 8, so two pages result.
					if (VBitmapTemp.Height < pden.DataEntitySize.Height)
					{
						VintScrollTDH = VBitmapTemp.Height + SpaceLineHeight;
						VintD += VintScrollTDH;

						if (VintD > pden.DataEntitySize.Height)
						{
							VintScrollTD += pden.DataEntitySize.Height;
							VintD = VintScrollTDH;
						}
					}

					VlistBits.Add(VBitmapTemp);

					// Reached only if the appended newline still gave no next line.
					if (VintCurPos < 0)
					{
						break;
					}
				}
				//--返回总图片
				if (VintD != 0)
				{
					// A partly filled last page still counts as a full box height.
					VintScrollTD += pden.DataEntitySize.Height;
				}
				// Total height is the page count times the box height; the packing loop below uses
				// the same fit test as the counting above, so every page lands inside this bitmap.
				Bitmap VBitmap = new Bitmap(pden.DataEntitySize.Width, VintScrollTD);

				//在终图片上合并到一起//VBitmap
				int VintS = 0, VintC = 0;
				// Vbit is one box-sized scratch page, cleared and refilled for each output page.
				Bitmap Vbit = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
				Graphics GV = Graphics.FromImage(VBitmap);
				Graphics GV1 = Graphics.FromImage(Vbit);
				GV.Clear(Color.Black);
				// VintS is the output page index; the inner while loop can move Vint past several
				// pieces within one page.
				for (int Vint = 0; Vint < VlistBits.Count; VintS++, Vint++)
				{
					VintC = 0;
					GV1.Clear(Color.Black);

					// A piece taller than the box is scaled down to the whole box and fills its
					// page alone.
					if (VlistBits[Vint].Height > pden.DataEntitySize.Height)
					{
						GV1.DrawImage(VlistBits[Vint], new Rectangle(0, 0, pden.DataEntitySize.Width, pden.DataEntitySize.Height),
							new Rectangle(0, 0, VlistBits[Vint].Width, VlistBits[Vint].Height),
							GraphicsUnit.Pixel);
						VintC = pden.DataEntitySize.Height;
						VlistBits[Vint].Dispose();
					}
					else
					{
						int VintHeightTemp = VlistBits[Vint].Height;
						VintHeightTemp += SpaceLineHeight;

						//--先画第一个
						GV1.DrawImage(VlistBits[Vint], new Rectangle(0, 0, VlistBits[Vint].Width, VlistBits[Vint].Height),
							new Rectangle(0, 0, VlistBits[Vint].Width, VlistBits[Vint].Height),
							GraphicsUnit.Pixel);
						VlistBits[Vint].Dispose();

						// VintC is the used height including the spacing after the last piece; the
						// alignment below centres or bottoms the page on it.
						VintC = VintHeightTemp;

						// Following lines join this page only while their height and spacing fit
						// under what is already used; the spacing after each line is counted in VintC, which
						// drives the Middle and Bottom offsets below.
						if ((++Vint) < VlistBits.Count)									//后不满
						{
							while ((Vint < VlistBits.Count) && ((VintHeightTemp + VlistBits[Vint].Height + SpaceLineHeight) <= pden.DataEntitySize.Height))	//后
							{
								GV1.DrawImage(VlistBits[Vint], new Rectangle(0, VintHeightTemp, VlistBits[Vint].Width, VlistBits[Vint].Height),
									new Rectangle(0, 0, VlistBits[Vint].Width, VlistBits[Vint].Height),
									GraphicsUnit.Pixel);
								VintHeightTemp += VlistBits[Vint].Height;
								VintHeightTemp += SpaceLineHeight;
								VintC = VintHeightTemp;
								VlistBits[Vint].Dispose();
								Vint++;
							}
							if (Vint != VlistBits.Count)
							{
								Vint--;		//调整了do循环结尾问题,是得该图片会到下一个数据显示
							}
						}
					}

					// With pisver, pages stack downward at VintS box heights; otherwise they sit
					// side by side at VintS box widths with only the vertical offset applied.
					switch (VeAlgn)
					{
						case ContentAlignment.TopLeft:
						case ContentAlignment.TopCenter:
						case ContentAlignment.TopRight:
							if (pisver)
							{
								GV.DrawImage(Vbit, new Point(0, VintS * pden.DataEntitySize.Height));
							}
							else
							{ 
								GV.DrawImage(Vbit, new Point(VintS * pden.DataEntitySize.Width, 0)); 
							}
							break;
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.MiddleRight:
							if (pisver)
							{
								// Example: box 16 and VintC 12 give an offset of 2 within the
								// page's slot.
								GV.DrawImage(Vbit, new Point(0, VintS * pden.DataEntitySize.Height +
										(pden.DataEntitySize.Height - VintC) / 2));
							}
							else
							{
								GV.DrawImage(Vbit, new Point(VintS * pden.DataEntitySize.Width,
										(pden.DataEntitySize.Height - VintC) / 2));
							}
							break;
						case ContentAlignment.BottomLeft:
						case ContentAlignment.BottomCenter:
						case ContentAlignment.BottomRight:
							if (pisver)
							{
								GV.DrawImage(Vbit, new Point(0, VintS * pden.DataEntitySize.Height +
										(pden.DataEntitySize.Height - VintC)));
							}
							else
							{
								GV.DrawImage(Vbit, new Point(VintS * pden.DataEntitySize.Width,
										pden.DataEntitySize.Height - VintC));
							}
							break;
					}
				}


				GV.Dispose();
				return VBitmap;
			}

			
            /// <summary>
            /// 为连移效果特效处理,不限宽高
            /// </summary>
            /// <param name="pden">控件DataEntity</param>
            /// <returns></returns>
            private static Bitmap MRichTextBoxToBitmapUpdate(DataEntity pden)
            {
                // Unlike the paged overload, every line keeps its own height and is stacked with
                // the spacing, so the result is as tall as the text needs; alignment is not read.
                IList<Bitmap> VlistBits = new List<Bitmap>();		//按控件宽度显示的图片
                int SpaceLineHeight = 0;		//静止显示(自动换行模式)
                //--Font类型设定					  
                string VstrRtf = "";
                switch (pden.DataEntityType)
                {
                    case DataEntity.EntityType.SText:
                        DataEntityParaObj.STextParaObj VstObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                        SpaceLineHeight = 0;
                        VstrRtf = VstObj.S_RTF;
                        break;
                    case DataEntity.EntityType.MText:
                        DataEntityParaObj.MTextParaObj VMtObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                        SpaceLineHeight = VMtObj.S_LineWidth;
                        VstrRtf = VMtObj.S_RTF;
                        break;
                    case DataEntity.EntityType.Table:
                        DataEntityParaObj.MTableParaObj VmobObj = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                        SpaceLineHeight = VmobObj.S_LineWidth;
                        break;
                }
                //--
                RichTextBoxEx VrtfTempb = new RichTextBoxEx();		//对当前区域大小带'\0'的
                //-- 临时改动
                VrtfTempb.RightMargin = pden.DataEntitySize.Width + 2;
                VrtfTempb.BackColor = Color.Black;
                VrtfTempb.ForeColor = Color.Red;
                VrtfTempb.Rtf = VstrRtf;
                //--
                if (VrtfTempb.TextLength <= 0)
                {
                    return null;
                }
                //--分行
                int VintPos = 0, VintCurPos = 0, CurLine = 0, LastBufTop = 0, VintTD = 0;
                while (VintCurPos < VrtfTempb.TextLength)			//VrtfTempb正文 
                {
                    VintPos = VrtfTempb.GetFirstCharIndexFromLine(CurLine);		//VintPos行首第一个索引
                    VintCurPos = VrtfTempb.GetFirstCharIndexFromLine(++CurLine);	//VintCurPos下一行索引

                    if (VintCurPos < 0)		//解决最后一行可能在控件正文外部问题
                    {
                        VrtfTempb.AppendText("\n");
                        VintCurPos = VrtfTempb.GetFirstCharIndexFromLine(CurLine);
                    }
                    int VintTopPos = VrtfTempb.GetPositionFromCharIndex(VintCurPos).Y;

                    //--控件的高度可能会变
                    VintTopPos -= LastBufTop;
                    LastBufTop = VintTopPos;					//单行文本显示字符区域高度
                    if (VintTopPos < 2)							//改单行,
                    {
                        VintTopPos = pden.DataEntitySize.Height;	//单行行高度
                    }
                    //--- 取字符区域的图片
                    Bitmap VBitmaptemp = new Bitmap(pden.DataEntitySize.Width, VintTopPos);
                    Graphics gTemp = Graphics.FromImage(VBitmaptemp);
                    PageSettings ppsTemp = new PageSettings();
                    ppsTemp.Margins = new Margins(0, 0, 0, 0);
                    PrintPageEventArgs PpeaTemp = new PrintPageEventArgs(gTemp, new Rectangle(0, 0, VBitmaptemp.Width, VintTopPos),
                        new Rectangle(0, 0, VBitmaptemp.Width, VintTopPos), ppsTemp);
                    VrtfTempb.FormatRange(false, PpeaTemp, VintPos, VintCurPos);
                    gTemp.Dispose();
                    //-无效行的处理
                    Bitmap VBitmapTemp = UserAPI.GetVaildBitmap(VBitmaptemp); //--Bitmap

                    // This sum advances by the same amounts as the drawing loop below, so the last
                    // piece ends inside the bitmap.
                    VintTD += VBitmapTemp.Height;
                    VintTD += SpaceLineHeight;
                    VlistBits.Add(VBitmapTemp);

                    if (VintCurPos < 0)
                    {
                        break;
                    }
                }
                //--返回总图片
                Bitmap VBitmap = new Bitmap(pden.DataEntitySize.Width, VintTD);

                //在终图片上合并到一起//VBitmap
                Graphics GV = Graphics.FromImage(VBitmap);
                GV.Clear(Color.Black);

                int VintCouto = 0;
                for (int Vint = 0; Vint < VlistBits.Count; Vint++)
                {
                    // In the example, the second piece lands at y 14.
                    GV.DrawImage(VlistBits[Vint], new Point(0, VintCouto));
                    VintCouto += VlistBits[Vint].Height;
                    VintCouto += SpaceLineHeight;
                }


                GV.Dispose();
                return VBitmap;
            }            
            #endregion
            /// <summary>
            /// 获取动态贴图生成bitmap
            /// </summary>
            /// <param name="pden"></param>
            /// <returns></returns>
            public static Bitmap GetCartBitmap(DataEntity pden,LedFileHeader _pheader)
            {
                // A null entity gives null; otherwise a bitmap always comes back, left blank and
                // uncleared when the resource file is missing.
                if (pden == null)
                {
                    return null;
                }
				// The header goes into the shared static field before any drawing.
				_FileHeader = _pheader;
                DataEntityParaObj.CartParaObj VchObj = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
                // The default strip stacks S_CartCountNum slots, each S_Width by S_Height,
                // vertically; static display keeps this size.
                Bitmap bit = new Bitmap(VchObj.S_Width, VchObj.S_Height * VchObj.S_CartCountNum);
                // The resource folder string and the entity string are joined directly, with no
                // separator added.
                string VstrPath = ProjApplication.ProjResource + pden.DataEntityStr;
                if (File.Exists(VstrPath))
                {
                    Image VIma = Image.FromFile(VstrPath);
                    int VintX = 0, VintY = 0;
                    int VintWidth = VIma.Width;
                    int VintHeight = VIma.Height;

                    // Any effect other than static display gets slots at least one pixel larger
                    // than the box in each direction, with the picture centred.
                    if (VchObj.S_CartEff != "静止显示")
                    {
                        if (VintWidth <= pden.DataEntitySize.Width)
                        {
                            // Example: a picture 20 wide in a 32-wide box gives a 33-wide slot and
                            // an x offset of 6.
                            VintWidth = pden.DataEntitySize.Width + 1;
                            VintX = (VintWidth - VIma.Width) / 2;
                        }
                        if (VintHeight <= pden.DataEntitySize.Height)
                        {
                            VintHeight = pden.DataEntitySize.Height + 1;
                            VintY = (VintHeight - VIma.Height) / 2;
                        }
                        bit = new Bitmap(VintWidth, VintHeight * VchObj.S_CartCountNum);
                    }
                    Graphics Vgp = Graphics.FromImage(bit);
                    Vgp.Clear(Color.Black);
                    // Frames are counted along the image's first frame dimension, which for an
                    // animated GIF is its time frames.
                    FrameDimension VFdi = new FrameDimension(VIma.FrameDimensionsList[0]);
                    int VintCount = VIma.GetFrameCount(VFdi);
                    int Vintcishu = 0;
                    // VintF counts the extra copies drawn so far, so each copy goes to slot Vint +
                    // VintF. Example: frame 0 repeated three times fills slots 0 to 2 and leaves
                    // VintF at 2, so frame 1 goes to slot 3.
                    int VintF = 0;
                    for (int Vint = 0; Vint < VintCount; Vint++)
                    {
                        // A frame whose own delay is a multiple of the base delay is drawn that
                        // many times in a row, at least once. Example: delay 30 over base 10
                        // draws three copies. Integer division drops any remainder.
                        Vintcishu = Math.Max((VchObj.S_CartFraDelay[Vint] / VchObj.S_CartOldDelay), 1);
                        do
                        {
                            // Each copy extracts the frame again, and the extracted bitmap is
                            // disposed after it is drawn.
                            Bitmap VBitmaps = GetBitFormCartImage(Vint, VstrPath, VchObj, VFdi);

                            if (VchObj.S_CartEff != "静止显示")
                            {
                                // Moving effects keep the frame's own size and use the enlarged
                                // slot height plus the centring offsets.
                                Bitmap Vbitmaptemp = DrawPlayBitmap(VBitmaps, VchObj, VBitmaps.Size);
                                Vgp.DrawImage(Vbitmaptemp, new Point(VintX, (Vint + VintF) * VintHeight + VintY));
                                Vbitmaptemp.Dispose();
                            }
                            else
                            {
                                // Static display fits the frame into an S_Width by S_Height slot
                                // at x 0.
                                Bitmap Vbitmaptemp = DrawPlayBitmap(VBitmaps, VchObj, new Size(VchObj.S_Width, VchObj.S_Height));//--Bitmap
                                Vgp.DrawImage(Vbitmaptemp, new Point(0, (Vint + VintF) * VchObj.S_Height));
                                Vbitmaptemp.Dispose();
                            }
                            VBitmaps.Dispose();
                            Vintcishu -= 1;
                            // VintF grows only while copies remain, so after the last copy the
                            // next frame follows directly.
                            if (Vintcishu > 0)
                            {
                                VintF += 1;
                            }
                        }
                        while (Vintcishu > 0);
                    }
                    VIma.Dispose();
                    Vgp.Dispose();
                }
                return bit;
            }


			/// <summary>
			/// 返回文本图片 S
			/// </summary>
			/// <param name="pden"></param>
			/// <returns></returns>
			public static Bitmap GetSTextBitmapUpdate(DataEntity pden)
			{
				// This box-sized default is replaced in every branch except when a multi-line
				// builder returns null.
				Bitmap VBitmap = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
				DataEntityParaObj.STextParaObj Vstp = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
				//-- 
				switch (pden.DataEntityEffName)
				{
					case LedFileEffect.RecordNameEx.向左移动:
					case LedFileEffect.RecordNameEx.向右移动:
					case LedFileEffect.RecordNameEx.向左连移B:
					case LedFileEffect.RecordNameEx.向左连移A:
					case LedFileEffect.RecordNameEx.向右连移:
						// Horizontal moves use one unwrapped line, so the width follows the text
						// and the height is the box.
						Bitmap VbitmapS = UserAPI.GetVaildBitmap(SRichTextBoxToBitmapUpdate(pden));	//横向单行图片
						VBitmap = new Bitmap(VbitmapS.Width, pden.DataEntitySize.Height);
						Graphics Vgraphs = Graphics.FromImage(VBitmap);
						Vgraphs.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
						Vgraphs.Clear(Color.Black);
						// A negative VintOver means the line is taller than the box, so Middle and
						// Bottom crop a box-tall band instead of offsetting. Example: a 20-row
						// line in a 16-row box makes Middle read from row 2 and Bottom from row 4,
						// while Top draws at 0 and the canvas clips the rest.
						int VintOver = pden.DataEntitySize.Height - VbitmapS.Height;
						switch (Vstp.S_Align)
						{
							case System.Drawing.ContentAlignment.TopLeft:
							case System.Drawing.ContentAlignment.TopCenter:
							case System.Drawing.ContentAlignment.TopRight:
								Vgraphs.DrawImage(VbitmapS, new Point(0, 0));
								break;
							case System.Drawing.ContentAlignment.MiddleLeft:
							case System.Drawing.ContentAlignment.MiddleCenter:
							case System.Drawing.ContentAlignment.MiddleRight:
								if (VintOver >= 0)
								{
									Vgraphs.DrawImage(VbitmapS, new Point(0, (pden.DataEntitySize.Height - VbitmapS.Height) / 2));
								}
								else
								{
									Vgraphs.DrawImage(VbitmapS, new Rectangle(0, 0, VbitmapS.Width, pden.DataEntitySize.Height),
										new Rectangle(0, (VbitmapS.Height - pden.DataEntitySize.Height) / 2, VbitmapS.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
								}
								break;
							case System.Drawing.ContentAlignment.BottomLeft:
							case System.Drawing.ContentAlignment.BottomCenter:
							case System.Drawing.ContentAlignment.BottomRight:
								if (VintOver >= 0)
								{
									Vgraphs.DrawImage(VbitmapS, new Point(0, pden.DataEntitySize.Height - VbitmapS.Height));
								}
								else
								{
									Vgraphs.DrawImage(VbitmapS, new Rectangle(0, 0, VbitmapS.Width, pden.DataEntitySize.Height),
										new Rectangle(0, VbitmapS.Height - pden.DataEntitySize.Height, VbitmapS.Width, pden.DataEntitySize.Height), GraphicsUnit.Pixel);
								}
								break;
						}
						Vgraphs.Dispose();
						VbitmapS.Dispose();
						break;

					// Vertical scrolls take the unpaged stack of lines, so height follows the text
					// length; plain text with no characters gives null here and the box-sized
					// bitmap is kept.
					case LedFileEffect.RecordNameEx.向上连移:
					case LedFileEffect.RecordNameEx.向下连移:

						Bitmap Vbitmap = MRichTextBoxToBitmapUpdate(pden);//-- Bitmap,竖列单行图片
						if (Vbitmap == null)
						{
							break;
						}
						VBitmap = new Bitmap(pden.DataEntitySize.Width, Vbitmap.Height);
						Graphics Vgraphe = Graphics.FromImage(VBitmap);
						Vgraphe.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
						Vgraphe.Clear(Color.Black);
						Vgraphe.DrawImage(Vbitmap, new Point(0, 0));
						Vgraphe.Dispose();
						Vbitmap.Dispose();
						break;
					default:
						// Every other effect gets box-tall pages stacked downward, so the height
						// is a multiple of the box height.
						Bitmap VImagetempss = MRichTextBoxToBitmapUpdate(pden, true);				//多行文本
						if (VImagetempss == null)
						{
							break;
						}
						VBitmap = new Bitmap(pden.DataEntitySize.Width, VImagetempss.Height);
						Graphics Vgraphbs = Graphics.FromImage(VBitmap);
						Vgraphbs.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
						Vgraphbs.Clear(Color.Black);
						Vgraphbs.DrawImage(VImagetempss, new Point(0, 0));
						Vgraphbs.Dispose();
						VImagetempss.Dispose();
						break;
				}
				return VBitmap;
			}
			
			#region "F60X文字背景"
            /// <summary>
            /// 获得F60X文本背景bit
            /// </summary>
            /// <param name="pden"></param>
            public static void F60XBackBit(DataEntity pden)
            {

            }
			#endregion
        }
    }
}
