namespace TelveNo.F60
{
	using TelveNo;
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public class F70WEffect : F70BasePreview
	{
		private bool IsDisposed = false;

		/// <summary>
		/// Pool for a random background. A value drawn from it that has no case in
		/// GetBackgroundBmp's switch draws nothing, so keep the two in step.
		/// </summary>
		protected int[] BACKGROUNDVAL = new int[]
		{
			0x0003,
			0x0004,
			0x0005,
			0x0006,
			0x000E,
			0x000F,
			0x0010
		};

		/// <summary>
		/// Pool for a random border. GetBorderBmp adds flag bits to the drawn value before it is
		/// used.
		/// </summary>
		protected int[] BORDERVAL = new int[]
		{
			0x0001,
			0x0002,
			0x0003,
			0x0004,
			0x0005,
			0x000A,
			0x000B,
			0x000C,
			0x000D,
			0x000E,
			0x000F,
			0x0010,
			0x001E,
			0x001F,
			0x0020,
			0x0021,
			0x0022,
			0x0023,
			0x0024,
			0x0025,
			0x0026,
			0x0027,
			0x0028,
			0x0029,
			0x002A,
			0x002B,
			0x002C,
			0x002D,
			0x002E
		};

		/// <summary>
		/// Pool for a random element entrance effect. Every entry has a matching case in
		/// GetEffCountFrame and GetElemBmp, and any new entry needs both.
		/// </summary>
		protected int[] ELEMVAL = new int[]
		{
			0x0001,
			0x0002,
			0x0003,
			0x0006,
			0x0007,
			0x0008,
			0x0009,
			0x000A,
			0x0010,
			0x0011,
			0x0012,
			0x0013,
			0x0014,
			0x0015,
			0x0016,
			0x0017,
			0x0018,
			0x001D,
			0x0020,
			0x0021,
			0x0022,
			0x0023,
			0x0024,
			0x0025,
			0x0026,
			0x0027,
			0x0028,
			0x0029,
			0x002A,
			0x002B,
			0x002C,
			0x002D,
			0x0030,
			0x0031,
			0x0032,
			0x0033,
			0x0034,
			0x0035,
			0x0036,
			0x0037,
			0x0038,
			0x0039,
			0x0041,
			0x0042,
			0x0043,
			0x0044,
			0x0045,
			0x0046,
			0x0047,
			0x0048
		};

		public F70WEffect(int pscrwid, int pscrhei, ActArea pprogram)
			: base(pscrwid, pscrhei, pprogram)
		{
		}

		/// <summary>
		/// Disposal only requests a collection. IsDisposed is set on every call.
		/// </summary>
		protected override void Dispose(bool pdisposing)
		{
			if (!this.IsDisposed)
			{
				if (pdisposing)
				{
					GC.Collect();
				}
			}
			this.IsDisposed = true;
		}

		~F70WEffect()
		{
			this.Dispose(false);
		}

		protected override void GetBackgroundBmp(long ptime, ref F70BasePreview.PreviewBackgroundStruct pb, ref Bitmap pbmp)
		{
			int num = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// 32768 means "random". A new background is drawn only once the running one has
			// reached its frame count, so one effect plays to the end before the next is chosen.
			if ((pb.backval == 32768) && (pb.curcountframe == cureffframe))
			{
				// Resetting the frame counter starts the newly chosen background from its first
				// frame.
				pb.cureffframe = 0;
				num = this.BACKGROUNDVAL[random.Next(this.BACKGROUNDVAL.Length)];
			}
			else
			{
				num = pb.backval;
			}
			// The frame count must be computed for the value actually drawn, not for the stored
			// 32768, or the end check above never matches.
			pb.curcountframe = this.GetBackgroundCountFrame(num, ref pb);
			switch (num)
			{
			case 1:
				this.GetBackground0x01(ptime, ref pb, ref pbmp);
				return;
			case 2:
				break;
			case 3:
				this.GetBackground0x03(ptime, ref pb, ref pbmp);
				return;
			case 4:
			this.GetBackground0x04(ptime, ref pb, ref pbmp);
			return;
			case 5:
			this.GetBackground0x05(ptime, ref pb, ref pbmp);
			return;
			case 6:
			this.GetBackground0x06(ptime, ref pb, ref pbmp);
			return;
			case 7:
				this.GetBackground0x07(ptime, ref pb, ref pbmp);
				return;
			case 8:
				this.GetBackground0x08(ptime, ref pb, ref pbmp);
				return;
			case 9:
				this.GetBackground0x09(ptime, ref pb, ref pbmp);
				return;
			default:
			switch (num)
			{
			case 14:
			this.GetBackground0x0E(ptime, ref pb, ref pbmp);
			return;
			case 15:
			this.GetBackground0x0F(ptime, ref pb, ref pbmp);
			return;
			case 16:
			this.GetBackground0x10(ptime, ref pb, ref pbmp);
			return;
			}
			switch (num)
			{
			case 18:
			this.GetBackground0x12(ptime, ref pb, ref pbmp);
			return;
			case 19:
			this.GetBackground0x13(ptime, ref pb, ref pbmp);
			return;
			case 20:
			this.GetBackground0x14(ptime, ref pb, ref pbmp);
			return;
			case 21:
			this.GetBackground0x15(ptime, ref pb, ref pbmp);
			return;
			case 22:
			this.GetBackground0x16(ptime, ref pb, ref pbmp);
			return;
			case 23:
			this.GetBackground0x17(ptime, ref pb, ref pbmp);
			return;
			case 24:
			this.GetBackground0x18(ptime, ref pb, ref pbmp);
			return;
			}
			break;
			}
		}

		protected override void GetBorderBmp(long ptime, ref F70BasePreview.PreviewBorderStruct pb, ref Bitmap pbmp)
		{
			int num = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// Same random rule as for backgrounds: re-pick only after the current border has run
			// all its frames.
			if ((pb.borderval == 32768) && (pb.curcountframe == cureffframe))
			{
				pb.cureffframe = 0;
				// The drawn border index is combined with the 0x4000 and 512 flags before the
				// frame count is taken, so the count sees the flagged value.
				num = (this.BORDERVAL[random.Next(this.BORDERVAL.Length)] | 0x4000) | 512;
			}
			else
			{
				num = pb.borderval;
			}
			pb.curcountframe = this.GetBorderCountFrame(num, ref pb);
			switch (num)
			{
			case 0:
				this.GetBorder0(ptime, ref pb, ref pbmp);
				return;
			case 1:
				this.GetBorder1(ptime, ref pb, ref pbmp);
				return;
			case 2:
				this.GetBorder2(ptime, ref pb, ref pbmp);
				return;
			case 3:
				this.GetBorder3(ptime, ref pb, ref pbmp);
				return;
			case 4:
				this.GetBorder4(ptime, ref pb, ref pbmp);
				return;
			case 5:
				this.GetBorder5(ptime, ref pb, ref pbmp);
				return;
			}
		}

		protected override int GetEffCountFrame(int peffval, ref F70BasePreview.PreviewElemStruct pb)
		{
			int num = 0;
			// Only the low byte selects the effect. Higher bits can carry other settings and are
			// ignored when counting frames.
			int num2 = peffval & 0xff;
			switch (num2)
			{
				case 1:
				{
					// bmpnums is the number of pages in the source bitmap, so most counts scale
					// with the page count.
					num = pb.bmpnums;
				}
				break;
				case 2:
				{
					num = pb.bmpnums * 6;
				}
				break;
				case 3:
				{
					num = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 7:
				{
					num = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 6:
				{
					num = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 8:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 9:
				{
					num = pb.bmpnums * 54;
				}
				break;
				case 10:
				{
					num = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 16:
				{
					// A scroll runs for the source width plus the region width, so the content
					// enters fully and leaves fully. For example, 200 + 64 gives 264 frames.
					num = (pb.sourcebmp.Width + pb.elemwid);
				}
				break;
				case 17:
				{
					num = (pb.sourcebmp.Width + pb.elemwid);
				}
				break;
				case 18:
				{
					num = (pb.sourcebmp.Height + pb.elemhei);
				}
				break;
				case 19:
				{
					num = (pb.sourcebmp.Height + pb.elemhei);
				}
				break;
				case 20:
				{
					// Page count for a stepped scroll: one more page than fits, plus one for any
					// remainder. For example, width 100 and region 32 give 3 + 1 + 1 = 5 pages and
					// 160 frames.
					pb.bmpnums = ((pb.sourcebmp.Width / pb.elemwid) + 1);
					if ((pb.sourcebmp.Width % pb.elemwid) != 0)
					{
						pb.bmpnums++;
					}
					num = (pb.bmpnums * pb.elemwid);
				}
				break;
				case 21:
				{
					pb.bmpnums = ((pb.sourcebmp.Width / pb.elemwid) + 1);
					if ((pb.sourcebmp.Width % pb.elemwid) != 0)
					{
						pb.bmpnums++;
					}
					num = (pb.bmpnums * pb.elemwid);
				}
				break;
				case 22:
				{
					// Vertical form of the page count above, using heights.
					pb.bmpnums = ((pb.sourcebmp.Height / pb.elemhei) + 1);
					if ((pb.sourcebmp.Height % pb.elemhei) != 0)
					{
						pb.bmpnums++;
					}
					num = (pb.bmpnums * pb.elemhei);
				}
				break;
				case 23:
				{
					pb.bmpnums = ((pb.sourcebmp.Height / pb.elemhei) + 1);
					if ((pb.sourcebmp.Height % pb.elemhei) != 0)
					{
						pb.bmpnums++;
					}
					num = (pb.bmpnums * pb.elemhei);
				}
				break;
				case 24:
				{
					num = pb.bmpnums * 48;
				}
				break;
				case 29:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 32:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 33:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 34:
				{
					num = pb.bmpnums * pb.elemhei;
				}
				break;
				case 35:
				{
					num = pb.bmpnums * pb.elemhei;
				}
				break;
				case 36:
				{
					num = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 37:
				{
					num = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 38:
				{
					num = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 39:
				{
					num = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 40:
				{
					num = pb.bmpnums * 8;
				}
				break;
				case 41:
				{
					num = pb.bmpnums * 8;
				}
				break;
				case 42:
				{
					num = pb.bmpnums * 72;
				}
				break;
				case 43:
				{
					num = pb.bmpnums * 18;
				}
				break;
				case 44:
				{
					num = pb.bmpnums * 18;
				}
				break;
				case 45:
				{
					num = pb.bmpnums * 48;
				}
				break;
				case 48:
				{
					num = pb.bmpnums * (pb.elemwid * 5);
				}
				break;
				case 49:
				{
					num = pb.bmpnums * (pb.elemwid * 5);
				}
				break;
				case 50:
				{
					num = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 51:
				{
					num = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 52:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 53:
				{
					num = pb.bmpnums * pb.elemwid;
				}
				break;
				case 54:
				{
					num = pb.bmpnums * pb.elemhei;
				}
				break;
				case 55:
				{
					num = pb.bmpnums * pb.elemhei;
				}
				break;
				case 56:
				{
					// This is integer arithmetic and the multiplication happens before the
					// halving. For example, 3 * (64 + 33) / 2 gives 145.
					num = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2;
				}
				break;
				case 57:
				{
					num = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2;
				}
				break;
				case 65:
				{
					// Effects that work from the centre use half of the shorter side. A 128x32
					// region gives 16 steps per page.
					num = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 66:
				{
					num = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 67:
				{
					num = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 68:
				{
					num = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 69:
				{
					num = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 70:
				{
					num = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 71:
				{
					num = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 72:
				{
					num = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;

			}
			return num;
		}

		protected override void GetElemBmp(long ptime, ref F70BasePreview.PreviewElemStruct pb, ref Bitmap pbmp)
		{
			int num = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// For a random effect, tmpelemval keeps the chosen effect across frames while elemval
			// stays at 32768.
			if (pb.elemval == 32768)
			{
				if (pb.curcountframe == cureffframe)
				{
					pb.cureffframe = 0;
					num = this.ELEMVAL[random.Next(this.ELEMVAL.Length)];
					pb.tmpelemval = num;
					// Random effects always run at speed 20 with stop 1000, replacing the region's
					// own speed and stop.
					pb.elemspd = 20;
					pb.elemstp = 1000;
				}
				else
				{
					num = pb.tmpelemval;
				}
			}
			else
			{
				num = pb.elemval;
			}
			// The frame count is recomputed every frame. For scroll effects this also rewrites
			// bmpnums.
			pb.curcountframe = this.GetEffCountFrame(num, ref pb);
			switch (num & 0xff)
			{
				case 1:
				{
					this.GetEff0x0001(ptime, ref pb, ref pbmp);
				}
				break;
				case 2:
				{
					this.GetEff0x0002(ptime, ref pb, ref pbmp);
				}
				break;
				case 3:
				{
					this.GetEff0x0003(ptime, ref pb, ref pbmp);
				}
				break;
				case 4:
				{
					this.GetEff0x0004(ptime, ref pb, ref pbmp);
				}
				break;
				case 5:
				{
					this.GetEff0x0005(ptime, ref pb, ref pbmp);
				}
				break;
				case 6:
				{
					this.GetEff0x0006(ptime, ref pb, ref pbmp);
				}
				break;
				case 7:
				{
					this.GetEff0x0007(ptime, ref pb, ref pbmp);
				}
				break;
				case 8:
				{
					this.GetEff0x0008(ptime, ref pb, ref pbmp);
				}
				break;
				case 9:
				{
					this.GetEff0x0009(ptime, ref pb, ref pbmp);
				}
				break;
				case 10:
				{
					this.GetEff0x000A(ptime, ref pb, ref pbmp);
				}
				break;
				case 11:
				{
					this.GetEff0x000B(ptime, ref pb, ref pbmp);
				}
				break;
				case 12:
				{
					this.GetEff0x000C(ptime, ref pb, ref pbmp);
				}
				break;
				case 13:
				{
					this.GetEff0x000D(ptime, ref pb, ref pbmp);
				}
				break;
				case 14:
				{
					this.GetEff0x000E(ptime, ref pb, ref pbmp);
				}
				break;
				case 15:
				{
					this.GetEff0x000F(ptime, ref pb, ref pbmp);
				}
				break;
				case 16:
				{
					this.GetEff0x0010(ptime, ref pb, ref pbmp);
				}
				break;
				case 17:
				{
					this.GetEff0x0011(ptime, ref pb, ref pbmp);
				}
				break;
				case 18:
				{
					this.GetEff0x0012(ptime, ref pb, ref pbmp);
				}
				break;
				case 19:
				{
					this.GetEff0x0013(ptime, ref pb, ref pbmp);
				}
				break;
				case 20:
				{
					this.GetEff0x0014(ptime, ref pb, ref pbmp);
				}
				break;
				case 21:
				{
					this.GetEff0x0015(ptime, ref pb, ref pbmp);
				}
				break;
				case 22:
				{
					this.GetEff0x0016(ptime, ref pb, ref pbmp);
				}
				break;
				case 23:
				{
					this.GetEff0x0017(ptime, ref pb, ref pbmp);
				}
				break;
				case 24:
				{
					this.GetEff0x0018(ptime, ref pb, ref pbmp);
				}
				break;
				case 26:
				{
					this.GetEff0x001A(ptime, ref pb, ref pbmp);
				}
				break;
				case 27:
				{
					this.GetEff0x001B(ptime, ref pb, ref pbmp);
				}
				break;
				case 29:
				{
					this.GetEff0x001D(ptime, ref pb, ref pbmp);
				}
				break;
				case 32:
				{
					this.GetEff0x0020(ptime, ref pb, ref pbmp);
				}
				break;
				case 33:
				{
					this.GetEff0x0021(ptime, ref pb, ref pbmp);
				}
				break;
				case 34:
				{
					this.GetEff0x0022(ptime, ref pb, ref pbmp);
				}
				break;
				case 35:
				{
					this.GetEff0x0023(ptime, ref pb, ref pbmp);
				}
				break;
				case 36:
				{
					this.GetEff0x0024(ptime, ref pb, ref pbmp);
				}
				break;
				case 37:
				{
					this.GetEff0x0025(ptime, ref pb, ref pbmp);
				}
				break;
				case 38:
				{
					this.GetEff0x0026(ptime, ref pb, ref pbmp);
				}
				break;
				case 39:
				{
					this.GetEff0x0027(ptime, ref pb, ref pbmp);
				}
				break;
				case 40:
				{
					this.GetEff0x0028(ptime, ref pb, ref pbmp);
				}
				break;
				case 41:
				{
					this.GetEff0x0029(ptime, ref pb, ref pbmp);
				}
				break;
				case 42:
				{
					this.GetEff0x002A(ptime, ref pb, ref pbmp);
				}
				break;
				case 43:
				{
					this.GetEff0x002B(ptime, ref pb, ref pbmp);
				}
				break;
				case 44:
				{
					this.GetEff0x002C(ptime, ref pb, ref pbmp);
				}
				break;
				case 45:
				{
					this.GetEff0x002D(ptime, ref pb, ref pbmp);
				}
				break;
				case 46:
				{
					this.GetEff0x002E(ptime, ref pb, ref pbmp);
				}
				break;
				case 47:
				{
					this.GetEff0x002F(ptime, ref pb, ref pbmp);
				}
				break;
				case 48:
				{
					this.GetEff0x0030(ptime, ref pb, ref pbmp);
				}
				break;
				case 49:
				{
					this.GetEff0x0031(ptime, ref pb, ref pbmp);
				}
				break;
				case 50:
				{
					this.GetEff0x0032(ptime, ref pb, ref pbmp);
				}
				break;
				case 51:
				{
					this.GetEff0x0033(ptime, ref pb, ref pbmp);
				}
				break;
				case 52:
				{
					this.GetEff0x0034(ptime, ref pb, ref pbmp);
				}
				break;
				case 53:
				{
					this.GetEff0x0035(ptime, ref pb, ref pbmp);
				}
				break;
				case 54:
				{
					this.GetEff0x0036(ptime, ref pb, ref pbmp);
				}
				break;
				case 55:
				{
					this.GetEff0x0037(ptime, ref pb, ref pbmp);
				}
				break;
				case 56:
				{
					this.GetEff0x0038(ptime, ref pb, ref pbmp);
				}
				break;
				case 57:
				{
					this.GetEff0x0039(ptime, ref pb, ref pbmp);
				}
				break;
				case 65:
				{
					this.GetEff0x0041(ptime, ref pb, ref pbmp);
				}
				break;
				case 66:
				{
					this.GetEff0x0042(ptime, ref pb, ref pbmp);
				}
				break;
				case 67:
				{
					this.GetEff0x0043(ptime, ref pb, ref pbmp);
				}
				break;
				case 68:
				{
					this.GetEff0x0044(ptime, ref pb, ref pbmp);
				}
				break;
				case 69:
				{
					this.GetEff0x0045(ptime, ref pb, ref pbmp);
				}
				break;
				case 70:
				{
					this.GetEff0x0046(ptime, ref pb, ref pbmp);
				}
				break;
				case 71:
				{
					this.GetEff0x0047(ptime, ref pb, ref pbmp);
				}
				break;
				case 72:
				{
					this.GetEff0x0048(ptime, ref pb, ref pbmp);
				}
				break;

			}
		}

		protected override Bitmap GetSubTitleBmp(DataEntity pden, ref ArrayList pcharshare)
		{
			// An empty text gives no bitmap, and MakeProgram then leaves the element source unset.
			if (pden.DataEntityStr == string.Empty)
			{
				return null;
			}
			uint num = 0;
			Bitmap pbmp = null;
			int s_value = pden.Eff.s_value;
			string[] rtfstr = new string[1];
			RichTextEdit.RtfPaging paging = new RichTextEdit.RtfPaging();
			DataEntityParaObj.STextParaObj dataEntityObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
			// The effect code picks the paging mode. Horizontal-scroll codes (0x10, 0x11, 20,
			// 0x15) and vertical ones (0x12, 0x13, 0x16, 0x17) lay pages out differently from the
			// rest.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				num = ConstPara.EditText001;
			}
			else if ((((s_value == 0x12) || (s_value == 0x13)) || (s_value == 0x16)) || (s_value == 0x17))
			{
				num = ConstPara.EditText003;
			}
			else if ((((s_value == 4) || (s_value == 5)) || (s_value == 0x1a)) || (s_value == 0x1b))
			{
				// Codes 4, 5, 0x1a and 0x1b add the 0x10000000 flag to the default mode.
				num = ConstPara.EditText002 | 0x10000000u;
			}
			else
			{
				num = ConstPara.EditText002;
			}
			paging.VertOff = dataEntityObj.S_Offect;
			paging.Scattered = dataEntityObj.S_Scattered;
			paging.LoadRtfPar(pden.DataEntityStr, dataEntityObj.S_Width, dataEntityObj.S_Height, num);
			paging.GetAllPage(ref pbmp, ref pcharshare, ref rtfstr);
			// For the stepped horizontal scrolls, the width is padded up to a whole number of
			// region widths. For example, 250 wide in a 64 region becomes 64 * 4 = 256. The
			// padding is black, so it turns transparent when composed.
			if ((s_value == 20) || (s_value == 0x15))
			{
				if ((pbmp.Width % dataEntityObj.S_Width) != 0)
				{
					Bitmap image = new Bitmap(dataEntityObj.S_Width * (1 + (pbmp.Width / dataEntityObj.S_Width)), dataEntityObj.S_Height);
					Graphics graphics = Graphics.FromImage(image);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return image;
				}
			}
			if ((s_value == 0x16) || (s_value == 0x17))
			{
				// For the stepped vertical scrolls, the height is padded the same way to a whole
				// number of region heights.
				if ((pbmp.Height % dataEntityObj.S_Height) != 0)
				{
					Bitmap bitmap3 = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height * (1 + (pbmp.Height / dataEntityObj.S_Height)));
					Graphics graphics2 = Graphics.FromImage(bitmap3);
					graphics2.Clear(Color.Black);
					graphics2.DrawImage(pbmp, new Point(0, 0));
					graphics2.Dispose();
					pbmp.Dispose();
					return bitmap3;
				}
			}
			if (num != (ConstPara.EditText002 | 0x10000000u))
			{
				return pbmp;
			}
			return pbmp;
		}

		protected override Bitmap GetTextBmp(DataEntity pden, ref ArrayList pcharshare)
		{
			if (pden.DataEntityStr == string.Empty)
			{
				return null;
			}
			uint num = 0;
			Bitmap pbmp = null;
			int s_value = pden.Eff.s_value;
			string[] rtfstr = new string[1];
			RichTextEdit.RtfPaging paging = new RichTextEdit.RtfPaging();
			DataEntityParaObj.MTextParaObj dataEntityObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
			// The multi-line text variant uses its own modes. Codes 0x16 and 0x17 are not grouped
			// with the vertical ones here, but are still padded below.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				num = ConstPara.EditText005;
			}
			else if ((s_value == 0x12) || (s_value == 0x13))
			{
				num = ConstPara.EditText003;
			}
			else if ((((s_value == 4) || (s_value == 5)) || (s_value == 0x1a)) || (s_value == 0x1b))
			{
				num = ConstPara.EditText004 | 0x10000000u;
			}
			else
			{
				num = ConstPara.EditText004;
			}
			paging.VertOff = dataEntityObj.S_Offect;
			paging.Scattered = dataEntityObj.S_Scattered;
			paging.LoadRtfPar(pden.DataEntityStr, dataEntityObj.S_Width, dataEntityObj.S_Height, num);
			paging.GetAllPage(ref pbmp, ref pcharshare, ref rtfstr);
			if ((s_value == 20) || (s_value == 0x15))
			{
				if ((pbmp.Width % dataEntityObj.S_Width) != 0)
				{
					Bitmap image = new Bitmap(dataEntityObj.S_Width * (1 + (pbmp.Width / dataEntityObj.S_Width)), dataEntityObj.S_Height);
					Graphics graphics = Graphics.FromImage(image);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return image;
				}
			}
			if ((s_value == 0x16) || (s_value == 0x17))
			{
				if ((pbmp.Height % dataEntityObj.S_Height) != 0)
				{
					Bitmap bitmap3 = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height * (1 + (pbmp.Height / dataEntityObj.S_Height)));
					Graphics graphics2 = Graphics.FromImage(bitmap3);
					graphics2.Clear(Color.Black);
					graphics2.DrawImage(pbmp, new Point(0, 0));
					graphics2.Dispose();
					pbmp.Dispose();
					return bitmap3;
				}
			}
			if (num != (ConstPara.EditText002 | 0x10000000u))
			{
				return pbmp;
			}
			return pbmp;
		}

		protected override Bitmap GetTableBmp(DataEntity pden)
		{
			if (pden.DataEntityStr == string.Empty)
			{
				return null;
			}
			Bitmap table = null;
			int s_value = pden.Eff.s_value;
			DataEntityParaObj.MTableParaObj dataEntityObj = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
			TableLib.TableFace face = new TableLib.TableFace();
			// Table mode 1 is used for the horizontal-scroll effects and mode 2 for everything
			// else.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				table = face.GetAllBmp(dataEntityObj.S_Width, dataEntityObj.S_Height, 1, (TableLib.TableFace.GridTableStruct)dataEntityObj.S_TableValue);
				return table;
			}
			table = face.GetAllBmp(dataEntityObj.S_Width, dataEntityObj.S_Height, 2, (TableLib.TableFace.GridTableStruct)dataEntityObj.S_TableValue);
			return table;
		}

		protected override Bitmap GetPictBmp(DataEntity pden)
		{
			Rectangle rectangle;
			Rectangle zero;
			Bitmap pbmp = null;
			DataEntityParaObj.PictParaObj dataEntityObj = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
			Rectangle size = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
			string path = ProjApplication.ProjResource + pden.DataEntityStr;
			// A missing picture file gives null, and the region then has no element source.
			if (!File.Exists(path))
			{
				return null;
			}
			Bitmap srcbmp = this.PictDrawRotOrZomBit(pden, dataEntityObj);
			if (!dataEntityObj.S_IsAutoZoom)
			{
				int num;
				int num2;
				int num3;
				int num4;
				int num5;
				int num6;
				// Manual crop. A negative cut point places the picture inside the region, offset
				// by that amount, and reads from the picture's origin. A positive cut point reads
				// from inside the picture and draws at the region origin.
				if (dataEntityObj.S_PicCutPot.X < 0)
				{
					num = 0;
					num2 = -dataEntityObj.S_PicCutPot.X;
					// The copied width is clamped to what the picture holds. For example, cut X =
					// 20, region 128 and picture 100 give 100 - 20 = 80 columns.
					if ((size.Width + dataEntityObj.S_PicCutPot.X) > dataEntityObj.S_PicOldSize.Width)
					{
						num5 = dataEntityObj.S_PicOldSize.Width;
					}
					else
					{
						num5 = size.Width + dataEntityObj.S_PicCutPot.X;
					}
				}
				else
				{
					num = dataEntityObj.S_PicCutPot.X;
					num2 = 0;
					if ((size.Width + dataEntityObj.S_PicCutPot.X) > dataEntityObj.S_PicOldSize.Width)
					{
						num5 = dataEntityObj.S_PicOldSize.Width - dataEntityObj.S_PicCutPot.X;
					}
					else
					{
						num5 = size.Width;
					}
				}
				if (dataEntityObj.S_PicCutPot.Y < 0)
				{
					num3 = 0;
					num4 = -dataEntityObj.S_PicCutPot.Y;
					if ((size.Height + dataEntityObj.S_PicCutPot.Y) > dataEntityObj.S_PicOldSize.Height)
					{
						num6 = dataEntityObj.S_PicOldSize.Height;
					}
					else
					{
						num6 = size.Height + dataEntityObj.S_PicCutPot.Y;
					}
				}
				else
				{
					num3 = dataEntityObj.S_PicCutPot.Y;
					num4 = 0;
					if ((size.Height + dataEntityObj.S_PicCutPot.Y) > dataEntityObj.S_PicOldSize.Height)
					{
						num6 = dataEntityObj.S_PicOldSize.Height - dataEntityObj.S_PicCutPot.Y;
					}
					else
					{
						num6 = size.Height;
					}
				}
				// The source and destination rectangles share a size, so the crop is drawn
				// unscaled.
				rectangle = new Rectangle(num, num3, num5, num6);
				zero = new Rectangle(num2, num4, num5, num6);
			}
			else
			{
				float width;
				float height;
				RectangleF ef = new RectangleF();
				width = ((float)size.Width) / ((float)srcbmp.Width);
				height = ((float)size.Height) / ((float)srcbmp.Height);
				// Auto zoom keeps the aspect ratio by using the smaller scale and centres on the
				// other axis. For example, 64x64 into 128x32 gives scale 0.5 and a 32x32 image at
				// x = 48.
				if (width > height)
				{
					ef = new RectangleF(((float)(size.Width - (srcbmp.Width * height))) / 2f, 0f, srcbmp.Width * height, srcbmp.Height * height);
				}
				else
				{
					ef = new RectangleF(0f, ((float)(size.Height - (srcbmp.Height * width))) / 2f, srcbmp.Width * width, srcbmp.Height * width);
				}
				rectangle = new Rectangle(0, 0, srcbmp.Width, srcbmp.Height);
				zero = new Rectangle((int)ef.X, (int)ef.Y, (int)ef.Width, (int)ef.Height);
			}
			// This buffer is not cleared first, so anything the drawing leaves uncovered keeps the
			// new bitmap's initial zero pixels.
			Bitmap image = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			Graphics graphics = Graphics.FromImage(image);
			graphics.DrawImage(srcbmp, zero, rectangle, GraphicsUnit.Pixel);
			graphics.Dispose();
			srcbmp.Dispose();
			int width2 = size.Width;
			int height2 = size.Height;
			// The walk below steps 4 bytes per pixel with no row padding. This holds for 32bpp,
			// where each row is already a multiple of 4 bytes.
			System.Drawing.Imaging.BitmapData bitmapdata = image.LockBits(new System.Drawing.Rectangle(0, 0, width2, height2), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			Bitmap bitmap2 = new Bitmap(width2, height2, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			System.Drawing.Imaging.BitmapData bitmapdata2 = bitmap2.LockBits(new System.Drawing.Rectangle(0, 0, width2, height2), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			unsafe
			{
				byte* numPtr = (byte*)bitmapdata.Scan0.ToPointer();
				byte* numPtr2 = (byte*)bitmapdata2.Scan0.ToPointer();
				byte r = dataEntityObj.S_PicBackColor.R;
				byte g = dataEntityObj.S_PicBackColor.G;
				byte b = dataEntityObj.S_PicBackColor.B;
				for (int i = 0; i < height2; i++)
				{
					for (int j = 0; j < width2; j++)
					{
						// The pixel bytes are stored in blue, green, red order, so offset 2 is
						// red.
						byte num12 = *(numPtr + 2);
						byte num13 = *(numPtr + 1);
						byte num14 = *numPtr;
						// Pixels equal to the picture's background colour are skipped and stay
						// zero (black) in the output, which later becomes transparent.
						if (((num12 != r) || (num13 != g)) || (num14 != b))
						{
							// The header colour mode decides which channels survive. The first
							// mode keeps only red, the second keeps red and green, and the third
							// keeps all three. Each channel is thresholded to 0 or 255.
							if (ConstPara.C_FileHeaer.FileHeaderColor == "单色")
							{
								// In this mode a pixel lights red only when red reaches filter A
								// and green and blue are both at most filter B.
								if (((num12 >= dataEntityObj.S_PicColorFiltA) && (num13 <= dataEntityObj.S_PicColorFiltB)) && (num14 <= dataEntityObj.S_PicColorFiltB))
								{
									*(numPtr2 + 2) = 0xff;
								}
							}
							else if (ConstPara.C_FileHeaer.FileHeaderColor == "双色")
							{
								if ((num12 >= dataEntityObj.S_PicColorFiltA) && (num14 <= dataEntityObj.S_PicColorFiltB))
								{
									num12 = 0xff;
								}
								else
								{
									num12 = 0;
								}
								if ((num13 >= dataEntityObj.S_PicColorFiltA) && (num14 <= dataEntityObj.S_PicColorFiltB))
								{
									num13 = 0xff;
								}
								else
								{
									num13 = 0;
								}
								*(numPtr2 + 2) = num12;
								*(numPtr2 + 1) = num13;
							}
							else if (ConstPara.C_FileHeaer.FileHeaderColor == "彩色")
							{
								if (num12 >= dataEntityObj.S_PicColorFiltA)
								{
									num12 = 0xff;
								}
								else
								{
									num12 = 0;
								}
								if (num13 >= dataEntityObj.S_PicColorFiltA)
								{
									num13 = 0xff;
								}
								else
								{
									num13 = 0;
								}
								if (num14 >= dataEntityObj.S_PicColorFiltA)
								{
									num14 = 0xff;
								}
								else
								{
									num14 = 0;
								}
								*(numPtr2 + 2) = num12;
								*(numPtr2 + 1) = num13;
								*numPtr2 = num14;
							}
						}
						numPtr += 4;
						numPtr2 += 4;
					}
				}
			}
			bitmap2.UnlockBits(bitmapdata2);
			image.UnlockBits(bitmapdata);
			// The result is placed on a black canvas of the region's size, so the black parts drop
			// out when composed.
			pbmp = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics graphics2 = Graphics.FromImage(pbmp);
			graphics2.Clear(Color.Black);
			graphics2.DrawImage(bitmap2, new Point(0, 0));
			graphics2.Dispose();
			bitmap2.Dispose();
			return pbmp;
		}

		protected override Bitmap GetCartBmp(DataEntity pden)
		{
			Bitmap cartBitmap = null;
			DataEntityParaObj.CartParaObj dataEntityObj = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
			string str = ProjApplication.ProjResource + pden.DataEntityStr;
			if (File.Exists(str))
			{
				cartBitmap = LedFileSerial.EffectCode.GetCartBitmap(pden, ConstPara.C_FileHeaer);
			}
			return cartBitmap;
		}

		protected override Bitmap GetDigitalBmp(DataEntity pden)
		{
			Bitmap pbmp = null;
			DataEntityParaObj.F70WDiaitall dataEntityObj = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
			pbmp = dataEntityObj.GetdiaitallBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return pbmp;
		}

		protected override Bitmap GetClockBmp(DataEntity pden)
		{
			Bitmap clockBitmap = null;
			DataEntityParaObj.F70WClock dataEntityObj = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
			clockBitmap = dataEntityObj.GetClockBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return clockBitmap;
		}

		protected override Bitmap GetTimerBmp(DataEntity pden)
		{
			Bitmap timerBitmap = null;
			DataEntityParaObj.F70WTimer dataEntityObj = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
			timerBitmap = dataEntityObj.GetTimerBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return timerBitmap;
		}

		protected override Bitmap GetLunarBmp(DataEntity pden)
		{
			int num = 0;
			int y = 0;
			int x = 0;
			int height = 0;
			int width = 0;
			int num6 = 0;
			DataEntityParaObj.LunarParaObj dataEntityObj = (DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
			Bitmap image = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics graphics = Graphics.FromImage(image);
			// Single-bit text rendering gives hard pixels with no grey edges. Grey edges would
			// survive the black-to-transparent step.
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			graphics.Clear(Color.Black);
			Brush brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
			DateTime now = DateTime.Now;
			F70W.Lunarhjz lunarTianGanByte = F70W.GetLunarTianGanByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
			int[] sizeByFont = UserAPI.GetSizeByFont(dataEntityObj.S_Font);
			string str = string.Empty;
			string str2 = string.Empty;
			string str3 = string.Empty;
			// The stem and branch indices come from the Gregorian year offset by 4 within a
			// 60-year cycle. For example, 2024 gives 40, then 0 and 4.
			str = F70W.LunarTianGan[(now.Year - 4) % 60 % 10];
			str = str + F70W.LunarDiZhi[((now.Year - 4) % 60) % 12];
			str = str + "年";
			// The lunar month and day are 1-based, hence the minus one.
			str2 = F70W.LunarMonthName[lunarTianGanByte.month - 1];
			str2 = str2 + "月";
			str2 = str2 + F70W.LunarDayName[lunarTianGanByte.day - 1];
			int lunarDivisionByte = F70W.GetLunarDivisionByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
			if (lunarDivisionByte != 0)
			{
				str3 = "今日" + F70W.LunarDivisions[2 + lunarDivisionByte];
			}
			else
			{
				// The search looks up to 15 days ahead for the next solar term. If none is found,
				// the term text stays empty.
				for (int i = 1; i < 0x10; i++)
				{
					now = DateTime.Now.AddDays(i);
					lunarDivisionByte = F70W.GetLunarDivisionByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
					if (lunarDivisionByte != 0)
					{
						str3 = "距" + F70W.LunarDivisions[2 + lunarDivisionByte] + i.ToString("D2") + "天";
						break;
					}
				}
			}
			// First pass: count the visible lines and sum their widths, for layout only.
			if (dataEntityObj.S_TextShow)
			{
				num++;
				num6 += (int)graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowTianGan)
			{
				num++;
				num6 += (int)graphics.MeasureString(str, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowDay)
			{
				num++;
				num6 += (int)graphics.MeasureString(str2, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowDivision)
			{
				num++;
				num6 += (int)graphics.MeasureString(str3, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_IsMuli)
			{
				// Multi-line layout spreads the lines with equal gaps: (height - lines * line
				// height) / (lines + 1). For example, 64 high with 3 lines of 16 gives 4.
				width = (dataEntityObj.S_Height - (num * sizeByFont[0])) / (num + 1);
			}
			else
			{
				// Single-line layout centres vertically and centres all the parts together
				// horizontally. When they are wider than the region, the start is clamped to 0.
				width = (dataEntityObj.S_Height - sizeByFont[0]) / 2;
				height = (dataEntityObj.S_Width - num6) / 2;
				if (height < 0)
				{
					height = 0;
				}
			}
			if (width < 0)
			{
				width = 0;
			}
			// num7 is the running y position in multi-line mode, and height is the running x
			// position in single-line mode.
			int num7 = width;
			if (dataEntityObj.S_TextShow)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
				SizeF ef = graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font);
				x = (int)ef.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			if (dataEntityObj.S_ShowTianGan)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TianGanColor));
				SizeF ef2 = graphics.MeasureString(str, dataEntityObj.S_Font);
				x = (int)ef2.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					graphics.DrawString(str, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(str, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			if (dataEntityObj.S_ShowDay)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_DayColor));
				SizeF ef3 = graphics.MeasureString(str2, dataEntityObj.S_Font);
				x = (int)ef3.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					graphics.DrawString(str2, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(str2, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			if (dataEntityObj.S_ShowDivision)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_DivisionColor));
				x = (int)graphics.MeasureString(str3, dataEntityObj.S_Font).Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					graphics.DrawString(str3, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(str3, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			graphics.Dispose();
			return image;
		}

		protected override Bitmap GetTempertureBmp(DataEntity pden)
		{
			int num = 0;
			int y = 0;
			int x = 0;
			int height = 0;
			int width = 0;
			int num6 = 0;
			DataEntityParaObj.TemperatureObj dataEntityObj = (DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
			Bitmap image = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics graphics = Graphics.FromImage(image);
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			graphics.Clear(Color.Black);
			Brush brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
			int[] sizeByFont = UserAPI.GetSizeByFont(dataEntityObj.S_Font);
			if (dataEntityObj.S_TextShow)
			{
				num++;
				num6 += (int)graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowTemperature)
			{
				num++;
				// The preview shows fixed sample readings rather than live ones. The same strings
				// must be used here and when drawing, or the layout will not match.
				num6 += (int)graphics.MeasureString("+30.0" + dataEntityObj.S_TemperatureStr, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowHumidity)
			{
				num++;
				num6 += (int)graphics.MeasureString("60.2" + dataEntityObj.S_HumidityStr, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_IsMuli)
			{
				width = (dataEntityObj.S_Height - (num * sizeByFont[0])) / (num + 1);
			}
			else
			{
				width = (dataEntityObj.S_Height - sizeByFont[0]) / 2;
				height = (dataEntityObj.S_Width - num6) / 2;
				if (height < 0)
				{
					height = 0;
				}
			}
			if (width < 0)
			{
				width = 0;
			}
			int num7 = width;
			if (dataEntityObj.S_TextShow)
			{
				SizeF ef = graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font);
				x = (int)ef.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			if (dataEntityObj.S_ShowTemperature)
			{
				string str = "+30.0" + dataEntityObj.S_TemperatureStr;
				SizeF ef2 = graphics.MeasureString(str, dataEntityObj.S_Font);
				x = (int)ef2.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TemperatureColor));
					graphics.DrawString(str, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TemperatureColor));
					graphics.DrawString(str, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					height += x;
				}
			}
			if (dataEntityObj.S_ShowHumidity)
			{
				string str2 = "60.2" + dataEntityObj.S_HumidityStr;
				x = (int)graphics.MeasureString(str2, dataEntityObj.S_Font).Width;
				if ((dataEntityObj.S_IsMuli))
				{
					height = (dataEntityObj.S_Width - x) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_HumidityColor));
					graphics.DrawString(str2, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
					num7 += width + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_HumidityColor));
					graphics.DrawString(str2, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(height, num7), StringFormat.GenericTypographic);
				}
			}
			graphics.Dispose();
			return image;
		}

		public override void MakeProgram()
		{
			int count = this._program.Data.Count;
			this._progstru = new F70BasePreview.PreviewEntityStruct();
			this._denarray = new F70BasePreview.PreviewEntityStruct[count];
			for (int i = 0; i < count; i++)
			{
				Type type1 = this._program.Data[i].GetType();
				// Only DataEntity items get a filled slot, and other slots stay default.
				// GetCurBitmap still casts every item to DataEntity.
				if (type1.Name == "DataEntity")
				{
					this._denarray[i] = new F70BasePreview.PreviewEntityStruct();
					DataEntity pden = (DataEntity)this._program.Data[i];
					this._denarray[i].denx = pden.DataEntityLocation.X;
					this._denarray[i].deny = pden.DataEntityLocation.Y;
					this._denarray[i].denwid = pden.DataEntitySize.Width;
					this._denarray[i].denhei = pden.DataEntitySize.Height;
					this._denarray[i].backgroundenable = pden.IsUseBackground;
					this._denarray[i].borderenable = pden.IsUSEBorder;
					this._denarray[i].backgroundstruct = new F70BasePreview.PreviewBackgroundStruct();
					this._denarray[i].backgroundstruct.backval = pden.BackGroundEff.s_value;
					this._denarray[i].backgroundstruct.backspd = pden.BackGroundEff.s_speed;
					this._denarray[i].backgroundstruct.backwid = pden.DataEntitySize.Width;
					this._denarray[i].backgroundstruct.backhei = pden.DataEntitySize.Height;
					this._denarray[i].backgroundstruct.curframe = 0;
					this._denarray[i].borderstruct = new F70BasePreview.PreviewBorderStruct();
					this._denarray[i].borderstruct.borderval = pden.BorderEffNumber;
					this._denarray[i].borderstruct.borderspd = pden.BorderEff.s_speed;
					this._denarray[i].borderstruct.borderwid = pden.BorderEff.s_width;
					this._denarray[i].borderstruct.curframe = 0;
					this._denarray[i].elemstruct = new F70BasePreview.PreviewElemStruct();
					this._denarray[i].elemstruct.elemx = this._denarray[i].denx;
					this._denarray[i].elemstruct.elemy = this._denarray[i].deny;
					this._denarray[i].elemstruct.elemwid = this._denarray[i].denwid;
					this._denarray[i].elemstruct.elemhei = this._denarray[i].denhei;
					this._denarray[i].elemstruct.elemval = pden.Eff.s_value;
					this._denarray[i].elemstruct.elemspd = pden.Eff.s_speed;
					this._denarray[i].elemstruct.elemstp = pden.Eff.s_stop;
					this._denarray[i].elemstruct.cureffframe = 0;
					this._denarray[i].elemstruct.curcountframe = 0;
					this._denarray[i].elemstruct.sharepoint = new ArrayList();
					Bitmap bitmapelem = null;
					int borderwid = pden.BorderEff.s_width;
					switch (pden.DataEntityType)
					{
						case DataEntity.EntityType.SText:
						{
							DataEntityParaObj.STextParaObj dataEntityObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								// A GIF file is opened but is not kept as the background source.
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							// Value 0x8000 switches the border to the bundled default image and
							// overwrites the stored border path.
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
								// For single-line text, the border width becomes the border
								// image's height. Other region types keep the configured width.
								this._denarray[i].borderstruct.borderwid = pbmpborder.Height;
								borderwid = pden.BorderEff.s_width;
							}
							bitmapelem = this.GetSubTitleBmp(pden, ref this._denarray[i].elemstruct.sharepoint);
							if (bitmapelem != null)
							{
								// Number of pages in the source. A height that is not a whole
								// multiple of the region is treated as a single page.
								this._denarray[i].elemstruct.bmpnums = bitmapelem.Height / dataEntityObj.S_Height;
								if ((bitmapelem.Height % dataEntityObj.S_Height) != 0)
								{
									this._denarray[i].elemstruct.bmpnums = 1;
								}
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
							}
							break;
						}
						case DataEntity.EntityType.MText:
						{
							DataEntityParaObj.MTextParaObj dataEntityObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetTextBmp(pden, ref this._denarray[i].elemstruct.sharepoint);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = bitmapelem.Height / dataEntityObj.S_Height;
								if ((bitmapelem.Height % dataEntityObj.S_Height) != 0)
								{
									this._denarray[i].elemstruct.bmpnums = 1;
								}
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
							}
							break;
						}
						case DataEntity.EntityType.Table:
						{
							DataEntityParaObj.MTableParaObj dataEntityObj = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetTableBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = bitmapelem.Height / dataEntityObj.S_Height;
								if ((bitmapelem.Height % dataEntityObj.S_Height) != 0)
								{
									this._denarray[i].elemstruct.bmpnums = 1;
								}
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
							}
							break;
						}
						case DataEntity.EntityType.Pict:
						{
							DataEntityParaObj.PictParaObj dataEntityObj = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetPictBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
							}
							break;
						}
						case DataEntity.EntityType.Cart:
						{
							DataEntityParaObj.CartParaObj dataEntityObj = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetCartBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = bitmapelem.Height / dataEntityObj.S_Height;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
							}
							break;
						}
						case DataEntity.EntityType.Lunar:
						{
							DataEntityParaObj.LunarParaObj dataEntityObj = (DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetLunarBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
								// Live content types always use a fixed effect code (11 to 15),
								// whatever the region's own setting.
								this._denarray[i].elemstruct.elemval = 11;
							}
							break;
						}
						case DataEntity.EntityType.Temperature:
						{
							DataEntityParaObj.TemperatureObj dataEntityObj = (DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetTempertureBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
								this._denarray[i].elemstruct.elemval = 12;
							}
							break;
						}
						case DataEntity.EntityType.F70WTime:
						{
							DataEntityParaObj.F70WDiaitall dataEntityObj = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetDigitalBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
								this._denarray[i].elemstruct.elemval = 15;
							}
							break;
						}
						case DataEntity.EntityType.F70WClock:
						{
							DataEntityParaObj.F70WClock dataEntityObj = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetClockBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
								this._denarray[i].elemstruct.elemval = 14;
							}
							break;
						}
						case DataEntity.EntityType.F70WTimer:
						{
							DataEntityParaObj.F70WTimer dataEntityObj = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							if (pden.BorderEff.s_value == 0x8000)
							{
								dataEntityObj.S_BorderFilePath = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
							}
							if (File.Exists(dataEntityObj.S_BorderFilePath))
							{
								Bitmap pbmpborder = new Bitmap(dataEntityObj.S_BorderFilePath);
								this._denarray[i].borderstruct.borderpicwid = pbmpborder.Width;
								this._denarray[i].borderstruct.borderpichei = pbmpborder.Height;
								this._denarray[i].borderstruct.sourcebmp = pbmpborder;
							}
							bitmapelem = this.GetTimerBmp(pden);
							if (bitmapelem != null)
							{
								this._denarray[i].elemstruct.bmpnums = 1;
								this._denarray[i].elemstruct.sourcebmp = bitmapelem;
								this._denarray[i].elemstruct.elemval = 13;
							}
							break;
						}
					}
					// With the border off, the element uses the whole region. Otherwise it is
					// inset on every side. For example, 128x32 with border 2 gives 124x28 at
					// offset +2.
					if (!pden.IsUSEBorder)
					{
						borderwid = 0;
					}
					this._denarray[i].elemstruct.elemx = this._denarray[i].denx + borderwid;
					this._denarray[i].elemstruct.elemy = this._denarray[i].deny + borderwid;
					this._denarray[i].elemstruct.elemwid = this._denarray[i].denwid - (borderwid * 2);
					this._denarray[i].elemstruct.elemhei = this._denarray[i].denhei - (borderwid * 2);
				}
			}
			this._progstru.denx = 0;
			this._progstru.deny = 0;
			this._progstru.denwid = this._width;
			this._progstru.denhei = this._height;
			this._progstru.backgroundenable = this._program.IsUseBackground;
			this._progstru.borderenable = this._program.IsUseBorder;
			this._progstru.backgroundstruct = new F70BasePreview.PreviewBackgroundStruct();
			this._progstru.backgroundstruct.backval = this._program.BackGroundEff.s_value;
			this._progstru.backgroundstruct.backspd = this._program.BackGroundEff.s_speed;
			this._progstru.backgroundstruct.backwid = this._width;
			this._progstru.backgroundstruct.backhei = this._height;
			this._progstru.backgroundstruct.curframe = 0;
			this._progstru.borderstruct = new F70BasePreview.PreviewBorderStruct();
			this._progstru.borderstruct.borderval = this._program.BorderEffNumber;
			this._progstru.borderstruct.borderspd = this._program.BorderEff.s_speed;
			this._progstru.borderstruct.borderwid = this._program.BorderEff.s_width;
			this._progstru.borderstruct.curframe = 0;
			if (File.Exists(this._program.BackFile))
			{
				Bitmap program = new Bitmap(this._program.BackFile);
				if ((this._program.BackFile.Substring(this._program.BackFile.Length - 3).ToLower() != "gif"))
				{
					this._progstru.backgroundstruct.sourcebmps = program;
				}
			}
			// The program-level border follows the same default-image rule as the regions.
			if (this._program.BorderEff.s_value == 0x8000)
			{
				this._program.BorderFile = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
			}
			if (File.Exists(this._program.BorderFile))
			{
				Bitmap bitmap2 = new Bitmap(this._program.BorderFile);
				this._progstru.borderstruct.borderpicwid = bitmap2.Width;
				this._progstru.borderstruct.borderpichei = bitmap2.Height;
				this._progstru.borderstruct.sourcebmp = bitmap2;
				// The program border width becomes the border image's height.
				this._progstru.borderstruct.borderwid = bitmap2.Height;
			}
		}

		/// <summary>
		/// Builds a new frame for the given time. Layers are drawn in order: program background,
		/// program border, then for each region its background, element and border. A fresh bitmap
		/// is returned on every call.
		/// </summary>
		public override Bitmap GetCurBitmap(long ptime)
		{
			Bitmap image = null;
			Bitmap bitmap2 = null;
			Bitmap bitmap3 = null;
			int length = this._denarray.Length;
			this._resultbmp = new Bitmap(this._width, this._height);
			Graphics graphics = Graphics.FromImage(this._resultbmp);
			bitmap2 = new Bitmap(this._progstru.denwid, this._progstru.denhei);
			bitmap3 = new Bitmap(this._progstru.denwid, this._progstru.denhei);
			if (this._progstru.backgroundenable)
			{
				this.GetBackgroundBmp(ptime, ref this._progstru.backgroundstruct, ref bitmap3);
				graphics.DrawImage(bitmap3, new System.Drawing.Point(this._progstru.denx, this._progstru.deny));
			}
			if (this._progstru.borderenable)
			{
				this.GetBorderBmp(ptime, ref this._progstru.borderstruct, ref bitmap2);
				// Black is made transparent so only the border pixels cover the background.
				bitmap2.MakeTransparent(Color.Black);
				graphics.DrawImage(bitmap2, new System.Drawing.Point(this._progstru.denx, this._progstru.deny));
			}
			bitmap2.Dispose();
			bitmap3.Dispose();
			for (int i = 0; i < length; i++)
			{
				DataEntity pden = (DataEntity)this._program.Data[i];
				Image oldsource = this._denarray[i].elemstruct.sourcebmp;
				// Live content types are re-rendered every frame, so clocks, timers and dates stay
				// current.
				switch (pden.DataEntityType)
				{
					case DataEntity.EntityType.Lunar:
					{
						this._denarray[i].elemstruct.sourcebmp = this.GetLunarBmp(pden);
						break;
					}
					case DataEntity.EntityType.Temperature:
					{
						this._denarray[i].elemstruct.sourcebmp = this.GetTempertureBmp(pden);
						break;
					}
					case DataEntity.EntityType.F70WTime:
					{
						this._denarray[i].elemstruct.sourcebmp = this.GetDigitalBmp(pden);
						break;
					}
					case DataEntity.EntityType.F70WClock:
					{
						this._denarray[i].elemstruct.sourcebmp = this.GetClockBmp(pden);
						break;
					}
					case DataEntity.EntityType.F70WTimer:
					{
						this._denarray[i].elemstruct.sourcebmp = this.GetTimerBmp(pden);
						break;
					}
				}
				if ((oldsource != null) && (oldsource != this._denarray[i].elemstruct.sourcebmp))
				{
					oldsource.Dispose();
				}
				bitmap2 = new Bitmap(this._denarray[i].denwid, this._denarray[i].denhei);
				bitmap3 = new Bitmap(this._denarray[i].denwid, this._denarray[i].denhei);
				// Element size already excludes the border inset computed in MakeProgram.
				image = new Bitmap(this._denarray[i].elemstruct.elemwid, this._denarray[i].elemstruct.elemhei);
				if (this._denarray[i].backgroundenable)
				{
					this.GetBackgroundBmp(ptime, ref this._denarray[i].backgroundstruct, ref bitmap3);
					graphics.DrawImage(bitmap3, new System.Drawing.Point(this._denarray[i].denx, this._denarray[i].deny));
				}
				// An element with nothing to show (empty text, no picture chosen) draws no content.
				if (this._denarray[i].elemstruct.sourcebmp != null)
					this.GetElemBmp(ptime, ref this._denarray[i].elemstruct, ref image);
				// Black in the element is treated as transparent, which is why the renderers above
				// fill with black.
				image.MakeTransparent(Color.Black);
				graphics.DrawImage(image, new System.Drawing.Point(this._denarray[i].elemstruct.elemx, this._denarray[i].elemstruct.elemy));
				if (this._denarray[i].borderenable)
				{
					this.GetBorderBmp(ptime, ref this._denarray[i].borderstruct, ref bitmap2);
					bitmap2.MakeTransparent(Color.Black);
					graphics.DrawImage(bitmap2, new System.Drawing.Point(this._denarray[i].denx, this._denarray[i].deny));
				}
				image.Dispose();
				bitmap2.Dispose();
				bitmap3.Dispose();
			}
			return this._resultbmp;
		}
	}
}
