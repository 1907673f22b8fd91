/*
 * Builds the preview frames for one program shown on an LED screen. MakeProgram turns each
 * DataEntity in the program into a preview record that holds its rectangle, its background, border
 * and content settings, and a content bitmap rendered once per entity type: paged rich text,
 * table, cropped and colour-thresholded picture, card, lunar, digital, clock or timer.
 * GetCurBitmap then composes one frame for a given time in layers: program background and border
 * first, then each entity's background, content and border, with black made transparent on the
 * border and content layers. Background, border and content animations are dispatched by effect
 * value; the value 0x8000 picks a random effect and keeps it until the frame counter matches the
 * stored cycle length. MakeProgram must run before GetCurBitmap, because GetCurBitmap reads the
 * records MakeProgram builds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using TelveNo;
using TelveNo.F60;

namespace TelveNo.F60
{
    /// <summary>
    /// Preview renderer that fills in the drawing hooks of F70BasePreview. The overrides here
    /// produce the per-type content bitmaps and pick background, border and content animations by
    /// effect value. The records they read and write (_program, _progstru, _denarray, _width,
    /// _height, _resultbmp) are inherited fields, not declared in this class.
    /// </summary>
    public class F70UEffect : F70BasePreview
    {
        /// <summary>
        /// Guards Dispose so the forced collection runs at most once; Dispose sets it to true at
        /// the end of every call, whether or not the object was already disposed.
        /// </summary>
        private bool IsDisposed=false;

        /// <summary>
        /// Background effect values that GetBackgroundBmp chooses from when backval is 0x8000. Each
        /// entry has a case in both GetBackgroundCountFrame and GetBackgroundBmp. Value 0x0001,
        /// which reads sourcebmps, is not in this pool, and neither are 0x0009 or 0x0019 to 0x001F.
        /// </summary>
        protected int[] BACKGROUNDVAL = new int[] {2,3,4,5,6,7,8};
        protected int[] BORDERVAL=new int[]
        {
            1,2,3,4,5,10,11,12,13,14,
            15,16,30,31,32,33,34,35,36,37,
            38,39,40,41,42,43,44,45,46
        };

        /// <summary>
        /// Content effect values that GetElemBmp picks from at random when elemval is 0x8000. The
        /// pick is masked with 0xff before the dispatch, so each entry is matched by its low byte.
        /// These values are written in decimal but compared against hexadecimal case labels; for
        /// example, 16 selects case 0x0010.
        /// </summary>
        protected int[] ELEMVAL=new int[]
        {
            1,2,3,6,7,8,9,10,
            16,17,18,19,20,21,22,23,24,29,
            32,33,34,35,36,37,38,39,40,41,
            42,43,44,45,48,49,50,51,52,53,
            54,55,56,57,

            65,66,67,68,69,70,71,72
        };
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pscrwid">屏幕的宽度</param>
        /// <param name="pscrhei">屏幕的高度</param>
        /// <param name="pprogram">节目</param>
        public F70UEffect(int pscrwid,int pscrhei,ActArea pprogram):base(pscrwid,pscrhei,pprogram)
        {

        }

        /// <summary>
        /// Forces a garbage collection only on an explicit dispose (pdisposing true), and only
        /// while IsDisposed is still false. A call from the finalizer passes false and only sets
        /// the flag.
        /// </summary>
        protected override void Dispose(bool pdisposing)
        {
            if(!this.IsDisposed)
            {
                if(pdisposing)
                {
                    GC.Collect();
                }
            }
            this.IsDisposed=true;
        }
    
        /// <summary>
        /// The finalizer passes false, so Dispose skips the forced collection on this path.
        /// </summary>
        ~F70UEffect()
        {
            Dispose(false);
        }
    
        /// <summary>
        /// Returns how many frames one cycle of a background effect lasts, worked out from the area
        /// size in pb. GetBackgroundBmp stores the result in curcountframe and compares it with
        /// cureffframe to decide when a random background may change. Unknown values give 0. pb is
        /// passed by ref, so the arrays that effect 0x0003 creates persist in the caller's record.
        /// </summary>
        protected override int GetBackgroundCountFrame(int peffval,ref PreviewBackgroundStruct pb)
        {
            int retv=0;
            Random r=new Random();
            switch(peffval)
            {
                // Gives the frames needed to step the source picture through the area one
                // background height at a time, rounded up. For example, a 100-pixel-high source
                // over a 32-pixel area gives 100/32 = 3 with remainder 4, so 4 frames. This case
                // reads sourcebmps, which MakeProgram sets only when a background file exists and
                // is not a gif, and it needs a nonzero backhei.
                case 0x0001:
                    retv=pb.sourcebmps.Height/pb.backhei;
                    if((pb.sourcebmps.Height%pb.backhei)!=0)
                    {
                        retv=retv+1;
                    }
                    break;
                case 0x0002:
                    // Proportional to width plus height in 16-pixel steps: a 128 by 32 area gives
                    // (128+32)/16 = 10 frames.
                    retv=(pb.backwid+pb.backhei)/16;
                    break;
                case 0x0003:
                    // One frame per pixel row of the area. The column arrays below are created
                    // only on the first call, while musicnum is still null, and are then reused
                    // from pb on later frames.
                    retv=pb.backhei;
                    if(pb.musicnum==null)
                    {
                        // Creates one column per 64 pixels of width. Each column starts at a
                        // random height below backhei, with musicaddnum set to 1. A 128-pixel-wide
                        // area gets 2 columns; an area narrower than 64 pixels gets empty arrays.
                        pb.musicnum=new int[(int)pb.backwid/64];
                        pb.musicaddnum=new int[(int)pb.backwid/64];
                        for(int i=0;i<pb.musicnum.Length;i++)
                        {
                            pb.musicnum[i]=r.Next(pb.backhei);
                            pb.musicaddnum[i]=1;
                        }
                    }
                    break;
                case 0x0004:
                    // Effects 0x0004 and 0x0005 use a fixed cycle of 4 frames, whatever the area
                    // size.
                    retv=4;
                    break;
                case 0x0005:
                    retv=4;
                    break;
                case 0x0009:
                    // Effect 0x0009 reports a cycle of zero frames.
                    retv=0;
                    break;
                case 0x0006:
                    // Counts 16-pixel steps after removing 16 pixels of width: a 128-pixel-wide
                    // area gives (128-16)/16 = 7 frames.
                    retv=(pb.backwid-16)/16;
                    break;
                case 0x0007:
                    // Width divided by height with integer division: 128 by 32 gives 4 frames, and
                    // an area taller than it is wide gives 0.
                    retv=(pb.backwid)/(pb.backhei);
                    break;
                case 0x0008:
                    // Same ratio as effect 0x0007.
                    retv=(pb.backwid)/(pb.backhei);
                    break;
                case 0x0019:
                case 0x001A:
                case 0x001B:
                case 0x001C:
                case 0x001D:
                case 0x001E:
                case 0x001F:
                    // Each value from 0x0019 to 0x001F counts as a one-frame cycle.
                    retv=1;
                    break;
                default:break;
            }
            return retv;
        }
        /// <summary>
        /// Draws the background layer for one frame into pbmp. The effect value is backval, or,
        /// when backval is 0x8000, a random pick from BACKGROUNDVAL held in tmpbackval. The chosen
        /// effect's frame count is then recorded, and the matching GetBackground method is called
        /// with the same time, state and target bitmap. Values with no case leave pbmp as it was
        /// passed in.
        /// </summary>
        protected override void GetBackgroundBmp(long ptime, ref PreviewBackgroundStruct pb,ref Bitmap pbmp)
        { 
            int val=0;
            Random r=new Random();
            int cureffframe=pb.cureffframe;
            // When backval is 0x8000 (random), a new background is drawn from BACKGROUNDVAL only
            // when the previous effect's frame count has been reached; until then the value drawn
            // last, kept in tmpbackval, runs on.
            if(pb.backval==0x8000 && (pb.curcountframe==cureffframe))
            {
                pb.cureffframe=0;
                val=this.BACKGROUNDVAL[r.Next(this.BACKGROUNDVAL.Length)];
                pb.tmpbackval=val;
            }
            else
            {
                val=(pb.backval==0x8000)?pb.tmpbackval:pb.backval;
            }
            // Recomputed on every call, so curcountframe always matches the effect drawn now; the
            // comparison at the top of the next call reads it.
            pb.curcountframe=GetBackgroundCountFrame(val,ref pb);
            // The drawing methods' suffixes do not follow the case labels: 0x0002 calls
            // GetBackground0x03 and 0x0006 calls GetBackground0x0E. Any value added here also
            // needs a case in GetBackgroundCountFrame, or its cycle length stays 0.
            switch(val)
            {
                case 0x0001:
                    GetBackground0x01(ptime,ref pb,ref pbmp);
                    break;
                case 0x0002:
                    GetBackground0x03(ptime,ref pb,ref pbmp);
                    break;
                case 0x0003:
                    GetBackground0x04(ptime,ref pb,ref pbmp);
                    break;
                case 0x0004:
                    GetBackground0x05(ptime,ref pb,ref pbmp);
                    break;
                case 0x0005:
                    GetBackground0x06(ptime,ref pb,ref pbmp);
                    break;
                case 0x0009:
                    GetBackground0x09(ptime,ref pb,ref pbmp);
                    break;
                case 0x0006:
                    GetBackground0x0E(ptime,ref pb,ref pbmp);
                    break;
                case 0x0007:
                    GetBackground0x0F(ptime,ref pb,ref pbmp);
                    break;
                case 0x0008:
                    GetBackground0x10(ptime,ref pb,ref pbmp);
                    break;
                case 0x0019:
                    GetBackground0x12(ptime,ref pb,ref pbmp);
                    break;
                case 0x001A:
                    GetBackground0x13(ptime,ref pb,ref pbmp);
                    break;
                case 0x001B:
                    GetBackground0x14(ptime,ref pb,ref pbmp);
                    break;
                case 0x001C:
                    GetBackground0x15(ptime,ref pb,ref pbmp);
                    break;
                case 0x001D:
                    GetBackground0x16(ptime,ref pb,ref pbmp);
                    break;
                case 0x001E:
                    GetBackground0x17(ptime,ref pb,ref pbmp);
                    break;
                case 0x001F:
                    GetBackground0x18(ptime,ref pb,ref pbmp);
                    break;
                default:break;
            }
        }

        /// <summary>
        /// Draws the border layer for one frame into pbmp, using the same scheme as
        /// GetBackgroundBmp. borderval selects the animation directly. The value 0x8000 instead
        /// draws a random value from 0 to 5, which stays in tmpborderval until curcountframe equals
        /// cureffframe again. GetBorderCountFrame supplies the cycle length.
        /// </summary>
        protected override void GetBorderBmp(long ptime, ref PreviewBorderStruct pb,ref Bitmap pbmp)
        {
            int val;
            Random r=new Random();
            int cureffframe=pb.cureffframe;
            if(pb.borderval==0x8000 && (pb.curcountframe==cureffframe))
            {
                pb.cureffframe=0;
                // One of the border animations the switch below draws (0 to 5), kept in
                // tmpborderval for the frames that follow.
                val=r.Next(6);
                pb.tmpborderval=val;
            }
            else
            {
                // A fixed border uses borderval as it is; a random border keeps the value drawn
                // last.
                val=(pb.borderval==0x8000)?pb.tmpborderval:pb.borderval;
            }

            // The cycle length is stored before drawing, so the next call compares against the
            // border drawn now.
            pb.curcountframe=GetBorderCountFrame(val,ref pb);
            switch(val)
            {
                case 0x0000:
                    GetBorder0(ptime,ref pb,ref pbmp);
                    break;
                case 0x0005:
                    GetBorder5(ptime,ref pb,ref pbmp);
                    break;
                case 0x0001:
                    GetBorder1(ptime,ref pb,ref pbmp);
                    break;
                case 0x0002:
                    GetBorder2(ptime,ref pb,ref pbmp);
                    break;
                case 0x0003:
                    GetBorder3(ptime,ref pb,ref pbmp);
                    break;
                case 0x0004:
                    GetBorder4(ptime,ref pb,ref pbmp);
                    break;
                default:break;
            }
        }

        /// <summary>
        /// Draws one frame of an entity's content into pbmp. When elemval is 0x8000, a random entry
        /// of ELEMVAL is picked whenever curcountframe equals cureffframe and held in tmpelemval;
        /// other values are used directly. Only the low byte selects the case. Each case calls a
        /// GetEff method whose suffix differs from its label; for example, case 0x0000 calls
        /// GetEff0x0001.
        /// </summary>
        protected override void GetElemBmp(long ptime, ref PreviewElemStruct pb, ref Bitmap pbmp)
        {
            int val;
            Random r=new Random();
            int cureffframe=pb.cureffframe;
            if(pb.elemval==0x8000)
            {
                if((pb.curcountframe==cureffframe))
                {
                    pb.cureffframe=0;
                    val=this.ELEMVAL[r.Next(this.ELEMVAL.Length)];
                    pb.tmpelemval=val;
                    // A random pick also sets the entity's speed to 20 and stop value to 1000,
                    // replacing the s_speed and s_stop that MakeProgram copied in.
                    pb.elemspd=20;
                    pb.elemstp=1000;
                }
                else
                {
                    // Between picks, the random mode keeps replaying the effect stored in
                    // tmpelemval.
                    val=pb.tmpelemval;
                }
            }
            else
            {
                val=pb.elemval;
            }

            // The cycle length for the chosen value is stored before drawing, so the next call can
            // compare it with cureffframe.
            pb.curcountframe=GetEffCountFrame(val,ref pb);
            // Masking keeps bits 0 to 7, so a value of 0x0136 would select case 0x0036, just as
            // 0x0036 does.
            int effname=val&0xff;
            switch(effname)
            {
                case 0x0000:
                    GetEff0x0001(ptime,ref pb,ref pbmp);
                    break;
                case 0x0001:
                    GetEff0x0002(ptime,ref pb,ref pbmp);
                    break;
                case 0x0002:
                    GetEff0x0003(ptime,ref pb,ref pbmp);
                    break;
                case 0x0003:
                    GetEff0x0004(ptime,ref pb,ref pbmp);
                    break;
                case 0x0004:
                    GetEff0x0005(ptime,ref pb,ref pbmp);
                    break;
                case 0x0005:
                    GetEff0x0006(ptime,ref pb,ref pbmp);
                    break;
                case 0x0006:
                    GetEff0x0007(ptime,ref pb,ref pbmp);
                    break;
                case 0x0007:
                    GetEff0x0008(ptime,ref pb,ref pbmp);
                    break;
                case 0x0008:
                    GetEff0x0009(ptime,ref pb,ref pbmp);
                    break;
                case 0x0009:
                    GetEff0x000A(ptime,ref pb,ref pbmp);
                    break;
                // Cases 0x0036 to 0x0039 are the values MakeProgram forces when a bitmap was
                // produced: 0x0036 for lunar, 0x0037 for timer, 0x0038 for clock and 0x0039 for
                // digital entities.
                case 0x0036:
                    GetEff0x000C(ptime,ref pb,ref pbmp);
                    break;
                case 0x0037:
                    GetEff0x000D(ptime,ref pb,ref pbmp);
                    break;
                case 0x0038:
                    GetEff0x000E(ptime,ref pb,ref pbmp);
                    break;
                case 0x0039:
                    GetEff0x000F(ptime,ref pb,ref pbmp);
                    break;
                case 0x000A:
                    GetEff0x0010(ptime,ref pb,ref pbmp);
                    break;
                case 0x000B:
                    GetEff0x0011(ptime,ref pb,ref pbmp);
                    break;
                case 0x000C:
                    GetEff0x0012(ptime,ref pb,ref pbmp);
                    break;
                case 0x000D:
                    GetEff0x0013(ptime,ref pb,ref pbmp);
                    break;
                case 0x000E:
                    GetEff0x0014(ptime,ref pb,ref pbmp);
                    break;
                case 0x000F:
                    GetEff0x0015(ptime,ref pb,ref pbmp);
                    break;
                case 0x0010:
                    GetEff0x0016(ptime,ref pb,ref pbmp);
                    break;
                case 0x0011:
                    GetEff0x0017(ptime,ref pb,ref pbmp);
                    break;
                case 0x0012:
                    GetEff0x0018(ptime,ref pb,ref pbmp);
                    break;
                case 0x0013:
                    GetEff0x001A(ptime,ref pb,ref pbmp);
                    break;
                case 0x0014:
                    GetEff0x001B(ptime,ref pb,ref pbmp);
                    break;
                case 0x0015:
                    GetEff0x001D(ptime,ref pb,ref pbmp);
                    break;
                case 0x0016:
                    GetEff0x0020(ptime,ref pb,ref pbmp);
                    break;
                case 0x0017:
                    GetEff0x0021(ptime,ref pb,ref pbmp);
                    break;
                case 0x0018:
                    GetEff0x0022(ptime,ref pb,ref pbmp);
                    break;
                case 0x0019:
                    GetEff0x0023(ptime,ref pb,ref pbmp);
                    break;
                case 0x001A:
                    GetEff0x0024(ptime,ref pb,ref pbmp);
                    break;
                case 0x001B:
                    GetEff0x0025(ptime,ref pb,ref pbmp);
                    break;
                case 0x001C:
                    GetEff0x0026(ptime,ref pb,ref pbmp);
                    break;
                case 0x001D:
                    GetEff0x0027(ptime,ref pb,ref pbmp);
                    break;
                case 0x001E:
                    GetEff0x0028(ptime,ref pb,ref pbmp);
                    break;
                case 0x001F:
                    GetEff0x0029(ptime,ref pb,ref pbmp);
                    break;
                case 0x0020:
                    GetEff0x002A(ptime,ref pb,ref pbmp);
                    break;
                case 0x0021:
                    GetEff0x002B(ptime,ref pb,ref pbmp);
                    break;
                case 0x0022:
                    GetEff0x002C(ptime,ref pb,ref pbmp);
                    break;
                case 0x0023:
                    GetEff0x002D(ptime,ref pb,ref pbmp);
                    break;
                case 0x0024:
                    GetEff0x0030(ptime,ref pb,ref pbmp);
                    break;
                case 0x0025:
                    GetEff0x0031(ptime,ref pb,ref pbmp);
                    break;
                case 0x0026:
                    GetEff0x0032(ptime,ref pb,ref pbmp);
                    break;
                case 0x0027:
                    GetEff0x0033(ptime,ref pb,ref pbmp);
                    break;
                case 0x0028:
                    GetEff0x0034(ptime,ref pb,ref pbmp);
                    break;
                case 0x0029:
                    GetEff0x0035(ptime,ref pb,ref pbmp);
                    break;
                case 0x002A:
                    GetEff0x0036(ptime, ref pb, ref pbmp);
                    break;
                case 0x002B:
                    GetEff0x0037(ptime, ref pb, ref pbmp);
                    break;
                case 0x002C:
                    GetEff0x0038(ptime,ref pb,ref pbmp);
                    break;
                case 0x002D:
                    GetEff0x0039(ptime,ref pb,ref pbmp);
                    break;
                case 0x002E:
                    GetEff0x0041(ptime,ref pb,ref pbmp);
                    break;
                case 0x002F:
                    GetEff0x0042(ptime,ref pb,ref pbmp);
                    break;
                case 0x0030:
                    GetEff0x0043(ptime,ref pb,ref pbmp);
                    break;
                case 0x0031:
                    GetEff0x0044(ptime,ref pb,ref pbmp);
                    break;
                case 0x0032:
                    GetEff0x0045(ptime,ref pb,ref pbmp);
                    break;
                case 0x0033:
                    GetEff0x0046(ptime,ref pb,ref pbmp);
                    break;
                case 0x0034:
                    GetEff0x0047(ptime,ref pb,ref pbmp);
                    break;
                case 0x0035:
                    GetEff0x0048(ptime,ref pb,ref pbmp);
                    break;
                default:break;
            }
        }

        /// <summary>
        /// Renders a text entity whose settings are STextParaObj. It pages the text through
        /// RtfPaging and joins all pages into one bitmap, returning null for empty text. The
        /// content effect index chooses the paging mode passed as rtffile. For effects
        /// 0x0014/0x0015 and 0x0016/0x0017, the result is padded with black to a whole number of
        /// frames. pcharshare is passed on by ref to GetAllPage.
        /// </summary>
        protected override Bitmap GetSubTitleBmp(DataEntity pden,ref ArrayList pcharshare)
        {
            //检测字段是否为空 
            if(pden.DataEntityStr==System.String.Empty)
                return null;
            // rtffile is a mode constant, optionally with bit 0x10000000 set; it is handed to
            // LoadRtfPar.
            uint rtffile=0;
            Bitmap bmp=null;//存放段落中所有页的串联后的总图形
            // The paging mode is chosen from Eff.s_index, not from the Eff.s_value that
            // MakeProgram copies into elemval. Indexes 0x10, 0x11, 0x14 and 0x15 use EditText001.
            // Indexes 0x12, 0x13, 0x16 and 0x17 use EditText003. Indexes 0x04, 0x05, 0x1A and 0x1B
            // use EditText002 with bit 0x10000000 set. Every other index uses plain EditText002.
            int effval=pden.Eff.s_index;
            //段落中所有页的页号,咱没有备用
            string[] allpageno=new string[1];
            //富文本分页对象    
            RichTextEdit.RtfPaging rtfpage=new RichTextEdit.RtfPaging();   
			//以下获得当前段落特性参数
			DataEntityParaObj.STextParaObj editpar=(DataEntityParaObj.STextParaObj)pden.DataEntityObj;
            //以下获得当前字幕类型，并调用字符框属性和显示效果 
            if(effval==0x0010||effval==0x0011||effval==0x0014||effval==0x0015)
            {
                rtffile=ConstPara.EditText001;//增方字幕
            }
            else if(effval==0x0012||effval==0x0013||effval==0x0016||effval==0x0017)
            {
                //镜像字幕
                rtffile=ConstPara.EditText003;
            }
            else if(effval==0x0004||effval==0x0005||effval==0x001A||effval==0x001B)
            {
                //移空字幕
                rtffile=ConstPara.EditText002|0x10000000;
            }
            else
            {
                //标准字幕
                rtffile=ConstPara.EditText002;
            }
            //以下对字幕进行初始化处理
            rtfpage.VertOff=editpar.S_Offect;
            rtfpage.Scattered=editpar.S_Scattered;
            // Offset and scatter are set before the text is loaded. LoadRtfPar receives the text,
            // the entity's S_Width and S_Height, and the chosen mode.
            rtfpage.LoadRtfPar(pden.DataEntityStr,editpar.S_Width,editpar.S_Height,rtffile);
            //调用串联以下所有页的方法
            rtfpage.GetAllPage(ref bmp,ref pcharshare,ref allpageno);

            // Effects 0x0014 and 0x0015 need whole pages side by side, so only the width is padded
            // and the height is taken as S_Height.
            if(effval==0x0014||effval==0x0015)
            {
                //若为左接文字特效,而字幕图形宽度不足串联滚动,则自动增加补足
                if((bmp.Width%editpar.S_Width)!=0)
                {
                    // The joined bitmap is copied onto a black canvas rounded up to the next
                    // multiple of S_Width. For example, width 300 with S_Width 128 leaves 44 over,
                    // so the new width is 128*(1+300/128) = 384. The old bitmap is disposed and
                    // the copy is returned.
                    Bitmap newbmp=new Bitmap(editpar.S_Width*(1+bmp.Width/editpar.S_Width),editpar.S_Height);
                    Graphics gr=Graphics.FromImage(newbmp);
                    gr.Clear(Color.Black);
                    gr.DrawImage(bmp,new Point(0,0));
                    gr.Dispose();
                    bmp.Dispose();
                    return newbmp;
                }
            }
            // The vertical variant for 0x0016 and 0x0017 pads the height to a multiple of S_Height
            // and keeps S_Width as the width.
            if(effval==0x0016||effval==0x0017)
            {
                if((bmp.Height%editpar.S_Height)!=0)
                {
                    // For example, height 100 with S_Height 32 leaves 4 over, so the canvas
                    // becomes 32*(1+3) = 128 rows high. A height that is already an exact multiple
                    // falls through and is returned unchanged.
                    Bitmap newbmp=new Bitmap(editpar.S_Width,editpar.S_Height*(1+bmp.Height/editpar.S_Height));
                    Graphics gr=Graphics.FromImage(newbmp);
                    gr.Clear(Color.Black);
                    gr.DrawImage(bmp,new Point(0,0));
                    gr.Dispose();
                    bmp.Dispose();
                    return newbmp;
                }
            }
            // Both branches return the joined bitmap as built; only the padded cases above return
            // a new bitmap.
            if(rtffile!=(ConstPara.EditText002|0x10000000))
            {
                return bmp;

            }
            return bmp;
        }

        /// <summary>
        /// Uses the same pipeline as GetSubTitleBmp for text whose settings are MTextParaObj, with
        /// its own mode constants. EditText005 serves 0x10, 0x11, 0x14 and 0x15. EditText003 serves
        /// only 0x12 and 0x13. EditText004 with bit 0x10000000 serves 0x04, 0x05, 0x1A and 0x1B,
        /// and plain EditText004 serves the rest. So 0x16 and 0x17 are paged in the plain mode
        /// here, yet still get the vertical padding below.
        /// </summary>
        protected override Bitmap GetTextBmp(DataEntity pden,ref ArrayList pcharshare)
        {

            
            //检测字段是否为空 
            if(pden.DataEntityStr==System.String.Empty)
                return null;
            uint rtffile=0;
            Bitmap bmp=null;//存放段落中所有页的串联后的总图形
            int effval=pden.Eff.s_index;
            //段落中所有页的页号,咱没有备用
            string[] allpageno=new string[1];
            //富文本分页对象    
            RichTextEdit.RtfPaging rtfpage=new RichTextEdit.RtfPaging();   
			//以下获得当前段落特性参数
			DataEntityParaObj.MTextParaObj editpar=(DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
            //以下获得当前字幕类型，并调用字符框属性和显示效果 
            if(effval==0x0010||effval==0x0011||effval==0x0014||effval==0x0015)
            {
                rtffile=ConstPara.EditText005;//增方字幕
            }
            else if(effval==0x0012||effval==0x0013)
            {
                //镜像字幕
                rtffile=ConstPara.EditText003;
            }
            else if(effval==0x0004||effval==0x0005||effval==0x001A||effval==0x001B)
            {
                //移空字幕
                rtffile=ConstPara.EditText004|0x10000000;
            }
            else
            {
                //标准字幕
                rtffile=ConstPara.EditText004;
            }
            //以下对字幕进行初始化处理
            rtfpage.VertOff=editpar.S_Offect;
            rtfpage.Scattered=editpar.S_Scattered;
            rtfpage.LoadRtfPar(pden.DataEntityStr,editpar.S_Width,editpar.S_Height,rtffile);
            //调用串联以下所有页的方法
            rtfpage.GetAllPage(ref bmp,ref pcharshare,ref allpageno);

            // Width padding follows the same rule as GetSubTitleBmp: a joined width of 300 at
            // S_Width 128 becomes 384, with black filling the added columns.
            if(effval==0x0014||effval==0x0015)
            {
                //若为左接文字特效,而字幕图形宽度不足串联滚动,则自动增加补足
                if((bmp.Width%editpar.S_Width)!=0)
                {
                    Bitmap newbmp=new Bitmap(editpar.S_Width*(1+bmp.Width/editpar.S_Width),editpar.S_Height);
                    Graphics gr=Graphics.FromImage(newbmp);
                    gr.Clear(Color.Black);
                    gr.DrawImage(bmp,new Point(0,0));
                    gr.Dispose();
                    bmp.Dispose();
                    return newbmp;
                }
            }
            // Height padding follows the same rule as GetSubTitleBmp, rounding up to the next
            // multiple of S_Height.
            if(effval==0x0016||effval==0x0017)
            {
                if((bmp.Height%editpar.S_Height)!=0)
                {
                    Bitmap newbmp=new Bitmap(editpar.S_Width,editpar.S_Height*(1+bmp.Height/editpar.S_Height));
                    Graphics gr=Graphics.FromImage(newbmp);
                    gr.Clear(Color.Black);
                    gr.DrawImage(bmp,new Point(0,0));
                    gr.Dispose();
                    bmp.Dispose();
                    return newbmp;
                }
            }
            if(rtffile!=(ConstPara.EditText002|0x10000000))
            {
                return bmp;
            }
            return bmp;
        }

        /// <summary>
        /// Renders a table entity with TableLib.TableFace at the entity's S_Width by S_Height. It
        /// returns null for empty text, and otherwise whatever GetAllBmp returns.
        /// </summary>
        protected override Bitmap GetTableBmp(DataEntity pden)
        {
            //检测字段是否为空 
            if(pden.DataEntityStr==System.String.Empty)
                return null;
            Bitmap bmp=null;
            int effval=pden.Eff.s_index;
            DataEntityParaObj.MTableParaObj tpar=(DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
            TableLib.TableFace ctable = new TableLib.TableFace();  
            // Mode 1 is passed for effects 0x10, 0x11, 0x14 and 0x15, the same index set that
            // selects the first paging mode for text; mode 2 is passed for all others.
            if(effval==0x0010||effval==0x0011||effval==0x0014||effval==0x0015)
            {
                bmp=ctable.GetAllBmp(tpar.S_Width,tpar.S_Height,1,(TableLib.TableFace.GridTableStruct)tpar.S_TableValue);
            }
            else
            {
                bmp=ctable.GetAllBmp(tpar.S_Width,tpar.S_Height,2,(TableLib.TableFace.GridTableStruct)tpar.S_TableValue);
            }
            return bmp;
        }

        /// <summary>
        /// Produces the picture entity's bitmap in three steps. It crops the source, or fits it to
        /// the entity; recolours each pixel against the thresholds of the display's colour mode;
        /// and copies the result onto a black S_Width by S_Height bitmap. Returns null when the
        /// resource file does not exist. The method is unsafe because the recolouring walks the
        /// locked pixel buffers with raw pointers.
        /// </summary>
        protected override unsafe Bitmap GetPictBmp(DataEntity pden)
        {
            Bitmap bmp=null;
            DataEntityParaObj.PictParaObj pspar=(DataEntityParaObj.PictParaObj)pden.DataEntityObj; 
            Rectangle deroi=new Rectangle(pden.DataEntityLocation,pden.DataEntitySize);
            // DataEntityStr is appended to ProjResource as it is, with nothing added between them.
            string spath=ProjApplication.ProjResource+pden.DataEntityStr;
            if(!File.Exists(spath))
                return null;
            // srcbmp is the image that the crop or fit below reads from; it is disposed once drawn
            // into newbmp.
            Bitmap srcbmp=this.PictDrawRotOrZomBit(pden,pspar);//旋转或缩放对象
     
            Rectangle srcroi;//从图片中复制的部分区域
            Rectangle roi;//原对象矩形

            // Without auto zoom, the picture keeps its pixel scale, and S_PicCutPot is the
            // picture's offset relative to the entity. Each axis is split into a source start (x1,
            // y1), a destination start (w1, h1) and a copy length limited by the entity size and
            // S_PicOldSize.
            if(pspar.S_IsAutoZoom==false)
            {
                //如果不缩放到LED屏的大小

                //-----------------------------------------取得裁剪位置开始----------------------------------------------
                int x1;
                int w1;
                int srcwid;
                // A negative offset puts the picture's left edge inside the entity, so copying
                // starts at source 0 and lands at -X. For example, with X = -10, entity width 100
                // and picture width 200: w1 = 10 and srcwid = 100-10 = 90.
                if(pspar.S_PicCutPot.X<0)
                {
                    x1=0;                   
                    w1=-pspar.S_PicCutPot.X;
                    // If even the shortened span is wider than the picture, the full picture width
                    // is copied instead.
                    if(deroi.Width+pspar.S_PicCutPot.X>pspar.S_PicOldSize.Width)
                    {
                        srcwid=pspar.S_PicOldSize.Width;
                    }  
                    else
                    {
                        srcwid=deroi.Width+pspar.S_PicCutPot.X;
                    }
                }
                else
                {
                    // A positive offset starts the copy X pixels into the picture and lands it at
                    // 0. With X = 30, entity width 100 and picture width 200, the span 130 fits,
                    // so srcwid = 100. With X = 150, the span 250 exceeds 200, so srcwid = 200-150
                    // = 50.
                    x1=pspar.S_PicCutPot.X;
                    w1=0;
                    if(deroi.Width+pspar.S_PicCutPot.X>pspar.S_PicOldSize.Width)
                    {
                        srcwid=pspar.S_PicOldSize.Width-pspar.S_PicCutPot.X;
                    }  
                    else
                    {
                        srcwid=deroi.Width;
                    }
                }

                int y1;
                int h1;
                int srchei;
                // The vertical axis follows the same rules, using Y, the entity height and the
                // picture height.
                if(pspar.S_PicCutPot.Y<0)
                {
                    y1=0;
                    h1=-pspar.S_PicCutPot.Y;
                    if(deroi.Height+pspar.S_PicCutPot.Y>pspar.S_PicOldSize.Height)
                    {
                        srchei=pspar.S_PicOldSize.Height;
                    }
                    else
                    {
                        srchei=deroi.Height+pspar.S_PicCutPot.Y;
                    }
                }
                else
                {
                    y1=pspar.S_PicCutPot.Y;
                    h1=0;
                    if(deroi.Height+pspar.S_PicCutPot.Y>pspar.S_PicOldSize.Height)
                    {
                        srchei=pspar.S_PicOldSize.Height-pspar.S_PicCutPot.Y;
                    }
                    else
                    {
                        srchei=deroi.Height;
                    }
                }
                // srcroi is read from srcbmp, and roi is where it lands in the entity-sized
                // bitmap. Both share one size, so DrawImage copies the pixels without scaling.
                srcroi=new Rectangle(x1,y1,srcwid,srchei);
                roi=new Rectangle(w1,h1,srcwid,srchei);
                //-----------------------------------------取得裁剪位置结束----------------------------------------------
            }
            else
            {
                //如果缩放到LED屏的大小
                RectangleF device=new Rectangle();
                // Auto zoom scales the whole picture by the smaller of the two ratios and centres
                // it. For a 128 by 64 entity and a 200 by 200 picture, water = 0.64 and high =
                // 0.32. Height decides, so the picture becomes 64 by 64 and is placed at x =
                // (128-64)/2 = 32.
                float water=(float)deroi.Width/(float)srcbmp.Width;
                float high=(float)deroi.Height/(float)srcbmp.Height;
                if(water>high)
                {
                    //采用高度匹配法
                    device=new RectangleF((deroi.Width-srcbmp.Width*high)/2,0,srcbmp.Width*high,srcbmp.Height*high);
                }
                else
                {
                    //采用宽度匹配法
                    device=new RectangleF(0,(deroi.Height-srcbmp.Height*water)/2,srcbmp.Width*water,srcbmp.Height*water);
                }
                // The whole source is drawn into the fitted rectangle; the fractional position and
                // size are truncated to integers.
                srcroi=new Rectangle(0,0,srcbmp.Width,srcbmp.Height);
                roi=new Rectangle((int)device.X,(int)device.Y,(int)device.Width,(int)device.Height);
            }
            // The intermediate bitmap is the entity's own size, in the 32-bit RGB layout that the
            // pointer loop below reads.
            Bitmap newbmp=new Bitmap(deroi.Width,deroi.Height,PixelFormat.Format32bppRgb);//生成对象大小图片
            Graphics gh=Graphics.FromImage(newbmp);
            //将原始图片经裁剪后画到指定图片矩形上
            gh.DrawImage(srcbmp,roi,srcroi,GraphicsUnit.Pixel);
            gh.Dispose();
            srcbmp.Dispose();

            //创建对象大小高色彩的图片
            int dw=deroi.Width ;
            int dh=deroi.Height ;
            
            // Both bitmaps are locked as Format32bppRgb, four bytes per pixel, so each row is
            // exactly dw*4 bytes. That is why stepping through dw*dh pixels with a 4-byte stride
            // visits every row in order without reading Stride.
            BitmapData srcimg=newbmp.LockBits(new Rectangle(0,0,dw,dh),ImageLockMode.ReadOnly,PixelFormat.Format32bppRgb);
            Bitmap dstbmp=new Bitmap(dw,dh,PixelFormat.Format32bppRgb);
            BitmapData dstimg=dstbmp.LockBits(new Rectangle(0,0,dw,dh),ImageLockMode.WriteOnly,PixelFormat.Format32bppRgb);
            
            byte *source=(byte *)srcimg.Scan0.ToPointer();
            byte *destin=(byte *)dstimg.Scan0.ToPointer();
            byte r,g,b;
            byte wr,wg,wb;

            wr=pspar.S_PicBackColor.R;//图像背景颜色 
            wg=pspar.S_PicBackColor.G;//图像背景颜色 
            wb=pspar.S_PicBackColor.B;//图像背景颜色 
            int i;
            int j;
            for(i=0;i<dh;i++)
            {
                for(j=0;j<dw;j++)
                {
                    // Each pixel is stored as blue, green, red, then one unused byte, so offset 2
                    // is red and offset 0 is blue.
                    r=*(source+2);
                    g=*(source+1);
                    b=*(source+0);
                    // Pixels equal to S_PicBackColor are never written to the destination. The
                    // colour mode comes from ConstPara.C_FileHeaer.FileHeaderColor; a value
                    // matching none of the three strings writes nothing for any pixel.
                    if((r!=wr)||(g!=wg)||(b!=wb))
                    {
                        // First colour mode: only the red byte is written. It is set to 255 when
                        // red is at least S_PicColorFiltA and both green and blue are at most
                        // S_PicColorFiltB. With A = 128 and B = 64, pixel (200, 30, 40) lights
                        // red, while (200, 100, 40) writes nothing.
                        if( ConstPara.C_FileHeaer.FileHeaderColor=="单色")
                        {
                            if((r>= pspar.S_PicColorFiltA)&&(g<=pspar.S_PicColorFiltB)&&(b<=pspar.S_PicColorFiltB))
                                *(destin+2)=255;
                        }
                        else if(ConstPara.C_FileHeaer.FileHeaderColor=="双色")
                        {
                            // Second colour mode: red and green are each written as 255 or 0. Each
                            // needs its own value at least S_PicColorFiltA and blue at most
                            // S_PicColorFiltB; blue is never written. With A = 128 and B = 64,
                            // (200, 150, 30) gives red 255 and green 255, while (200, 150, 90)
                            // gives 0 for both.
                            if((r >= pspar.S_PicColorFiltA)&&(b<=pspar.S_PicColorFiltB))
                            {
                                r=255;
                            }
                            else
                            {
                                r=0;
                            }
                            if((g>= pspar.S_PicColorFiltA)&&(b<=pspar.S_PicColorFiltB))
                            {
                                g=255;
                            }
                            else
                            {
                                g=0;
                            }
                            *(destin+2)=r;
                            *(destin+1)=g;
                        }
                        else if(ConstPara.C_FileHeaer.FileHeaderColor=="彩色")
                        {
                            // Third colour mode: each channel is compared with S_PicColorFiltA
                            // alone, so (200, 100, 130) with A = 128 becomes (255, 0, 255).
                            if(r>= pspar.S_PicColorFiltA)
                            {
                                r=255;
                            }
                            else
                            {
                                r=0;
                            }
                            if(g>=pspar.S_PicColorFiltA)
                            {
                                g=255;
                            }
                            else
                            {
                                g=0;
                            }
                            if(b>= pspar.S_PicColorFiltA)
                            {
                                b=255;
                            }
                            else
                            {
                                b=0;
                            }
                            *(destin+2)=r;
                            *(destin+1)=g;
                            *(destin+0)=b;
                        }
                    }
                    // Both pointers advance for every pixel, including skipped ones, which keeps
                    // source and destination positions aligned.
                    source=source+4;
                    destin=destin+4;   
                }
            }
            // The buffers are unlocked before dstbmp is drawn onto the final bitmap below.
            dstbmp.UnlockBits(dstimg);
            newbmp.UnlockBits(srcimg);
            //生成黑色背景的对象大小图片
            bmp=new Bitmap(pspar.S_Width,pspar.S_Height);
            // The recoloured image is placed at the top-left of a black S_Width by S_Height
            // bitmap; any area it does not cover stays black.
            Graphics gs=Graphics.FromImage(bmp);
            gs.Clear(Color.Black);
            gs.DrawImage(dstbmp,new Point(0,0));
            gs.Dispose();
            dstbmp.Dispose();
            return bmp;
        }

        /// <summary>
        /// Card entities: returns null when the resource file is missing. Otherwise it returns the
        /// bitmap that LedFileSerial.EffectCode.GetCartBitmap builds from the entity and the
        /// current file header.
        /// </summary>
        protected override Bitmap GetCartBmp(DataEntity pden)
        {
            Bitmap bmp=null;
            DataEntityParaObj.CartParaObj pspar=(DataEntityParaObj.CartParaObj)pden.DataEntityObj;
            string spath=ProjApplication.ProjResource+pden.DataEntityStr;
            if(!File.Exists(spath))
                return bmp;
            bmp=LedFileSerial.EffectCode.GetCartBitmap(pden,ConstPara.C_FileHeaer);
            return bmp;
        }

        /// <summary>
        /// The digital entity's settings object draws the bitmap at its own configured size. This
        /// runs once in MakeProgram and again on every frame in GetCurBitmap, so the bitmap is
        /// rebuilt each frame.
        /// </summary>
        protected override Bitmap GetDigitalBmp(DataEntity pden)
        {
            Bitmap bmp=null;
            DataEntityParaObj.F70WDiaitall psp=(DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
            bmp=psp.GetdiaitallBitmap((int)psp.S_Width,(int)psp.S_Height);//得到大小从dialtal控件关联DataEntityParaObj在主窗口中 
            return bmp;
        }
        /// <summary>
        /// Same pattern as GetDigitalBmp for the clock entity; GetCurBitmap rebuilds it on every
        /// frame.
        /// </summary>
        protected override Bitmap  GetClockBmp(DataEntity pden)
        {
            Bitmap bmp=null;
            DataEntityParaObj.F70WClock psp=(DataEntityParaObj.F70WClock)pden.DataEntityObj;
            bmp=psp.GetClockBitmap((int)psp.S_Width,(int)psp.S_Height);//得到大小从clock控件关联DataEntityParaObj在主窗口中 
            return bmp;
        }
        /// <summary>
        /// Same pattern as GetDigitalBmp for the timer entity; GetCurBitmap rebuilds it on every
        /// frame.
        /// </summary>
        protected override Bitmap GetTimerBmp(DataEntity pden)
        {

            Bitmap bmp=null;
            DataEntityParaObj.F70WTimer psp=(DataEntityParaObj.F70WTimer)pden.DataEntityObj;
            bmp=psp.GetTimerBitmap((int)psp.S_Width,(int)psp.S_Height);//得到大小从timer控件关联DataEntityParaObj在主窗口中 
            return bmp;
        }

        /// <summary>
        /// Draws the lunar entity in its own colours on black, with up to four strings: S_Text, the
        /// cyclic year from LunarTianGan and LunarDiZhi, the lunar month and day, and a division
        /// line. The strings are either stacked and centred one per line (S_IsMuli) or placed side
        /// by side in one centred row. It reads DateTime.Now, and GetCurBitmap calls it again on
        /// every frame.
        /// </summary>
        protected override Bitmap GetLunarBmp(DataEntity pden)
        {
            //以下是各字符个数记录变量初始化
            int intNum=0;
            int intStart=0;
            int sl=0;
            int mwz=0;
            int soff=0;
            DataEntityParaObj.LunarParaObj psp=(DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
            Bitmap bmp=new Bitmap(psp.S_Width,psp.S_Height);
            Graphics gs=Graphics.FromImage(bmp);
            #region 使文字更平滑
            // Single-bit grid-fitted text draws glyphs without blended edge pixels, so the
            // background around them stays plain black.
            gs.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            #endregion 使文字更平滑
            gs.Clear(Color.Black);
            Brush sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TextColor));
            DateTime dt=DateTime.Now;//得到系统当前时间  
            //得到阳历对应的天干，地支，生肖
            F70W.Lunarhjz holiday=F70W.GetLunarTianGanByte((ushort)dt.Year,(ushort)dt.Month,(ushort)dt.Day);//得到阳历对应的天干，地支，生肖结构 
            //以下获得当前系统时间对应的<年，月，日>字符串
            int []fvv=UserAPI.GetSizeByFont(psp.S_Font);
            string sq=string.Empty;
            string ss=string.Empty;
            string sr=string.Empty;
            // The year string indexes LunarTianGan with (year-4) mod 60 mod 10, and LunarDiZhi
            // with the same value mod 12. Those tables therefore need at least 10 and 12 entries.
            // The Gregorian year from DateTime is used directly.
            sq=F70W.LunarTianGan[(dt.Year-4)%60%10];
            sq=sq+F70W.LunarDiZhi[(dt.Year-4)%60%12];
            sq=sq+"年";
            // holiday.month and holiday.day are treated as 1-based, so a month value of 1 reads
            // entry 0 of LunarMonthName.
            ss=F70W.LunarMonthName[holiday.month-1];
            ss=ss+"月";
            ss=ss+F70W.LunarDayName[holiday.day-1];
            //区间节气农历日期
            int NPunct=F70W.GetLunarDivisionByte((ushort)dt.Year,(ushort)dt.Month,(ushort)dt.Day);
            // A nonzero result from GetLunarDivisionByte marks today as a division day; its name
            // is read at index 2+NPunct of LunarDivisions.
            if(NPunct!=0)
            {
                //当前日期如果是节气,字符串则输出“今日**”
                sr="今日"+F70W.LunarDivisions[2+NPunct];
            }
            else
            {
                //如果当前日期15天内有节气,字符串则输出“距**天”
                for(int iCounter=1;iCounter<16;iCounter++)
                {
                    // Otherwise the next 15 days are tried in order, and the first hit wins.
                    // iCounter is printed with two digits, so 5 becomes 05. If no day matches, sr
                    // stays empty and measures 0 wide.
                    dt=System.DateTime.Now.AddDays(iCounter);
                    NPunct=F70W.GetLunarDivisionByte((ushort)dt.Year,(ushort)dt.Month,(ushort)dt.Day);
                    if(NPunct!=0)
                    {
                        sr="距"+F70W.LunarDivisions[2+NPunct]+iCounter.ToString("D2")+"天";
                        break;
                    }
                }
            }

            //得到显示字符方式
            if(psp.S_TextShow==true)
            {
                //如果是显示文字 方式则分别记录下单个子字符大小，总字符大小，子字符位置的偏移
                intNum++;
                // This first pass only counts the enabled strings (intNum) and sums their widths
                // (soff); the drawing pass below measures them again.
                soff=soff+(int)gs.MeasureString(psp.S_Text,psp.S_Font).Width;
            }
            if(psp.S_ShowTianGan==true)
            {
                //如果显示字符方式为显示天干，起单个字符、总字符大小，起子字符的偏移分别记录
                intNum++;
                soff=soff+(int)gs.MeasureString(sq,psp.S_Font).Width;
            }
            if(psp.S_ShowDay==true)
            {
                //与文字、天干类型的记录方式一同，以下分别记其字符大小及偏移量
                intNum++;
                soff=soff+(int)gs.MeasureString(ss,psp.S_Font).Width;
            }
            if(psp.S_ShowDivision==true)
            {
                //以下记录节气字符串大小，及其偏移量
                intNum++;
                soff=soff+(int)gs.MeasureString(sr,psp.S_Font).Width;
            }

            //当前字符串长度置0
            sl=0;
            // The multi-line layout splits the spare height into intNum+1 equal gaps, taking
            // fvv[0] as one line's height. For example, height 64, three lines and fvv[0] = 16
            // give mwz = (64-48)/4 = 4, so the lines start at y = 4, 24 and 44.
            if(psp.S_IsMuli)
            {
                //当选中外部为多行时,是否设置整个字符图形在区域的居中显示方式
                mwz=(psp.S_Height-intNum*fvv[0])/(intNum+1);                
            }
            else
            {
                //当选中外部为单行时,每个字符以不用行的效果进行横铺在LED区域输出方式
                mwz=(psp.S_Height-fvv[0])/2;
                // The single-line layout centres vertically, for example (64-16)/2 = 24. It
                // centres horizontally from the summed widths: width 128 and soff 100 give sl =
                // 14. A row wider than the entity starts at x = 0 and runs past the right edge.
                sl=(psp.S_Width-soff)/2;
                if(sl<0)
                {
                    //此时应该对于大于显示区域的字符串段落进行一些滚动处理将偏离值改小，32点的效果归为此类
                    sl=0;
                }
            }
            //以下是画图准备，设置图形类型，并开始画图
            if(mwz<0)
            {
                // When the lines do not fit, the gap is clamped to 0, so the lines are packed from
                // the top and run past the bottom.
                mwz=0;
            }
            // intStart is the y of the next string. In multi-line mode it moves down by gap plus
            // line height after each string. In single-line mode it stays fixed while sl moves
            // right by each string's width.
            intStart=mwz;
            if(psp.S_TextShow)
            {
                sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TextColor));//获得字体颜色
                SizeF sfy=gs.MeasureString(psp.S_Text,psp.S_Font);
                int ww=(int)sfy.Width;
                if(psp.S_IsMuli)
                {
                    // In multi-line mode each string is centred on its own, so sl is recomputed
                    // from that string's width.
                    sl=(psp.S_Width-ww)/2;
                    gs.DrawString(psp.S_Text,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    gs.DrawString(psp.S_Text,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    // In single-line mode the strings run end to end in a fixed order: text, year,
                    // month and day, then the division line.
                    sl=sl+ww;
                }
            }
            if(psp.S_ShowTianGan)
            {
                sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TianGanColor));
                SizeF sfy=gs.MeasureString(sq,psp.S_Font);
                int ww=(int)sfy.Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    gs.DrawString(sq,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    gs.DrawString(sq,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    sl=sl+ww;
                }
            }
            if(psp.S_ShowDay)
            {
                sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_DayColor));
                SizeF sfy=gs.MeasureString(ss,psp.S_Font);
                int ww=(int)sfy.Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    gs.DrawString(ss,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    gs.DrawString(ss,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    sl=sl+ww;
                }
            }
            if(psp.S_ShowDivision)
            {
                sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_DivisionColor));//获得字体颜色
                int ww=(int)gs.MeasureString(sr,psp.S_Font).Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    gs.DrawString(sr,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    gs.DrawString(sr,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    sl=sl+ww;
                }
            }
            gs.Dispose();
            // The caller owns the returned bitmap; when GetCurBitmap replaces an entity's source
            // with it, it disposes the previous one.
            return bmp;
        }

        /// <summary>
        /// Draws the temperature entity with the same two layouts as GetLunarBmp, using up to three
        /// strings, each in its own colour: S_Text, a temperature string and a humidity string. The
        /// numbers are the fixed texts "+30.0" and "60.2", followed by the configured unit strings
        /// S_TemperatureStr and S_HumidityStr.
        /// </summary>
        protected override Bitmap GetTempertureBmp(DataEntity pden)
        {
            
            //以下计数器赋值从0
            int intNum=0;
            int intStart=0;
            int sl=0;
            int mwz=0;
            int soff=0;
            DataEntityParaObj.TemperatureObj psp=(DataEntityParaObj.TemperatureObj)pden.DataEntityObj;
            Bitmap bmp=new Bitmap(psp.S_Width,psp.S_Height);
            Graphics gs=Graphics.FromImage(bmp);
            #region 使文字更平滑            
            gs.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            #endregion 使文字更平滑
            gs.Clear(Color.Black);
            Brush sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TextColor));
            int[] fvv=UserAPI.GetSizeByFont(psp.S_Font);
            //以下是字符串显示效果判断
            //text is show or no
            //是否显示
            if(psp.S_TextShow==true)
            {
                intNum++;
                soff=soff+(int)gs.MeasureString(psp.S_Text,psp.S_Font).Width;
            }
            //temperature is show or no
            if(psp.S_ShowTemperature==true)
            {
                intNum++;
                // The width is measured on the same fixed string that is drawn below, so the
                // centring matches what appears.
                soff=soff+(int)gs.MeasureString("+30.0"+psp.S_TemperatureStr,psp.S_Font).Width;
            }
            //humidity is show or no
            if(psp.S_ShowHumidity==true)
            {
                intNum++;
                soff=soff+(int)gs.MeasureString("60.2"+psp.S_HumidityStr,psp.S_Font).Width;
            }
            //以下是字符串位置修改
            //如果为多行显示，则找到字符串显示等分
            if(psp.S_IsMuli==true)
            {
                // Same gap formula as the lunar layout: two lines in a 48-pixel-high entity with
                // fvv[0] = 12 give mwz = (48-24)/3 = 8.
                mwz=(psp.S_Height-intNum*fvv[0])/(intNum+1);                
            }
            else
            {
                //单个为单行显示，
                mwz=(psp.S_Height-fvv[0])/2;
                // As in GetLunarBmp, a row wider than the entity is left-aligned at x = 0.
                sl=(psp.S_Width-soff)/2;
                if(sl<0)
                {
                    sl=0;
                }
            }
            if(mwz<0)
            {
                mwz=0;
            }
            // Strings start at the first gap; with mwz clamped to 0 above, that is the top edge.
            intStart=mwz;

            string s="";
            if(psp.S_TextShow)
            {
                SizeF sfy=gs.MeasureString(psp.S_Text,psp.S_Font);
                int ww=(int)sfy.Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TextColor));
                    gs.DrawString(psp.S_Text,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TextColor));
                    gs.DrawString(psp.S_Text,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    sl=sl+ww;
                }
            }
            if(psp.S_ShowTemperature)
            {
                s="+30.0"+psp.S_TemperatureStr;
                SizeF sfy=gs.MeasureString(s,psp.S_Font);
                int ww=(int)sfy.Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TemperatureColor));
                    gs.DrawString(s,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_TemperatureColor));
                    gs.DrawString(s,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    sl=sl+ww;
                }
            }
            if(psp.S_ShowHumidity)
            {
                s="60.2"+psp.S_HumidityStr;
                int ww=(int)gs.MeasureString(s,psp.S_Font).Width;
                if(psp.S_IsMuli)
                {
                    sl=(psp.S_Width-ww)/2;
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_HumidityColor));
                    gs.DrawString(s,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                    intStart=intStart+mwz+fvv[0];
                }
                else
                {
                    sbh=new SolidBrush(F70BaseStatic.IndextoColor(psp.S_HumidityColor));
                    // The humidity string is drawn last, so sl is not advanced after it.
                    gs.DrawString(s,psp.S_Font,sbh,new Point(sl,intStart),StringFormat.GenericTypographic);
                }
            }
            gs.Dispose();
            return bmp;
        }

        /// <summary>
        /// Builds the preview records from _program: one PreviewEntityStruct per entry of
        /// _program.Data, filled only for DataEntity entries, plus _progstru for the whole screen.
        /// For each entity it copies the geometry and effect settings and loads optional background
        /// and border pictures. It then renders the content source bitmap by entity type and
        /// finally shrinks the content rectangle inside the border. GetCurBitmap depends on these
        /// records.
        /// </summary>
        public override void MakeProgram()
        {
            int nc=this._program.Data.Count;
            this._progstru=new PreviewEntityStruct();
            // _denarray has the same length and order as _program.Data, so GetCurBitmap can index
            // both with one i; entries for other object types are left unset.
            this._denarray=new PreviewEntityStruct[nc];
            for(int i=0;i<nc;i++)
            {
                Type t=this._program.Data[i].GetType();
                // Types are matched by simple name; GetCurBitmap uses the same test to skip the
                // same entries.
                if(t.Name=="DataEntity")//数据对象类型
                {
                    this._denarray[i]=new PreviewEntityStruct();
                    DataEntity den=(DataEntity)(this._program.Data[i]);
                    this._denarray[i].denx=den.DataEntityLocation.X;
                    this._denarray[i].deny=den.DataEntityLocation.Y;
                    this._denarray[i].denwid=den.DataEntitySize.Width;
                    this._denarray[i].denhei=den.DataEntitySize.Height;
                    this._denarray[i].backgroundenable=den.IsUseBackground;
                    this._denarray[i].borderenable=den.IsUSEBorder;

                    this._denarray[i].backgroundstruct=new PreviewBackgroundStruct();
                    // The entity's background covers the full entity rectangle, not the inner area
                    // left after the border.
                    this._denarray[i].backgroundstruct.backval=den.BackGroundEff.s_value;
                    this._denarray[i].backgroundstruct.backspd=den.BackGroundEff.s_speed;
                    this._denarray[i].backgroundstruct.backwid=den.DataEntitySize.Width;
                    this._denarray[i].backgroundstruct.backhei=den.DataEntitySize.Height;                                 
                    this._denarray[i].backgroundstruct.curframe=0;
                
                    this._denarray[i].borderstruct=new PreviewBorderStruct();
                    // borderval is taken from BorderEffNumber, while the default border picture
                    // below is chosen by reading BorderEff.s_value.
                    this._denarray[i].borderstruct.borderval=den.BorderEffNumber;
                    this._denarray[i].borderstruct.borderspd=den.BorderEff.s_speed;
                    this._denarray[i].borderstruct.borderwid=den.BorderEff.s_width;
                    this._denarray[i].borderstruct.curframe=0;

                    this._denarray[i].elemstruct=new PreviewElemStruct();
                    // The content rectangle starts equal to the entity rectangle and is inset by
                    // the border width after the switch.
                    this._denarray[i].elemstruct.elemx=this._denarray[i].denx;
                    this._denarray[i].elemstruct.elemy=this._denarray[i].deny;
                    this._denarray[i].elemstruct.elemwid=this._denarray[i].denwid;
                    this._denarray[i].elemstruct.elemhei=this._denarray[i].denhei;
                    // elemval takes Eff.s_value, while the text and table renderers choose their
                    // mode from Eff.s_index.
                    this._denarray[i].elemstruct.elemval=den.Eff.s_value;
                    this._denarray[i].elemstruct.elemspd=den.Eff.s_speed;
                    this._denarray[i].elemstruct.elemstp=den.Eff.s_stop;
                    // Starting both counters at 0 means the first GetElemBmp call treats a random
                    // effect as due for a new pick, since 0 equals 0.
                    this._denarray[i].elemstruct.cureffframe=0;
                    this._denarray[i].elemstruct.curcountframe=0;
                    // sharepoint is passed by ref through GetSubTitleBmp or GetTextBmp to
                    // RtfPaging.GetAllPage.
                    this._denarray[i].elemstruct.sharepoint = new ArrayList();

                    Bitmap elembmp=null;
                    // bbb is the inset applied to the content rectangle; it starts as the border
                    // effect width and becomes 0 when the entity has no border.
                    int bbb=den.BorderEff.s_width;
                    switch(den.DataEntityType)
                    {
                        case DataEntity.EntityType.SText://静态文本
                        {
                            DataEntityParaObj.STextParaObj temppobj=(DataEntityParaObj.STextParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            // A background file is opened only if it exists. It is kept as
                            // sourcebmps only when its name does not end in gif (in any letter
                            // case); a gif is opened but not stored.
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            // A random border (0x8000) switches the border picture path to
                            // d19-03.bmp under AppStartPath before the existence check.
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                                // Only the SText case also copies the border picture's height into
                                // borderwid; the other entity types keep the BorderEff.s_width set
                                // above. The content inset still uses bbb, not this height.
                                this._denarray[i].borderstruct.borderwid=borderbmp.Height;
                                bbb=den.BorderEff.s_width;
                            }
                            elembmp=this.GetSubTitleBmp(den,ref this._denarray[i].elemstruct.sharepoint);
                            if(elembmp!=null)
                            {
                                // bmpnums counts whole frames of S_Height in the content bitmap:
                                // 96 rows at height 32 give 3. A height of 100 leaves a remainder,
                                // so bmpnums becomes 1.
                                this._denarray[i].elemstruct.bmpnums=elembmp.Height/temppobj.S_Height;
                                if(elembmp.Height%temppobj.S_Height!=0)
                                {
                                    this._denarray[i].elemstruct.bmpnums=1;
                                }
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                            }
                            
                            break;
                        }
                        case DataEntity.EntityType.MText://多行文本
                        {
                            DataEntityParaObj.MTextParaObj temppobj=(DataEntityParaObj.MTextParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
                            
                            // Same handling as SText, using GetTextBmp; the border picture size is
                            // recorded but borderwid stays at the effect width.
                            elembmp=this.GetTextBmp(den,ref this._denarray[i].elemstruct.sharepoint);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=elembmp.Height/temppobj.S_Height;
                                if(elembmp.Height%temppobj.S_Height!=0)
                                {
                                    this._denarray[i].elemstruct.bmpnums=1;
                                }
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                            }
                            break;
                        }
                        case DataEntity.EntityType.Table://表格
                        {
                            DataEntityParaObj.MTableParaObj temppobj=(DataEntityParaObj.MTableParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
                            // Tables use the same frame-count rule on the bitmap from GetTableBmp.
                            elembmp=this.GetTableBmp(den);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=elembmp.Height/temppobj.S_Height;
                                if(elembmp.Height%temppobj.S_Height!=0)
                                {
                                    this._denarray[i].elemstruct.bmpnums=1;
                                }
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                            }

                            break;
                        }
                        case DataEntity.EntityType.Pict://图片
                        {
                            DataEntityParaObj.PictParaObj temppobj=(DataEntityParaObj.PictParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetPictBmp(den);
                            if(elembmp!=null)
                            {
                                // A picture counts as one frame, since GetPictBmp returns a single
                                // S_Width by S_Height image.
                                this._denarray[i].elemstruct.bmpnums=1;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                            }
                            break;
                        }
                        case DataEntity.EntityType.Cart://卡字
                        {
                            DataEntityParaObj.CartParaObj temppobj=(DataEntityParaObj.CartParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetCartBmp(den);
                            if(elembmp!=null)
                            {
                                // Card bitmaps are divided into frames of S_Height without the
                                // remainder check used for text, so 100 rows at height 32 give 3.
                                this._denarray[i].elemstruct.bmpnums=elembmp.Height/temppobj.S_Height;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                            }
                            break;
                        }
                        case DataEntity.EntityType.Lunar://农历
                        {
                            DataEntityParaObj.LunarParaObj temppobj=(DataEntityParaObj.LunarParaObj)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetLunarBmp(den);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=1;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                                // Lunar content is set to effect 0x0036 whatever effect was
                                // configured; GetCurBitmap also redraws its bitmap on every frame.
                                this._denarray[i].elemstruct.elemval=0x0036;
                            }
                            break;
                        }
                        case DataEntity.EntityType.F70WTime://数码管
                        {
                            DataEntityParaObj.F70WDiaitall temppobj=(DataEntityParaObj.F70WDiaitall)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetDigitalBmp(den);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=1;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                                // Digital content is set to effect 0x0039 and is redrawn on every
                                // frame in GetCurBitmap.
                                this._denarray[i].elemstruct.elemval=0x0039;
                            }
                            break;
                        }
                        case DataEntity.EntityType.F70WClock://模拟钟
                        {
                            DataEntityParaObj.F70WClock temppobj=(DataEntityParaObj.F70WClock)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetClockBmp(den);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=1;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                                // Clock content is set to effect 0x0038 and is redrawn on every
                                // frame in GetCurBitmap.
                                this._denarray[i].elemstruct.elemval=0x0038;
                            }
                            break;
                        }
                        case DataEntity.EntityType.F70WTimer://计时器有倒计时和正计时
                        {
                            DataEntityParaObj.F70WTimer temppobj=(DataEntityParaObj.F70WTimer)den.DataEntityObj;	  
                            Bitmap backbmp=null;		
                            if(System.IO.File.Exists(temppobj.S_BackFilePath))
                            {
                                backbmp=new Bitmap(temppobj.S_BackFilePath);

                                if(!(temppobj.S_BackFilePath.Substring(temppobj.S_BackFilePath.Length-3).ToLower()=="gif"))
                                {
                                    this._denarray[i].backgroundstruct.sourcebmps=backbmp;
                                }
                            }
                            Bitmap borderbmp=null;
                            if(den.BorderEff.s_value==0x8000)
                            {
                                temppobj.S_BorderFilePath=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
                            }  
                            if(System.IO.File.Exists(temppobj.S_BorderFilePath))
                            {
                                borderbmp=new Bitmap(temppobj.S_BorderFilePath);
                                this._denarray[i].borderstruct.borderpicwid=borderbmp.Width;
                                this._denarray[i].borderstruct.borderpichei=borderbmp.Height;
                                this._denarray[i].borderstruct.sourcebmp=borderbmp;
                            }
							
                            elembmp=this.GetTimerBmp(den);
                            if(elembmp!=null)
                            {
                                this._denarray[i].elemstruct.bmpnums=1;
                                this._denarray[i].elemstruct.sourcebmp=elembmp;
                                // Timer content is set to effect 0x0037 and is redrawn on every
                                // frame in GetCurBitmap.
                                this._denarray[i].elemstruct.elemval=0x0037;
                            }
                            break;
                        }
                    }   
                    // With borders off, the content fills the whole entity rectangle.
                    if(den.IsUSEBorder==false)
                    {
                        bbb=0;
                    }
                    // Inset example: a 128 by 64 entity at (10, 20) with border width 2 gets its
                    // content at (12, 22), sized 124 by 60.
                    this._denarray[i].elemstruct.elemx=this._denarray[i].denx+bbb;
                    this._denarray[i].elemstruct.elemy=this._denarray[i].deny+bbb;
                    this._denarray[i].elemstruct.elemwid=this._denarray[i].denwid-bbb*2;
                    this._denarray[i].elemstruct.elemhei=this._denarray[i].denhei-bbb*2;
                }
            }

            // _progstru covers the whole screen from (0, 0), sized _width by _height, and takes
            // its background and border settings from the program itself.
            this._progstru.denx=0;
            this._progstru.deny=0;
            this._progstru.denwid=this._width;
            this._progstru.denhei=this._height;
            this._progstru.backgroundenable=this._program.IsUseBackground;
            this._progstru.borderenable=this._program.IsUseBorder;

            this._progstru.backgroundstruct=new PreviewBackgroundStruct();
            this._progstru.backgroundstruct.backval=this._program.BackGroundEff.s_value;
            this._progstru.backgroundstruct.backspd=this._program.BackGroundEff.s_speed;
            this._progstru.backgroundstruct.backwid=this._width;
            this._progstru.backgroundstruct.backhei=this._height;                                 
            this._progstru.backgroundstruct.curframe=0;
                
            this._progstru.borderstruct=new PreviewBorderStruct();
            this._progstru.borderstruct.borderval=this._program.BorderEffNumber;
            this._progstru.borderstruct.borderspd=this._program.BorderEff.s_speed;
            this._progstru.borderstruct.borderwid=this._program.BorderEff.s_width;
            this._progstru.borderstruct.curframe=0;            
            
            // The same gif rule as for entities applies: a gif program background is opened but
            // not kept as sourcebmps.
            if(File.Exists(this._program.BackFile))
            {
                Bitmap temppic=new Bitmap(this._program.BackFile);
                if(!(this._program.BackFile.Substring(this._program.BackFile.Length-3).ToLower()=="gif"))
                {
                    this._progstru.backgroundstruct.sourcebmps=temppic;
                }
            }            

            // Random program borders also switch to d19-03.bmp, and that path is stored in
            // _program.BorderFile.
            if(this._program.BorderEff.s_value==0x8000)
            {
                this._program.BorderFile=ConstPara.AppStartPath+"sourcebmp/d19-03.bmp";
            }  
            if(File.Exists(this._program.BorderFile))
            {
                Bitmap temppic=new Bitmap(this._program.BorderFile);
                this._progstru.borderstruct.borderpicwid=temppic.Width;
                this._progstru.borderstruct.borderpichei=temppic.Height;
                this._progstru.borderstruct.sourcebmp=temppic;
                // Whenever the program border picture loads, borderwid is replaced by the
                // picture's height.
                this._progstru.borderstruct.borderwid=temppic.Height;
            }   
        }

        /// <summary>
        /// Composes the frame for time ptime onto a new screen-sized bitmap, stores it in
        /// _resultbmp and returns it. Layers go in this order: program background, program border,
        /// then for each DataEntity its background, content and border. Later entities therefore
        /// cover earlier ones. Border and content layers have black made transparent; background
        /// layers are drawn opaque.
        /// </summary>
        public override Bitmap GetCurBitmap(long ptime)
        {
            Bitmap bmp=null;
            Bitmap elebmp=null;
            Bitmap bordbmp=null;
            int sc=this._denarray.Length;
            // A new result bitmap is created on every call.
            this._resultbmp=new Bitmap(this._width,this._height);
            Graphics gh=Graphics.FromImage(this._resultbmp);
            //背景先取
            elebmp=new Bitmap(this._progstru.denwid,this._progstru.denhei);
            // These scratch bitmaps for the program layers are disposed after drawing. The program
            // border is drawn even when the program background is off.
            bordbmp=new Bitmap(this._progstru.denwid,this._progstru.denhei);
            if(this._progstru.backgroundenable)
            {
                // The program background is drawn first at the screen origin as the lowest layer.
                GetBackgroundBmp(ptime,ref this._progstru.backgroundstruct,ref bordbmp);	
                gh.DrawImage(bordbmp,new Point(this._progstru.denx,this._progstru.deny));
            }
            if(this._progstru.borderenable)
            {
                GetBorderBmp(ptime,ref this._progstru.borderstruct,ref elebmp);
                // Black pixels of the border become transparent, so the background shows through.
                elebmp.MakeTransparent(Color.Black);
                gh.DrawImage(elebmp,new Point(this._progstru.denx,this._progstru.deny));
            }
            elebmp.Dispose();
            bordbmp.Dispose();
            // Indexes _program.Data in step with _denarray; entries that are not DataEntity are
            // skipped.
            for(int i=0;i<sc;i++)
            {
                if(this._program.Data[i].GetType().Name!="DataEntity")
                    continue;
                DataEntity den=(DataEntity)(this._program.Data[i]);
                // Lunar, digital, clock and timer sources are rebuilt on every frame; other types
                // keep the bitmap from MakeProgram. The previous source is remembered here so it
                // can be disposed once replaced.
                Image oldsource=this._denarray[i].elemstruct.sourcebmp;
                switch(den.DataEntityType)
                {
                    //农历预览
                    case DataEntity.EntityType.Lunar:
                        this._denarray[i].elemstruct.sourcebmp=GetLunarBmp(den);
                        break;
                    //数码管预览
                    case DataEntity.EntityType.F70WTime:
                        this._denarray[i].elemstruct.sourcebmp=GetDigitalBmp(den);
                        break;
                    case DataEntity.EntityType.F70WClock:
                        this._denarray[i].elemstruct.sourcebmp=GetClockBmp(den);
                        break;
                    case DataEntity.EntityType.F70WTimer:
                        this._denarray[i].elemstruct.sourcebmp=GetTimerBmp(den);
                        break;
                }
                // The old bitmap is disposed only when a different instance has taken its place,
                // so a renderer that returns the same instance keeps it usable.
                if((oldsource!=null)&&(oldsource!=this._denarray[i].elemstruct.sourcebmp))
                    oldsource.Dispose();
                
                //当前对象的背景、内容和边框依次绘制
                elebmp=new Bitmap(this._denarray[i].denwid,this._denarray[i].denhei);
                bordbmp=new Bitmap(this._denarray[i].denwid,this._denarray[i].denhei);
                // The content layer is sized to the inset content rectangle, while the background
                // and border layers use the full entity size.
                bmp=new Bitmap(this._denarray[i].elemstruct.elemwid,this._denarray[i].elemstruct.elemhei);
                if(this._denarray[i].backgroundenable)
                {
                    // Each entity's background is drawn straight onto the frame, covering whatever
                    // earlier layers drew in that rectangle.
                    this.GetBackgroundBmp(ptime,ref this._denarray[i].backgroundstruct,ref bordbmp);	
                    gh.DrawImage(bordbmp,new Point(this._denarray[i].denx,this._denarray[i].deny));
                }
                // An element with nothing to show (empty text, no picture chosen) draws no content.
                if(this._denarray[i].elemstruct.sourcebmp!=null)
                    this.GetElemBmp(ptime,ref this._denarray[i].elemstruct,ref bmp);		
                // Black in the content becomes transparent, so the entity's background shows
                // behind the black that several renderers above draw around their content.
                bmp.MakeTransparent(Color.Black);
                gh.DrawImage(bmp,new Point(this._denarray[i].elemstruct.elemx,this._denarray[i].elemstruct.elemy));            
                if(this._denarray[i].borderenable)
                {
                    // The entity border is drawn last, so it sits over the content at the edges of
                    // the entity rectangle.
                    this.GetBorderBmp(ptime,ref this._denarray[i].borderstruct,ref elebmp);	
                    elebmp.MakeTransparent(Color.Black);
                    gh.DrawImage(elebmp,new Point(this._denarray[i].denx,this._denarray[i].deny));
                }
                // The three scratch bitmaps exist per entity and per frame; only _resultbmp
                // outlives this call.
                bmp.Dispose();
                elebmp.Dispose();
                bordbmp.Dispose();
            }
            // The caller receives the same instance that is kept in _resultbmp; the next call
            // replaces the field with a new bitmap.
            return this._resultbmp;
        }
    }
}
