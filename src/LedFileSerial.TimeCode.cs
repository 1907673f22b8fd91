/*
 * Renders the fixed text of a date, weekday and time display onto a black bitmap: the separators,
 * unit characters, the "20" year prefix and "星期". It leaves the digit and weekday cells blank and
 * records their coordinates in the shared _STime record. GetTimeBitmap parses a comma-separated
 * settings string from the DataEntity and measures cells with UserAPI.GetSizeByFont. It renders
 * the digits 0–9, plus seven weekday glyphs when a week format is chosen, into _STime.S_Data
 * through GetBitmapByte, and sets flag bits in S_IsEnable. It then lays out up to three rows,
 * stacked when field 0 is "多行显示" and side by side otherwise. Each call also overwrites the static
 * _FileHeader, so both statics hold the values of the latest call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;

namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 时间信息序列化结构
        /// </summary>
        public static partial class TimeCode
        {
            /// <summary>
            /// 根据信息得到时间Bitmap
            /// </summary>
            /// <param name="pden">DataEntity</param>
            /// <param name="_pheader">LedFileHeader</param>
            /// <returns>Bitmap</returns>
            public static Bitmap GetTimeBitmap( DataEntity pden, LedFileHeader _pheader )
            {
                // Either argument being null returns null before any shared state is touched, so
                // _FileHeader and _STime keep the values of the previous successful call.
                if ( pden == null || _pheader == null )
                {
                    return null;
                }
                // _FileHeader is assigned first and unconditionally, before any parsing that could
                // throw, so a call that fails later still replaces the stored header.
                _FileHeader = _pheader;
                Size _despz = pden.DataEntitySize;
                // This first bitmap only gives the method a value to hold; both the multi-line and
                // single-line branches assign a new, content-sized bitmap to _imagec before it is
                // returned.
                Bitmap _imagec = new Bitmap( _despz.Width, _despz.Height );
                string _sdata = pden.DataEntityStr.ToString( );
                // The settings string must yield at least six comma-separated fields. Field 0 is
                // the layout mode, fields 1–3 are the date, week and time format names (empty
                // means the row is absent), field 4 is an integer spacing and field 5 is a colour
                // index. Fewer fields throw IndexOutOfRangeException, and a non-numeric field 4
                // makes Convert.ToInt32 throw FormatException.
                string[ ] _sstrs = _sdata.Split( new char[ ] { ',' } );
                // _fsizesv holds the horizontal extent of the date, week and time rows (indices 0,
                // 1, 2), filled by the format switches below. _fsizesh holds each row's height,
                // which starts at the font line height and is zeroed for rows that are absent or
                // unrecognised.
                float[ ] _fsizesv = new float[ 3 ];
                float[ ] _fsizesh = new float[ 3 ];
                // _intspace is the extra vertical gap the multi-line layout adds between rows. It
                // is added twice to the total height and once per row boundary when the rows are
                // placed.
                int _intspace = Convert.ToInt32( _sstrs[ 4 ] );
                Font _font = pden.DataEntityFont;

                // The record is rebuilt from scratch each call: glyph list emptied, 13 coordinate
                // slots zeroed and all enable bits cleared. Results from an earlier call therefore
                // never leak into this one, except the week cell size, which is only written when
                // a week format matches.
                _STime.S_Data = new ArrayList( );
                // Slot layout used throughout: indices 0–1, 2–3 and 4–5 are the three two-digit
                // date fields, 6 is the weekday cell, and 7–8, 9–10 and 11–12 are the three
                // two-digit time fields. Slots for rows that are not drawn stay at 0.
                _STime.S_StartPosX = new ushort[ 13 ];
                _STime.S_StartPosY = new ushort[ 13 ];
                _STime.S_IsEnable = 0x00;
                _STime.S_TimeDiff = 0x00;
                Brush _strokecolor = null;
                // The code uses the returned array by index. [0] is the cell and row height, [2]
                // the width of one digit cell, and [1] the advance of one CJK character. [3], [4]
                // and [5] are the advances after '/', '-' and '.'. [6] is the colon advance in the
                // multi-line time formats, while the single-line branch uses [5] for the colon.
                int[ ] _intdisp = UserAPI.GetSizeByFont( _font );
                _fsizesh[ 0 ] = _intdisp[ 0 ];
                _fsizesh[ 1 ] = _intdisp[ 0 ];
                _fsizesh[ 2 ] = _intdisp[ 0 ];
                // Every digit glyph bitmap is [2] wide and [0] high. Convert.ToUInt16 throws
                // OverflowException if either value is negative or above 65535.
                _STime.S_NumbWidth = Convert.ToUInt16( _intdisp[ 2 ] );
                _STime.S_NumbHeight = Convert.ToUInt16( _intdisp[ 0 ] );
                int _intwidth = 0;
                int _intheight = 0;
                // Multi-line height is the sum of present row heights plus two spacings, counted
                // even when fewer rows exist. Example: [0]=16, all three rows present, spacing 2
                // gives 16+16+16+2*2 = 52. With only the date row it is 16+0+0+4 = 20.
                if ( _sstrs[ 0 ] == "多行显示" )
                {
                    if ( _sstrs[ 1 ] == "" )
                    {
                        _fsizesh[ 0 ] = 0;
                    }
                    if ( _sstrs[ 2 ] == "" )
                    {
                        _fsizesh[ 1 ] = 0;
                    }
                    if ( _sstrs[ 3 ] == "" )
                    {
                        _fsizesh[ 2 ] = 0;
                    }
                    // Only emptiness is checked here. A non-empty but unrecognised format still
                    // counts its height now, even though the switches below later zero its
                    // _fsizesh entry.
                    _intwidth = Convert.ToInt32( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fsizesh[ 2 ] + _intspace * 2 );
                }
                else
                {
                    // In single-line mode every row shares one line, so the height is the largest
                    // of the three. All entries equal [0] at this point, so the result is simply
                    // the line height.
                    float _flmax = Math.Max( _fsizesh[ 0 ], _fsizesh[ 1 ] );
                    _flmax = Math.Max( _flmax, _fsizesh[ 2 ] );
                    _intwidth = Convert.ToInt32( _flmax );
                }

                // _intheight is the vertical padding unit. Leftover height is split into one share
                // more than the number of present rows: four for three rows, three for two, two
                // otherwise, including single-line mode. Example: control height 64, _intwidth 52,
                // three rows gives (64-52)/4 = 3.
                if ( _sstrs[ 1 ] != "" && _sstrs[ 2 ] != "" && _sstrs[ 3 ] != "" && _sstrs[ 0 ] == "多行显示" )
                {
                    _intheight = ( _despz.Height - _intwidth ) / 4;
                }
                else if ( ( ( _sstrs[ 1 ] != "" && _sstrs[ 2 ] != "" ) || ( _sstrs[ 2 ] != "" && _sstrs[ 3 ] != "" ) ||
                        ( _sstrs[ 1 ] != "" && _sstrs[ 3 ] != "" ) ) && _sstrs[ 0 ] == "多行显示" )
                {
                    // Exactly two non-empty rows in multi-line mode fall here, because the
                    // three-row case was taken by the branch above.
                    _intheight = ( _despz.Height - _intwidth ) / 3;
                }
                else
                {
                    _intheight = ( _despz.Height - _intwidth ) / 2;
                }
                // When the content is taller than the control, integer division yields a negative
                // share. It is clamped to 0 so rows start at the top edge instead of above it.
                if ( _intheight < 0 )
                {
                    _intheight = 0;
                }
                // From here on _intwidth is the height of the returned bitmap. It is never smaller
                // than the control height, so the padding computed above can fill the extra space.
                if ( _intwidth < _despz.Height )
                {
                    _intwidth = _despz.Height;
                }
                #region 保存数字Bitmap
                // One reusable canvas the size of a digit cell. The ten digits are drawn in turn
                // and their bytes appended, so S_Data entries 0–9 are always the glyphs for 0–9 in
                // order.
                Bitmap _imagew = new Bitmap( _STime.S_NumbWidth, _STime.S_NumbHeight );
                Graphics _graw = Graphics.FromImage( _imagew );
                // SingleBitPerPixelGridFit renders text without anti-aliasing, so every pixel is
                // either background black or the full stroke colour. There are no intermediate
                // shades for the byte conversion to handle.
                _graw.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                // The colour comes from field 5 through UserAPI.IndexToColor. The same brush is
                // used for the digit and weekday glyphs, so the stored glyphs and the static text
                // share one colour.
                _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                for ( int i = 0; i < 10; ++i )
                {
                    // The canvas is cleared before each digit because DrawString only paints over
                    // what is already there; without the clear, each glyph would contain every
                    // earlier digit.
                    _graw.Clear( Color.Black );
                    _graw.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    // StringFormat.GenericTypographic drops GDI+'s default padding around the
                    // text, so the glyph starts at the cell's left edge and matches the [2]-wide
                    // slots recorded later.
                    _graw.DrawString( i.ToString( ), _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                    _STime.S_Data.Add( GetBitmapByte( _imagew ) );
                }

                _graw.Dispose( );
                _imagew.Dispose( );
                #endregion
                // Each date format sets the row width from character advances and sets the top
                // three bits (0xE0) of S_IsEnable. Example with [1]=16, [2]=8: "YYYY年MM月DD日" is
                // three CJK advances plus eight digit cells, 16*3 + 8*8 = 112. "YY年MM月DD日" drops
                // two digit cells, giving 96.
                switch ( _sstrs[ 1 ] )
                {
                    case "YYYY年MM月DD日":
                        _fsizesv[ 0 ] = _intdisp[ 1 ] * 3 + _intdisp[ 2 ] * 8;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    case "YY年MM月DD日":
                        _fsizesv[ 0 ] = _intdisp[ 1 ] * 3 + _intdisp[ 2 ] * 6;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    case "MM/DD/YYYY":
                        // Slash-separated formats count two '/' advances ([3]) and eight digit
                        // cells, because the "20" prefix is drawn as static text but still
                        // occupies two cells.
                        _fsizesv[ 0 ] = _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 8;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    case "YYYY/MM/DD":
                        _fsizesv[ 0 ] = _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 8;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    case "YYYY-MM-DD":
                        _fsizesv[ 0 ] = _intdisp[ 4 ] * 2 + _intdisp[ 2 ] * 8;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    case "YY.MM.DD":
                        _fsizesv[ 0 ] = _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 6;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0xE0 );
                        break;
                    // An empty or unrecognised date format zeroes both the row width and the row
                    // height and clears the top three bits with 0x1F, leaving the week and time
                    // bits untouched.
                    default:
                        _fsizesv[ 0 ] = 0;
                        _fsizesh[ 0 ] = 0;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable & 0x1F );
                        break;
                }
                // The week switch adds seven glyph bitmaps only when a known format matches.
                // Entries 10–16 of S_Data exist only in that case and run Sunday to Saturday,
                // right after the ten digits.
                switch ( _sstrs[ 2 ] )
                {
                    case "星期X":
                        // The weekday row is "星期" plus one weekday character, three CJK advances
                        // wide, and the per-day glyph cell is exactly one CJK advance ([1]) by the
                        // line height ([0]).
                        _fsizesv[ 1 ] = _intdisp[ 1 ] * 3;
                        _STime.S_WeekWidth = Convert.ToUInt16( _intdisp[ 1 ] );
                        _STime.S_WeekHeight = Convert.ToUInt16( _intdisp[ 0 ] );
                        Bitmap _imageweek = new Bitmap( _STime.S_WeekWidth, _STime.S_WeekHeight );
                        Graphics _graweek = Graphics.FromImage( _imageweek );
                        _graweek.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        _graweek.Clear( Color.Black );
                        // Sunday is drawn first, so the glyph index for a day equals its position
                        // in a Sunday-first week (0 for Sunday through 6 for Saturday) counted
                        // from entry 10.
                        _graweek.DrawString( "日", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "一", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "二", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "三", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "四", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "五", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Clear( Color.Black );
                        _graweek.DrawString( "六", _font, _strokecolor, new PointF( 0, 0 ), StringFormat.GenericTypographic );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek ) );

                        _graweek.Dispose( );
                        _imageweek.Dispose( );
                        // Bit 0x10 marks a weekday format. The same bit is set for both the
                        // Chinese and English formats, so the flag alone does not tell which glyph
                        // size S_WeekWidth holds.
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x10 );
                        break;
                    case "Mon":
                        // English day names use a cell three digit widths wide, and that cell is
                        // the whole row width. Unlike "星期X", no static prefix is drawn, so slot 6
                        // is the row's left edge.
                        _fsizesv[ 1 ] = _intdisp[ 2 ] * 3;
                        _STime.S_WeekWidth = Convert.ToUInt16( _intdisp[ 2 ] * 3 );
                        _STime.S_WeekHeight = Convert.ToUInt16( _intdisp[ 0 ] );
                        Bitmap _imageweek_en = new Bitmap( _STime.S_WeekWidth, _STime.S_WeekHeight );
                        Graphics _graweek_en = Graphics.FromImage( _imageweek_en );
                        _graweek_en.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        _graweek_en.Clear( Color.Black );
                        // These names are drawn without GenericTypographic, so GDI+ adds its
                        // default padding. The origin is shifted left by 10% of the cell width and
                        // down by 10% of its height. Example: with [2]=8 and [0]=16 the cell is
                        // 24×16 and the origin is (-2.4, 1.6).
                        _graweek_en.DrawString( "Sun", _font, _strokecolor, new PointF( - ( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Mon", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Tue", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Wed", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Thu", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Fri", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Clear( Color.Black );
                        _graweek_en.DrawString( "Sat", _font, _strokecolor, new PointF( -( _STime.S_WeekWidth * 0.1f ), _STime.S_WeekHeight * 0.1f ) );
                        _STime.S_Data.Add( GetBitmapByte( _imageweek_en ) );
                        _graweek_en.Dispose( );
                        _imageweek_en.Dispose( );
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x10 );
                        break;
                    // An empty or unrecognised week format zeroes the row's width and height and
                    // clears only bit 0x10 (mask 0xEF). No weekday glyphs are added, so S_Data
                    // then holds only the ten digits.
                    default:
                        _fsizesv[ 1 ] = 0;
                        _fsizesh[ 1 ] = 0;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable & 0xEF );
                        break;
                }
                // The traditional "時" and simplified "时" spellings share a case, so their widths
                // and flag bits are identical. Seconds formats set 0x0E and hour-minute formats
                // set 0x0C, both within the low nibble that the default case clears with 0xF1.
                switch ( _sstrs[ 3 ] )
                {
                    case "HH時mm分ss秒":
                    case "HH时mm分ss秒":
                        // Three CJK unit characters plus six digit cells. Example with [1]=16,
                        // [2]=8: 16*3 + 8*6 = 96.
                        _fsizesv[ 2 ] = _intdisp[ 1 ] * 3 + _intdisp[ 2 ] * 6;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x0E );
                        break;
                    case "HH時mm分":
                    case "HH时mm分":
                        _fsizesv[ 2 ] = _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x0C );
                        break;
                    case "HH:mm:ss":
                        // Colon formats measure separators with [6]. "HH:mm:ss" counts two colons
                        // and six digit cells, for example 2*4 + 6*8 = 56 when [6]=4.
                        _fsizesv[ 2 ] = _intdisp[ 6 ] * 2 + _intdisp[ 2 ] * 6;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x0E );
                        break;
                    case "HH:mm":
                        // One colon plus four digit cells; with [6]=4 and [2]=8 that is 4 + 32 =
                        // 36.
                        _fsizesv[ 2 ] = _intdisp[ 6 ] + _intdisp[ 2 ] * 4;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable | 0x0C );
                        break;
                    default:
                        _fsizesv[ 2 ] = 0;
                        _fsizesh[ 2 ] = 0;
                        _STime.S_IsEnable = ( byte )( _STime.S_IsEnable & 0xF1 );
                        break;
                }
                // Multi-line mode stacks date, weekday and time vertically and centres each row
                // horizontally inside the widest row.
                if ( _sstrs[ 0 ] == "多行显示" )
                {
                    float _fsizee = Math.Max( _fsizesv[ 0 ], _fsizesv[ 1 ] );
                    _fsizee = Math.Max( _fsizee, _fsizesv[ 2 ] );
                    // The canvas is the widest row plus 0.4 of a digit cell, by the computed full
                    // height. Example: widths 112, 48 and 96 with [2]=8 give 112 + 3.2 = 115.2,
                    // which Convert.ToInt32 rounds to 115.
                    _imagec = new Bitmap( Convert.ToInt32( _fsizee + _intdisp[ 2 ] * 0.4f ), _intwidth );
                    Graphics _graph = Graphics.FromImage( _imagec );
                    _graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    _graph.Clear( Color.Black );
                    // This setting affects shapes, not text, so the text hint set just above still
                    // governs every DrawString on this canvas.
                    _graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    if ( _sstrs[ 1 ] != "" )
                    {
                        // The date row sits one padding unit from the top. _fpx centres it:
                        // (widest − date width) / 2, which is 0 when the date is the widest row.
                        float _fpy = _intheight;
                        float _fpx = ( _fsizee - _fsizesv[ 0 ] ) / 2f;
                        // A new brush is created for each row. Only the last one assigned reaches
                        // the Dispose call at the end of the method.
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        switch ( _sstrs[ 1 ] )
                        {
                            case "YYYY年MM月DD日":
                                // Only the fixed characters are drawn. The two leading year digits
                                // are painted as the literal "20", and the remaining year, month
                                // and day digits are left for slots 0–5. Example with _fpx 0,
                                // [1]=16, [2]=8: "20" at 0, 年 at 32, 月 at 64, 日 at 96.
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( _fpx, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "年", _font, _strokecolor, new PointF( _fpx + _intdisp[ 2 ] * 4, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "月", _font, _strokecolor, new PointF( _fpx + _intdisp[ 1 ] + _intdisp[ 2 ] * 6, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "日", _font, _strokecolor, new PointF( _fpx + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 8, _fpy ), StringFormat.GenericTypographic );
                                // Each slot pair is two adjacent digit cells just before its unit
                                // character. Continuing the example: slots 0 and 1 at 16 and 24
                                // (after "20"), 2 and 3 at 48 and 56, 4 and 5 at 80 and 88. All
                                // three pairs share the row's top y.
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 5 + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 7 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                            case "YY年MM月DD日":
                                _graph.DrawString( "年", _font, _strokecolor, new PointF( _fpx + _intdisp[ 2 ] * 2, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "月", _font, _strokecolor, new PointF( _fpx + _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "日", _font, _strokecolor, new PointF( _fpx + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6, _fpy ), StringFormat.GenericTypographic );
                                // Two-digit year formats draw no "20", so the year pair starts at
                                // the row's left edge and each later pair moves two digit cells
                                // earlier than in the four-digit layout.
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( 0 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                            // Display order here is month, day, year, but slot meaning does not
                            // follow it. Slots 2–3 take the first pair (month, at the left edge),
                            // 4–5 the pair after the first '/', and 0–1 the pair after the
                            // trailing "20". Slots 0–1, 2–3 and 4–5 therefore stay year, month and
                            // day in every format.
                            case "MM/DD/YYYY":
                                float _fpx1 = _fpx;
                                // _fpx1 walks the row left to right. First slash after two digit
                                // cells, second slash after two more cells plus one slash advance,
                                // then "20" after the second slash advance.
                                _fpx1 = _fpx1 + _intdisp[ 2 ] * 2;
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _fpx1, _fpy ), StringFormat.GenericTypographic );
                                _fpx1 = _fpx1 + _intdisp[ 2 ] * 2 + _intdisp[ 3 ];
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _fpx1, _fpy ), StringFormat.GenericTypographic );
                                _fpx1 = _fpx1 + _intdisp[ 3 ];
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( _fpx1, _fpy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 6 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 7 + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( 0 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 2 ] + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                            case "YYYY/MM/DD":
                                // The four-digit year uses the same slot positions as
                                // "YYYY年MM月DD日", with '/' advances ([3]) replacing the CJK
                                // advances before the month and day pairs.
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( _fpx + 0.0f, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _fpx + _intdisp[ 2 ] * 4, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _fpx + _intdisp[ 3 ] + _intdisp[ 2 ] * 6, _fpy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 4 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 5 + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 6 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 7 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                            case "YYYY-MM-DD":
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( _fpx + 0.0f, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "-", _font, _strokecolor, new PointF( _fpx + _intdisp[ 2 ] * 4, _fpy ), StringFormat.GenericTypographic );
                                // Same geometry as the slash form, with the '-' advance ([4]) used
                                // for both separators and both later slot pairs.
                                _graph.DrawString( "-", _font, _strokecolor, new PointF( _fpx + _intdisp[ 4 ] + _intdisp[ 2 ] * 6, _fpy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 4 ] + _intdisp[ 2 ] * 4 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 4 ] + _intdisp[ 2 ] * 5 + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 4 ] * 2 + _intdisp[ 2 ] * 6 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 4 ] * 2 + _intdisp[ 2 ] * 7 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                            case "YY.MM.DD":
                                // Dots use advance [5], and as with the other two-digit-year
                                // formats the year pair starts at the row's left edge.
                                _graph.DrawString( ".", _font, _strokecolor, new PointF( _fpx + _intdisp[ 2 ] * 2, _fpy ), StringFormat.GenericTypographic );
                                _graph.DrawString( ".", _font, _strokecolor, new PointF( _fpx + _intdisp[ 5 ] + _intdisp[ 2 ] * 4, _fpy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( 0 + _fpx );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] + _fpx );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 5 ] + _intdisp[ 2 ] * 2 + _fpx );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 5 ] + _intdisp[ 2 ] * 3 + _fpx );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 4 + _fpx );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 5 + _fpx );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpy );
                                break;
                        }
                    }

                    // The weekday row's top is the date row's height plus padding. With a date row
                    // it is two padding units plus one spacing, otherwise one unit plus one
                    // spacing. Example: _intheight 3, spacing 2, date height 16 puts the row at 16
                    // + 3*2 + 2 = 24.
                    if ( _sstrs[ 2 ] != "" )
                    {
                        float _fpyw = 0;
                        if ( _sstrs[ 1 ] != "" )
                        {
                            _fpyw = _intheight * 2 + _intspace;
                        }
                        else
                        {
                            _fpyw = _intheight + _intspace;
                        }
                        // Centred like the date row. With widest row 112 and "星期X" width 48, _fpxw
                        // = (112 − 48)/2 = 32.
                        float _fpxw = ( _fsizee - _fsizesv[ 1 ] ) / 2f;
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        if ( _sstrs[ 2 ] == "星期X" )
                        {
                            // "星期" is static text. Slot 6, the position for the weekday glyph,
                            // lies two CJK advances further right, at 32 + 16*2 = 64 in the
                            // running example.
                            _graph.DrawString( "星期", _font, _strokecolor, new PointF( _fpxw, _fsizesh[ 0 ] + _fpyw ), StringFormat.GenericTypographic );
                            _STime.S_StartPosX[ 6 ] = Convert.ToUInt16( _fpxw + _intdisp[ 1 ] * 2 );
                            _STime.S_StartPosY[ 6 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fpyw );
                        }
                        else
                        {
                            // English day names have no prefix, so slot 6 is the centred row
                            // start. An unrecognised week format zeroed its width in the switch,
                            // so its "centre" is half the widest row.
                            _STime.S_StartPosX[ 6 ] = Convert.ToUInt16( _fpxw );
                            _STime.S_StartPosY[ 6 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fpyw );
                        }
                    }
                    // The time row's top adds the heights of the date and week rows (zero when
                    // absent or unrecognised) to a padding term that grows with the number of rows
                    // above.
                    if ( _sstrs[ 3 ] != "" )
                    {
                        float _fpyt = 0;
                        if ( _sstrs[ 1 ] != "" && _sstrs[ 2 ] != "" )
                        {
                            // Example with both upper rows: 16 + 16 + 3*3 + 2*2 = 45. The rows
                            // then occupy 3–19, 24–40 and 45–61 of a 64-pixel bitmap, with 3
                            // pixels below.
                            _fpyt = _intheight * 3 + _intspace * 2;
                        }
                        else if ( _sstrs[ 1 ] != "" || _sstrs[ 2 ] != "" )
                        {
                            _fpyt = _intheight * 2 + _intspace * 2;
                        }
                        else
                        {
                            _fpyt = _intheight + _intspace * 2;
                        }
                        // Centred like the other rows. With widest 112 and time width 96, _fpxt =
                        // 8.
                        float _fpxt = ( _fsizee - _fsizesv[ 2 ] ) / 2f;
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        switch ( _sstrs[ 3 ] )
                        {
                            case "HH時mm分ss秒":
                                // Digit pairs sit before each unit character. Example with _fpxt
                                // 8, [1]=16, [2]=8: slots 7 and 8 at 8 and 16, 时/時 at 24, slots 9
                                // and 10 at 40 and 48, 分 at 56, slots 11 and 12 at 72 and 80, 秒 at
                                // 88.
                                _graph.DrawString( "時", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "秒", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                            // Hour-minute formats fill only slots 7–10. Slots 11 and 12 keep the
                            // zeros set at the start of the call.
                            case "HH時mm分":
                                _graph.DrawString( "時", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                            case "HH时mm分ss秒":
                                _graph.DrawString( "时", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "秒", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                            case "HH时mm分":
                                _graph.DrawString( "时", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                            // The second colon is drawn at an offset built from [5], while slots
                            // 9–12 are placed with [6], the same advance used for this format's
                            // row width.
                            case "HH:mm:ss":
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 5 ] + _intdisp[ 2 ] * 4, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                            // Only one colon is drawn, and the minute pair sits one [6] advance
                            // after the hour pair.
                            case "HH:mm":
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _fpxt + _intdisp[ 2 ] * 2, _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpxt + _intdisp[ 6 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fsizesh[ 0 ] + _fsizesh[ 1 ] + _fpyt );
                                break;
                        }
                    }
                    _graph.Dispose( );
                }
                else
                {
                    // Single-line width adds the rows left to right, inserting two digit cells
                    // between consecutive present rows. Example: date 112, week 48, time 96 with
                    // [2]=8 gives 112 + 48 + 16 + 96 + 16 = 288, and the canvas is 288 + 3.2,
                    // rounded to 291.
                    float _fpwx = 0;
                    if ( _sstrs[ 1 ] != "" )
                    {
                        _fpwx += _fsizesv[ 0 ];
                    }
                    if ( _sstrs[ 2 ] != "" )
                    {
                        _fpwx += _fsizesv[ 1 ];
                        if ( _sstrs[ 1 ] != "" )
                        {
                            _fpwx += _intdisp[ 2 ] * 2;
                        }
                    }

                    if ( _sstrs[ 3 ] != "" )
                    {
                        _fpwx += _fsizesv[ 2 ];
                        if ( _sstrs[ 1 ] != "" || _sstrs[ 2 ] != "" )
                        {
                            _fpwx += _intdisp[ 2 ] * 2;
                        }
                    }
                    // Every row in this mode shares the same top, _intheight. Example: control
                    // height 32 and line height 16 give (32 − 16)/2 = 8.
                    _imagec = new Bitmap( Convert.ToInt32( _fpwx + _intdisp[ 2 ] * 0.4f ), _intwidth );
                    Graphics _graph = Graphics.FromImage( _imagec );
                    _graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    _graph.Clear( Color.Black );
                    _graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    if ( _sstrs[ 1 ] != "" )
                    {
                        float _fpyy = _intheight;
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        switch ( _sstrs[ 1 ] )
                        {
                            case "YYYY年MM月DD日":
                                // Date positions match the multi-line layout with no centring
                                // offset, since the date row always starts at x = 0 in this mode.
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( 0, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "年", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "月", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 6, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "日", _font, _strokecolor, new PointF( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 8, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 7 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                            case "YY年MM月DD日":
                                _graph.DrawString( "年", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "月", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "日", _font, _strokecolor, new PointF( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( 0 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                            // The drawn order is month, slash, day, slash, "20" and year, while
                            // slots 0–1 still hold the year pair, at the end of the row.
                            case "MM/DD/YYYY":
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _intdisp[ 3 ] + _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 6 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 7 );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( 0 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                            case "YYYY/MM/DD":
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( 0.0f, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "/", _font, _strokecolor, new PointF( _intdisp[ 3 ] + _intdisp[ 2 ] * 6, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 3 ] + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 6 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 3 ] * 2 + _intdisp[ 2 ] * 7 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                            case "YYYY-MM-DD":
                                _graph.DrawString( "20", _font, _strokecolor, new PointF( 0.0f, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "-", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( "-", _font, _strokecolor, new PointF( _intdisp[ 4 ] + _intdisp[ 2 ] * 6, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 4 ] + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 4 ] + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 4 ] * 2 + _intdisp[ 2 ] * 6 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 4 ] * 2 + _intdisp[ 2 ] * 7 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                            case "YY.MM.DD":
                                _graph.DrawString( ".", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2, _fpyy ), StringFormat.GenericTypographic );
                                _graph.DrawString( ".", _font, _strokecolor, new PointF( _intdisp[ 5 ] + _intdisp[ 2 ] * 4, _fpyy ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 0 ] = Convert.ToUInt16( 0 );
                                _STime.S_StartPosX[ 1 ] = Convert.ToUInt16( _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 0 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 1 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 2 ] = Convert.ToUInt16( _intdisp[ 5 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 3 ] = Convert.ToUInt16( _intdisp[ 5 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 2 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 3 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosX[ 4 ] = Convert.ToUInt16( _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 5 ] = Convert.ToUInt16( _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 4 ] = Convert.ToUInt16( _fpyy );
                                _STime.S_StartPosY[ 5 ] = Convert.ToUInt16( _fpyy );
                                break;
                        }
                    }
                    // The weekday row follows the date row, whose width is stepped over with one
                    // CJK advance ([1]) as the gap. Example: 112 + 16 = 128, so "星期" starts at 128
                    // and slot 6 is at 128 + 32 = 160.
                    if ( _sstrs[ 2 ] != "" )
                    {
                        float _fpyw = _intheight;
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        if ( _sstrs[ 2 ] == "星期X" )
                        {
                            float _fpwxw = 0;
                            if ( _sstrs[ 1 ] != "" )
                            {
                                _fpwxw += _fsizesv[ 0 ] + _intdisp[ 1 ];
                            }
                            _graph.DrawString( "星期", _font, _strokecolor, new PointF( _fpwxw, _fpyw ), StringFormat.GenericTypographic );
                            _STime.S_StartPosX[ 6 ] = Convert.ToUInt16( _fpwxw + _intdisp[ 1 ] * 2 );
                            _STime.S_StartPosY[ 6 ] = Convert.ToUInt16( _fpyw );
                        }
                        else
                        {
                            // English day names start directly at the computed offset, so slot 6
                            // is that offset itself.
                            float _fpwxw = 0;
                            if ( _sstrs[ 1 ] != "" )
                            {
                                _fpwxw += _fsizesv[ 0 ] + _intdisp[ 1 ];
                            }

                            _STime.S_StartPosX[ 6 ] = Convert.ToUInt16( _fpwxw );
                            _STime.S_StartPosY[ 6 ] = Convert.ToUInt16( _fpyw );
                        }
                    }
                    // The time row starts after each present preceding row plus one CJK advance
                    // per row. Example: 112 + 16 + 48 + 16 = 192. An unrecognised week format
                    // still adds [1] here, because only emptiness of the field is checked.
                    if ( _sstrs[ 3 ] != "" )
                    {
                        float _fpyt = _intheight;
                        _strokecolor = new SolidBrush( UserAPI.IndexToColor( _sstrs[ 5 ] ) );
                        float _fpwxt = 0;
                        if ( _sstrs[ 1 ] != "" )
                        {
                            _fpwxt += _fsizesv[ 0 ] + _intdisp[ 1 ];
                        }
                        if ( _sstrs[ 2 ] != "" )
                        {
                            _fpwxt += _fsizesv[ 1 ] + _intdisp[ 1 ];
                        }
                        switch ( _sstrs[ 3 ] )
                        {
                            // Slots follow the same pattern as the multi-line case, shifted by
                            // _fpwxt. With _fpwxt 192: slots 7 and 8 at 192 and 200, 9 and 10 at
                            // 224 and 232, 11 and 12 at 256 and 264.
                            case "HH時mm分ss秒":
                                _graph.DrawString( "時", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "秒", _font, _strokecolor, new PointF( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fpyt );
                                break;
                            case "HH時mm分":
                                _graph.DrawString( "時", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                break;
                            case "HH时mm分ss秒":
                                _graph.DrawString( "时", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "秒", _font, _strokecolor, new PointF( _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 6 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fpyt );
                                break;
                            case "HH时mm分":
                                _graph.DrawString( "时", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( "分", _font, _strokecolor, new PointF( _intdisp[ 1 ] + _intdisp[ 2 ] * 4 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 1 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                break;
                            // In single-line mode, "HH:mm:ss" uses [5] for the colon advance and
                            // the slots, where the multi-line branch uses [6]. Slot positions
                            // for this format therefore depend on the layout mode.
                            case "HH:mm:ss":
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _intdisp[ 5 ] + _intdisp[ 2 ] * 4 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 11 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 4 );
                                _STime.S_StartPosX[ 12 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] * 2 + _intdisp[ 2 ] * 5 );
                                _STime.S_StartPosY[ 11 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 12 ] = Convert.ToUInt16( _fpyt );
                                break;
                            // Single-line "HH:mm" also advances the minute pair with [5], matching
                            // the seconds variant above but not the multi-line one.
                            case "HH:mm":
                                _graph.DrawString( ":", _font, _strokecolor, new PointF( _intdisp[ 2 ] * 2 + _fpwxt, _fpyt ), StringFormat.GenericTypographic );
                                _STime.S_StartPosX[ 7 ] = Convert.ToUInt16( _fpwxt );
                                _STime.S_StartPosX[ 8 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 2 ] );
                                _STime.S_StartPosY[ 7 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 8 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosX[ 9 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] + _intdisp[ 2 ] * 2 );
                                _STime.S_StartPosX[ 10 ] = Convert.ToUInt16( _fpwxt + _intdisp[ 5 ] + _intdisp[ 2 ] * 3 );
                                _STime.S_StartPosY[ 9 ] = Convert.ToUInt16( _fpyt );
                                _STime.S_StartPosY[ 10 ] = Convert.ToUInt16( _fpyt );
                                break;
                        }
                    }
                    _graph.Dispose( );
                }
                // Only the brush held at this point is disposed. In the common case that is the
                // last per-row brush or the glyph brush when no row was drawn.
                if ( _strokecolor != null )
                {
                    _strokecolor.Dispose( );
                }
                // The returned bitmap holds only static text on black. A caller needs the slot
                // coordinates and glyph bytes in _STime to render the live digits and weekday.
                return _imagec;
            }
        }
    }
}
