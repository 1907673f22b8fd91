/*
 * Turns a timer data entity into two kinds of display data for a 1-bit LED strip screen.
 * GetTimerBitmap draws a snapshot of the caption and the current gap between now and the entity's
 * reference time. GetTimerStruct instead builds a flag word, drawing offsets, a strip of the
 * digits 0–9 and a strip of unit labels, from which that time can be composed. GetRecordDesc
 * returns a fixed effect record for the entity. GetTimerBitmap and GetTimerStruct both store the
 * entity's parameter object in the static _TimerParaObj, and GetTimerStruct refills the static
 * _STimer, so each call replaces what the previous call left there.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace TelveNo.F60
{
    /// <summary>
    /// 提供序列化的条屏类
    /// </summary>
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 同时提供给计时器类调用的静态方法类
        /// </summary>
        public static partial class TimerCode
        {
            /// <summary>
            /// Shared result holder that every GetTimerStruct call overwrites field by field and
            /// then returns.
            /// </summary>
            private static TimerStruct _STimer = new TimerStruct();

            /// <summary>
            /// 暂定的静态特效设置
            /// </summary>
            /// <param name="pden"></param>
            /// <returns></returns>
            private static RecordDescription EffectTimer(DataEntity pden)
            {
                // Builds a fixed one-frame record keyed by the entity index; only the index
                // depends on the input, every other field is a constant.
                RecordDescription recordDesc = new RecordDescription(pden.DataEntityIndex.ToString());
                recordDesc.StarFrame = 0;
                recordDesc.RecordDescriptionScrNum = 1;
                recordDesc.EndFrame = 1;
                recordDesc.RectLeft = 0;
                recordDesc.RectTop = 0;
                recordDesc.RectRight = 1;
                recordDesc.RectBotton = 1;
                // These later assignments replace the 1 values set just above, so the record ends
                // with right and bottom at 5.
                recordDesc.RectRight = 5;
                recordDesc.RectBotton = 5;
                recordDesc.ObjOff = 0;
                recordDesc.SatrtPosX = 0;
                recordDesc.SatrtPosY = 0;
                recordDesc.RunEffect = Convert.ToUInt16(64);
                recordDesc.EffectNum = 1;
                recordDesc.RunStepx = 1;
                recordDesc.RunStepy = 0;
                recordDesc.RunSpeed = 20;
                recordDesc.StopTime = 1;
                recordDesc.RunNumb = 1;
                recordDesc.RecordDescriptionFramNum = 1;
                recordDesc.RecordDescriptionObjPara = 1;
                return recordDesc;
            }

            /// <summary>
            /// 得到计时对象的位图属性
            /// </summary>
            /// <param name="pden"></param>
            /// <param name="_pheader"></param>
            /// <param name="pshowdate"></param>
            /// <returns></returns>
            public static Bitmap GetTimerBitmap(DataEntity pden, LedFileHeader _pheader, bool pshowdate)
            {
                // A null entity or header yields no bitmap rather than an exception, so callers
                // must handle a null result.
                if (pden == null || _pheader == null)
                {
                    return null;
                }
                // Stores the header and the timer parameters in static fields shared with the rest
                // of the class; the cast assumes the entity carries timer parameters.
                _FileHeader = _pheader;
                _TimerParaObj = (DataEntityParaObj.TimerParaObj)pden.DataEntityObj;
                //计算各部分所占区域
                Size txtDataSize = pden.DataEntitySize;
                Bitmap bmpTimerText = new Bitmap(txtDataSize.Width, txtDataSize.Height);
                Brush txtBru = new SolidBrush(_TimerParaObj.S_TextColor);
                Brush tmBru = new SolidBrush(_TimerParaObj.S_TimeColor);
                // GetCharWidth results are used as {height, width}: index 0 feeds vertical layout
                // and index 1 feeds horizontal layout.
                int[] sizeTxt = new int[2] { 0, 0 };
                int[] sizeTm = new int[2] { 0, 0 };
                //计算说明文字
                if (_TimerParaObj.S_Text != string.Empty || _TimerParaObj.S_Text != "")
                {
                    // The condition is true for any caption except the empty string, since both
                    // comparisons test the same value.
                    sizeTxt = GetCharWidth(_TimerParaObj.S_Text, _TimerParaObj.S_Font);
                }
                //计算时间区域
                string sUsePzTmText = string.Empty;
                string sTmTextUnit = string.Empty;
                DateTime curTime = DateTime.Now;
                // Gap between now and the reference time; Math.Abs below makes a past and a future
                // reference produce the same positive figures.
                TimeSpan tSpace = curTime - _TimerParaObj.S_CurTime;
                if (_TimerParaObj.S_ShowDate)
                {
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        sTmTextUnit = _TimerParaObj.S_StrDate;
                    }
                    // With days shown, the days field takes the whole days and the later fields
                    // show only what is left over.
                    sUsePzTmText += Math.Abs(tSpace.Days) + sTmTextUnit;
                }
                if (_TimerParaObj.S_ShowH)
                {
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        sTmTextUnit = _TimerParaObj.S_StrH;
                    }
                    // When days are shown the hour field is the 0–23 component, otherwise it is
                    // the full hour count, e.g. 1 day 2 h 40 min gives 26 h (floored if minutes or
                    // seconds follow, rounded if not).
                    if (_TimerParaObj.S_ShowDate)
                    {
                        sUsePzTmText += Math.Abs(tSpace.Hours) + sTmTextUnit;
                    }
                    else
                    {
                        // Without a day field the hour total is shown in full, so spans beyond 24
                        // hours are not wrapped. When minutes or seconds are also shown the hour
                        // total is truncated, since they carry the remainder.
                        sUsePzTmText += ((_TimerParaObj.S_ShowM || _TimerParaObj.S_ShowS) ? Math.Floor(Math.Abs(tSpace.TotalHours)) : Math.Round(Math.Abs(tSpace.TotalHours))) + sTmTextUnit;
                    }
                }
                if (_TimerParaObj.S_ShowM)
                {
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        sTmTextUnit = _TimerParaObj.S_StrM;
                    }
                    if (_TimerParaObj.S_ShowH)
                    {
                        sUsePzTmText += Math.Abs(tSpace.Minutes) + sTmTextUnit;
                    }
                    else if (!_TimerParaObj.S_ShowDate && !_TimerParaObj.S_ShowH)
                    {
                        // Only minutes are the largest unit here, so the total minutes are shown;
                        // e.g. 1 h 30 min 20 s gives 90 with seconds shown.
                        sUsePzTmText += (_TimerParaObj.S_ShowS ? Math.Floor(Math.Abs(tSpace.TotalMinutes)) : Math.Round(Math.Abs(tSpace.TotalMinutes))) + sTmTextUnit;
                    }
                    else
                    {
                        // Days and minutes but no hours: the hours fold into minutes, e.g. 1 day 2
                        // h 30 min gives days 1 and minutes 150.
                        sUsePzTmText += (Math.Abs(tSpace.Minutes) + Math.Abs(tSpace.Hours) * 60) + sTmTextUnit;
                    }
                }
                if (_TimerParaObj.S_ShowS)
                {
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        sTmTextUnit = _TimerParaObj.S_StrS;
                    }
                    // Seconds are shown as the 0–59 component only when minutes already carry the
                    // larger part.
                    if (_TimerParaObj.S_ShowM)
                    {
                        sUsePzTmText += Math.Abs(tSpace.Seconds) + sTmTextUnit;
                    }
                    else if (_TimerParaObj.S_ShowH)
                    {
                        // Hours shown without minutes: minutes fold into seconds, e.g. 2 h 3 min 5
                        // s gives 2 h and 185 s.
                        sUsePzTmText += (Math.Abs(tSpace.Seconds) + Math.Abs(tSpace.Minutes) * 60) + sTmTextUnit;
                    }
                    else if (_TimerParaObj.S_ShowDate)
                    {
                        sUsePzTmText += (Math.Abs(tSpace.Seconds) + Math.Abs(tSpace.Hours) * 3600) + sTmTextUnit;
                    }
                    else
                    {
                        // Seconds alone: the whole span as rounded total seconds.
                        sUsePzTmText += Math.Round(Math.Abs(tSpace.TotalSeconds)) + sTmTextUnit;
                    }
                }
                // Measures the finished time text, digits plus units, so the layout below matches
                // what is drawn.
                sizeTm = GetCharWidth(sUsePzTmText, _TimerParaObj.S_Font);

                //绘制时间范围
                int startFrm = 0;
                // Multi-line mode stacks the caption above the time; otherwise both sit on one row
                // with the time to the right.
                if (_TimerParaObj.S_IsMuli)
                {
                    // The bitmap is widened when the caption or the time text is wider than the
                    // entity area, but its height stays the area height.
                    txtDataSize = new Size(Math.Max(txtDataSize.Width, Math.Max(sizeTxt[1], sizeTm[1])), txtDataSize.Height);
                    bmpTimerText = new Bitmap(txtDataSize.Width, txtDataSize.Height);
                    Graphics graInTimer = Graphics.FromImage(bmpTimerText);
                    // Single-bit grid-fit rendering leaves no anti-aliased grey pixels, matching
                    // the 1-bit dot matrix described below.
                    graInTimer.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    graInTimer.Clear(Color.Black);
                    //条屏结构说明：1像素单色点阵，字节对齐，字节顺序为高位在前，FLASH地址存储LOGO,存储地址0x800;
                    //条屏区域，同一个分割条屏对象只能为同一个特效，同一个条屏区域可存储多个分割区域;//== 下面开始处理计时的数据
                    if (_TimerParaObj.S_Text != string.Empty || _TimerParaObj.S_Text != "")
                    {
                        // Splits the spare height into three equal gaps, above, between and below;
                        // e.g. height 32 with caption and time both 12 gives gap 2, caption at y=2
                        // and time at y=16.
                        startFrm = (pden.DataEntitySize.Height - (sizeTxt[0] + sizeTm[0])) / 3;
                        graInTimer.DrawString(_TimerParaObj.S_Text, _TimerParaObj.S_Font, txtBru, new Point(0, startFrm), StringFormat.GenericTypographic);
                        // When pshowdate is false the time text is still measured and used for
                        // sizing but not drawn.
                        if (pshowdate)
                        {
                            graInTimer.DrawString(sUsePzTmText, _TimerParaObj.S_Font, tmBru, new Point(0, startFrm * 2 + sizeTxt[0]), StringFormat.GenericTypographic);
                        }
                    }
                    else
                    {
                        // Without a caption the time row is centred vertically: (area height −
                        // time height) / 2.
                        startFrm = (pden.DataEntitySize.Height - (sizeTm[0])) / 2;
                        if (pshowdate)
                        {
                            graInTimer.DrawString(sUsePzTmText, _TimerParaObj.S_Font, tmBru, new Point(0, startFrm), StringFormat.GenericTypographic);
                        }
                    }
                    graInTimer.Dispose();
                }
                else
                {
                    // On one row the needed width is caption width plus time width.
                    txtDataSize = new Size(Math.Max(txtDataSize.Width, sizeTxt[1] + sizeTm[1]), txtDataSize.Height);
                    bmpTimerText = new Bitmap(txtDataSize.Width, txtDataSize.Height);
                    Graphics graInTimer = Graphics.FromImage(bmpTimerText);
                    graInTimer.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    graInTimer.Clear(Color.Black);
                    //条屏结构说明：1像素单色点阵，字节对齐，字节顺序为高位在前，FLASH地址存储LOGO,存储地址0x800;
                    //条屏区域，同一个分割条屏对象只能为同一个特效，同一个条屏区域可存储多个分割区域;//== 下面开始处理计时的数据
                    startFrm = (pden.DataEntitySize.Height - Math.Max(sizeTxt[0], sizeTm[0])) / 2;
                    // Both items share the top offset computed above, which centres the taller of
                    // the two within the area height.
                    if (_TimerParaObj.S_Text != string.Empty || _TimerParaObj.S_Text != "")
                    {
                        graInTimer.DrawString(_TimerParaObj.S_Text, _TimerParaObj.S_Font, txtBru, new Point(0, startFrm), StringFormat.GenericTypographic);
                    }
                    if (pshowdate)
                    {
                        // The time starts right where the caption's measured width ends.
                        graInTimer.DrawString(sUsePzTmText, _TimerParaObj.S_Font, tmBru, new Point(sizeTxt[1], startFrm), StringFormat.GenericTypographic);
                    }
                    graInTimer.Dispose();
                }
                // The brushes are released only after both drawing branches finish with them.
                txtBru.Dispose();
                tmBru.Dispose();
                return bmpTimerText;
            }

            /// <summary>
            /// 得到计时对象的电子时钟图象
            /// </summary>
            /// <param name="pden"></param>
            /// <returns></returns>
            public static Object GetRecordDesc(DataEntity pden)
            {
                Object recordDesc = EffectTimer(pden);
                return recordDesc;
            }

            /// <summary>
            /// 将一个数据对象转换为TimerStruct结构
            /// </summary>
            /// <param name="pden"></param>
            /// <returns></returns>
            public static TimerStruct GetTimerStruct(DataEntity pden)
            {
                // Each call overwrites the shared _STimer fields and also replaces _TimerParaObj.
                _STimer.TimerIndex = pden.DataEntityIndex.ToString();
                _TimerParaObj = (DataEntityParaObj.TimerParaObj)pden.DataEntityObj;
                if (_TimerParaObj.S_IsMuli)//是否支持多行显示.原先是通过区分说明文字是否只有一行来区判断，这样会导致只有在说明区域只有一行的时候才支持多行显示。
                {
                    // Bit 15 (32768) of S_Mark marks multi-line layout; the other flags are ORed
                    // in below.
                    _STimer.S_Mark = 32768;
                }
                else
                {
                    _STimer.S_Mark = 0;
                }
                //计时对齐方式:0为靠左对齐
                switch (_TimerParaObj.S_Align)
                {
                    // Alignment 0, and any value other than 1 or 2, adds no bits; 1 sets 16384 and
                    // 2 sets 8192. For example multi-line, alignment 1, with hours, minutes and
                    // seconds gives 32768+16384+2048+1024+512 = 52736.
                    case 0:
                        break;
                    case 1:
                        _STimer.S_Mark = (ushort)(_STimer.S_Mark | 16384);
                        break;
                    case 2:
                        _STimer.S_Mark = (ushort)(_STimer.S_Mark | 8192);
                        break;
                }
                //计算各部分所占区域
                int[] sizeTxt = new int[2] { 0, 0 };
                int[] sizeTm = new int[2] { 0, 0 };
                if (_TimerParaObj.S_Text != string.Empty || _TimerParaObj.S_Text != "")
                {
                    sizeTxt = GetCharWidth(_TimerParaObj.S_Text, _TimerParaObj.S_Font);
                }
                //计算时间区域
                string sUsePzTmText = string.Empty;
                // Goes up by one for each unit label added and back down by one for each label
                // drawn into the unit strip.
                int tmUnitNum = 0;
                // One label width per unit in the order day, hour, minute, second; a slot stays 0
                // when that unit or units in general are not shown.
                _STimer.S_TextWidth = new ushort[4] { 0, 0, 0, 0 };//初始化计时对象宽度;
                // Fixed reference moment, so S_Interval is the distance from this moment to
                // S_CurTime and does not depend on when the call runs.
                DateTime curTime = new DateTime(2000, 1, 1, 0, 0, 0);

                TimeSpan tSpace = curTime - _TimerParaObj.S_CurTime;
                if (_TimerParaObj.S_ShowDate)
                {
                    // Unit flags: day 4096, hour 2048, minute 1024, second 512. They are set
                    // whether or not unit labels are shown.
                    _STimer.S_Mark = (ushort)(_STimer.S_Mark | 4096);
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        tmUnitNum++;//统计单位数量
                        sUsePzTmText += _TimerParaObj.S_StrDate;
                        _STimer.S_TextWidth[0] = Convert.ToUInt16(GetCharWidth(_TimerParaObj.S_StrDate, _TimerParaObj.S_Font)[1]);
                    }
                }
                if (_TimerParaObj.S_ShowH)
                {
                    _STimer.S_Mark = (ushort)(_STimer.S_Mark | 2048);
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        tmUnitNum++;//统计单位数量
                        sUsePzTmText += _TimerParaObj.S_StrH;
                        _STimer.S_TextWidth[1] = Convert.ToUInt16(GetCharWidth(_TimerParaObj.S_StrH, _TimerParaObj.S_Font)[1]);
                    }
                }
                if (_TimerParaObj.S_ShowM)
                {
                    _STimer.S_Mark = (ushort)(_STimer.S_Mark | 1024);
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        tmUnitNum++;//统计单位数量
                        sUsePzTmText += _TimerParaObj.S_StrM;
                        _STimer.S_TextWidth[2] = Convert.ToUInt16(GetCharWidth(_TimerParaObj.S_StrM, _TimerParaObj.S_Font)[1]);
                    }
                }
                if (_TimerParaObj.S_ShowS)
                {
                    _STimer.S_Mark = (ushort)(_STimer.S_Mark | 512);
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        tmUnitNum++;//统计单位数量
                        sUsePzTmText += _TimerParaObj.S_StrS;
                        _STimer.S_TextWidth[3] = Convert.ToUInt16(GetCharWidth(_TimerParaObj.S_StrS, _TimerParaObj.S_Font)[1]);
                    }
                }
                // Here the measured text holds only the unit labels and no digits, so sizeTm gives
                // the label height used for the unit strip.
                sizeTm = GetCharWidth(sUsePzTmText, _TimerParaObj.S_Font);

                //绘制时间范围
                int startFrm = 0;
                if (_TimerParaObj.S_IsMuli)
                {
                    if (_TimerParaObj.S_Text != string.Empty || _TimerParaObj.S_Text != "")
                    {
                        // Same three-gap split as the bitmap path, but clamped at zero, then moved
                        // down past the caption to the top of the time row.
                        startFrm = (pden.DataEntitySize.Height - (sizeTxt[0] + sizeTm[0])) / 3;
                        if (startFrm < 0) startFrm = 0;
                        startFrm = startFrm * 2 + sizeTxt[0];
                    }
                    else
                    {
                        // Without a caption the time row is centred, also clamped at zero.
                        startFrm = (pden.DataEntitySize.Height - (sizeTm[0])) / 2;
                        if (startFrm < 0) startFrm = 0;
                    }
                    _STimer.S_ToLeft = 0;
                    // Both paths above clamp the gap at zero, so a caption and time taller than
                    // the area never give a negative value to Convert.ToUInt16.
                    _STimer.S_ToTop = Convert.ToUInt16(startFrm);
                }
                else
                {
                    startFrm = (pden.DataEntitySize.Height - Math.Max(sizeTxt[0], sizeTm[0])) / 2;
                    if (startFrm < 0) startFrm = 0;
                    // On one row the time starts after the caption, so the left offset is the
                    // caption width.
                    _STimer.S_ToLeft = Convert.ToUInt16(sizeTxt[1]);
                    _STimer.S_ToTop = Convert.ToUInt16(startFrm);
                }
                // The width and height of "0" become the cell size for every digit in the strip.
                sizeTxt = GetCharWidth("0", _TimerParaObj.S_Font);
                _STimer.S_DigitalWidth = Convert.ToUInt16(sizeTxt[1]);
                _STimer.S_DigitalHeight = Convert.ToUInt16(sizeTxt[0]);
                // Convert.ToUInt32 rounds the absolute seconds and throws if the span exceeds the
                // UInt32 range.
                _STimer.S_Interval = Convert.ToUInt32(Math.Abs(tSpace.TotalSeconds));
                _STimer.S_Data = new ArrayList();
                Brush tmBru = new SolidBrush(_TimerParaObj.S_TimeColor);
                // One row of ten cells, each one digit width wide, holding 0–9 so digit d sits at
                // x = d × digit width.
                Bitmap bmpTimer = new Bitmap(sizeTxt[1] * 10, sizeTxt[0]);
                Graphics graInTimer = Graphics.FromImage(bmpTimer);
                graInTimer.Clear(Color.Black);
                for (int i = 0; i < 10; i++)
                {
                    graInTimer.DrawString(i.ToString(), _TimerParaObj.S_Font, tmBru, new Point(i * sizeTxt[1], 0), StringFormat.GenericTypographic);
                }
                graInTimer.Dispose();
                // The digit strip is always the first S_Data entry.
                _STimer.S_Data.Add(GetBitmapByte(bmpTimer));

                //暂时先定义用于分隔的文字
                int tmUnitTotalWidth = _STimer.S_TextWidth[0] + _STimer.S_TextWidth[1] + _STimer.S_TextWidth[2] + _STimer.S_TextWidth[3];
                // The unit strip is built only when at least one label width is non-zero, so
                // S_Data holds one or two entries.
                if (tmUnitTotalWidth > 0)
                {
                    Bitmap bmpTimerUnit = new Bitmap(tmUnitTotalWidth, sizeTm[0]);
                    Graphics graInTmUnit = Graphics.FromImage(bmpTimerUnit);
                    graInTmUnit.Clear(Color.Black);
                    if (_TimerParaObj.S_ShowUnit)
                    {
                        if (_TimerParaObj.S_ShowDate)
                        {
                            // Each label is drawn at the total width minus its own width and the
                            // widths after it, which is the sum of the widths before it; widths
                            // 12, 10, 10, 8 place day at 0, hour at 12, minute at 22 and second at
                            // 32.
                            graInTmUnit.DrawString(_TimerParaObj.S_StrDate, _TimerParaObj.S_Font, tmBru, new Point(tmUnitTotalWidth - (_STimer.S_TextWidth[0] + _STimer.S_TextWidth[1] + _STimer.S_TextWidth[2] + _STimer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            tmUnitNum--;
                        }
                        if (_TimerParaObj.S_ShowH)
                        {
                            graInTmUnit.DrawString(_TimerParaObj.S_StrH, _TimerParaObj.S_Font, tmBru, new Point(tmUnitTotalWidth - (_STimer.S_TextWidth[1] + _STimer.S_TextWidth[2] + _STimer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            tmUnitNum--;
                        }
                        if (_TimerParaObj.S_ShowM)
                        {
                            graInTmUnit.DrawString(_TimerParaObj.S_StrM, _TimerParaObj.S_Font, tmBru, new Point(tmUnitTotalWidth - (_STimer.S_TextWidth[2] + _STimer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            tmUnitNum--;
                        }
                        if (_TimerParaObj.S_ShowS)
                        {
                            graInTmUnit.DrawString(_TimerParaObj.S_StrS, _TimerParaObj.S_Font, tmBru, new Point(tmUnitTotalWidth - (_STimer.S_TextWidth[3]), 0), StringFormat.GenericTypographic);
                            tmUnitNum--;
                        }


                    }
                    graInTmUnit.Dispose();
                    // The unit strip is the second S_Data entry and is converted before its bitmap
                    // is disposed.
                    _STimer.S_Data.Add(GetBitmapByte(bmpTimerUnit));
                    bmpTimerUnit.Dispose();
                }
                tmBru.Dispose();
                bmpTimer.Dispose();

                // Returns the shared holder, which the next call to this method will overwrite.
                return _STimer;
            }
        }

    }
}
