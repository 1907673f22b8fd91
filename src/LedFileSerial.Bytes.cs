/*
 * Turns the display content of an LED program into the byte blocks written to the controller:
 * clock bitmaps, time and timer blocks, and packed pixel data, plus helpers for area start
 * addresses, effect frame counts, clock colour masks, DES encryption and a lunar calendar bitmap.
 * Most writers read the shared _header to decide the colour plane count (1, 2 or 3) and the bit
 * polarity, and return null as soon as DInterrupt is set. Each writer sizes its array with a
 * matching length helper, so a fixed header size in one must change together with the other. The
 * bitmap packers raise ProgressEvent and pump UI messages once per pixel row.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using TelveNo.F60;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 写入时间块操作
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        public byte[] F60XGetClockBytes(DataEntity pden)
        {
            Int32 pdel = 0;
            // A set DInterrupt aborts before any work, so a null result means either an interrupt
            // or an empty DataEntityStr; callers cannot tell the two apart.
            if (DInterrupt)
                return null;
            byte[] btemp = null;
            // Only entities with a non-empty string are serialized, and for those DataEntityBitmap
            // must be non-null because its size is read at once.
            if ((pden.DataEntityStr != null) && (pden.DataEntityStr != ""))
            {
                int wid = pden.DataEntityBitmap.Width, hei = pden.DataEntityBitmap.Height;
                // Height is multiplied by the plane count, 2 for "双色" and 3 for "彩色", because the
                // packer emits one full bit row per plane for every pixel row, so the stored
                // height counts bit rows, not pixel rows.
                if (_header.FileHeaderColor == "双色")
                    hei *= 2;
                if (_header.FileHeaderColor == "彩色")
                    hei *= 3;
                // Example: a 64x16 bitmap in "双色" has a bit height of 32, so 64*32/8 = 256 data
                // bytes and pdel = 260; the array has 261 bytes, header 0-4 and bitmap 5-260. A
                // remainder adds one byte, matching the packer's final partial byte.
                pdel = 4 + wid * hei / 8;
                if ((wid * hei % 8) != 0)
                    pdel++;
                btemp = new byte[pdel + 1];
                // Width and bit height go out as 16-bit little-endian pairs, low byte first;
                // values above 65535 keep only their low 16 bits.
                btemp[0] = (byte)(wid % 256);
                btemp[1] = (byte)(wid / 256);
                btemp[2] = (byte)(hei % 256);
                btemp[3] = (byte)(hei / 256);
                // Index 4 is a fixed flag of 1 between the size fields and the pixel data, which
                // is why the array is one byte longer than GetSizeByteLength would give.
                btemp[4] = 0x01;
                // The packed list holds exactly ceil(width*bit height/8) boxed bytes, so it fills
                // indices 5 to the end; a header colour matching none of the three settings yields
                // an empty list and leaves the tail zero.
                ArrayList btGetRBitmap = GetBitmapByte(pden.DataEntityBitmap);
                btGetRBitmap.CopyTo(btemp, 5);
            }
            return btemp;
        }

        /// <summary>
        /// 时间块转换成字节
        /// </summary>
        /// <param name="ptim"></param>
        /// <returns></returns>
        public Byte[] GetTimeBytes(TimeStruct ptim)
        {
            // pleOld is the write cursor and starts at 10, just past the fixed size fields.
            Int32 pleTot = 0, pleOld = 10;
            if (DInterrupt)
                return null;
            Byte[] pbaOld = null;

            // The total comes from GetTimeByteLength: 62 fixed bytes plus every data list, so the
            // layout below must keep exactly 62 bytes before the data.
            pleTot = GetTimeByteLength(ptim);
            pbaOld = new Byte[pleTot];
            pbaOld[0] = ptim.S_IsEnable;
            pbaOld[1] = ptim.S_TimeDiff;
            // irate is the colour plane count; every vertical value in this block is scaled by it,
            // widths and X positions are not.
            Int32 irate = 0x01;
            if (_header.FileHeaderColor == "双色")
                irate *= 2;
            if (_header.FileHeaderColor == "彩色")
                irate *= 3;

            // Example: a number height of 16 in "彩色" is stored as 48, written as 0x30, 0x00 at
            // bytes 4 and 5.
            Int32 irateSizeH1 = ptim.S_NumbHeight * irate;
            Int32 irateSizeH2 = ptim.S_WeekHeight * irate;
            pbaOld[2] = unchecked((Byte)(ptim.S_NumbWidth % 256));
            pbaOld[3] = unchecked((Byte)(ptim.S_NumbWidth / 256));
            pbaOld[4] = unchecked((Byte)(irateSizeH1 % 256));
            pbaOld[5] = unchecked((Byte)(irateSizeH1 / 256));
            pbaOld[6] = unchecked((Byte)(ptim.S_WeekWidth % 256));
            pbaOld[7] = unchecked((Byte)(ptim.S_WeekWidth / 256));
            pbaOld[8] = unchecked((Byte)(irateSizeH2 % 256));
            pbaOld[9] = unchecked((Byte)(irateSizeH2 / 256));

            //位置
            for (int i = 0; i < 13; i++)
            {
                // Thirteen X start positions, two little-endian bytes each, fill bytes 10-35;
                // S_StartPosX must hold at least 13 entries.
                pbaOld[pleOld] = unchecked((Byte)(ptim.S_StartPosX[i] % 256));
                pleOld++;
                pbaOld[pleOld] = unchecked((Byte)(ptim.S_StartPosX[i] / 256));
                pleOld++;
            }
            Int32 pposy = 0;
            for (int i = 0; i < 13; i++)
            {
                // Thirteen Y start positions, scaled by the plane count, fill bytes 36-61; for
                // example Y = 5 in "彩色" becomes 15, written as 0x0F, 0x00.
                pposy = ptim.S_StartPosY[i] * irate;
                pbaOld[pleOld] = unchecked((Byte)(pposy % 256));
                pleOld++;
                pbaOld[pleOld] = unchecked((Byte)(pposy / 256));
                pleOld++;
            }
            //数据
            for (int i = 0; i < ptim.S_Data.Count; i++)
            {
                // Each S_Data element must be an ArrayList of boxed bytes; the lists are copied
                // back to back from byte 62 in list order, and their combined length is what
                // GetTimeByteLength added.
                ArrayList tlAryRte = (ArrayList)ptim.S_Data[i];
                tlAryRte.CopyTo(pbaOld, pleOld);
                pleOld += tlAryRte.Count;
            }
            return pbaOld;
        }

        /// <summary>
        /// Serializes a timer block: a 22-byte header of 16-bit little-endian fields, with top and
        /// digit height scaled by the plane count and a 32-bit interval, followed by every data
        /// list. Returns null when DInterrupt is set.
        /// </summary>
        public Byte[] GetTimerBytes(TimerStruct ptim)
        {
            Int32 pleTot = 0, pleOld = 22;
            if (DInterrupt)
                return null;
            Byte[] pbaOld = null;
            // GetTimerByteLength uses the same fixed 22 bytes that pleOld starts at, so the header
            // here must stay 22 bytes long.
            pleTot = GetTimerByteLength(ptim);
            pbaOld = new Byte[pleTot];
            pbaOld[0] = unchecked((Byte)(ptim.S_Mark % 256));
            pbaOld[1] = unchecked((Byte)(ptim.S_Mark / 256));
            Int32 irate = 0x01;
            if (_header.FileHeaderColor == "双色")
                irate *= 2;
            if (_header.FileHeaderColor == "彩色")
                irate *= 3;
            pbaOld[2] = unchecked((Byte)(ptim.S_ToLeft % 256));
            pbaOld[3] = unchecked((Byte)(ptim.S_ToLeft / 256));
            // Only vertical values (top and digit height) are multiplied by the plane count; left
            // offset, digit width and text widths are written as given.
            pbaOld[4] = unchecked((Byte)((ptim.S_ToTop * irate) % 256));
            pbaOld[5] = unchecked((Byte)((ptim.S_ToTop * irate) / 256));
            pbaOld[6] = unchecked((Byte)(ptim.S_DigitalWidth % 256));
            pbaOld[7] = unchecked((Byte)(ptim.S_DigitalWidth / 256));
            pbaOld[8] = unchecked((Byte)((ptim.S_DigitalHeight * irate) % 256));
            pbaOld[9] = unchecked((Byte)((ptim.S_DigitalHeight * irate) / 256));
            // Four text widths take bytes 10-17, so S_TextWidth needs at least four entries.
            pbaOld[10] = unchecked((Byte)(ptim.S_TextWidth[0] % 256));
            pbaOld[11] = unchecked((Byte)(ptim.S_TextWidth[0] / 256));
            pbaOld[12] = unchecked((Byte)(ptim.S_TextWidth[1] % 256));
            pbaOld[13] = unchecked((Byte)(ptim.S_TextWidth[1] / 256));
            pbaOld[14] = unchecked((Byte)(ptim.S_TextWidth[2] % 256));
            pbaOld[15] = unchecked((Byte)(ptim.S_TextWidth[2] / 256));
            pbaOld[16] = unchecked((Byte)(ptim.S_TextWidth[3] % 256));
            pbaOld[17] = unchecked((Byte)(ptim.S_TextWidth[3] / 256));
            // The interval is written as four little-endian bytes of its unsigned value; dividing
            // by 256, 65536 and 16777216 and truncating to a byte picks out each byte. Example:
            // 70000 = 0x00011170 gives 0x70, 0x11, 0x01, 0x00.
            pbaOld[18] = unchecked((Byte)((uint)ptim.S_Interval % 256));
            pbaOld[19] = unchecked((Byte)((uint)ptim.S_Interval / 256));
            pbaOld[20] = unchecked((Byte)((uint)ptim.S_Interval / (256 * 256)));
            pbaOld[21] = unchecked((Byte)((uint)ptim.S_Interval / (256 * 256 * 256)));
            //数据
            for (int i = 0; i < ptim.S_Data.Count; i++)
            {
                // Data lists follow from byte 22 in S_Data order; each must contain boxed bytes.
                ArrayList tlAryTime = (ArrayList)ptim.S_Data[i];
                tlAryTime.CopyTo(pbaOld, pleOld);
                pleOld += tlAryTime.Count;
            }
            return pbaOld;
        }

        /// <summary>
        /// 进度条事件 写屏
        /// </summary>
        /// <param name="prel"></param>
        /// <param name="rtot"></param>
        public delegate void ProgressEventHandle(Int32 prel, Int32 rtot);
        /// <summary>
        /// The three bitmap packers below raise this after every pixel row with the zero-based row
        /// index and the bitmap height, so the last call reports height - 1, not height.
        /// </summary>
        public event ProgressEventHandle ProgressEvent;

        /// <summary>
        /// 进度条事件 保存
        /// </summary>
        public event ProgressEventHandle SaveProgressEvent;

        #region 密钥，加密解密主算法

        /// <summary>
        /// 主加密算法
        /// </summary>
        /// <param name="InputByte"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private byte[] EncryptByte(byte[] InputByte, string sKey)
        {
            // DES with zero padding rounds the output up to a multiple of 8 bytes, for example 13
            // input bytes give 16. The key must encode to exactly 8 ASCII bytes or the Key setter
            // throws; characters outside ASCII are encoded as '?'.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();  //des加密器
            des.Padding = PaddingMode.Zeros;      //加密模式
            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);

            // An all-zero IV with the default CBC mode means the same input and key always give
            // the same output; DecryptByte uses the same IV, so the two must stay in step.
            des.IV = new byte[8];

            ICryptoTransform encryptor = des.CreateEncryptor();          //得到一个加密器
            // The whole buffer is handled in one TransformFinalBlock call, which also applies the
            // padding.
            byte[] encryptedBytes = encryptor.TransformFinalBlock(InputByte, 0, InputByte.Length);     //加密

            return encryptedBytes;
        }

        /// <summary>
        /// 主解密算法
        /// </summary>
        /// <param name="InPut"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public byte[] DecryptByte(byte[] InPut, string sKey)
        {
            // Reverses EncryptByte with the same key rules and zero IV. Zero padding is not
            // stripped, so the result stays a multiple of 8 bytes and trailing zero bytes of the
            // original data look the same as padding; callers that need the exact length must keep
            // it elsewhere.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();   //des解密器
            des.Padding = PaddingMode.Zeros;       //解密的模式

            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            des.IV = new byte[8];

            ICryptoTransform encryptor = des.CreateDecryptor();      //得到一个解密器
            byte[] returnMemoryStream = encryptor.TransformFinalBlock(InPut, 0, InPut.Length);     //解密

            return returnMemoryStream;
        }

        #endregion

      

        #region private Function

        /// <summary>
        /// Passes the level straight to ScrLightOperation.GetLightBytes together with the current
        /// _unit.
        /// </summary>
        private byte[] GetLightBytes(int lightlv)
        {
            return ScrLightOperation.GetLightBytes(_unit, lightlv);
        }

        /// <summary>
        /// 得到区域地址
        /// </summary>
        private UInt32[] F60XGetActAddress()
        {
            int pActMaxByteNum = 0;
            // The card model string decides how many area slots the address table has; models in
            // the first group get MaxActNum_A, the rest of the listed models MaxActNum. Any other
            // string leaves the size at 0, and the write to element 0 below then throws
            // IndexOutOfRangeException.
            string tlAddH = CartXMLOperation.GetCartValue(_header.FileHeaderCard);
            switch (tlAddH)
            {
                case "F70-4A0":
                case "F70-4A1":
                    pActMaxByteNum = LedFileData.MaxActNum_A;
                    break;
                case "F70-4A2":
                case "F70-4A3":
                case "F70-4U1":
                case "F70-4U2":
                case "F70-4U3":
                case "F70-5D0":
                case "F70-5D1":
                case "F70-5D2":
                case "F70-5D3":
                case "F70-5C1":
                case "F70-5C2":
                    pActMaxByteNum = LedFileData.MaxActNum;
                    break;
            }
            ActArea tlActG = new ActArea();
            UInt32[] pActAdd = new UInt32[pActMaxByteNum];
            // The first area always starts at ActStartAddr.
            pActAdd[0] = LedFileHeader.ActStartAddr;

            for (int i = 0; i < _ActNum; i++)
            {
                if (i != 0)
                {
                    tlActG = (ActArea)_data.ActAreaList[i - 1];
                    // Each later area starts where the previous one ends, measured by serializing
                    // that previous area again. Example: if area 0 is 300 bytes and area 1 is 120,
                    // the addresses are S, S+300, S+420. _ActNum must not exceed the table size,
                    // and slots from _ActNum onward stay 0.
                    pActAdd[i] = (UInt32)((UInt32)pActAdd[i - 1] + (UInt32)F60XGetActAreaBytes(tlActG).Length);
                }
            }
            return pActAdd;
        }

        /// <summary>
        /// 得到动态区图片信息长度
        /// </summary>
        /// <param name="pwid"></param>
        /// <param name="phei"></param>
        /// <returns></returns>
        private int GetSizeByteLength(int pwid, int phei)
        {
            // Same formula as F60XGetClockBytes: 4 size bytes plus the packed bits rounded up.
            // Example: 10x7 single colour is 70 bits, 8 full bytes plus one partial, so 4+8+1 =
            // 13.
            int pbyteLen = 0;
            if (_header.FileHeaderColor == "双色")
                phei *= 0x02;
            if (_header.FileHeaderColor == "彩色")
                phei *= 0x03;
            pbyteLen = 4 + pwid * phei / 8;
            if ((pwid * phei % 8) != 0)
                pbyteLen++;
            return pbyteLen;
        }

        /// <summary>
        /// 得到时间块字节数
        /// </summary>
        /// <param name="ptim"></param>
        /// <returns></returns>
        private int GetTimeByteLength(TimeStruct ptim)
        {
            // 62 fixed bytes = 10 size bytes + 26 for 13 X positions + 26 for 13 Y positions,
            // exactly the header GetTimeBytes writes before the data.
            int pleTot = 62;
            for (int i = 0; i < ptim.S_Data.Count; i++)
            {
                pleTot += ((ArrayList)ptim.S_Data[i]).Count;
            }
            return pleTot;
        }

        /// <summary>
        /// Returns the 22-byte fixed header of GetTimerBytes plus the length of every data list;
        /// each S_Data element must be an ArrayList.
        /// </summary>
        private int GetTimerByteLength(TimerStruct ptimer)
        {
            int pleTot = (22);
            for (int i = 0; i < ptimer.S_Data.Count; i++)
            {
                pleTot += ((ArrayList)ptimer.S_Data[i]).Count;
            }
            return pleTot;
        }

        /// <summary>
        /// 得到有效记录数
        /// </summary>
        /// <param name="preco"></param>
        /// <returns></returns>
        private int GetValidRecord(ArrayList preco)
        {
            int iRecordNum = 0;

            // Every element must be a RecordDescription or the foreach cast throws
            // InvalidCastException.
            foreach (RecordDescription tlVaRe in preco)
            {
                if (tlVaRe.ObjOff == 0)
                {
                    iRecordNum++;
                }
            }
            // Records whose ObjOff is 0 are not counted; example: 5 records, 2 with ObjOff 0, give
            // 3.
            return preco.Count - iRecordNum;
        }


        #region Get All Bitmap Byte

        private ArrayList GetBitmapByte(Bitmap pbmp)
        {
            ArrayList btGetRBitmap = new ArrayList();
            // A colour value matching none of the three cases returns an empty list, not null.
            switch (_header.FileHeaderColor)
            {
                case "单色":
                    btGetRBitmap = GetSBitmapByte(pbmp);
                    break;
                case "双色":
                    btGetRBitmap = GetDBitmapByte(pbmp);
                    break;
                case "彩色":
                    btGetRBitmap = GetFBitmapByte(pbmp);
                    break;
            }
            return btGetRBitmap;
        }

        /// <summary>
        /// 得到单色图片点阵
        /// </summary>
        /// <param name="pbmp"></param>
        /// <returns></returns>
        private ArrayList GetSBitmapByte(Bitmap pbmp)
        {
            ArrayList tList = new ArrayList();
            // A null bitmap yields an empty list and raises no progress events.
            if (pbmp != null)
            {
                int k = 0;
                byte b = 0x00;

                // In 32bpp RGB each pixel is 4 bytes in the order blue, green, red, unused; with 4
                // bytes per pixel each row needs no padding, so the pointer can walk straight
                // through all rows.
                BitmapData img = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                unsafe
                {
                    Byte* srcByte = (Byte*)img.Scan0.ToPointer();
                    byte Gray;
                    for (int i = 0; i < pbmp.Height; i++)
                    {
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            // Only the red byte decides whether a pixel is lit, and any non-zero
                            // value counts, so red 1 is as lit as red 255.
                            Gray = *(Byte*)(srcByte + 2);
                            srcByte += 4;
                            bool isOk = false;
                            if (Gray != 0)
                                isOk = true;
                            if (isOk)
                            {
                                // Polarity 0xFF sets bits for lit pixels and 0x00 for dark ones;
                                // any other value leaves every bit 0.
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            // Bits fill from the least significant end, and k is not reset at the
                            // end of a row, so rows that are not a multiple of 8 wide share bytes.
                            // Example: width 12 and height 2 give 24 bits, 3 bytes, with row 1
                            // starting in bit 4 of byte 1.
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        // Progress is reported after each row, and DoEvents pumps pending UI
                        // messages, so other UI handlers can run during the conversion.
                        if (ProgressEvent != null)
                            ProgressEvent(i, pbmp.Height);
                        Application.DoEvents();
                    }
                    // A final partial byte is added with its unused high bits zero.
                    if (k != 0x00)
                        tList.Add(b);
                }
                // Releases the lock taken above.
                pbmp.UnlockBits(img);
            }
            return tList;
        }

        /// <summary>
        /// 得到双色图片点阵
        /// </summary>
        /// <param name="pbmp"></param>
        /// <returns></returns>
        private ArrayList GetDBitmapByte(Bitmap pbmp)
        {
            ArrayList tList = new ArrayList();
            if (pbmp != null)
            {
                int k = 0;
                byte b = 0x00;

                BitmapData img = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                unsafe
                {
                    Byte* srcByte = (Byte*)img.Scan0.ToPointer();
                    // Per-row buffers hold the red and green bytes so that each plane can be
                    // emitted as a full row of bits.
                    byte[] Gray1 = new byte[pbmp.Width];
                    byte[] Gray2 = new byte[pbmp.Width];
                    for (int i = 0; i < pbmp.Height; i++)
                    {
                        Gray1.Initialize();
                        Gray2.Initialize();
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            // Red is at byte offset 2 and green at offset 1; blue is ignored in
                            // this mode.
                            Gray1[j] = *(Byte*)(srcByte + 2);
                            Gray2[j] = *(Byte*)(srcByte + 1);
                            srcByte += 4;
                        }

                        // The whole red row goes out first, then the whole green row, so each
                        // pixel row gives 2*width bits; for width 4 that is one byte with red in
                        // bits 0-3 and green in bits 4-7. The same polarity rule applies as in the
                        // single-colour packer.
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            if (Gray1[j] != 0)
                            {
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        // Green plane bits continue in the same byte stream right after the red
                        // ones, with no alignment between planes.
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            if (Gray2[j] != 0)
                            {
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        if (ProgressEvent != null)
                            ProgressEvent(i, pbmp.Height);
                        Application.DoEvents();
                    }
                    // The last partial byte is flushed once at the end, not per row or per plane.
                    if (k != 0x00)
                        tList.Add(b);
                }
                pbmp.UnlockBits(img);
            }
            return tList;
        }

        /// <summary>
        /// 得到多色图片点阵
        /// </summary>
        /// <param name="pbmp"></param>
        /// <returns></returns>
        private ArrayList GetFBitmapByte(Bitmap pbmp)
        {
            ArrayList tList = new ArrayList();
            if (pbmp != null)
            {
                int k = 0;
                byte b = 0x00;

                BitmapData img = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                unsafe
                {
                    Byte* srcByte = (Byte*)img.Scan0.ToPointer();
                    byte[] Gray1 = new byte[pbmp.Width];
                    byte[] Gray2 = new byte[pbmp.Width];
                    byte[] Gray3 = new byte[pbmp.Width];
                    for (int i = 0; i < pbmp.Height; i++)
                    {
                        Gray1.Initialize();
                        Gray2.Initialize();
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            // ColorSort gives, for each of the three planes, the byte offset
                            // inside the pixel to read (0 blue, 1 green, 2 red in this pixel
                            // format), so the plane order follows the header.
                            Gray1[j] = *(Byte*)(srcByte + _header.ColorSort[0]);
                            Gray2[j] = *(Byte*)(srcByte + _header.ColorSort[1]);
                            Gray3[j] = *(Byte*)(srcByte + _header.ColorSort[2]);
                            srcByte += 4;
                        }
                        // Three planes per row, each width bits long and in ColorSort order, make
                        // 3*width bits per pixel row, matching the tripled height used for "彩色"
                        // elsewhere.
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            if (Gray1[j] != 0)
                            {
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            if (Gray2[j] != 0)
                            {
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        for (int j = 0; j < pbmp.Width; j++)
                        {
                            if (Gray3[j] != 0)
                            {
                                if (_header.FileHeaderDataPol == 0xFF)
                                    b |= (byte)(0x01 << k);
                            }
                            else
                            {
                                if (_header.FileHeaderDataPol == 0x00)
                                    b |= (byte)(0x01 << k);
                            }
                            k++;
                            if (k == 8)
                            {
                                tList.Add(b);
                                b = 0x00;
                                k = 0;
                            }
                        }
                        if (ProgressEvent != null)
                            ProgressEvent(i, pbmp.Height);
                        Application.DoEvents();
                    }
                    // Only the final partial byte is padded; earlier rows and planes run on
                    // without alignment.
                    if (k != 0x00)
                        tList.Add(b);
                }
                pbmp.UnlockBits(img);
            }
            return tList;
        }

        #endregion

        /// <summary>
        /// 执行时长（按帧）
        /// </summary>
        /// <param name="maxtime">块显示时常</param>
        /// <param name="recodesc">特效记录</param>
        /// <returns></returns>
        private int GetFrameNum(int maxtime, int bspeed, ArrayList recodesc)
        {

            // Simulates ticks 1 to maxtime and counts the ticks on which at least one record, or
            // the border, advances; that count is the frame total.
            Int32 ret = 0;
            bool f = false;
            // With no records the result is 0 even when a border speed is set.
            int m = maxtime, cfr_m = 0, len = recodesc.Count;
            if (len > 0)
            {
                int runlen = len;
                // Columns per record: 0 tick period, 1 last tick it keeps capturing, 2 starts at 1
                // then holds the frame count captured while active, 3 run length, 4 unused, 5
                // pause length, 6 next toggle tick, 7 paused flag, 8 parameter whose bit 0 keeps
                // it active past its end tick.
                int[,] circ = new int[len, 9];
                //boderspeed
                if (bspeed != 0)
                {
                    // The border gets an extra row: period bspeed, bit 0 set so it is always
                    // considered, and next toggle tick 0, which is never reached because ticks
                    // start at 1, so it never pauses.
                    runlen = len + 1;
                    circ = new int[runlen, 9];
                    circ[len, 0] = bspeed;
                    circ[len, 1] = bspeed;
                    circ[len, 2] = 1;
                    circ[len, 3] = 0;
                    circ[len, 4] = 0;
                    circ[len, 5] = 0;
                    circ[len, 6] = 0;
                    circ[len, 7] = 0;
                    circ[len, 8] = 1;
                }

                RecordDescription circ_dp = (RecordDescription)recodesc[0];
                for (int i = 0; i < len; i++)
                {
                    circ_dp = (RecordDescription)recodesc[i];
                    circ[i, 0] = circ_dp.RunSpeed;
                    circ[i, 1] = circ_dp.RecordDescriptionCountTime;
                    circ[i, 2] = 1;
                    circ[i, 3] = circ_dp.RecordDescriptionPayTime;
                    circ[i, 4] = 0;
                    circ[i, 5] = circ_dp.StopTime;
                    circ[i, 6] = circ_dp.RecordDescriptionPayTime;
                    circ[i, 7] = 0;
                    circ[i, 8] = circ_dp.RecordDescriptionObjPara;
                    // RunEffect 1 records advance every StopTime ticks, end EndFrame*RunSpeed
                    // ticks before their count time, and with toggle tick 0 they never pause.
                    if (circ_dp.RunEffect == 1)
                    {
                        circ[i, 0] = circ_dp.StopTime;
                        circ[i, 1] = circ_dp.RecordDescriptionCountTime - (circ_dp.EndFrame) * circ_dp.RunSpeed;
                        circ[i, 3] = circ_dp.StopTime;
                        circ[i, 5] = 0;
                        circ[i, 6] = 0;

                    }
                }
                do
                {
                    // The do-while runs at least once, so a maxtime of 0 or less still simulates
                    // tick 1.
                    cfr_m++;
                    for (int i = 0; i < runlen; i++)
                    {
                        // Column 2 starts at 1 and is later overwritten with the running frame
                        // count, so a record without bit 0 is considered only while its column 2
                        // differs from 1.
                        if (circ[i, 2] != 1 || ((circ[i, 8] & 0x01) == 1))
                        {
                            // A period of 0 never advances and also avoids a modulo by zero;
                            // paused records (column 7 = 1) do not advance.
                            if (circ[i, 0] != 0 && circ[i, 7] == 0 && cfr_m % circ[i, 0] == 0)
                            {
                                f = true;
                            }
                        }
                    }
                    // Several records advancing on the same tick still add one frame. Example:
                    // periods 2 and 3, bit 0 set, no toggles within 6 ticks, give frames at ticks
                    // 2, 3, 4 and 6, so ret = 4.
                    if (f)
                    {
                        ret++;
                        f = false;
                    }

                    //恢复
                    for (int i = 0; i < runlen; i++)
                    {
                        // Toggling runs after counting, so the toggle tick itself counts in the
                        // old state. Example: run 3 and pause 2 pause the record at tick 3, resume
                        // it at 5, pause at 8 and resume at 10.
                        if (cfr_m == circ[i, 6])
                        {
                            if (circ[i, 7] == 0)
                            {
                                circ[i, 7] = 1;
                                // A pause length of 0 leaves the next toggle tick in the past, so
                                // the record stays paused for the rest of the simulation.
                                circ[i, 6] += circ[i, 5];//滞留恢复
                            }
                            else
                            {
                                // A paused record past its end tick without bit 0 is not resumed,
                                // and because its toggle tick is not advanced it stays paused.
                                if (cfr_m < circ[i, 1] || ((circ[i, 8] & 0x01) == 1))
                                {

                                    circ[i, 7] = 0;
                                    circ[i, 6] += circ[i, 3];//记录恢复
                                }
                            }

                        }
                        // Records past their end tick without bit 0 stop capturing, so column 2
                        // keeps the frame count of their last active tick.
                        if (cfr_m > circ[i, 1] && (circ[i, 8] & 0x01) == 0)
                        {

                        }
                        else
                        {
                            circ[i, 2] = ret;
                        }
                    }
                } while (cfr_m < m);
                for (int i = 0; i < len; i++)
                {
                    circ_dp = (RecordDescription)recodesc[i];
                    // RunEffect 0x0f records take the overall frame total, the others their
                    // captured count, unless EndFrame is already 1, which is kept.
                    if (circ_dp.RunEffect == 0x0f)
                    {
                        circ_dp.EndFrame = unchecked((UInt16)ret);
                    }
                    else if (circ_dp.EndFrame != 0x01)
                    {
                        circ_dp.EndFrame = (UInt16)circ[i, 2];
                    }
                }
            }
            else
            {
                ret = 0x00;
            }
            return ret;
        }

        /// <summary>
        /// 仅时间块下帧数
        /// </summary>
        /// <param name="pact"></param>
        /// <returns></returns>
        private int GetOnlyTimeFrameNum(ActArea pact)
        {
            // The simulated length is DataEntityEffStop*100 ticks from the first element whose
            // type name is exactly "DataEntity"; with none it stays 0, which still simulates one
            // tick when records exist.
            int ret = 0;
            int maxtime = 0;
            foreach (object obj in pact.Data)
            {
                if (obj.GetType().Name == "DataEntity")
                {
                    maxtime = ((DataEntity)obj).DataEntityEffStop * 100;
                    break;
                }
            }
            ret = GetFrameNum(maxtime, pact.BSpeed, pact.Record);
            return ret;
        }

        private void ReAddTimeStruct(ActArea pact)
        {
            // Count is taken before the loop, so entries appended by DataAdd below are not visited
            // again in this pass.
            int Count = pact.Data.Count;
            for (int i = 0; i < Count; i++)
            {
                Type t = pact.Data[i].GetType();
                if (t.Name == "DataEntity")
                {
                    DataEntity pdenTime = (DataEntity)pact.Data[i];
                    if (pdenTime.DataEntityType == DataEntity.EntityType.Time)
                    {
                        // The time bitmap is rendered with the current header before the entity's
                        // data and record description are appended to the area.
                        TimeCode.GetTimeBitmap(pdenTime, _header);
                        pact.DataAdd(TimeCode.GetTimeData(pdenTime));
                        pact.RecordAdd(TimeCode.GetRecordDesc(pdenTime));
                    }
                }
            }
        }

        #region 时间颜色的生成
        /// <summary>
        /// 时间颜色
        /// </summary>
        /// <param name="ph"></param>
        /// <param name="pm"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        private UInt16 GetClockColor(Color ph, Color pm, Color ps)
        {
            // Builds a 9-bit mask, three bits each for seconds (bits 0-2), minutes (3-5) and hours
            // (6-8), in R, G, B order; a channel counts only when it is exactly 0xFF. Example:
            // hours red, minutes yellow, seconds green give 0x040 | 0x018 | 0x002 = 0x05A.
            UInt16 tcoOld = 0;
            if (ps.R == 0xFF)
                tcoOld |= 0x0001;
            else
                tcoOld &= 0xFFFE;
            if (ps.G == 0xFF)
                tcoOld |= 0x0002;
            else
                tcoOld &= 0xFFFD;
            if (ps.B == 0xFF)
                tcoOld |= 0x0004;
            else
                tcoOld &= 0xFFFB;
            if (pm.R == 0xFF)
                tcoOld |= 0x0008;
            else
                tcoOld &= 0xFFF7;
            if (pm.G == 0xFF)
                tcoOld |= 0x0010;
            else
                tcoOld &= 0xFFEF;
            if (pm.B == 0xFF)
                tcoOld |= 0x0020;
            else
                tcoOld &= 0xFFDF;
            if (ph.R == 0xFF)
                tcoOld |= 0x0040;
            else
                tcoOld &= 0xFFBF;
            if (ph.G == 0xFF)
                tcoOld |= 0x0080;
            else
                tcoOld &= 0xFF7F;
            if (ph.B == 0xFF)
                tcoOld |= 0x0100;
            else
                tcoOld &= 0xFEFF;
            return tcoOld;
        }

        /// <summary>
        /// 时间颜色
        /// </summary>
        /// <param name="ph"></param>
        /// <param name="pm"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        private UInt16 GetClockColorA(Color ph, Color pm, Color ps)
        {
            // Builds a 6-bit mask of only the red and green channels: hours in bits 0-1, minutes
            // in 2-3, seconds in 4-5; blue is ignored. Example: hours red, minutes yellow, seconds
            // green give 0x01 | 0x0C | 0x20 = 0x2D.
            UInt16 tcoOld = 0;

            if (ph.R == 0xFF)
                tcoOld |= 0x0001;
            else
                tcoOld &= 0xFFFE;
            if (ph.G == 0xFF)
                tcoOld |= 0x0002;
            else
                tcoOld &= 0xFFFD;
            if (pm.R == 0xFF)
                tcoOld |= 0x0004;
            else
                tcoOld &= 0xFFFB;
            if (pm.G == 0xFF)
                tcoOld |= 0x0008;
            else
                tcoOld &= 0xFFF7;
            if (ps.R == 0xFF)
                tcoOld |= 0x0010;
            else
                tcoOld &= 0xFFEF;
            if (ps.G == 0xFF)
                tcoOld |= 0x0020;
            else
                tcoOld &= 0xFFDF;

            return tcoOld;
        }
        #endregion

        /// <summary>
        /// 制作农历图片
        /// </summary>
        /// <param name="pden"></param>
        private void SetLunarBmp(DataEntity pden)
        {
            int tp = 0;
            int tlInterval = 0;
            int tlWidthText = 0;
            int tlHeiAll = 0;
            int theight = 0;
            DataEntityParaObj.LunarParaObj pso = (DataEntityParaObj.LunarParaObj)pden.DataEntityObj;
            BorderConfig bc = EffectXMLOperation.GetCurBorder(pso.S_BorderEff);
            // The drawing area is the entity size minus twice a border width, taken from
            // S_BorderWid when non-zero; example: 128x32 with width 2 gives 124x28.
            if (pso.S_BorderWid != 0)
            {
                pso.S_Width = pden.DataEntitySize.Width - pso.S_BorderWid * 2;
                pso.S_Height = pden.DataEntitySize.Height - pso.S_BorderWid * 2;
            }
            else if (_header.FileHeaderWCard)
            {
                // On this card type without an explicit width, the entity's own border effect
                // width is subtracted only when IsUSEBorder is set; otherwise the full size is
                // used.
                if (pden.IsUSEBorder)
                {
                    pso.S_Width = pden.DataEntitySize.Width - pden.BorderEff.s_width * 2;
                    pso.S_Height = pden.DataEntitySize.Height - pden.BorderEff.s_width * 2;
                }
                else
                {
                    pso.S_Width = pden.DataEntitySize.Width;
                    pso.S_Height = pden.DataEntitySize.Height;
                }
            }
            else
            {
                // Otherwise the width comes from the border configuration named by S_BorderEff.
                pso.S_Width = pden.DataEntitySize.Width - bc.BorderWidth * 2;
                pso.S_Height = pden.DataEntitySize.Height - bc.BorderWidth * 2;
            }
            // The adjusted parameters are stored back on the entity, so later readers see the
            // inner size.
            pden.DataEntityObj = pso;
            Bitmap pic = new Bitmap(pso.S_Width, pso.S_Height);
            Graphics gh = Graphics.FromImage(pic);
            // Single-bit grid-fit text on a black background gives pure on/off pixels, which the
            // packers turn into bits by testing channel bytes for non-zero.
            gh.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            gh.Clear(Color.Black);
            Brush pTextColor = new SolidBrush(F70BaseStatic.IndextoColor(pso.S_TextColor));
            DateTime pdt = System.DateTime.Now;
            F70W.Lunarhjz pgetho = F70W.GetLunarTianGanByte((UInt16)pdt.Year, (UInt16)pdt.Month, (UInt16)pdt.Day);
            int[] fontsz = UserAPI.GetSizeByFont(pso.S_Font);
            String tt = string.Empty;
            String th = string.Empty;
            String dt = string.Empty;
            // The year stem and branch come from (Year - 4) indexed into the 10-entry and 12-entry
            // tables.
            tt = F70W.LunarTianGan[(pdt.Year - 4) % 60 % 10];
            tt += F70W.LunarDiZhi[(pdt.Year - 4) % 60 % 12];
            tt += "年";
            th = F70W.LunarMonthName[pgetho.month - 1];
            th += "月";
            th += F70W.LunarDayName[pgetho.day - 1];
            Int32 dtl = F70W.GetLunarDivisionByte((UInt16)pdt.Year, (UInt16)pdt.Month, (UInt16)pdt.Day);
            // A non-zero division value for today selects "今日" text; the table index is offset by
            // 2.
            if (dtl != 0)
            {
                dt = "今日" + F70W.LunarDivisions[2 + dtl];
            }
            else
            {
                // Otherwise it looks ahead 1 to 15 days for the first non-zero value and writes
                // the day count as two digits, for example 7 as "07"; if none is found, dt stays
                // empty.
                for (int tndx = 1; tndx < 16; tndx++)
                {
                    pdt = System.DateTime.Now.AddDays(tndx);
                    dtl = F70W.GetLunarDivisionByte((UInt16)pdt.Year, (UInt16)pdt.Month, (UInt16)pdt.Day);
                    if (dtl != 0)
                    {
                        dt = "距" + F70W.LunarDivisions[2 + dtl] + tndx.ToString("D2") + "天";
                        break;
                    }
                }
            }
            // Half the horizontal border margin; it is added to x only in multi-line mode.
            int tlHingeImgPosx = (pden.DataEntitySize.Width - pso.S_Width) / 2;
            // Each enabled part adds one line to theight and its measured width to tlHeiAll, which
            // the single-line mode uses for centring.
            if (pso.S_TextShow)
            {
                theight++;
                tlHeiAll += (int)gh.MeasureString(pso.S_Text, pso.S_Font).Width;
            }
            if (pso.S_ShowTianGan)
            {
                theight++;
                tlHeiAll += (int)gh.MeasureString(tt, pso.S_Font).Width;
            }
            if (pso.S_ShowDay)
            {
                theight++;
                tlHeiAll += (int)gh.MeasureString(th, pso.S_Font).Width;
            }
            if (pso.S_ShowDivision)
            {
                theight++;
                tlHeiAll += (int)gh.MeasureString(dt, pso.S_Font).Width;
            }
            if (pso.S_IsMuli)
            {
                // Multi-line spacing spreads the leftover height into theight + 1 equal gaps;
                // example: height 28, 2 lines of font height 12 give (28 - 24) / 3 = 1.
                tlInterval = (pso.S_Height - theight * fontsz[0]) / (theight + 0x01);
            }
            else
            {
                // Single-line mode centres one font height vertically and the summed widths
                // horizontally, clamped at 0 when the text is wider than the area.
                tlInterval = (pso.S_Height - fontsz[0]) / 2;
                tlWidthText = (pso.S_Width - tlHeiAll) / 2;
                if (tlWidthText < 0)
                    tlWidthText = 0;
            }
            // Negative spacing from too many lines is clamped to 0, so lines then touch and may
            // overflow the bottom.
            if (tlInterval < 0)
                tlInterval = 0;
            tp = tlInterval;
            if (pso.S_TextShow)
            {
                pTextColor = new SolidBrush(F70BaseStatic.IndextoColor(pso.S_TextColor));
                int len = (int)gh.MeasureString(pso.S_Text, pso.S_Font).Width;
                if (pso.S_IsMuli)
                {
                    // In multi-line mode each part is centred on its own, and tp moves down by one
                    // gap plus one font height.
                    tlWidthText = (pso.S_Width - len) / 2;
                    gh.DrawString(pso.S_Text, pso.S_Font, pTextColor, new Point(tlWidthText, tp), StringFormat.GenericTypographic);
                    tp += tlInterval + fontsz[0];
                }
                else
                {
                    // In single-line mode parts are placed left to right, each starting where the
                    // previous measured width ended.
                    gh.DrawString(pso.S_Text, pso.S_Font, pTextColor, new Point(tlWidthText, tp), StringFormat.GenericTypographic);
                    tlWidthText += len;
                }
            }
            if (pso.S_ShowTianGan)
            {
                pTextColor = new SolidBrush(F70BaseStatic.IndextoColor(pso.S_TianGanColor));
                int len = (int)gh.MeasureString(tt, pso.S_Font).Width;
                if (pso.S_IsMuli)
                {
                    // fontsz[1] is used as one character width: a four-character block is centred
                    // and "年" is drawn in its fourth cell.
                    tlWidthText = (pso.S_Width - fontsz[1] * 4) / 2;
                    gh.DrawString("年", pso.S_Font, pTextColor, new Point(tlWidthText + fontsz[1] * 3 + tlHingeImgPosx, tp), StringFormat.GenericTypographic);
                    tp += tlInterval + fontsz[0];
                }
                else
                {
                    gh.DrawString("年", pso.S_Font, pTextColor, new Point(tlWidthText + fontsz[1] * 3, tp), StringFormat.GenericTypographic);
                    tlWidthText += len;
                }
            }
            if (pso.S_ShowDay)
            {
                pTextColor = new SolidBrush(F70BaseStatic.IndextoColor(pso.S_DayColor));
                int len = (int)gh.MeasureString(th, pso.S_Font).Width;
                if (pso.S_IsMuli)
                {
                    // The same four-character block is centred, and "月" is drawn in its second
                    // cell.
                    tlWidthText = (pso.S_Width - fontsz[1] * 4) / 2;
                    gh.DrawString("月", pso.S_Font, pTextColor, new Point(tlWidthText + fontsz[1] * 1 + tlHingeImgPosx, tp), StringFormat.GenericTypographic);
                    tp += tlInterval + fontsz[0];
                }
                else
                {
                    gh.DrawString("月", pso.S_Font, pTextColor, new Point(tlWidthText + fontsz[1] * 1, tp), StringFormat.GenericTypographic);
                    tlWidthText += len;
                }
            }
            // The Graphics is disposed, but the bitmap is kept and becomes the entity's
            // DataEntityBitmap for the byte writers.
            gh.Dispose();

            pden.DataEntityBitmap = pic;
        }

        #endregion


    }
}
