/*
 * Builds animated preview frames for a display program. MakeProgram turns each DataEntity into a
 * preview entry holding its geometry, background, border and a prerendered content bitmap, and
 * adds one extra entry for the whole screen; GetCurBitmap then composes the frame for a given time
 * from these entries. Content bitmaps come from the Get*Bmp renderers, which lay out text pages,
 * tables, cropped and thresholded pictures, and lunar or temperature text, or else hand off to the
 * entity's own time, clock and timer objects. For each frame, GetBackgroundBmp, GetBorderBmp and
 * GetElemBmp choose an effect number, store its frame count in the entry's struct and call the
 * matching drawing routine; the value 32768 makes them pick a random effect whenever the previous
 * one has used up its frame count. The structs passed by ref carry all animation state from one
 * call to the next, so MakeProgram must run before GetCurBitmap.
 */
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
		/// <summary>
		/// Set by Dispose, so its body runs at most once even when both the finalizer and an
		/// explicit Dispose call reach it.
		/// </summary>
		private bool IsDisposed = false;

		/// <summary>
		/// Background numbers GetBackgroundBmp chooses from when backval is 32768. Each entry (3,
		/// 4, 5, 6, 14, 15, 16) has a case in that method's switch, so a random pick always draws
		/// something.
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
		/// Border codes for a random border. The preview draws none of them: GetBorderBmp picks
		/// one of its own border animations (0 to 5) instead.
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
		/// Effect numbers GetElemBmp chooses from when elemval is 32768. Every entry has both a
		/// dispatch case in GetElemBmp and a frame-count formula in GetEffCountFrame, so a random
		/// pick never ends up with the 0-frame default.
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

		/// <summary>
		/// Screen width, screen height and the program are handed to the base class. The methods
		/// below read them back as _width, _height and _program.
		/// </summary>
		public F70WEffect(int pscrwid, int pscrhei, ActArea pprogram)
			: base(pscrwid, pscrhei, pprogram)
		{
		}

		/// <summary>
		/// Only the first call does any work, and only when called with pdisposing true, which
		/// forces a garbage collection. Both paths mark the object as disposed.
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

		/// <summary>
		/// Finalizer path: passes false, so no collection is forced from the finalizer thread.
		/// </summary>
		~F70WEffect()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Chooses the background number for this frame, stores its frame count in pb.curcountframe
		/// and draws into pbmp with the matching routine. All animation state lives in pb, which is
		/// passed by ref, so the caller's struct keeps the choice and the counters between frames.
		/// </summary>
		protected override void GetBackgroundBmp(long ptime, ref F70BasePreview.PreviewBackgroundStruct pb, ref Bitmap pbmp)
		{
			int backval = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// A new random pick happens only in random mode (32768) and only once cureffframe has
			// caught up with the frame count stored by the previous call. Until then the earlier
			// choice keeps playing.
			if ((pb.backval == 32768) && (pb.curcountframe == cureffframe))
			{
				// Resetting the frame counter starts the newly chosen background from its first
				// frame. The choice is kept in tmpbackval for the frames that follow.
				pb.cureffframe = 0;
				backval = this.BACKGROUNDVAL[random.Next(this.BACKGROUNDVAL.Length)];
				pb.tmpbackval = backval;
			}
			else
			{
				// In random mode, frames between picks reuse tmpbackval. In fixed mode, backval
				// itself is used on every frame.
				backval = (pb.backval == 32768) ? pb.tmpbackval : pb.backval;
			}
			// The count is stored before dispatch, so the next call's comparison at the top uses
			// the count of the background drawn now.
			pb.curcountframe = this.GetBackgroundCountFrame(backval, ref pb);
			// Values 1, 3 to 9, 14 to 16 and 18 to 24 have drawing routines. Any other value
			// leaves pbmp as the caller created it.
			switch (backval)
			{
			case 1:
				this.GetBackground0x01(ptime, ref pb, ref pbmp);
				return;
			case 2:
				// Background 2 has no routine and falls out with nothing drawn.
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
			// Values above 9 are checked in two further groups; a value in neither group reaches
			// the final break and draws nothing.
			default:
			switch (backval)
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
			switch (backval)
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

		/// <summary>
		/// Works like GetBackgroundBmp, but random mode draws from the border routines 0 to 5
		/// rather than from a code table. Values outside 0 to 5 leave pbmp untouched.
		/// </summary>
		protected override void GetBorderBmp(long ptime, ref F70BasePreview.PreviewBorderStruct pb, ref Bitmap pbmp)
		{
			int borderval = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// A new border is picked only in random mode and only once cureffframe equals the
			// frame count stored by the previous call.
			if ((pb.borderval == 32768) && (pb.curcountframe == cureffframe))
			{
				pb.cureffframe = 0;
				// One of the border animations the switch below draws (0 to 5), kept in
				// tmpborderval for the frames that follow.
				borderval = random.Next(6);
				pb.tmpborderval = borderval;
			}
			else
			{
				// Between picks, random mode keeps tmpborderval and fixed mode uses borderval
				// directly.
				borderval = (pb.borderval == 32768) ? pb.tmpborderval : pb.borderval;
			}
			// Stored before drawing so the next call can tell when this border animation has
			// finished.
			pb.curcountframe = this.GetBorderCountFrame(borderval, ref pb);
			switch (borderval)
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

		/// <summary>
		/// Returns how many frames the effect in the low byte of peffval lasts for this element.
		/// Most formulas scale the page count bmpnums by a per-page step count taken from the
		/// element's size or a fixed constant. Effects with no case return 0.
		/// </summary>
		protected override int GetEffCountFrame(int peffval, ref F70BasePreview.PreviewElemStruct pb)
		{
			int frames = 0;
			// Only the low byte selects the effect, so for example 0x0103 is treated as effect 3.
			int effect = peffval & 0xff;
			switch (effect)
			{
				case 1:
				{
					frames = pb.bmpnums;
				}
				break;
				case 2:
				{
					frames = pb.bmpnums * 6;
				}
				break;
				case 3:
				{
					// Five frames per pixel row on each page: 2 pages of height 16 give 2 * 80 =
					// 160 frames.
					frames = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 7:
				{
					// Half the element width per page, using integer division: 3 pages at width 65
					// give 3 * 32 = 96.
					frames = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 6:
				{
					frames = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 8:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 9:
				{
					// Fixed step counts such as 54, 48, 72, 18 and 8 do not depend on the element
					// size.
					frames = pb.bmpnums * 54;
				}
				break;
				case 10:
				{
					frames = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 16:
				{
					// Cases 16 to 19 do not use bmpnums. The count is the source length plus the
					// window length, so content starting just outside the window can travel all
					// the way through it: a source 200 wide in a window 64 wide gives 264 frames.
					frames = (pb.sourcebmp.Width + pb.elemwid);
				}
				break;
				case 17:
				{
					frames = (pb.sourcebmp.Width + pb.elemwid);
				}
				break;
				case 18:
				{
					frames = (pb.sourcebmp.Height + pb.elemhei);
				}
				break;
				case 19:
				{
					frames = (pb.sourcebmp.Height + pb.elemhei);
				}
				break;
				case 20:
				{
					// Cases 20 to 23 also overwrite pb.bmpnums with the number of window-sized
					// pages across the source plus one, and add one more when there is a
					// remainder. Width 100 with window 32: 100 / 32 = 3, + 1 = 4, and 100 % 32 = 4
					// is not 0, so 5 pages and 5 * 32 = 160 frames.
					pb.bmpnums = ((pb.sourcebmp.Width / pb.elemwid) + 1);
					if ((pb.sourcebmp.Width % pb.elemwid) != 0)
					{
						pb.bmpnums++;
					}
					frames = (pb.bmpnums * pb.elemwid);
				}
				break;
				case 21:
				{
					pb.bmpnums = ((pb.sourcebmp.Width / pb.elemwid) + 1);
					if ((pb.sourcebmp.Width % pb.elemwid) != 0)
					{
						pb.bmpnums++;
					}
					frames = (pb.bmpnums * pb.elemwid);
				}
				break;
				case 22:
				{
					// Same page count as cases 20 and 21, taken along the height: height 96 with
					// window 32 gives 3 + 1 = 4 pages, with no remainder step, so 128 frames.
					pb.bmpnums = ((pb.sourcebmp.Height / pb.elemhei) + 1);
					if ((pb.sourcebmp.Height % pb.elemhei) != 0)
					{
						pb.bmpnums++;
					}
					frames = (pb.bmpnums * pb.elemhei);
				}
				break;
				case 23:
				{
					pb.bmpnums = ((pb.sourcebmp.Height / pb.elemhei) + 1);
					if ((pb.sourcebmp.Height % pb.elemhei) != 0)
					{
						pb.bmpnums++;
					}
					frames = (pb.bmpnums * pb.elemhei);
				}
				break;
				case 24:
				{
					frames = pb.bmpnums * 48;
				}
				break;
				case 29:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 32:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 33:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 34:
				{
					frames = pb.bmpnums * pb.elemhei;
				}
				break;
				case 35:
				{
					frames = pb.bmpnums * pb.elemhei;
				}
				break;
				case 36:
				{
					frames = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 37:
				{
					frames = pb.bmpnums * (pb.elemwid / 2);
				}
				break;
				case 38:
				{
					frames = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 39:
				{
					frames = pb.bmpnums * (pb.elemhei / 2);
				}
				break;
				case 40:
				{
					frames = pb.bmpnums * 8;
				}
				break;
				case 41:
				{
					frames = pb.bmpnums * 8;
				}
				break;
				case 42:
				{
					frames = pb.bmpnums * 72;
				}
				break;
				case 43:
				{
					frames = pb.bmpnums * 18;
				}
				break;
				case 44:
				{
					frames = pb.bmpnums * 18;
				}
				break;
				case 45:
				{
					frames = pb.bmpnums * 48;
				}
				break;
				case 48:
				{
					frames = pb.bmpnums * (pb.elemwid * 5);
				}
				break;
				case 49:
				{
					frames = pb.bmpnums * (pb.elemwid * 5);
				}
				break;
				case 50:
				{
					frames = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 51:
				{
					frames = pb.bmpnums * (pb.elemhei * 5);
				}
				break;
				case 52:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 53:
				{
					frames = pb.bmpnums * pb.elemwid;
				}
				break;
				case 54:
				{
					frames = pb.bmpnums * pb.elemhei;
				}
				break;
				case 55:
				{
					frames = pb.bmpnums * pb.elemhei;
				}
				break;
				case 56:
				{
					// The multiply runs before the divide: 3 pages with width 64 and height 32
					// give 3 * 96 = 288, then 144 frames.
					frames = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2;
				}
				break;
				case 57:
				{
					frames = pb.bmpnums * (pb.elemwid + pb.elemhei) / 2;
				}
				break;
				case 65:
				{
					// Uses half the shorter side: 2 pages in a 64 x 32 element give 2 * 16 = 32
					// frames. Cases 69 to 72 use the full shorter side instead.
					frames = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 66:
				{
					frames = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 67:
				{
					frames = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 68:
				{
					frames = pb.bmpnums * (Math.Min(pb.elemwid, pb.elemhei) / 2);
				}
				break;
				case 69:
				{
					frames = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 70:
				{
					frames = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 71:
				{
					frames = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;
				case 72:
				{
					frames = pb.bmpnums * Math.Min(pb.elemwid, pb.elemhei);
				}
				break;

			}
			// A return of 0 means the equality test in GetElemBmp can match again right away when
			// cureffframe is 0.
			return frames;
		}

		/// <summary>
		/// Chooses the element effect for this frame, stores its frame count and calls the routine
		/// for the effect's low byte to draw into pbmp. GetCurBitmap calls it only when the element
		/// has a source bitmap.
		/// </summary>
		protected override void GetElemBmp(long ptime, ref F70BasePreview.PreviewElemStruct pb, ref Bitmap pbmp)
		{
			int effval = 0;
			Random random = new Random();
			int cureffframe = pb.cureffframe;
			// 32768 selects random mode. Otherwise elemval, which may be one of the fixed values
			// MakeProgram assigns to live entity types, is used as given.
			if (pb.elemval == 32768)
			{
				if (pb.curcountframe == cureffframe)
				{
					// A new random effect starts from frame 0. Its speed and stop values are then
					// forced to 20 and 1000, replacing the values MakeProgram copied from the
					// entity.
					pb.cureffframe = 0;
					effval = this.ELEMVAL[random.Next(this.ELEMVAL.Length)];
					pb.tmpelemval = effval;
					pb.elemspd = 20;
					pb.elemstp = 1000;
				}
				else
				{
					// While the current random effect still has frames left, the stored choice
					// keeps playing.
					effval = pb.tmpelemval;
				}
			}
			else
			{
				effval = pb.elemval;
			}
			// This may also rewrite pb.bmpnums (effects 20 to 23) before the drawing routine reads
			// it.
			pb.curcountframe = this.GetEffCountFrame(effval, ref pb);
			// Low bytes without a case, such as 25, 28, 30, 31 and 58 to 64, draw nothing.
			switch (effval & 0xff)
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

		/// <summary>
		/// Renders single-line text for pden into one bitmap of pages through RtfPaging, with the
		/// layout mode chosen from the entity's effect number. It fills pcharshare with whatever
		/// GetAllPage reports, and returns null for an empty string.
		/// </summary>
		protected override Bitmap GetSubTitleBmp(DataEntity pden, ref ArrayList pcharshare)
		{
			// An empty string returns null, and MakeProgram then leaves sourcebmp unset, so the
			// element is skipped when frames are drawn.
			if (pden.DataEntityStr == string.Empty)
			{
				return null;
			}
			uint mode = 0;
			Bitmap pbmp = null;
			int s_value = pden.Eff.s_value;
			string[] rtfstr = new string[1];
			RichTextEdit.RtfPaging paging = new RichTextEdit.RtfPaging();
			DataEntityParaObj.STextParaObj dataEntityObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
			// Effects 16, 17, 20 and 21 get mode EditText001, 18, 19, 22 and 23 get EditText003,
			// and 4, 5, 26 and 27 get EditText002 with bit 0x10000000 added. Every other effect
			// gets plain EditText002.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				mode = ConstPara.EditText001;
			}
			else if ((((s_value == 0x12) || (s_value == 0x13)) || (s_value == 0x16)) || (s_value == 0x17))
			{
				mode = ConstPara.EditText003;
			}
			else if ((((s_value == 4) || (s_value == 5)) || (s_value == 0x1a)) || (s_value == 0x1b))
			{
				mode = ConstPara.EditText002 | 0x10000000u;
			}
			else
			{
				mode = ConstPara.EditText002;
			}
			// The offset and scattered settings have to be set on paging before LoadRtfPar lays
			// the text out.
			paging.VertOff = dataEntityObj.S_Offect;
			paging.Scattered = dataEntityObj.S_Scattered;
			paging.LoadRtfPar(pden.DataEntityStr, dataEntityObj.S_Width, dataEntityObj.S_Height, mode);
			// pbmp is null until GetAllPage fills it. The padding checks below read its size.
			paging.GetAllPage(ref pbmp, ref pcharshare, ref rtfstr);
			// For effects 20 and 21, the width is padded to a whole number of S_Width pages.
			// GetEffCountFrame works out page counts for these effects from the bitmap width.
			if ((s_value == 20) || (s_value == 0x15))
			{
				if ((pbmp.Width % dataEntityObj.S_Width) != 0)
				{
					// Example: S_Width 64 and a rendered width of 150 give 150 % 64 = 22, so a
					// black canvas 64 * (1 + 2) = 192 wide gets the text drawn at its left edge.
					Bitmap padded = new Bitmap(dataEntityObj.S_Width * (1 + (pbmp.Width / dataEntityObj.S_Width)), dataEntityObj.S_Height);
					Graphics graphics = Graphics.FromImage(padded);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return padded;
				}
			}
			// For effects 22 and 23, the height is padded the same way, to a whole multiple of
			// S_Height.
			if ((s_value == 0x16) || (s_value == 0x17))
			{
				if ((pbmp.Height % dataEntityObj.S_Height) != 0)
				{
					// Example: S_Height 16 and a rendered height of 40 give a canvas 16 * (1 + 2)
					// = 48 high. The original bitmap is disposed once it has been copied.
					Bitmap padded = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height * (1 + (pbmp.Height / dataEntityObj.S_Height)));
					Graphics graphics = Graphics.FromImage(padded);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return padded;
				}
			}
			// Both branches return the same bitmap, so the mode has no effect on the result here.
			if (mode != (ConstPara.EditText002 | 0x10000000u))
			{
				return pbmp;
			}
			return pbmp;
		}

		/// <summary>
		/// Same pipeline as GetSubTitleBmp, applied to multi-line text parameters and using the
		/// EditText005, EditText003 and EditText004 modes.
		/// </summary>
		protected override Bitmap GetTextBmp(DataEntity pden, ref ArrayList pcharshare)
		{
			if (pden.DataEntityStr == string.Empty)
			{
				return null;
			}
			uint mode = 0;
			Bitmap pbmp = null;
			int s_value = pden.Eff.s_value;
			string[] rtfstr = new string[1];
			RichTextEdit.RtfPaging paging = new RichTextEdit.RtfPaging();
			DataEntityParaObj.MTextParaObj dataEntityObj = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
			// Effects 16, 17, 20 and 21 get EditText005. Only 18 and 19 get EditText003; 22 and 23
			// fall through to plain EditText004 but are still height-padded below.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				mode = ConstPara.EditText005;
			}
			else if ((s_value == 0x12) || (s_value == 0x13))
			{
				mode = ConstPara.EditText003;
			}
			else if ((((s_value == 4) || (s_value == 5)) || (s_value == 0x1a)) || (s_value == 0x1b))
			{
				// Effects 4, 5, 26 and 27 get EditText004 with bit 0x10000000 added.
				mode = ConstPara.EditText004 | 0x10000000u;
			}
			else
			{
				mode = ConstPara.EditText004;
			}
			paging.VertOff = dataEntityObj.S_Offect;
			paging.Scattered = dataEntityObj.S_Scattered;
			paging.LoadRtfPar(pden.DataEntityStr, dataEntityObj.S_Width, dataEntityObj.S_Height, mode);
			paging.GetAllPage(ref pbmp, ref pcharshare, ref rtfstr);
			if ((s_value == 20) || (s_value == 0x15))
			{
				if ((pbmp.Width % dataEntityObj.S_Width) != 0)
				{
					Bitmap padded = new Bitmap(dataEntityObj.S_Width * (1 + (pbmp.Width / dataEntityObj.S_Width)), dataEntityObj.S_Height);
					Graphics graphics = Graphics.FromImage(padded);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return padded;
				}
			}
			// The padding rules match GetSubTitleBmp: width for 20 and 21, height for 22 and 23,
			// each rounded up to whole pages and filled with black.
			if ((s_value == 0x16) || (s_value == 0x17))
			{
				if ((pbmp.Height % dataEntityObj.S_Height) != 0)
				{
					Bitmap padded = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height * (1 + (pbmp.Height / dataEntityObj.S_Height)));
					Graphics graphics = Graphics.FromImage(padded);
					graphics.Clear(Color.Black);
					graphics.DrawImage(pbmp, new Point(0, 0));
					graphics.Dispose();
					pbmp.Dispose();
					return padded;
				}
			}
			if (mode != (ConstPara.EditText002 | 0x10000000u))
			{
				return pbmp;
			}
			return pbmp;
		}

		/// <summary>
		/// Renders the table from its grid value at the entity's size. Returns null when the entity
		/// string is empty.
		/// </summary>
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
			// Effects 16, 17, 20 and 21 pass layout argument 1 to GetAllBmp, and every other
			// effect passes 2.
			if ((((s_value == 0x10) || (s_value == 0x11)) || (s_value == 20)) || (s_value == 0x15))
			{
				table = face.GetAllBmp(dataEntityObj.S_Width, dataEntityObj.S_Height, 1, (TableLib.TableFace.GridTableStruct)dataEntityObj.S_TableValue);
				return table;
			}
			table = face.GetAllBmp(dataEntityObj.S_Width, dataEntityObj.S_Height, 2, (TableLib.TableFace.GridTableStruct)dataEntityObj.S_TableValue);
			return table;
		}

		/// <summary>
		/// Produces the picture bitmap in three stages. It first places the rotated or zoomed
		/// source into a region-sized canvas, either at the stored crop offset or scaled to fit
		/// with the aspect ratio kept. It then thresholds each pixel that differs from the
		/// picture's back colour, using rules chosen by the file header's colour mode. Finally it
		/// copies the result onto a black S_Width x S_Height bitmap.
		/// </summary>
		protected override Bitmap GetPictBmp(DataEntity pden)
		{
			Rectangle srcRect;
			Rectangle destRect;
			Bitmap pbmp = null;
			DataEntityParaObj.PictParaObj dataEntityObj = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
			Rectangle region = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
			// The picture file is looked up under the project resource folder, and a missing file
			// returns null.
			string path = ProjApplication.ProjResource + pden.DataEntityStr;
			if (!File.Exists(path))
			{
				return null;
			}
			// srcbmp comes from PictDrawRotOrZomBit, not straight from the file path, and is
			// disposed once it has been drawn into cropped.
			Bitmap srcbmp = this.PictDrawRotOrZomBit(pden, dataEntityObj);
			if (!dataEntityObj.S_IsAutoZoom)
			{
				int srcX;
				int destX;
				int srcY;
				int destY;
				int cropWidth;
				int cropHeight;
				// A negative X offset moves the picture right by -X in the region and reads from
				// source column 0.
				if (dataEntityObj.S_PicCutPot.X < 0)
				{
					srcX = 0;
					destX = -dataEntityObj.S_PicCutPot.X;
					// Example: region width 100, offset -20, original width 150. Since 80 is not
					// more than 150, cropWidth is 80 and drawing starts at x = 20.
					if ((region.Width + dataEntityObj.S_PicCutPot.X) > dataEntityObj.S_PicOldSize.Width)
					{
						cropWidth = dataEntityObj.S_PicOldSize.Width;
					}
					else
					{
						cropWidth = region.Width + dataEntityObj.S_PicCutPot.X;
					}
				}
				else
				{
					// A positive X offset reads from source column X and draws at x = 0.
					srcX = dataEntityObj.S_PicCutPot.X;
					destX = 0;
					// Example: offset 30, region width 100, original width 100. Since 130 > 100,
					// cropWidth is 100 - 30 = 70, so the read stops at the source's right edge.
					if ((region.Width + dataEntityObj.S_PicCutPot.X) > dataEntityObj.S_PicOldSize.Width)
					{
						cropWidth = dataEntityObj.S_PicOldSize.Width - dataEntityObj.S_PicCutPot.X;
					}
					else
					{
						cropWidth = region.Width;
					}
				}
				// The vertical crop follows the same two cases as the horizontal one, using the Y
				// offset, region height and original height.
				if (dataEntityObj.S_PicCutPot.Y < 0)
				{
					srcY = 0;
					destY = -dataEntityObj.S_PicCutPot.Y;
					if ((region.Height + dataEntityObj.S_PicCutPot.Y) > dataEntityObj.S_PicOldSize.Height)
					{
						cropHeight = dataEntityObj.S_PicOldSize.Height;
					}
					else
					{
						cropHeight = region.Height + dataEntityObj.S_PicCutPot.Y;
					}
				}
				else
				{
					srcY = dataEntityObj.S_PicCutPot.Y;
					destY = 0;
					if ((region.Height + dataEntityObj.S_PicCutPot.Y) > dataEntityObj.S_PicOldSize.Height)
					{
						cropHeight = dataEntityObj.S_PicOldSize.Height - dataEntityObj.S_PicCutPot.Y;
					}
					else
					{
						cropHeight = region.Height;
					}
				}
				// Source and destination rectangles share one size, so the crop is drawn at 1:1
				// scale.
				srcRect = new Rectangle(srcX, srcY, cropWidth, cropHeight);
				destRect = new Rectangle(destX, destY, cropWidth, cropHeight);
			}
			else
			{
				// Auto-zoom scales by the smaller of the two ratios, so the whole picture fits,
				// then centres it along the axis that has room to spare.
				float scaleX;
				float scaleY;
				RectangleF fitted = new RectangleF();
				scaleX = ((float)region.Width) / ((float)srcbmp.Width);
				scaleY = ((float)region.Height) / ((float)srcbmp.Height);
				if (scaleX > scaleY)
				{
					// Wider region than the picture's shape: the height fills the region and the
					// picture is centred horizontally.
					fitted = new RectangleF(((float)(region.Width - (srcbmp.Width * scaleY))) / 2f, 0f, srcbmp.Width * scaleY, srcbmp.Height * scaleY);
				}
				else
				{
					// Example: region 200 x 100 and source 400 x 100 give scaleX 0.5 and scaleY
					// 1.0. This branch then makes the picture 200 x 50, drawn at y = (100 - 50) /
					// 2 = 25.
					fitted = new RectangleF(0f, ((float)(region.Height - (srcbmp.Height * scaleX))) / 2f, srcbmp.Width * scaleX, srcbmp.Height * scaleX);
				}
				srcRect = new Rectangle(0, 0, srcbmp.Width, srcbmp.Height);
				destRect = new Rectangle((int)fitted.X, (int)fitted.Y, (int)fitted.Width, (int)fitted.Height);
			}
			// The crop canvas is always the full region size in 32bpp, which the pixel loop below
			// relies on.
			Bitmap cropped = new Bitmap(region.Width, region.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			Graphics cropGraphics = Graphics.FromImage(cropped);
			cropGraphics.DrawImage(srcbmp, destRect, srcRect, GraphicsUnit.Pixel);
			cropGraphics.Dispose();
			srcbmp.Dispose();
			int width = region.Width;
			int height = region.Height;
			// Both bitmaps are locked in the same 32bpp format. A 32bpp row needs no padding, so
			// the loop can step both pointers by 4 bytes straight through every row.
			System.Drawing.Imaging.BitmapData croppedData = cropped.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			Bitmap filtered = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			System.Drawing.Imaging.BitmapData filteredData = filtered.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			unsafe
			{
				// Pixels are stored blue, green, red, then an unused byte, so offset 2 is red and
				// offset 0 is blue.
				byte* srcPixel = (byte*)croppedData.Scan0.ToPointer();
				byte* dstPixel = (byte*)filteredData.Scan0.ToPointer();
				byte backRed = dataEntityObj.S_PicBackColor.R;
				byte backGreen = dataEntityObj.S_PicBackColor.G;
				byte backBlue = dataEntityObj.S_PicBackColor.B;
				for (int i = 0; i < height; i++)
				{
					for (int j = 0; j < width; j++)
					{
						byte red = *(srcPixel + 2);
						byte green = *(srcPixel + 1);
						byte blue = *srcPixel;
						// Pixels that exactly match the picture's back colour are skipped, so
						// those bytes of filtered are never written.
						if (((red != backRed) || (green != backGreen)) || (blue != backBlue))
						{
							// First colour mode: red is set to full only for pixels with strong
							// red and weak green and blue. Any other pixel is left unwritten.
							if (ConstPara.C_FileHeaer.FileHeaderColor == "单色")
							{
								if (((red >= dataEntityObj.S_PicColorFiltA) && (green <= dataEntityObj.S_PicColorFiltB)) && (blue <= dataEntityObj.S_PicColorFiltB))
								{
									*(dstPixel + 2) = 0xff;
								}
							}
							else if (ConstPara.C_FileHeaer.FileHeaderColor == "双色")
							{
								// Second colour mode: red and green are each switched fully on or
								// off. A channel turns on only when it reaches S_PicColorFiltA and
								// blue is at most S_PicColorFiltB. Blue is never written.
								if ((red >= dataEntityObj.S_PicColorFiltA) && (blue <= dataEntityObj.S_PicColorFiltB))
								{
									red = 0xff;
								}
								else
								{
									red = 0;
								}
								if ((green >= dataEntityObj.S_PicColorFiltA) && (blue <= dataEntityObj.S_PicColorFiltB))
								{
									green = 0xff;
								}
								else
								{
									green = 0;
								}
								*(dstPixel + 2) = red;
								*(dstPixel + 1) = green;
							}
							else if (ConstPara.C_FileHeaer.FileHeaderColor == "彩色")
							{
								// Third colour mode: each of the three channels is switched on or
								// off on its own against S_PicColorFiltA, with no use of
								// S_PicColorFiltB.
								if (red >= dataEntityObj.S_PicColorFiltA)
								{
									red = 0xff;
								}
								else
								{
									red = 0;
								}
								if (green >= dataEntityObj.S_PicColorFiltA)
								{
									green = 0xff;
								}
								else
								{
									green = 0;
								}
								if (blue >= dataEntityObj.S_PicColorFiltA)
								{
									blue = 0xff;
								}
								else
								{
									blue = 0;
								}
								*(dstPixel + 2) = red;
								*(dstPixel + 1) = green;
								*dstPixel = blue;
							}
						}
						// Source and destination advance together, one 4-byte pixel at a time.
						srcPixel += 4;
						dstPixel += 4;
					}
				}
			}
			filtered.UnlockBits(filteredData);
			cropped.UnlockBits(croppedData);
			// The final bitmap has the parameter object's size, not the region's. filtered is
			// drawn at its top-left corner over black, so any part outside S_Width x S_Height is
			// cut off.
			pbmp = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics canvasGraphics = Graphics.FromImage(pbmp);
			canvasGraphics.Clear(Color.Black);
			canvasGraphics.DrawImage(filtered, new Point(0, 0));
			canvasGraphics.Dispose();
			filtered.Dispose();
			return pbmp;
		}

		/// <summary>
		/// Returns the bitmap from GetCartBitmap when the file exists under the project resource
		/// folder, and null otherwise.
		/// </summary>
		protected override Bitmap GetCartBmp(DataEntity pden)
		{
			Bitmap cartBitmap = null;
			DataEntityParaObj.CartParaObj dataEntityObj = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
			string path = ProjApplication.ProjResource + pden.DataEntityStr;
			if (File.Exists(path))
			{
				cartBitmap = LedFileSerial.EffectCode.GetCartBitmap(pden, ConstPara.C_FileHeaer);
			}
			return cartBitmap;
		}

		/// <summary>
		/// Hands rendering to the entity's own time object at its configured size. GetCurBitmap
		/// calls this again on every frame.
		/// </summary>
		protected override Bitmap GetDigitalBmp(DataEntity pden)
		{
			Bitmap pbmp = null;
			DataEntityParaObj.F70WDiaitall dataEntityObj = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
			pbmp = dataEntityObj.GetdiaitallBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return pbmp;
		}

		/// <summary>
		/// Hands rendering to the entity's clock object. GetCurBitmap regenerates it on every frame
		/// so the shown time stays current.
		/// </summary>
		protected override Bitmap GetClockBmp(DataEntity pden)
		{
			Bitmap clockBitmap = null;
			DataEntityParaObj.F70WClock dataEntityObj = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
			clockBitmap = dataEntityObj.GetClockBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return clockBitmap;
		}

		/// <summary>
		/// Hands rendering to the entity's timer object. It is regenerated on every frame just as
		/// the clock is.
		/// </summary>
		protected override Bitmap GetTimerBmp(DataEntity pden)
		{
			Bitmap timerBitmap = null;
			DataEntityParaObj.F70WTimer dataEntityObj = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
			timerBitmap = dataEntityObj.GetTimerBitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			return timerBitmap;
		}

		/// <summary>
		/// Draws up to four optional parts on black: the entity's own text, a year label, the lunar
		/// month and day, and a division line. Each part has its own colour. In multi-line mode
		/// each part gets its own centred line; otherwise all parts run left to right on one
		/// vertically centred line. The time is read from DateTime.Now, so GetCurBitmap redraws
		/// this on every frame.
		/// </summary>
		protected override Bitmap GetLunarBmp(DataEntity pden)
		{
			int lines = 0;
			int y = 0;
			int partWidth = 0;
			int drawX = 0;
			int gap = 0;
			int totalWidth = 0;
			DataEntityParaObj.LunarParaObj dataEntityObj = (DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
			Bitmap canvas = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics graphics = Graphics.FromImage(canvas);
			// Single-bit-per-pixel text gives hard-edged glyphs with no antialiased edge pixels
			// mixed into the black background.
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			graphics.Clear(Color.Black);
			Brush brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
			DateTime now = DateTime.Now;
			// Month and day come from this lookup. The year label below is worked out from the
			// calendar year directly.
			F70W.Lunarhjz lunarDate = F70W.GetLunarTianGanByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
			int[] sizeByFont = UserAPI.GetSizeByFont(dataEntityObj.S_Font);
			string yearText = string.Empty;
			string dateText = string.Empty;
			string termText = string.Empty;
			// Both indices come from (Year - 4) % 60. When that remainder is 40, for example, the
			// label uses LunarTianGan[0] and LunarDiZhi[4].
			yearText = F70W.LunarTianGan[(now.Year - 4) % 60 % 10];
			yearText = yearText + F70W.LunarDiZhi[((now.Year - 4) % 60) % 12];
			yearText = yearText + "年";
			dateText = F70W.LunarMonthName[lunarDate.month - 1];
			dateText = dateText + "月";
			dateText = dateText + F70W.LunarDayName[lunarDate.day - 1];
			// A non-zero byte means today itself has a division entry, which is read from the
			// table at byte + 2.
			int lunarDivisionByte = F70W.GetLunarDivisionByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
			if (lunarDivisionByte != 0)
			{
				termText = "今日" + F70W.LunarDivisions[2 + lunarDivisionByte];
			}
			else
			{
				// Otherwise the code looks ahead 1 to 15 days and names the first day found with a
				// two-digit day count. If none is found, termText stays empty but is still
				// measured and drawn when S_ShowDivision is set.
				for (int i = 1; i < 0x10; i++)
				{
					now = DateTime.Now.AddDays(i);
					lunarDivisionByte = F70W.GetLunarDivisionByte((ushort)now.Year, (ushort)now.Month, (ushort)now.Day);
					if (lunarDivisionByte != 0)
					{
						termText = "距" + F70W.LunarDivisions[2 + lunarDivisionByte] + i.ToString("D2") + "天";
						break;
					}
				}
			}
			// This first pass counts the enabled parts and adds up their widths so the layout can
			// be computed before anything is drawn.
			if (dataEntityObj.S_TextShow)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowTianGan)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString(yearText, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowDay)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString(dateText, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowDivision)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString(termText, dataEntityObj.S_Font).Width;
			}
			// Example: height 64, 3 lines and font height 16 give gap (64 - 48) / 4 = 4, so lines
			// are drawn at y = 4, 24 and 44.
			if (dataEntityObj.S_IsMuli)
			{
				gap = (dataEntityObj.S_Height - (lines * sizeByFont[0])) / (lines + 1);
			}
			else
			{
				// Single-line mode centres one line of font height vertically and centres the
				// combined width horizontally, with drawX clamped at 0 when the text is wider than
				// the area.
				gap = (dataEntityObj.S_Height - sizeByFont[0]) / 2;
				drawX = (dataEntityObj.S_Width - totalWidth) / 2;
				if (drawX < 0)
				{
					drawX = 0;
				}
			}
			// A negative gap, from text taller than the area, is clamped so drawing starts at the
			// top.
			if (gap < 0)
			{
				gap = 0;
			}
			// drawY is the running y position in multi-line mode, and drawX is the running x
			// position in single-line mode.
			int drawY = gap;
			// The parts are drawn in a fixed order: text, year, date, division. In single-line
			// mode this order also sets where each part sits from left to right.
			if (dataEntityObj.S_TextShow)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
				SizeF textSize = graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font);
				partWidth = (int)textSize.Width;
				// In multi-line mode each part is centred on its own measured width and the y
				// position then moves down by one gap plus one line.
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					// In single-line mode the next part starts where this one ends.
					drawX += partWidth;
				}
			}
			if (dataEntityObj.S_ShowTianGan)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TianGanColor));
				SizeF yearSize = graphics.MeasureString(yearText, dataEntityObj.S_Font);
				partWidth = (int)yearSize.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					graphics.DrawString(yearText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(yearText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawX += partWidth;
				}
			}
			if (dataEntityObj.S_ShowDay)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_DayColor));
				SizeF dateSize = graphics.MeasureString(dateText, dataEntityObj.S_Font);
				partWidth = (int)dateSize.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					graphics.DrawString(dateText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(dateText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawX += partWidth;
				}
			}
			if (dataEntityObj.S_ShowDivision)
			{
				brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_DivisionColor));
				partWidth = (int)graphics.MeasureString(termText, dataEntityObj.S_Font).Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					graphics.DrawString(termText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					graphics.DrawString(termText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawX += partWidth;
				}
			}
			// The canvas is returned to the caller, who owns it. GetCurBitmap disposes the
			// previous one each time it replaces it.
			graphics.Dispose();
			return canvas;
		}

		/// <summary>
		/// Uses the same two layouts as GetLunarBmp for up to three parts: the entity's text, a
		/// temperature reading and a humidity reading. Both readings are drawn as the fixed strings
		/// +30.0 and 60.2, each followed by the configured unit text.
		/// </summary>
		protected override Bitmap GetTempertureBmp(DataEntity pden)
		{
			int lines = 0;
			int y = 0;
			int partWidth = 0;
			int drawX = 0;
			int gap = 0;
			int totalWidth = 0;
			DataEntityParaObj.TemperatureObj dataEntityObj = (DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
			Bitmap canvas = new Bitmap(dataEntityObj.S_Width, dataEntityObj.S_Height);
			Graphics graphics = Graphics.FromImage(canvas);
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			graphics.Clear(Color.Black);
			Brush brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
			int[] sizeByFont = UserAPI.GetSizeByFont(dataEntityObj.S_Font);
			// The first pass counts lines and adds up widths for centring. It measures exactly the
			// strings that are drawn later.
			if (dataEntityObj.S_TextShow)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowTemperature)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString("+30.0" + dataEntityObj.S_TemperatureStr, dataEntityObj.S_Font).Width;
			}
			if (dataEntityObj.S_ShowHumidity)
			{
				lines++;
				totalWidth += (int)graphics.MeasureString("60.2" + dataEntityObj.S_HumidityStr, dataEntityObj.S_Font).Width;
			}
			// Same gap arithmetic as GetLunarBmp: (height - lines * font height) / (lines + 1)
			// between stacked lines, or half the spare height for a single line.
			if (dataEntityObj.S_IsMuli)
			{
				gap = (dataEntityObj.S_Height - (lines * sizeByFont[0])) / (lines + 1);
			}
			else
			{
				gap = (dataEntityObj.S_Height - sizeByFont[0]) / 2;
				drawX = (dataEntityObj.S_Width - totalWidth) / 2;
				if (drawX < 0)
				{
					drawX = 0;
				}
			}
			if (gap < 0)
			{
				gap = 0;
			}
			int drawY = gap;
			if (dataEntityObj.S_TextShow)
			{
				SizeF textSize = graphics.MeasureString(dataEntityObj.S_Text, dataEntityObj.S_Font);
				partWidth = (int)textSize.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TextColor));
					graphics.DrawString(dataEntityObj.S_Text, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawX += partWidth;
				}
			}
			// The temperature part is drawn second, in its own colour, either centred on its own
			// line or placed right after the text.
			if (dataEntityObj.S_ShowTemperature)
			{
				string temperatureText = "+30.0" + dataEntityObj.S_TemperatureStr;
				SizeF temperatureSize = graphics.MeasureString(temperatureText, dataEntityObj.S_Font);
				partWidth = (int)temperatureSize.Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TemperatureColor));
					graphics.DrawString(temperatureText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_TemperatureColor));
					graphics.DrawString(temperatureText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawX += partWidth;
				}
			}
			// Humidity is always drawn last, so in single-line mode drawX is not advanced after
			// it.
			if (dataEntityObj.S_ShowHumidity)
			{
				string humidityText = "60.2" + dataEntityObj.S_HumidityStr;
				partWidth = (int)graphics.MeasureString(humidityText, dataEntityObj.S_Font).Width;
				if ((dataEntityObj.S_IsMuli))
				{
					drawX = (dataEntityObj.S_Width - partWidth) / 2;
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_HumidityColor));
					graphics.DrawString(humidityText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
					drawY += gap + sizeByFont[0];
				}
				else
				{
					brush = new SolidBrush(F70BaseStatic.IndextoColor(dataEntityObj.S_HumidityColor));
					graphics.DrawString(humidityText, dataEntityObj.S_Font, brush, (System.Drawing.PointF)new System.Drawing.Point(drawX, drawY), StringFormat.GenericTypographic);
				}
			}
			graphics.Dispose();
			return canvas;
		}

		/// <summary>
		/// Fills _denarray with one preview entry for each item in _program.Data, then fills
		/// _progstru for the whole screen. Each entry gets its rectangle, enable flags, effect
		/// numbers, speeds, background and border source bitmaps, and its content bitmap with page
		/// count bmpnums. GetCurBitmap reads all of these and must not be called before this runs.
		/// </summary>
		public override void MakeProgram()
		{
			// The array has one slot per data item. Only items whose runtime type name is
			// DataEntity get their slot filled.
			int count = this._program.Data.Count;
			this._progstru = new F70BasePreview.PreviewEntityStruct();
			this._denarray = new F70BasePreview.PreviewEntityStruct[count];
			for (int i = 0; i < count; i++)
			{
				Type itemType = this._program.Data[i].GetType();
				if (itemType.Name == "DataEntity")
				{
					this._denarray[i] = new F70BasePreview.PreviewEntityStruct();
					DataEntity pden = (DataEntity)this._program.Data[i];
					// An entry first takes the entity's full rectangle. The element rectangle is
					// shrunk by the border width at the end of the loop.
					this._denarray[i].denx = pden.DataEntityLocation.X;
					this._denarray[i].deny = pden.DataEntityLocation.Y;
					this._denarray[i].denwid = pden.DataEntitySize.Width;
					this._denarray[i].denhei = pden.DataEntitySize.Height;
					this._denarray[i].backgroundenable = pden.IsUseBackground;
					this._denarray[i].borderenable = pden.IsUSEBorder;
					this._denarray[i].backgroundstruct = new F70BasePreview.PreviewBackgroundStruct();
					// Speeds and effect numbers are copied from the entity. Frame counters start
					// at 0 so the first GetBackgroundBmp or GetBorderBmp call starts from the
					// beginning.
					this._denarray[i].backgroundstruct.backval = pden.BackGroundEff.s_value;
					this._denarray[i].backgroundstruct.backspd = pden.BackGroundEff.s_speed;
					this._denarray[i].backgroundstruct.backwid = pden.DataEntitySize.Width;
					this._denarray[i].backgroundstruct.backhei = pden.DataEntitySize.Height;
					this._denarray[i].backgroundstruct.curframe = 0;
					this._denarray[i].borderstruct = new F70BasePreview.PreviewBorderStruct();
					// The border effect number comes from BorderEffNumber, while the 0x8000 check
					// further down reads BorderEff.s_value.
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
					// The share list is created empty here, and the text renderers add to it
					// through ref.
					this._denarray[i].elemstruct.sharepoint = new ArrayList();
					Bitmap bitmapelem = null;
					// The inset applied to the element rectangle at the end of the loop. It stays
					// at the entity's border width even when a border picture sets
					// borderstruct.borderwid to the picture height.
					int borderwid = pden.BorderEff.s_width;
					// Each type loads the optional background and border pictures in the same way,
					// then builds its content bitmap with the matching Get*Bmp renderer. Types
					// with no case keep a null sourcebmp.
					switch (pden.DataEntityType)
					{
						case DataEntity.EntityType.SText:
						{
							DataEntityParaObj.STextParaObj dataEntityObj = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
							// A background file is always loaded. It is kept as the background
							// source only when its name does not end in gif, in any letter case.
							if (File.Exists(dataEntityObj.S_BackFilePath))
							{
								Bitmap pbmpback = new Bitmap(dataEntityObj.S_BackFilePath);
								if ((dataEntityObj.S_BackFilePath.Substring(dataEntityObj.S_BackFilePath.Length - 3).ToLower() != "gif"))
								{
									this._denarray[i].backgroundstruct.sourcebmps = pbmpback;
								}
							}
							// Border value 0x8000 replaces the entity's border file path with the
							// sourcebmp/d19-03.bmp file under the application start path. This
							// changes the entity's parameter object, not just the preview.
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
								// Only the single-line text type sets the border width to the
								// border picture's height.
								this._denarray[i].borderstruct.borderwid = pbmpborder.Height;
								borderwid = pden.BorderEff.s_width;
							}
							bitmapelem = this.GetSubTitleBmp(pden, ref this._denarray[i].elemstruct.sharepoint);
							if (bitmapelem != null)
							{
								// Page count is the number of S_Height pages stacked in the
								// bitmap, falling back to 1 when the height is not an exact
								// multiple. Height 96 with S_Height 32 gives 3, and height 100
								// gives 1.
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
							// Multi-line text takes its page count the same way, with the same
							// fall-back to 1.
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
							// Tables use the same page-count rule as the text types.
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
							// A picture is always a single page.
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
								// Here the page count is plain integer division with no fall-back
								// to 1, so a bitmap shorter than S_Height gives 0 pages.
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
								// Live types get a fixed element effect. Lunar uses 11,
								// temperature 12, timer 13, clock 14 and time 15. These replace
								// the entity's own effect and select GetEff0x000B to GetEff0x000F
								// in GetElemBmp, which have no case in GetEffCountFrame and so
								// count 0 frames.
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
								// Temperature elements always play effect 12.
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
								// The time type always plays effect 15.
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
								// Clock elements always play effect 14.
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
								// Timer elements always play effect 13.
								this._denarray[i].elemstruct.elemval = 13;
							}
							break;
						}
					}
					// Without a border, the element fills the entity's whole rectangle.
					if (!pden.IsUSEBorder)
					{
						borderwid = 0;
					}
					// The element is inset by the border width on every side. A 128 x 32 entity at
					// (0, 0) with border width 2 gets an element of 124 x 28 at (2, 2).
					this._denarray[i].elemstruct.elemx = this._denarray[i].denx + borderwid;
					this._denarray[i].elemstruct.elemy = this._denarray[i].deny + borderwid;
					this._denarray[i].elemstruct.elemwid = this._denarray[i].denwid - (borderwid * 2);
					this._denarray[i].elemstruct.elemhei = this._denarray[i].denhei - (borderwid * 2);
				}
			}
			// The screen entry covers the full preview size and takes its effects from the
			// program, not from any one entity.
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
			// The same gif rule as for entities decides whether the program background picture is
			// used.
			if (File.Exists(this._program.BackFile))
			{
				Bitmap programBack = new Bitmap(this._program.BackFile);
				if ((this._program.BackFile.Substring(this._program.BackFile.Length - 3).ToLower() != "gif"))
				{
					this._progstru.backgroundstruct.sourcebmps = programBack;
				}
			}
			// The program's border file is also replaced by the bundled picture for value 0x8000,
			// which changes _program itself.
			if (this._program.BorderEff.s_value == 0x8000)
			{
				this._program.BorderFile = ConstPara.AppStartPath + "sourcebmp/d19-03.bmp";
			}
			if (File.Exists(this._program.BorderFile))
			{
				Bitmap programBorder = new Bitmap(this._program.BorderFile);
				this._progstru.borderstruct.borderpicwid = programBorder.Width;
				this._progstru.borderstruct.borderpichei = programBorder.Height;
				this._progstru.borderstruct.sourcebmp = programBorder;
				// With a border picture, the screen border width becomes the picture's height.
				this._progstru.borderstruct.borderwid = programBorder.Height;
			}
		}

		/// <summary>
		/// Composes one preview frame on a new bitmap, which is also kept in _resultbmp. The screen
		/// background and border go down first. Then, for each entity in array order, come its
		/// background, its element with black treated as transparent, and its border, so later
		/// entities cover earlier ones. Each call moves the animation state in the structs forward
		/// by one frame.
		/// </summary>
		public override Bitmap GetCurBitmap(long ptime)
		{
			Bitmap elem = null;
			Bitmap border = null;
			Bitmap background = null;
			int length = this._denarray.Length;
			// A new result bitmap is made on every call. Releasing the previous one is left to the
			// caller.
			this._resultbmp = new Bitmap(this._width, this._height);
			Graphics graphics = Graphics.FromImage(this._resultbmp);
			border = new Bitmap(this._progstru.denwid, this._progstru.denhei);
			background = new Bitmap(this._progstru.denwid, this._progstru.denhei);
			// The screen background is drawn opaque, so black areas of it still cover the frame.
			if (this._progstru.backgroundenable)
			{
				this.GetBackgroundBmp(ptime, ref this._progstru.backgroundstruct, ref background);
				graphics.DrawImage(background, new System.Drawing.Point(this._progstru.denx, this._progstru.deny));
			}
			if (this._progstru.borderenable)
			{
				this.GetBorderBmp(ptime, ref this._progstru.borderstruct, ref border);
				// Black pixels in the border image are made transparent so the background shows
				// through the unpainted parts.
				border.MakeTransparent(Color.Black);
				graphics.DrawImage(border, new System.Drawing.Point(this._progstru.denx, this._progstru.deny));
			}
			// The scratch bitmaps for the screen layer are disposed here, and fresh ones are
			// created for each entity below.
			border.Dispose();
			background.Dispose();
			// Every item in _program.Data is cast to DataEntity here.
			for (int i = 0; i < length; i++)
			{
				DataEntity pden = (DataEntity)this._program.Data[i];
				Image oldsource = this._denarray[i].elemstruct.sourcebmp;
				// The live types are re-rendered on every frame so the displayed values follow the
				// current time. The other types keep the bitmap that MakeProgram built.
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
				// The old bitmap is disposed only when it has been replaced, so static sources,
				// whose reference is the same, stay alive.
				if ((oldsource != null) && (oldsource != this._denarray[i].elemstruct.sourcebmp))
				{
					oldsource.Dispose();
				}
				// Border and background are sized to the entity, and the element to the inset
				// element rectangle.
				border = new Bitmap(this._denarray[i].denwid, this._denarray[i].denhei);
				background = new Bitmap(this._denarray[i].denwid, this._denarray[i].denhei);
				elem = new Bitmap(this._denarray[i].elemstruct.elemwid, this._denarray[i].elemstruct.elemhei);
				if (this._denarray[i].backgroundenable)
				{
					this.GetBackgroundBmp(ptime, ref this._denarray[i].backgroundstruct, ref background);
					graphics.DrawImage(background, new System.Drawing.Point(this._denarray[i].denx, this._denarray[i].deny));
				}
				// An element with nothing to show (empty text, no picture chosen) draws no content.
				if (this._denarray[i].elemstruct.sourcebmp != null)
					this.GetElemBmp(ptime, ref this._denarray[i].elemstruct, ref elem);
				// Black in the element image becomes transparent, so the entity background shows
				// through behind text and pictures.
				elem.MakeTransparent(Color.Black);
				graphics.DrawImage(elem, new System.Drawing.Point(this._denarray[i].elemstruct.elemx, this._denarray[i].elemstruct.elemy));
				// The border is drawn after the element so it stays on top of any content near the
				// edges.
				if (this._denarray[i].borderenable)
				{
					this.GetBorderBmp(ptime, ref this._denarray[i].borderstruct, ref border);
					border.MakeTransparent(Color.Black);
					graphics.DrawImage(border, new System.Drawing.Point(this._denarray[i].denx, this._denarray[i].deny));
				}
				elem.Dispose();
				border.Dispose();
				background.Dispose();
			}
			// The composed frame is returned. Every scratch bitmap created for the layers has
			// already been disposed.
			return this._resultbmp;
		}
	}
}
