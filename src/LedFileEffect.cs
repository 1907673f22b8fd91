/*
 * Translates effect names, given as the Chinese strings in the switch cases, into 16-bit effect
 * codes, and supplies the enums that hold those codes along with default speed and stop values.
 * Three string lookups cover the main effect, the border effect and the background effect. The
 * main lookup also returns a speed and a stop value through out parameters, and all three return 0
 * for a name they do not know. A second path starts from the RecordNameEx enum: GetEffectList and
 * en_GetEffectList give ordered lists of its members, and GetEffectInit turns a chosen member into
 * a ResultStruct holding that effect's default speed and stop time. The en_ enums repeat the
 * Chinese-named enums value for value, and none of the methods keeps any state between calls.
 */
using System;

namespace TelveNo.F60
{//特技（特效、背景） 单控不包含在此文件 因为老版本的程序有单控
    public static class LedFileEffect
    {
        /// <summary>
        /// Each case sets a code and usually overrides the speed and stop defaults. A case that
        /// sets only the code, or a name with no case, keeps speed 4 and stop 100. Example: "正弦缩放"
        /// returns 10 with speed 2 and stop 200, while an unknown name returns 0 with speed 4 and
        /// stop 100.
        /// </summary>
        public static ushort F60XGetEffect(string peffect, out int pspeed, out int pstop)
        {
            // No case assigns 0, so a return of 0 from this method always means the name matched
            // nothing.
            ushort ret = 0;
            // These defaults survive for the 随机, 表盘 and 数字 cases and for every unmatched name,
            // because the out parameters are assigned before the switch runs.
            pspeed = 4;
            pstop = 100;
            // A string switch compares exactly and ordinally, so extra spaces or a variant
            // character fail to match. A null name matches no case, because there is no default
            // branch, and it falls through to the defaults.
            switch (peffect)
            {
                // The random code is the single high bit 0x8000, far above the 1 to 51 range the
                // other cases use, so it cannot be confused with a numbered effect.
                case "随机":
                    ret = 0x8000;
                    break;
                // Static display uses speed 1, the lowest speed any case here sets.
                case "静止显示":
                    ret = 1;
                    pspeed = 1;
                    pstop = 100;
                    break;
                case "闪动":
                    ret = 2;
                    pspeed = 20;
                    pstop = 100;
                    break;
                case "飘雪":
                    ret = 3;
                    pspeed = 8;
                    pstop = 100;
                    break;
                case "单字下拉":
                    ret = 4;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "单字打印":
                    ret = 5;
                    pspeed = 20;
                    pstop = 100;
                    break;
                case "中外展":
                    ret = 6;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "中闭合":
                    ret = 7;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "左右对拉":
                    ret = 8;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "线性缩放":
                    ret = 9;
                    pspeed = 4;
                    pstop = 100;
                    break;
                // This is the only case with a stop value of 200; every other case that sets a
                // stop uses 100.
                case "正弦缩放":
                    ret = 10;
                    pspeed = 2;
                    pstop = 200;
                    break;
                case "中缩放":
                    ret = 11;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "下缩放":
                    ret = 12;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "左右晃动":
                    ret = 13;
                    pspeed = 2;
                    pstop = 100;
                    break;

                // These two cases set only the code, so they leave speed 4 and stop 100 from the
                // defaults.
                case "表盘":
                    ret = 14;
                    break;
                case "数字":
                    ret = 15;
                    break;

                // Names that also appear in RecordName give that enum's value here. 1 to 3 match
                // 0x01 to 0x03, and 16 to 19 match 0x10 to 0x13. The same holds for the moves
                // (0x14 to 0x17), curtains (0x20 to 0x23), opens and closes (0x24 to 0x27), blinds
                // (0x28, 0x29) and stretches (0x30 to 0x33). Random is the exception: it is 0x8000
                // here and 0xC000 in RecordName.
                case "向左连移":
                    ret = 16;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向右连移":
                    ret = 17;
                    pspeed = 2;
                    pstop = 100;
                    break;
                // Vertical continuous scrolls get speed 3 against 2 for the horizontal ones.
                case "向上连移":
                    ret = 18;
                    pspeed = 3;
                    pstop = 100;
                    break;
                case "向下连移":
                    ret = 19;
                    pspeed = 3;
                    pstop = 100;
                    break;


                case "向左移动":
                    ret = 20;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向右移动":
                    ret = 21;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向上移动":
                    ret = 22;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向下移动":
                    ret = 23;
                    pspeed = 2;
                    pstop = 100;
                    break;


                // Codes 24 to 29 follow, and the next case jumps to 32, so no name in this lookup
                // yields 30 or 31.
                case "单字旋转":
                    ret = 24;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "单字缩放":
                    ret = 25;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "单字闪动":
                    ret = 26;
                    pspeed = 10;
                    pstop = 100;
                    break;
                case "单字扭动":
                    ret = 27;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "单字摆动":
                    ret = 28;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "整屏缩放":
                    ret = 29;
                    pspeed = 4;
                    pstop = 100;
                    break;

                case "向左拉幕":
                    ret = 32;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向右拉幕":
                    ret = 33;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向上拉幕":
                    ret = 34;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "向下拉幕":
                    ret = 35;
                    pspeed = 2;
                    pstop = 100;
                    break;

                case "左右对开":
                    ret = 36;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "左右闭合":
                    ret = 37;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "上下对开":
                    ret = 38;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "上下闭合":
                    ret = 39;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "左右百叶":
                    ret = 40;
                    pspeed = 10;
                    pstop = 100;
                    break;
                case "上下百叶":
                    ret = 41;
                    pspeed = 10;
                    pstop = 100;
                    break;

                case "扇形扫描":
                    ret = 42;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "扇形打开":
                    ret = 43;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "扇形闭合":
                    ret = 44;
                    pspeed = 4;
                    pstop = 100;
                    break;

                case "上下晃动":
                    ret = 45;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "上下走动":
                    ret = 46;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "左右走动":
                    ret = 47;
                    pspeed = 4;
                    pstop = 100;
                    break;
                // Left and right stretches get speed 2 and upward and downward stretches get 4, so
                // vertical effects here again run at a different speed from horizontal ones.
                case "左拉伸":
                    ret = 48;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "右拉伸":
                    ret = 49;
                    pspeed = 2;
                    pstop = 100;
                    break;
                case "上拉伸":
                    ret = 50;
                    pspeed = 4;
                    pstop = 100;
                    break;
                case "下拉伸":
                    ret = 51;
                    pspeed = 4;
                    pstop = 100;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Looks up a border effect name by exact match. Codes 1 to 5 equal the BCodeEnum members
        /// of the same name, codes 6 to 13 go past that enum's last member, and 随机 is 0x8000. An
        /// unknown or null name falls through to 0, the same value as "无", so callers cannot tell
        /// the two apart.
        /// </summary>
        public static ushort F60XGetBorderEff(string pbordereff)
        {
            ushort ret = 0;
            switch (pbordereff)
            {
                case "无":
                    ret = 0;
                    break;
                case "随机":
                    ret = 0x8000;
                    break;
                case "单点闪烁":
                    ret = 1;
                    break;
                case "四点闪烁":
                    ret = 2;
                    break;
                case "四点旋转":
                    ret = 3;
                    break;
                case "半周旋转":
                    ret = 4;
                    break;
                case "单线闪烁":
                    ret = 5;
                    break;

                //---2013-1-15   LED特技增加光影相关
                case "正三角旋转":
                    // Numbering continues from 单线闪烁 (5), so no BCodeEnum or en_BCodeEnum member
                    // names codes 6 to 13.
                    ret = 6;
                    break;
                case "倒三角旋转":
                    ret = 7;
                    break;
                case "菱形旋转":
                    ret = 8;
                    break;
                case "十字旋转":
                    ret = 9;
                    break;
                case "箭头":
                    ret = 10;
                    break;
                case "矩形":
                    ret = 11;
                    break;
                case "锯齿":
                    ret = 12;
                    break;
                // The match includes the parentheses and the > sign; a name written without them
                // returns 0.
                case "字符(>)":
                    ret = 13;
                    break;

            }
            return ret;
        }
        /// <summary>
        /// Follows the same pattern for background effects: codes 1 to 15 in order, 随机 as 0x8000,
        /// and 0 both for "无" and for any unmatched or null name. 上下晃动 and 左右晃动 also appear in
        /// F60XGetEffect but give different numbers there (45 and 13, against 7 and 8 here),
        /// because each lookup numbers its own list.
        /// </summary>
        public static ushort F60XGetBackEff(string pbackeff)
        {
            ushort ret = 0;
            switch (pbackeff)
            {
                case "无":
                    ret = 0;
                    break;
                case "静止显示":
                    ret = 1;
                    break;
                case "矩形移动":
                    ret = 2;
                    break;
                case "十字格":
                    ret = 3;
                    break;
                case "音乐背景":
                    ret = 4;
                    break;

                //---2013-1-15     LED特技增加光影相关
                case "正方形":
                    ret = 5;
                    break;
                case "菱形":
                    ret = 6;
                    break;
                case "上下晃动":
                    ret = 7;
                    break;
                case "左右晃动":
                    ret = 8;
                    break;
                case "左移动":
                    ret = 9;
                    break;
                case "右移动":
                    ret = 10;
                    break;
                case "上移动":
                    ret = 11;
                    break;
                case "下移动":
                    ret = 12;
                    break;
                case "竖线移动":
                    ret = 13;
                    break;
                case "菱形扩张":
                    ret = 14;
                    break;
                case "长方体":
                    ret = 15;
                    break;
                // Case order does not affect matching; each case string is distinct, so 随机 can sit
                // last.
                case "随机":
                    ret = 0x8000;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 边框特技
        /// </summary>
        public enum BDirectionEnum : int
        {
            /// <summary>
            /// 顺时针
            /// </summary>
            顺时针 = 0X0100,
            /// <summary>
            /// 逆时针
            /// </summary>
            逆时针 = 0X0200,
        };

        /// <summary>
        /// 边框特技
        /// </summary>
        public enum BCodeEnum : int
        {
            /// <summary>
            /// 随机
            /// </summary>
            随机 = 0X8000,
            /// <summary>
            /// 无
            /// </summary>
            无 = 00,
            /// <summary>
            /// 单点闪烁
            /// </summary>
            单点闪烁 = 0X01,
            /// <summary>
            /// 四点闪烁
            /// </summary>
            四点闪烁 = 0X02,
            /// <summary>
            /// 四点旋转
            /// </summary>
            四点旋转 = 0X03,
            /// <summary>
            /// 半周旋转
            /// </summary>
            半周旋转 = 0X04,
            /// <summary>
            /// 单线闪烁
            /// </summary>
            单线闪烁 = 0X05,
        };
        /// <summary>
        /// 边框特技
        /// </summary>
        public enum BColorEnum : int
        {
            /// <summary>
            /// 红色
            /// </summary>
            红色 = 0X8000,
            /// <summary>
            /// 绿色
            /// </summary>
            绿色 = 0X4000,
            /// <summary>
            /// 蓝色
            /// </summary>
            蓝色 = 0X2000,
            /// <summary>
            /// 黄色
            /// </summary>
            黄色 = 0XC000,
            /// <summary>
            /// 紫色
            /// </summary>
            紫色 = 0X6000,
            /// <summary>
            /// 青色
            /// </summary>
            青色 = 0XA000,
            /// <summary>
            /// 白色
            /// </summary>
            白色 = 0XE000,
        };

        /// <summary>
        /// 表盘特技
        /// </summary>
        public enum RecordName : int
        {
            /// <summary>
            /// Random is 0xC000, two high bits, while every other member fits in the low byte (0x01
            /// to 0x33), so the two ranges never overlap.
            /// </summary>
            随机 = 0XC000,
            静止显示 = 0X01,
            闪动 = 0X02,
            飘雪 = 0X03,
            向左连移 = 0X10,
            向右连移 = 0X11,
            向上连移 = 0X12,
            向下连移 = 0X13,
            向左移动 = 0X14,
            向右移动 = 0X15,
            向上移动 = 0X16,
            向下移动 = 0X17,
            向左拉幕 = 0X20,
            向右拉幕 = 0X21,
            向上拉幕 = 0X22,
            向下拉幕 = 0X23,
            左右对开 = 0X24,
            左右闭合 = 0X25,
            上下对开 = 0X26,
            上下闭合 = 0X27,
            左右百叶 = 0X28,
            上下百叶 = 0X29,
            左扇形打开 = 0X2A,
            左扇形闭合 = 0X2B,
            中扇形打开 = 0X2C,
            中扇形闭合 = 0X2D,
            /// <summary>
            /// 0x2E and 0x2F are unassigned, so the stretch values start at 0x30.
            /// </summary>
            左拉伸 = 0X30,
            右拉伸 = 0X31,
            上拉伸 = 0X32,
            下拉伸 = 0X33,
        };

        //表盘第二个字节
        //----2014-9增加扩展特技
        public enum RecordNameEx : int
        {
            /// <summary>
            /// Random keeps 0xC000. Every other member is its RecordName value with a high byte
            /// added, for example 向右连移 goes from 0x11 to 0xFF11.
            /// </summary>
            随机 = 0XC000,
            静止显示 = 0XFF01,
            闪动 = 0XFF02,
            飘雪 = 0XFF03,
            /// <summary>
            /// 向左连移A (0xFF10) and 向左连移B (0xFE10) share the low byte 0x10 and differ only in the
            /// high byte. Any code that keeps only the low byte sees the two as the same effect.
            /// </summary>
            向左连移A = 0XFF10,
            向右连移 = 0XFF11,
            向上连移 = 0XFF12,
            向下连移 = 0XFF13,
            向左移动 = 0XFF14,
            向右移动 = 0XFF15,
            向上移动 = 0XFF16,
            向下移动 = 0XFF17,
            向左连移B = 0XFE10,
            向左拉幕 = 0XFF20,
            向右拉幕 = 0XFF21,
            向上拉幕 = 0XFF22,
            向下拉幕 = 0XFF23,
            左右对开 = 0XFF24,
            左右闭合 = 0XFF25,
            上下对开 = 0XFF26,
            上下闭合 = 0XFF27,
            左右百叶 = 0XFF28,
            上下百叶 = 0XFF29,
            左扇形打开 = 0XFF2A,
            左扇形闭合 = 0XFF2B,
            中扇形打开 = 0XFF2C,
            中扇形闭合 = 0XFF2D,
            左拉伸 = 0XFF30,
            右拉伸 = 0XFF31,
            上拉伸 = 0XFF32,
            下拉伸 = 0XFF33,
        };
        /// <summary>
        /// Holds one effect together with its default speed and stop time as GetEffectInit fills
        /// them. A default-constructed value has S_Name 0, which is not a RecordNameEx member.
        /// </summary>
        [Serializable]
        public struct ResultStruct
        {
            public RecordNameEx S_Name;
            /// <summary>
            /// GetEffectInit sets speeds from 0 to 30 and stop times of either 0 or 500.
            /// </summary>
            public int S_Speed;
            public int S_StopTime;
        }       

        /// <summary>
        /// Builds the display order of RecordNameEx members. The array length comes from the number
        /// of enum names, which is 31, and the 31 stores below fill indices 0 to 30, so callers see
        /// this order rather than the declaration order. Adding an enum member without a store
        /// leaves the last slot at 0. Removing one makes the final store throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static RecordNameEx[] GetEffectList()
        {
            RecordNameEx[] infos = new RecordNameEx[Enum.GetNames(typeof(RecordNameEx)).Length];
            // Every later store pre-increments I, so the first store uses index 0 and the last
            // uses index 30.
            int I = 0;
            infos[I] = RecordNameEx.静止显示;
            // Random sits at index 1 here but last in en_GetEffectList. From index 2 onward, entry
            // i here has the same numeric value as entry i-1 there; for example, index 30 here
            // (上下百叶, 0xFF29) matches index 29 there (HorizontalBlinds).
            infos[++I] = RecordNameEx.随机;
            infos[++I] = RecordNameEx.向左连移A;
            infos[++I] = RecordNameEx.向左连移B;
            infos[++I] = RecordNameEx.闪动;
            infos[++I] = RecordNameEx.飘雪;
            infos[++I] = RecordNameEx.向上连移;
            infos[++I] = RecordNameEx.向右连移;
            infos[++I] = RecordNameEx.向下连移;
            infos[++I] = RecordNameEx.左拉伸;
            infos[++I] = RecordNameEx.右拉伸;
            infos[++I] = RecordNameEx.上拉伸;
            infos[++I] = RecordNameEx.下拉伸;
            infos[++I] = RecordNameEx.左扇形打开;
            infos[++I] = RecordNameEx.左扇形闭合;
            infos[++I] = RecordNameEx.中扇形打开;
            infos[++I] = RecordNameEx.中扇形闭合;
            infos[++I] = RecordNameEx.向左拉幕;
            infos[++I] = RecordNameEx.向右拉幕;
            infos[++I] = RecordNameEx.向上拉幕;
            infos[++I] = RecordNameEx.向下拉幕;
            infos[++I] = RecordNameEx.向左移动;
            infos[++I] = RecordNameEx.向右移动;
            infos[++I] = RecordNameEx.向上移动;
            infos[++I] = RecordNameEx.向下移动;
            // Opens and closes are interleaved by axis here (left-right open, top-bottom open,
            // then the two closes), unlike their declaration order.
            infos[++I] = RecordNameEx.左右对开;
            infos[++I] = RecordNameEx.上下对开;
            infos[++I] = RecordNameEx.左右闭合;
            infos[++I] = RecordNameEx.上下闭合;
            infos[++I] = RecordNameEx.左右百叶;
            infos[++I] = RecordNameEx.上下百叶;
            return infos;
        }
        /// <summary>
        /// 英文版
        /// </summary>
        /// <returns></returns>
        public static en_RecordNameEx[] en_GetEffectList()
        {
            // The same length rule applies as in GetEffectList: en_RecordNameEx has 31 names and
            // the method makes 31 stores, indices 0 to 30.
            en_RecordNameEx[] infos = new en_RecordNameEx[Enum.GetNames(typeof(en_RecordNameEx)).Length];
            int I = 0;
            // Slot 0 is Static. Random fills the last slot.
            infos[I] = en_RecordNameEx.Static;//0
            infos[++I] = en_RecordNameEx.ContinueLeftA;//1
            infos[++I] = en_RecordNameEx.ContinueLeftB;//2
            infos[++I] = en_RecordNameEx.Twinkles;//3
            infos[++I] = en_RecordNameEx.Snowing;//4
            infos[++I] = en_RecordNameEx.ContinueTop;//5
            infos[++I] = en_RecordNameEx.ContinueRight;//6
            infos[++I] = en_RecordNameEx.ContinueDown;//7
            infos[++I] = en_RecordNameEx.LeftStretch;//8
            infos[++I] = en_RecordNameEx.RightStretch;//9
            infos[++I] = en_RecordNameEx.TopStretch;//10
            infos[++I] = en_RecordNameEx.DownStretch;//11            
            infos[++I] = en_RecordNameEx.LeftFanShapedOpen;//12
            infos[++I] = en_RecordNameEx.LeftFanShapedClose;//13
            infos[++I] = en_RecordNameEx.MidFanShapedOpen;//14
            infos[++I] = en_RecordNameEx.MidFanShapedClose;//15
            infos[++I] = en_RecordNameEx.CurtainLeft;//16
            infos[++I] = en_RecordNameEx.CurtainRight;//17
            infos[++I] = en_RecordNameEx.CurtainTop;//18
            infos[++I] = en_RecordNameEx.CurtainDown;//19
            infos[++I] = en_RecordNameEx.MoveLeft;//20
            infos[++I] = en_RecordNameEx.MoveRight;//21
            infos[++I] = en_RecordNameEx.MoveTop;//22
            infos[++I] = en_RecordNameEx.MoveDown;//23
            infos[++I] = en_RecordNameEx.LeftRightOpen;//24
            infos[++I] = en_RecordNameEx.TopdownOpen;//25
            infos[++I] = en_RecordNameEx.LeftRightClose;//26
            infos[++I] = en_RecordNameEx.TopoDownClose;//27
            // VerticalBlinds is 0xFF28 and HorizontalBlinds is 0xFF29, the same values as 左右百叶 and
            // 上下百叶, so the two lists end in the same relative order.
            infos[++I] = en_RecordNameEx.VerticalBlinds;//28
            infos[++I] = en_RecordNameEx.HorizontalBlinds;//29
            infos[++I] = en_RecordNameEx.Random;//30
            return infos;
        }
        /// <summary>
        /// Sends each of the 31 RecordNameEx members to a helper that builds a new ResultStruct
        /// with that effect's fixed defaults. A value outside the enum matches no case and returns
        /// the zeroed struct from the first line: S_Name 0, speed 0, stop 0. Because
        /// en_RecordNameEx shares every value, an English member cast through int lands on the
        /// matching case here.
        /// </summary>
        public static ResultStruct GetEffectInit(RecordNameEx pname)
        {            
            ResultStruct _effect = new ResultStruct();
            switch (pname)
            {
                case RecordNameEx.随机:
                    _effect = IniteffectRandom();
                    break;
                case RecordNameEx.静止显示:
                    _effect = InitEffectUntilShow();
                    break;
                case RecordNameEx.闪动:
                    _effect = InitEffectFlashing();
                    break;
                case RecordNameEx.飘雪:
                    _effect = InitEffectSnowing();
                    break;
                case RecordNameEx.向左连移A:
                    _effect = InitEffectUntilLeftA();
                    break;
                case RecordNameEx.向左连移B:
                    _effect = InitEffectUntilLeftB();
                    break;
                case RecordNameEx.向右连移:
                    _effect = InitEffectUntilRight();
                    break;
                case RecordNameEx.向上连移:
                    _effect = InitEffectUntilUp();
                    break;
                case RecordNameEx.向下连移:
                    _effect = InitEffectUntilDown();
                    break;
                case RecordNameEx.向左移动:
                    _effect = InitEffectMoveLeft();
                    break;
                case RecordNameEx.向右移动:
                    _effect = InitEffectMoveRight();
                    break;
                case RecordNameEx.向上移动:
                    _effect = InitEffectMoveUp();
                    break;
                case RecordNameEx.向下移动:
                    _effect = InitEffectMoveDown();
                    break;
                case RecordNameEx.向左拉幕:
                    _effect = InitEffectCartainLeft();
                    break;
                case RecordNameEx.向右拉幕:
                    _effect = InitEffectCartainRight();
                    break;
                case RecordNameEx.向上拉幕:
                    _effect = InitEffectCartainUp();
                    break;
                case RecordNameEx.向下拉幕:
                    _effect = InitEffectCartainDown();
                    break;
                case RecordNameEx.左右对开:
                    _effect = InitEffectOffLR();
                    break;
                case RecordNameEx.左右闭合:
                    _effect = InitEffectOnLR();
                    break;
                case RecordNameEx.上下对开:
                    _effect = InitEffectOffTB();
                    break;
                case RecordNameEx.上下闭合:
                    _effect = InitEffectOnTB();
                    break;
                case RecordNameEx.左右百叶:
                    _effect = InitEffectVenLR();
                    break;
                case RecordNameEx.上下百叶:
                    _effect = InitEffectVenTB();
                    break;
                case RecordNameEx.左扇形打开:
                    _effect = InitEffectLSectorOpen();
                    break;
                case RecordNameEx.左扇形闭合:
                    _effect = InitEffectLSectorClose();
                    break;
                case RecordNameEx.中扇形打开:
                    _effect = InitEffectMSectorOpen();
                    break;
                case RecordNameEx.中扇形闭合:
                    _effect = InitEffectMSectorClose();
                    break;
                case RecordNameEx.左拉伸:
                    _effect = InitEffectTensileLeft();
                    break;
                case RecordNameEx.右拉伸:
                    _effect = InitEffectTensileRight();
                    break;
                case RecordNameEx.上拉伸:
                    _effect = InitEffectTensileUp();
                    break;
                case RecordNameEx.下拉伸:
                    _effect = InitEffectTensileDown();
                    break;
            }
            return _effect;       
        }

        /// <summary>
        /// Random and static display both use speed 0. A stop time of 500 is shared by every effect
        /// except the four continuous scrolls.
        /// </summary>
        private static ResultStruct IniteffectRandom()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.随机;
            _effect.S_Speed = 0;
            _effect.S_StopTime = 500;
            return _effect;
        }
                
        private static ResultStruct InitEffectUntilShow()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.静止显示;
            _effect.S_Speed = 0;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// Flashing has the highest default speed of any effect, 30.
        /// </summary>
        private static ResultStruct InitEffectFlashing()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.闪动;
            _effect.S_Speed = 30;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectSnowing()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.飘雪;
            _effect.S_Speed = 10;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// The continuous left scrolls A and B get identical defaults, speed 2 and stop time 0;
        /// only the four continuous scrolls have a stop time of 0.
        /// </summary>
        private static ResultStruct InitEffectUntilLeftA()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向左连移A;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 0;
            return _effect;
        }
        private static ResultStruct InitEffectUntilLeftB()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向左连移B;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 0;
            return _effect;
        }

        private static ResultStruct InitEffectUntilRight()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向右连移;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 0;
            return _effect;
        }

