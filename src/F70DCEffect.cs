/*
 * Builds the preview frames of a program for the F70-4/5 card. MakeProgram walks the program's
 * elements once and stores one entry per element in _denarray, at the element's index. For each
 * element it reads the effect, speed, dwell and border from the element's parameter object,
 * resolves random picks, and renders the content bitmap and the border tile. GetCurBitmap then
 * composes the frame for a time in ms. It redraws time, clock and timer content, lets GetElemBmp
 * run the base effect function for the element's effect value and GetBorderBmp animate the border,
 * and draws both with black as transparent. MakeProgram must run before GetCurBitmap, and _effval
 * carries the current element's effect into the text and table renderers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace TelveNo.F60
{
    /// <summary>
    /// F70-4/5 卡的节目预览。元素的特技、速度、停留和边框取自元素参数对象(F70D 属性面板写入的
    /// S_RunEff/S_PictEff/S_CartEff、S_RunSp、S_RunStop、S_BorderEff、S_BorderSp),特技值来自特技表
    /// (与发送给卡的值相同),由基类中同值的特技函数播放;元素图像按编辑器的画法生成。
    /// </summary>
    public class F70DCEffect : F70BasePreview
    {
        /// <summary>
        /// 卡的速度和停留时间以 10ms 为单位,预览以 ms 计时
        /// </summary>
        private const int TICK = 10;

        /// <summary>
        /// 随机特技的取值范围(卡的随机特技表)
        /// </summary>
        protected int[] ELEMVAL = new int[]
        {
            1,2,3,6,7,8,9,10,11,12,13,16,17,18,19,20,21,22,23,29,
            32,33,34,35,36,37,38,39,40,41,42,43,44,45,48,49,50,51
        };

        /// <summary>
        /// 随机边框的取值范围(卡的随机边框表)
        /// </summary>
        protected int[] BORDERVAL = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };

        /// <summary>
        /// MakeProgram 正在生成图像的元素的特技值:文本和表格按它分页
        /// </summary>
        private int _effval;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pscrwid">屏幕的宽度</param>
        /// <param name="pscrhei">屏幕的高度</param>
        /// <param name="pprogram">节目</param>
        public F70DCEffect(int pscrwid, int pscrhei, ActArea pprogram) : base(pscrwid, pscrhei, pprogram)
        {
        }

        /// <summary>
        /// 元素参数对象中的特技名、速度和停留(ms)、边框名、边框速度(ms)和窄边框宽度。
        /// 时间、时钟和计时没有特技,编辑器也不给它们画边框:特技名和边框名为 null。
        /// </summary>
        private static void GetElemPara(DataEntity pden, out string peff, out int psp, out int pstop, out string pborder, out int pbordersp, out int pborderwid)
        {
            // Every output starts as null or zero, so element types outside the switch (time,
            // clock, timer and any other) get no effect name, no border and zero timings.
            peff = null;
            pborder = null;
            psp = 0;
            pstop = 0;
            pbordersp = 0;
            pborderwid = 0;
            switch (pden.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    DataEntityParaObj.STextParaObj sto = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                    // Speed and dwell are stored in 10 ms units. For example, S_RunSp 5 and
                    // S_RunStop 300 give 50 ms per step and a 3000 ms dwell.
                    peff = sto.S_RunEff; psp = sto.S_RunSp * TICK; pstop = sto.S_RunStop * TICK;
                    pborder = sto.S_BorderEff; pbordersp = sto.S_BorderSp * TICK; pborderwid = sto.S_BorderWid;
                    break;
                case DataEntity.EntityType.MText:
                    DataEntityParaObj.MTextParaObj mto = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                    peff = mto.S_RunEff; psp = mto.S_RunSp * TICK; pstop = mto.S_RunStop * TICK;
                    pborder = mto.S_BorderEff; pbordersp = mto.S_BorderSp * TICK; pborderwid = mto.S_BorderWid;
                    break;
                case DataEntity.EntityType.Table:
                    DataEntityParaObj.MTableParaObj tbo = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                    peff = tbo.S_RunEff; psp = tbo.S_RunSp * TICK; pstop = tbo.S_RunStop * TICK;
                    pborder = tbo.S_BorderEff; pbordersp = tbo.S_BorderSp * TICK; pborderwid = tbo.S_BorderWid;
                    break;
                case DataEntity.EntityType.Pict:
                    DataEntityParaObj.PictParaObj po = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
                    peff = po.S_PictEff; psp = po.S_RunSp * TICK; pstop = po.S_RunStop * TICK;
                    pborder = po.S_BorderEff; pbordersp = po.S_BorderSp * TICK; pborderwid = po.S_BorderWid;
                    break;
                case DataEntity.EntityType.Cart:
                    // 动画每格停留 S_CartModDelay(10ms)
                    DataEntityParaObj.CartParaObj co = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
                    // Animations have no step speed of their own, so one tick (10 ms) is used. For
                    // example, S_CartModDelay 20 gives a 200 ms dwell per frame.
                    peff = co.S_CartEff; psp = TICK; pstop = co.S_CartModDelay * TICK;
                    pborder = co.S_BorderEff; pbordersp = co.S_BorderSp * TICK; pborderwid = co.S_BorderWid;
                    break;
            }
        }

        /// <summary>
        /// 内容区相对元素的缩进,同编辑器 Init*Bitmap:窄边框宽度优先,否则边框表中该边框的宽度;
        /// 动画没有窄边框时不缩进,时间、时钟和计时不缩进。
        /// </summary>
        private static int GetInset(DataEntity pden)
        {
            string eff, border;
            int sp, stop, bordersp, borderwid;
            // Only the border name and the narrow-border width matter here; the other outputs are
            // discarded.
            GetElemPara(pden, out eff, out sp, out stop, out border, out bordersp, out borderwid);
            // A nonzero narrow-border width takes priority even for animations. For example, width
            // 2 shrinks a 64x32 element to a 60x28 content area.
            if (borderwid != 0)
            {
                return borderwid;
            }
            // Animations skip the named border's width here, yet MakeProgram still draws a named
            // border over the element's full rectangle.
            if (border == null || pden.DataEntityType == DataEntity.EntityType.Cart)
            {
                return 0;
            }
            // The width comes from the table entry found by this name. For a random border that is
            // the random entry's own width, while MakeProgram picks the drawn border separately.
            return EffectXMLOperation.GetCurBorder(border).BorderWidth;
        }

        /// <summary>
        /// 边框单元:编辑器的边框图案(EffectXMLOperation.SetBorderBmp)画在 64x24 的图上,
        /// 取下边中间 48 点长的一段,转 180 度即上边的走向(GetBorder0/1 按 48 帧移动)。
        /// </summary>
        private static Bitmap GetBorderTile(BorderConfig pborder)
        {
            // The pattern is drawn on a black canvas, so unpainted pixels stay black and become
            // transparent when GetCurBitmap applies MakeTransparent(Color.Black).
            Bitmap all = new Bitmap(64, 24);
            Graphics g = Graphics.FromImage(all);
            g.Clear(Color.Black);
            EffectXMLOperation.SetBorderBmp(ref g, all.Size, pborder.BorderName);
            g.Dispose();
            Bitmap tile = new Bitmap(48, pborder.BorderWidth);
            g = Graphics.FromImage(tile);
            // The source rectangle starts at x=8 and takes the bottom BorderWidth rows. For
            // example, width 3 copies rows 21-23 of columns 8-55 into a 48x3 tile.
            g.DrawImage(all, new Rectangle(0, 0, 48, pborder.BorderWidth), new Rectangle(8, all.Height - pborder.BorderWidth, 48, pborder.BorderWidth), GraphicsUnit.Pixel);
            g.Dispose();
            all.Dispose();
            // The tile's 48 width and BorderWidth height become borderpicwid and borderpichei in
            // MakeProgram.
            tile.RotateFlip(RotateFlipType.Rotate180FlipNone);
            return tile;
        }

        #region 节目
        /// <summary>
        /// Fills _denarray index for index with _program.Data, so GetCurBitmap can pair each entry
        /// with its element; items that are not a DataEntity leave a default entry. One Random
        /// serves both effect and border picks, so a random choice stays fixed until MakeProgram
        /// runs again.
        /// </summary>
        public override void MakeProgram()
        {
            Random ran = new Random();
            _denarray = new PreviewEntityStruct[_program.Data.Count];
            for (int i = 0; i < _denarray.Length; i++)
            {
                DataEntity den = _program.Data[i] as DataEntity;
                if (den == null)
                {
                    continue;
                }
                string effname, bordername;
                int sp, stop, bordersp, borderwid;
                GetElemPara(den, out effname, out sp, out stop, out bordername, out bordersp, out borderwid);
                // GetInset repeats the GetElemPara lookup; the element rectangle and the content
                // rectangle differ by the inset on every side.
                int inset = GetInset(den);
                PreviewEntityStruct pe = new PreviewEntityStruct();
                pe.denx = den.DataEntityLocation.X;
                pe.deny = den.DataEntityLocation.Y;
                pe.denwid = den.DataEntitySize.Width;
                pe.denhei = den.DataEntitySize.Height;
                // For example, an element at (10,20) sized 64x32 with inset 2 yields content at
                // (12,22) sized 60x28. Borders are later drawn over the full 64x32 rectangle.
                pe.elemstruct.elemx = pe.denx + inset;
                pe.elemstruct.elemy = pe.deny + inset;
                pe.elemstruct.elemwid = pe.denwid - inset * 2;
                pe.elemstruct.elemhei = pe.denhei - inset * 2;
                pe.elemstruct.elemspd = sp;
                // 停留 0 时 GetEff0x0001 会除以 0,至少留一个单位
                pe.elemstruct.elemstp = Math.Max(stop, TICK);
                // The text renderers fill sharepoint with character positions. It stays empty for
                // other types, which later turns letter-by-letter effects into static display.
                pe.elemstruct.sharepoint = new ArrayList();

                // 时间、计时按卡的"数字"(15)、时钟按"表盘"(14)特技显示,图像每帧重画
                switch (den.DataEntityType)
                {
                    case DataEntity.EntityType.Time:
                    case DataEntity.EntityType.Timer:
                        _effval = 15;
                        break;
                    case DataEntity.EntityType.Clock:
                        _effval = 14;
                        break;
                    default:
                        // _effval must be set before the renderers below run, because text
                        // pagination and table layout read it.
                        _effval = EffectXMLOperation.GetCurEffect(effname).EffectValue;
                        // 0x8000 marks a random effect, replaced by one value drawn from ELEMVAL.
                        // That table holds none of the letter-by-letter values 4, 5, 26 and 27.
                        if (_effval == 0x8000)
                        {
                            _effval = ELEMVAL[ran.Next(ELEMVAL.Length)];
                        }
                        break;
                }
                Bitmap elembmp = null;
                // Types not listed leave elembmp null, so the element is drawn without content.
                switch (den.DataEntityType)
                {
                    case DataEntity.EntityType.SText:
                        elembmp = GetSubTitleBmp(den, ref pe.elemstruct.sharepoint);
                        break;
                    case DataEntity.EntityType.MText:
                        elembmp = GetTextBmp(den, ref pe.elemstruct.sharepoint);
                        break;
                    case DataEntity.EntityType.Table:
                        elembmp = GetTableBmp(den);
                        break;
                    case DataEntity.EntityType.Pict:
                        elembmp = GetPictBmp(den);
                        break;
                    case DataEntity.EntityType.Cart:
                        elembmp = GetCartBmp(den);
                        break;
                    case DataEntity.EntityType.Time:
                        elembmp = GetDigitalBmp(den);
                        break;
                    case DataEntity.EntityType.Clock:
                        elembmp = GetClockBmp(den);
                        break;
                    case DataEntity.EntityType.Timer:
                        elembmp = GetTimerBmp(den);
                        break;
                }
                // 逐字特技要文本的字位置,图片、动画和表格没有:静止显示
                if (pe.elemstruct.sharepoint.Count == 0 && (_effval == 4 || _effval == 5 || _effval == 26 || _effval == 27))
                {
                    _effval = 1;
                }
                pe.elemstruct.elemval = _effval;
                if (elembmp != null)
                {
                    // 页数:高度为内容区高度的整数倍时按页,否则是一整条
                    pe.elemstruct.bmpnums = elembmp.Height % pe.elemstruct.elemhei == 0 ? elembmp.Height / pe.elemstruct.elemhei : 1;
                    pe.elemstruct.sourcebmp = elembmp;
                }

                if (bordername != null)
                {
                    // A value of 0x8000 means random. It is replaced by the first table border
                    // whose value equals a draw from BORDERVAL; if none matches, the random entry
                    // is kept and the check below leaves the border off.
                    BorderConfig border = EffectXMLOperation.GetCurBorder(bordername);
                    if (border.BorderValue == 0x8000)
                    {
                        int val = BORDERVAL[ran.Next(BORDERVAL.Length)];
                        foreach (BorderConfig bc in EffectXMLOperation.Effects.Borders)
                        {
                            if (bc.BorderValue == val)
                            {
                                border = bc;
                                break;
                            }
                        }
                    }
                    // Value 0 and an unresolved 0x8000 leave borderenable false, so GetCurBitmap
                    // draws no border for them.
                    if (border.BorderValue != 0 && border.BorderValue != 0x8000)
                    {
                        pe.borderenable = true;
                        pe.borderstruct.sourcebmp = GetBorderTile(border);
                        pe.borderstruct.borderpicwid = pe.borderstruct.sourcebmp.Width;
                        pe.borderstruct.borderpichei = pe.borderstruct.sourcebmp.Height;
                        pe.borderstruct.borderwid = border.BorderWidth;
                        // bordersp is already in ms, since GetElemPara multiplied it by TICK.
                        pe.borderstruct.borderspd = bordersp;
                        // 闪烁类边框(单点闪烁、四点闪烁、单线闪烁)闪动,其余沿边转动
                        pe.borderstruct.borderval = (border.BorderValue == 1 || border.BorderValue == 2 || border.BorderValue == 5) ? 0 : 1;
                    }
                }
                // The struct is stored only after all its fields are set.
                _denarray[i] = pe;
            }
        }

        /// <summary>
        /// 一帧:各元素先画内容再画边框,黑色透明。时间、时钟和计时每帧按当前时间重画。
        /// </summary>
        public override Bitmap GetCurBitmap(long ptime)
        {
            // Each call allocates a new full-screen frame in _resultbmp and returns it.
            _resultbmp = new Bitmap(_width, _height);
            Graphics gh = Graphics.FromImage(_resultbmp);
            for (int i = 0; i < _denarray.Length; i++)
            {
                // Index i reads the same element MakeProgram used, so _program.Data should still
                // hold the same items as when MakeProgram ran.
                DataEntity den = _program.Data[i] as DataEntity;
                if (den == null)
                {
                    continue;
                }
                Bitmap live = null;
                // Only time, clock and timer are rendered again. The new bitmap replaces and
                // disposes the previous one, so the shown value follows the wall clock rather than
                // ptime.
                switch (den.DataEntityType)
                {
                    case DataEntity.EntityType.Time:
                        live = GetDigitalBmp(den);
                        break;
                    case DataEntity.EntityType.Clock:
                        live = GetClockBmp(den);
                        break;
                    case DataEntity.EntityType.Timer:
                        live = GetTimerBmp(den);
                        break;
                }
                if (live != null)
                {
                    if (_denarray[i].elemstruct.sourcebmp != null)
                    {
                        _denarray[i].elemstruct.sourcebmp.Dispose();
                    }
                    _denarray[i].elemstruct.sourcebmp = live;
                }
                // 没有内容(空文本、图片文件不存在)的元素不画内容
                if (_denarray[i].elemstruct.sourcebmp != null)
                {
                    // Content is rendered at content-area size, and GetElemBmp picks the effect
                    // frame for ptime.
                    Bitmap bmp = new Bitmap(_denarray[i].elemstruct.elemwid, _denarray[i].elemstruct.elemhei);
                    GetElemBmp(ptime, ref _denarray[i].elemstruct, ref bmp);
                    // Black becomes transparent, so elements drawn earlier in the loop show
                    // through; later elements draw over earlier ones.
                    bmp.MakeTransparent(Color.Black);
                    gh.DrawImage(bmp, new Point(_denarray[i].elemstruct.elemx, _denarray[i].elemstruct.elemy));
                    bmp.Dispose();
                }
                if (_denarray[i].borderenable)
                {
                    // The border bitmap covers the whole element rectangle and is drawn after the
                    // content, so it sits on top of the inset area.
                    Bitmap borderbmp = new Bitmap(_denarray[i].denwid, _denarray[i].denhei);
                    GetBorderBmp(ptime, ref _denarray[i].borderstruct, ref borderbmp);
                    borderbmp.MakeTransparent(Color.Black);
                    gh.DrawImage(borderbmp, new Point(_denarray[i].denx, _denarray[i].deny));
                    borderbmp.Dispose();
                }
            }
            gh.Dispose();
            return _resultbmp;
        }
        #endregion

        #region 背景、边框、特技
        /// <summary>
        /// F70-4/5 卡的元素在编辑器中没有背景,属性面板也不设背景:不画背景
        /// </summary>
        protected override void GetBackgroundBmp(long ptime, ref PreviewBackgroundStruct pb, ref Bitmap pbmp)
        {
        }

        protected override void GetBorderBmp(long ptime, ref PreviewBorderStruct pb, ref Bitmap pbmp)
        {
            // curcountframe is refreshed before every draw, since the base border functions read
            // it.
            pb.curcountframe = GetBorderCountFrame(pb.borderval, ref pb);
            if (pb.borderval == 0)
            {
                GetBorder0(ptime, ref pb, ref pbmp);
            }
            else
            {
                GetBorder1(ptime, ref pb, ref pbmp);
            }
        }

        /// <summary>
        /// 特技值(特技表的值,即发给卡的值)对应的一遍特技的步数;基类没有函数的特技按静止显示
        /// </summary>
        protected override int GetEffCountFrame(int peffval, ref PreviewElemStruct pb)
        {
            switch (peffval)
            {
                // Counts scale with bmpnums so each page gets a full pass. For example, effect 6
                // on a 60-wide area with 3 pages gives 3 * 30 = 90 steps.
                case 2: return pb.bmpnums * 6;
                case 3: return pb.bmpnums * (pb.elemhei * 5);
                case 6:
                case 7:
                case 36:
                case 37: return pb.bmpnums * (pb.elemwid / 2);
                case 8:
                case 29:
                case 32:
                case 33: return pb.bmpnums * pb.elemwid;
                case 9: return pb.bmpnums * 54;
                case 10:
                case 38:
                case 39: return pb.bmpnums * (pb.elemhei / 2);
                case 16:
                // Continuous scrolls count the whole strip plus the area, so the content fully
                // enters and leaves. For example, a 200-wide strip in a 60-wide area gives 260
                // steps.
                case 17: return pb.sourcebmp.Width + pb.elemwid;
                case 18:
                case 19: return pb.sourcebmp.Height + pb.elemhei;
                case 20:
                case 21:
                    // This overwrites bmpnums. For example, strip width 130 in a 60 area gives 2 +
                    // 2 = 4 pages and 240 steps, and an exact 120 gives 2 + 1 = 3 pages.
                    pb.bmpnums = pb.sourcebmp.Width / pb.elemwid + (pb.sourcebmp.Width % pb.elemwid != 0 ? 2 : 1);
                    return pb.bmpnums * pb.elemwid;
                case 22:
                case 23:
                    pb.bmpnums = pb.sourcebmp.Height / pb.elemhei + (pb.sourcebmp.Height % pb.elemhei != 0 ? 2 : 1);
                    return pb.bmpnums * pb.elemhei;
                case 24:
                case 45: return pb.bmpnums * 48;
                case 34:
                case 35: return pb.bmpnums * pb.elemhei;
                case 40:
                case 41: return pb.bmpnums * 8;
                case 42: return pb.bmpnums * 72;
                case 43:
                case 44: return pb.bmpnums * 18;
                case 48:
                case 49: return pb.bmpnums * (pb.elemwid * 5);
                case 50:
                case 51: return pb.bmpnums * (pb.elemhei * 5);
                // Values not listed, including 1, 14 and 15, count one step per page.
                default: return pb.bmpnums;
            }
        }

        /// <summary>
        /// 按特技值调用基类同值的特技函数。基类函数为空或不随时间变化的特技(中缩放、下缩放、左右晃动、
        /// 单字缩放、单字摆动、上下走动、左右走动)按静止显示播放,各页依次停留。
        /// </summary>
        protected override void GetElemBmp(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            // curcountframe is recomputed each frame; for effects 20-23 this also rewrites bmpnums
            // before the effect function reads it.
            pb.curcountframe = GetEffCountFrame(pb.elemval, ref pb);
            switch (pb.elemval)
            {
                case 2: GetEff0x0002(ptime, ref pb, ref pbmp); break;
                case 3: GetEff0x0003(ptime, ref pb, ref pbmp); break;
                case 4: GetEff0x0004(ptime, ref pb, ref pbmp); break;
                case 5: GetEff0x0005(ptime, ref pb, ref pbmp); break;
                case 6: GetEff0x0006(ptime, ref pb, ref pbmp); break;
                case 7: GetEff0x0007(ptime, ref pb, ref pbmp); break;
                case 8: GetEff0x0008(ptime, ref pb, ref pbmp); break;
                case 9: GetEff0x0009(ptime, ref pb, ref pbmp); break;
                case 10: GetEff0x000A(ptime, ref pb, ref pbmp); break;
                case 14: GetEff0x000E(ptime, ref pb, ref pbmp); break;
                case 15: GetEff0x000F(ptime, ref pb, ref pbmp); break;
                case 16: GetEff0x0010(ptime, ref pb, ref pbmp); break;
                case 17: GetEff0x0011(ptime, ref pb, ref pbmp); break;
                case 18: GetEff0x0012(ptime, ref pb, ref pbmp); break;
                case 19: GetEff0x0013(ptime, ref pb, ref pbmp); break;
                case 20: GetEff0x0014(ptime, ref pb, ref pbmp); break;
                case 21: GetEff0x0015(ptime, ref pb, ref pbmp); break;
                case 22: GetEff0x0016(ptime, ref pb, ref pbmp); break;
                case 23: GetEff0x0017(ptime, ref pb, ref pbmp); break;
                case 24: GetEff0x0018(ptime, ref pb, ref pbmp); break;
                case 26: GetEff0x001A(ptime, ref pb, ref pbmp); break;
                case 27: GetEff0x001B(ptime, ref pb, ref pbmp); break;
                case 29: GetEff0x001D(ptime, ref pb, ref pbmp); break;
                case 32: GetEff0x0020(ptime, ref pb, ref pbmp); break;
                case 33: GetEff0x0021(ptime, ref pb, ref pbmp); break;
                case 34: GetEff0x0022(ptime, ref pb, ref pbmp); break;
                case 35: GetEff0x0023(ptime, ref pb, ref pbmp); break;
                case 36: GetEff0x0024(ptime, ref pb, ref pbmp); break;
                case 37: GetEff0x0025(ptime, ref pb, ref pbmp); break;
                case 38: GetEff0x0026(ptime, ref pb, ref pbmp); break;
                case 39: GetEff0x0027(ptime, ref pb, ref pbmp); break;
                case 40: GetEff0x0028(ptime, ref pb, ref pbmp); break;
                case 41: GetEff0x0029(ptime, ref pb, ref pbmp); break;
                case 42: GetEff0x002A(ptime, ref pb, ref pbmp); break;
                case 43: GetEff0x002B(ptime, ref pb, ref pbmp); break;
                case 44: GetEff0x002C(ptime, ref pb, ref pbmp); break;
                case 45: GetEff0x002D(ptime, ref pb, ref pbmp); break;
                case 48: GetEff0x0030(ptime, ref pb, ref pbmp); break;
                case 49: GetEff0x0031(ptime, ref pb, ref pbmp); break;
                case 50: GetEff0x0032(ptime, ref pb, ref pbmp); break;
                case 51: GetEff0x0033(ptime, ref pb, ref pbmp); break;
                // Values without their own case, such as 11, 12 and 13 from the random table, play
                // as static display through GetEff0x0001.
                default: GetEff0x0001(ptime, ref pb, ref pbmp); break;
            }
        }
        #endregion

        #region 元素图像
        /// <summary>
        /// Single-line and multi-line text share one renderer, which also fills the character
        /// positions.
        /// </summary>
        protected override Bitmap GetSubTitleBmp(DataEntity pden, ref ArrayList pcharshare)
        {
            return GetRtfBmp(pden, ref pcharshare);
        }

        protected override Bitmap GetTextBmp(DataEntity pden, ref ArrayList pcharshare)
        {
            return GetRtfBmp(pden, ref pcharshare);
        }

        /// <summary>
        /// 文本的全部页, laid out inside the element's inset as the card data lays it out
        /// (LedFileSerial.GetTextPages), with the character positions.
        /// </summary>
        private Bitmap GetRtfBmp(DataEntity pden, ref ArrayList pcharshare)
        {
            // The page size equals the content rectangle MakeProgram computes. _effval is passed
            // so the pages break the same way the card data does for that effect.
            int inset = GetInset(pden);
            return LedFileSerial.GetTextPages(pden, _effval, pden.DataEntitySize.Width - inset * 2,
                pden.DataEntitySize.Height - inset * 2, ref pcharshare);
        }

        /// <summary>
        /// 表格的全部页:左右连移/移动横排(1),其余竖排(2)
        /// </summary>
        protected override Bitmap GetTableBmp(DataEntity pden)
        {
            // Empty table text returns null, so MakeProgram leaves sourcebmp null and no content
            // is drawn.
            if (pden.DataEntityStr == string.Empty)
            {
                return null;
            }
            DataEntityParaObj.MTableParaObj tbo = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
            int inset = GetInset(pden);
            // Horizontal scroll and move effects 16, 17, 20 and 21 get a horizontal layout (1).
            // All others get a vertical stack (2), which fits MakeProgram's height-based page
            // count.
            int mode = (_effval == 16 || _effval == 17 || _effval == 20 || _effval == 21) ? 1 : 2;
            return new TableLib.TableFace().GetAllBmp(pden.DataEntitySize.Width - inset * 2, pden.DataEntitySize.Height - inset * 2, mode, (TableLib.TableFace.GridTableStruct)tbo.S_TableValue);
        }

        /// <summary>
        /// 图片,同编辑器 InitPictBitmap:按元素区域剪切或缩放,去掉背景色,按屏的颜色取色,
        /// 取内容区大小;图片文件不存在时为 null。
        /// </summary>
        protected override Bitmap GetPictBmp(DataEntity pden)
        {
            DataEntityParaObj.PictParaObj po = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
            // The file path is the project resource folder joined directly with the element
            // string; a missing file returns null.
            if (!File.Exists(ProjApplication.ProjResource + pden.DataEntityStr))
            {
                return null;
            }
            Size area = pden.DataEntitySize;
            Bitmap src = PictDrawRotOrZomBit(pden, po);
            Rectangle srcroi, roi;
            if (!po.S_IsAutoZoom)
            {
                // 剪切点为负时图片在区域内右(下)移,为正时从图片内剪起;不超出原图
                int left = Math.Max(-po.S_PicCutPot.X, 0);
                int top = Math.Max(-po.S_PicCutPot.Y, 0);
                int x = Math.Max(po.S_PicCutPot.X, 0);
                int y = Math.Max(po.S_PicCutPot.Y, 0);
                int w = Math.Min(area.Width - left, po.S_PicOldSize.Width - x);
                int h = Math.Min(area.Height - top, po.S_PicOldSize.Height - y);
                srcroi = new Rectangle(x, y, w, h);
                roi = new Rectangle(left, top, w, h);
            }
            else
            {
                // 按较小的比例缩放,居中
                float ratew = (float)area.Width / src.Width;
                float rateh = (float)area.Height / src.Height;
                float rate = Math.Min(ratew, rateh);
                srcroi = new Rectangle(0, 0, src.Width, src.Height);
                roi = new Rectangle((int)((area.Width - src.Width * rate) / 2), (int)((area.Height - src.Height * rate) / 2), (int)(src.Width * rate), (int)(src.Height * rate));
            }
            // With Format32bppRgb each row is width*4 bytes, so the pixels copy straight into an
            // int array with blue in the low byte.
            Bitmap areabmp = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppRgb);
            Graphics g = Graphics.FromImage(areabmp);
            g.DrawImage(src, roi, srcroi, GraphicsUnit.Pixel);
            g.Dispose();
            src.Dispose();

            BitmapData bd = areabmp.LockBits(new Rectangle(0, 0, area.Width, area.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            int[] pix = new int[area.Width * area.Height];
            Marshal.Copy(bd.Scan0, pix, 0, pix.Length);
            // The background color is compared on its RGB bits only, with alpha masked off.
            int back = po.S_PicBackColor.ToArgb() & 0xFFFFFF;
            // The color mode comes from the file header; a mode matching none of the three strings
            // leaves every pixel black.
            string color = ConstPara.C_FileHeaer.FileHeaderColor;
            for (int i = 0; i < pix.Length; i++)
            {
                int r = (pix[i] >> 16) & 0xFF;
                int gr = (pix[i] >> 8) & 0xFF;
                int b = pix[i] & 0xFF;
                int rgb = 0;
                // 背景色的点为黑;单色只取够红且绿蓝不过限的点,双色分取红绿,彩色三色各取
                if ((pix[i] & 0xFFFFFF) != back)
                {
                    if (color == "单色")
                    {
                        // For example, with A 128 and B 64, pixel (200,30,40) becomes red and
                        // (200,100,40) becomes black.
                        rgb = (r >= po.S_PicColorFiltA && gr <= po.S_PicColorFiltB && b <= po.S_PicColorFiltB) ? 0xFF0000 : 0;
                    }
                    else if (color == "双色")
                    {
                        // Red and green are decided separately, so a pixel can become 0xFFFF00.
                        rgb = (r >= po.S_PicColorFiltA && b <= po.S_PicColorFiltB ? 0xFF0000 : 0)
                            | (gr >= po.S_PicColorFiltA && b <= po.S_PicColorFiltB ? 0x00FF00 : 0);
                    }
                    else if (color == "彩色")
                    {
                        rgb = (r >= po.S_PicColorFiltA ? 0xFF0000 : 0) | (gr >= po.S_PicColorFiltA ? 0x00FF00 : 0) | (b >= po.S_PicColorFiltA ? 0x0000FF : 0);
                    }
                }
                // Pixels end up as full-intensity channels or black, so filtered-out and
                // background pixels turn transparent in GetCurBitmap.
                pix[i] = unchecked((int)0xFF000000) | rgb;
            }
            Marshal.Copy(pix, 0, bd.Scan0, pix.Length);
            areabmp.UnlockBits(bd);

            // The crop starts at the top-left corner at content size. For example, inset 2 on a
            // 64x32 area keeps the 60x28 region at (0,0).
            int inset = GetInset(pden);
            Bitmap bmp = new Bitmap(area.Width - inset * 2, area.Height - inset * 2);
            g = Graphics.FromImage(bmp);
            g.DrawImage(areabmp, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            g.Dispose();
            areabmp.Dispose();
            return bmp;
        }

        /// <summary>
        /// 动画的全部帧(EffectCode.GetCartBitmap,每格一帧);走动特技的帧比元素大,取各帧居中的
        /// 内容区大小部分。动画文件不存在时为 null。
        /// </summary>
        protected override Bitmap GetCartBmp(DataEntity pden)
        {
            DataEntityParaObj.CartParaObj co = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
            if (!File.Exists(ProjApplication.ProjResource + pden.DataEntityStr))
            {
                return null;
            }
            // 帧的大小:内容区(编辑器 InitCartBitmap 同样写入 S_Width、S_Height)
            int inset = GetInset(pden);
            // These writes change the element's stored parameters, and GetCartBitmap reads them
            // for the frame size.
            co.S_Width = pden.DataEntitySize.Width - inset * 2;
            co.S_Height = pden.DataEntitySize.Height - inset * 2;
            pden.DataEntityObj = co;
            Bitmap bmp = LedFileSerial.EffectCode.GetCartBitmap(pden, ConstPara.C_FileHeaer);
            // Static display returns the renderer's bitmap unchanged, without cropping.
            if (co.S_CartEff == "静止显示")
            {
                return bmp;
            }
            // Frames are stacked vertically in slots of height / frame count. For example, 4
            // frames in 400 rows give 100-row slots, and a 28-high content area takes rows 36-63
            // of each slot, centered horizontally too.
            int slot = bmp.Height / co.S_CartCountNum;
            // The height is a whole multiple of the content height, so MakeProgram counts one page
            // per frame.
            Bitmap pages = new Bitmap(co.S_Width, co.S_Height * co.S_CartCountNum);
            Graphics g = Graphics.FromImage(pages);
            g.Clear(Color.Black);
            for (int i = 0; i < co.S_CartCountNum; i++)
            {
                g.DrawImage(bmp, new Rectangle(0, i * co.S_Height, co.S_Width, co.S_Height), new Rectangle((bmp.Width - co.S_Width) / 2, i * slot + (slot - co.S_Height) / 2, co.S_Width, co.S_Height), GraphicsUnit.Pixel);
            }
            g.Dispose();
            bmp.Dispose();
            return pages;
        }

        /// <summary>
        /// 时间,同编辑器 InitTimeBitmap:TimeCode 的模板取元素大小,在 GetTimeData 的各位置上
        /// 写当前的年月日(后两位)、星期和时分(秒)。
        /// </summary>
        protected override Bitmap GetDigitalBmp(DataEntity pden)
        {
            // The template is copied at element size over black; each filled slot is then blanked
            // and rewritten.
            Bitmap tmpl = LedFileSerial.TimeCode.GetTimeBitmap(pden, ConstPara.C_FileHeaer);
            Rectangle rect = new Rectangle(new Point(0, 0), pden.DataEntitySize);
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.Black);
            g.DrawImage(tmpl, rect, rect, GraphicsUnit.Pixel);
            tmpl.Dispose();

            // Fields 1, 2, 3 and 5 of the comma list select the date format, week format, time
            // format and color index.
            string[] fmt = pden.DataEntityStr.Split(',');
            TimeStruct ts = LedFileSerial.TimeCode.GetTimeData(pden);
            DateTime now = DateTime.Now;
            // Slots 0-5 hold the year, month and day digits, slot 6 the week, and slots 7-12 the
            // hour, minute and second digits. They index ts's position tables, and null slots keep
            // the template's drawing.
            string[] slots = new string[13];
            switch (fmt[1])
            {
                case "YYYY年MM月DD日":
                case "YY年MM月DD日":
                case "YY.MM.DD":
                case "MM/DD/YYYY":
                case "YYYY/MM/DD":
                case "YYYY-MM-DD":
                    // Every listed format writes the same six digits. For example, year % 100 = 7,
                    // month 11 and day 5 give "071105".
                    string date = (now.Year % 100).ToString("D2") + now.Month.ToString("D2") + now.Day.ToString("D2");
                    for (int i = 0; i < 6; i++)
                    {
                        slots[i] = date[i].ToString();
                    }
                    break;
            }
            switch (fmt[2])
            {
                case "星期X":
                    slots[6] = "日一二三四五六"[(int)now.DayOfWeek].ToString();
                    break;
                case "Mon":
                    // This is the first three letters of the enum name, so Monday gives "Mon".
                    slots[6] = now.DayOfWeek.ToString().Substring(0, 3);
                    break;
            }
            // HHmmss is 24-hour time; formats without seconds use only the first four characters.
            string time = now.ToString("HHmmss");
            switch (fmt[3])
            {
                case "HH時mm分ss秒":
                case "HH时mm分ss秒":
                case "HH:mm:ss":
                    for (int i = 0; i < 6; i++)
                    {
                        slots[7 + i] = time[i].ToString();
                    }
                    break;
                case "HH時mm分":
                case "HH时mm分":
                case "HH:mm":
                    for (int i = 0; i < 4; i++)
                    {
                        slots[7 + i] = time[i].ToString();
                    }
                    break;
            }
            SolidBrush brush = new SolidBrush(UserAPI.IndexToColor(fmt[5]));
            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i] != null)
                {
                    // The slot is cleared first so the template's glyph there doesn't show; slot 6
                    // uses the week size and the others the digit size.
                    g.FillRectangle(Brushes.Black, ts.S_StartPosX[i], ts.S_StartPosY[i], i == 6 ? ts.S_WeekWidth : ts.S_NumbWidth, i == 6 ? ts.S_WeekHeight : ts.S_NumbHeight);
                    // GenericTypographic drops the default padding, so the text starts exactly at
                    // the slot position.
                    g.DrawString(slots[i], pden.DataEntityFont, brush, new PointF(ts.S_StartPosX[i], ts.S_StartPosY[i]), StringFormat.GenericTypographic);
                }
            }
            brush.Dispose();
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// 时钟,同编辑器 InitClockBitmap
        /// </summary>
        protected override Bitmap GetClockBmp(DataEntity pden)
        {
            // GetCurBitmap calls this on every frame, so the clock follows the current time.
            return LedFileSerial.ClockCode.GetClockBitmap(pden, ConstPara.C_FileHeaer, true);
        }

        /// <summary>
        /// 计时,同编辑器 InitTimerBitmap
        /// </summary>
        protected override Bitmap GetTimerBmp(DataEntity pden)
        {
            return LedFileSerial.TimerCode.GetTimerBitmap(pden, ConstPara.C_FileHeaer, true);
        }

        /// <summary>
        /// F70-4/5 卡没有农历元素(工具栏不给这些卡添加)
        /// </summary>
        protected override Bitmap GetLunarBmp(DataEntity pden)
        {
            return null;
        }

        /// <summary>
        /// F70-4/5 卡没有温度元素(工具栏不给这些卡添加)
        /// </summary>
        protected override Bitmap GetTempertureBmp(DataEntity pden)
        {
            return null;
        }
        #endregion
    }
}