        /// <summary>
        /// Vertical continuous scrolls use speed 8 against 2 for horizontal ones. The same
        /// vertical-versus-horizontal split shows in moves (12 against 2), curtains (8 against 3),
        /// opens and closes (10 against 4) and stretches (12 against 1 or 2).
        /// </summary>
        private static ResultStruct InitEffectUntilUp()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向上连移;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 0;
            return _effect;
        }

        private static ResultStruct InitEffectUntilDown()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向下连移;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 0;
            return _effect;
        }

        private static ResultStruct InitEffectMoveLeft()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向左移动;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectMoveRight()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向右移动;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// Speed 12 equals the vertical stretches; only the fan effects (16) and flashing (30) are
        /// higher.
        /// </summary>
        private static ResultStruct InitEffectMoveUp()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向上移动;
            _effect.S_Speed = 12;
            _effect.S_StopTime = 500;
            return _effect;
        }
        private static ResultStruct InitEffectMoveDown()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向下移动;
            _effect.S_Speed = 12;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectCartainLeft()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向左拉幕;
            _effect.S_Speed = 3;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectCartainRight()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向右拉幕;
            _effect.S_Speed = 3;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectCartainUp()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向上拉幕;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectCartainDown()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.向下拉幕;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// Left-right open and close both use speed 4, while top-bottom open and close use 10.
        /// </summary>
        private static ResultStruct InitEffectOffLR()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左右对开;
            _effect.S_Speed = 4;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectOnLR()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左右闭合;
            _effect.S_Speed = 4;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectOffTB()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.上下对开;
            _effect.S_Speed = 10;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectOnTB()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.上下闭合;
            _effect.S_Speed = 10;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// Both blind effects share speed 8 whatever their axis, unlike the other paired effects.
        /// </summary>
        private static ResultStruct InitEffectVenLR()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左右百叶;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectVenTB()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.上下百叶;
            _effect.S_Speed = 8;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// 0x0010 is written in hex but is the plain speed 16, used by all four fan effects.
        /// </summary>
        private static ResultStruct InitEffectLSectorOpen()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左扇形打开;
            _effect.S_Speed = 0x0010;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectLSectorClose()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左扇形闭合;
            _effect.S_Speed = 0x0010;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectMSectorOpen()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.中扇形打开;
            _effect.S_Speed = 0x0010;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectMSectorClose()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.中扇形闭合;
            _effect.S_Speed = 0x0010;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// Left stretch uses speed 1 and right stretch 2. This is the only pair of opposite
        /// directions in these defaults whose speeds differ.
        /// </summary>
        private static ResultStruct InitEffectTensileLeft()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.左拉伸;
            _effect.S_Speed = 1;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectTensileRight()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.右拉伸;
            _effect.S_Speed = 2;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectTensileUp()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.上拉伸;
            _effect.S_Speed = 12;
            _effect.S_StopTime = 500;
            return _effect;
        }

        private static ResultStruct InitEffectTensileDown()
        {
            ResultStruct _effect = new ResultStruct();
            _effect.S_Name = RecordNameEx.下拉伸;
            _effect.S_Speed = 12;
            _effect.S_StopTime = 500;
            return _effect;
        }

        /// <summary>
        /// 背景特技
        /// </summary>
        public enum en_RecordNameEx : int
        {
            /// <summary>
            /// Every member has the same value as its counterpart in RecordNameEx, for example
            /// Random 0xC000 and Static 0xFF01, so the two enums convert by casting through int.
            /// ContinueLeftA and ContinueLeftB again differ only in the high byte (0xFF10 against
            /// 0xFE10).
            /// </summary>
            Random = 0XC000,
            Static = 0XFF01,
            Twinkles = 0XFF02,
            Snowing = 0XFF03,
            ContinueLeftA = 0XFF10,
            ContinueRight = 0XFF11,
            ContinueTop = 0XFF12,
            ContinueDown = 0XFF13,
            MoveLeft = 0XFF14,
            MoveRight = 0XFF15,
            MoveTop = 0XFF16,
            MoveDown = 0XFF17,
            ContinueLeftB =0XFE10,
            CurtainLeft = 0XFF20,
            CurtainRight = 0XFF21,
            CurtainTop = 0XFF22,
            CurtainDown = 0XFF23,
            LeftRightOpen = 0XFF24,
            LeftRightClose = 0XFF25,
            TopdownOpen = 0XFF26,
            TopoDownClose = 0XFF27,
            VerticalBlinds = 0XFF28,
            HorizontalBlinds = 0XFF29,
            LeftFanShapedOpen = 0XFF2A,
            LeftFanShapedClose = 0XFF2B,
            MidFanShapedOpen = 0XFF2C,
            MidFanShapedClose = 0XFF2D,
            LeftStretch = 0XFF30,
            RightStretch = 0XFF31,
            TopStretch = 0XFF32,
            DownStretch = 0XFF33,
        };

        public enum en_BDirectionEnum : int
        {
            /// <summary>
            /// Direction values use bits 8 and 9, above the codes 0x01 to 0x05 in en_BCodeEnum. An
            /// OR of the two keeps both parts readable: Anticlockwise with FourRotation gives
            /// 0x0203.
            /// </summary>
            Clockwise = 0X0100,
            Anticlockwise= 0X0200,
        };
        public enum en_BCodeEnum : int
        {
            /// <summary>
            /// Random is the single bit 0x8000 and None is 0. The remaining members are 1 to 5, the
            /// same numbers F60XGetBorderEff returns for the matching Chinese names.
            /// </summary>
            Random = 0X8000,
            None = 00,
            SingleTwinkles = 0X01,
            FourTwinkles = 0X02,
            FourRotation = 0X03,
            CircRotation = 0X04,
            SoildTwinkles = 0X05,
        };
        public enum en_BColorEnum : int
        {
            /// <summary>
            /// Red, Green and Blue are the single bits 0x8000, 0x4000 and 0x2000. Every other
            /// member is an OR of two or three of them: Yellow 0xC000 is Red with Green, and White
            /// 0xE000 has all three bits set.
            /// </summary>
            Red = 0X8000,
            Green = 0X4000,
            Blue = 0X2000,
            Yellow = 0XC000,
            Purple = 0X6000,
            Cyanogen = 0XA000,
            White = 0XE000,
        };
    }
}
