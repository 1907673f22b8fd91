/*
 * Builds a display program file from a fixed screen header and one run-object record, turns both
 * into little-endian byte layouts, and writes them out with the header block DES-encrypted.
 * InitFileData fills _header and _data, then caches their byte forms in _headerBytes and
 * _dataBytes, which SaveFileDat reads. It must therefore run before any save, and the constructor
 * calls them in that order. GetFileDataBytes also reads a bitmap from disk, measures two glyph
 * column spans in it and appends the image as packed one-bit pixels from GetSBitmapByte, whose bit
 * sense depends on _header.dapolar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Drawing;
using TelveNo.F60;
using System.Collections;
using System.Drawing.Imaging;

namespace TelveNo.F60
{
    public class F60XBaseClass
    {

        /// <summary>
        /// Serialised header from GetFileHeaderBytes; SaveFileDat copies it into the encrypted
        /// 4096-byte block.
        /// </summary>
        private byte[] _headerBytes;
        /// <summary>
        /// Serialised program data from GetFileDataBytes; SaveFileDat writes it unencrypted after
        /// the header block.
        /// </summary>
        private byte[] _dataBytes;
        private F60XStructor.ScrConStru _header = new F60XStructor.ScrConStru();
        private F60XStructor.RunObjStru _data = new F60XStructor.RunObjStru();
        //构造函数
        public F60XBaseClass()
        {
            // Both cached byte arrays are filled first because SaveFileDat reads them and would
            // fail on null. The 16-byte array passed next only fills the file's first bytes and
            // fixes the offsets of everything after it.
            InitFileData();
            SaveFileDat(@"H:\LEDSCR.DAT", new byte[0x10]);
        }


        //设置节目文件数据
        public void InitFileData()
        {
            // The structures are rebuilt before serialising because GetFileHeaderBytes and
            // GetFileDataBytes read these fields instead of taking arguments.
            _header = new F60XStructor.ScrConStru("F70XV1.0");
            _data = new F60XStructor.RunObjStru(1);
            _headerBytes = GetFileHeaderBytes();
            _dataBytes = GetFileDataBytes();
        }
        //得到配置文件数据
        public byte[] GetFileHeaderBytes()
        {
            // Fixed 0x10A-byte (266) layout, every multi-byte field low byte first: 8 version
            // characters, size and scan settings at offsets 8–25, the 30-byte light table at
            // 26–55, then start time, end time, play week and object count ending at 64, then 4
            // bytes per runobjadd entry. With 50 entries those end at 264 (0x108), leaving exactly
            // the two trailing status bytes; more entries would overrun the buffer.
            byte[] result = new byte[0x10a];
            int j = 0;

            // Only the first 8 characters of version are taken, each cast to one byte, so version
            // needs at least 8 characters.
            for (int i = 0; i < 8; i++)
            {
                result[j] = (byte)_header.version[i];
                j++;
            }
            // Low byte first: a length of 300 (0x012C) is written as 0x2C then 0x01.
            // Convert.ToUInt16 throws OverflowException for values outside 0–65535.
            ushort x = Convert.ToUInt16(_header.length);
            result[j] = (byte)(x % 0x100);
            j++;
            result[j] = (byte)(x / 0x100);
            j++;
            ushort y = _header.height;
            result[j] = (byte)(y % 0x100);
            j++;
            result[j] = (byte)(y / 0x100);
            j++;
            result[j] = _header.vorhsat;
            j++;
            byte clk = _header.scanclk;
            result[j] = clk;
            j++;
            result[j] = _header.collevel;
            j++;
            result[j] = _header.scanmode;
            j++;
            result[j] = _header.oepolar;
            j++;
            result[j] = _header.dapolar;
            j++;
            byte len = _header.dlen;
            result[j] = len;
            j++;
            byte hei = _header.dhei;
            result[j] = hei;
            j++;
            ushort x1 = _header.scantype;
            result[j] = (byte)(x1 % 0x100);
            j++;
            result[j] = (byte)(x1 / 0x100);
            j++;
            // dstream is split without a ushort cast, so the two byte casts keep only its bits
            // 0–15.
            result[j] = (byte)((_header.dstream) % 0x100);
            j++;
            result[j] = (byte)((_header.dstream) / 0x100);
            j++;
            ushort x2 = _header.stime;
            result[j] = (byte)(x2 % 0x100);
            j++;
            result[j] = (byte)(x2 / 0x100);
            j++;
            // GetLightBytes returns 30 bytes, so j advances from 26 to 56 here.
            byte[] arrlight = GetLightBytes(_header.light);
            arrlight.CopyTo(result, j);
            j += arrlight.Length;
            ushort x11 = _header.starttime;
            ushort y3 = _header.endtime;
            result[j] = (byte)(x11 % 0x100);
            j++;
            result[j] = (byte)(x11 / 0x100);
            j++;
            result[j] = (byte)(y3 % 0x100);
            j++;
            result[j] = (byte)(y3 / 0x100);
            j++;
            ushort x12 = _header.playweek;
            result[j] = (byte)(x12 % 0x100);
            j++;
            result[j] = (byte)(x12 / 0x100);
            j++;
            ushort x3 = _header.runobjnum;
            result[j] = (byte)(x3 % 0x100);
            j++;
            result[j] = (byte)(x3 / 0x100);
            j++;
            uint[] x5 = _header.runobjadd;
            // Each address is emitted low byte first by shifting the array element itself right by
            // 8. The shifts write back into _header.runobjadd, so after this call each entry holds
            // only its former top byte.
            for (int i = 0; i < x5.Length; i++)
            {
                result[j] = (byte)(x5[i] % 0x100);
                j++;
                x5[i] >>= 8;
                result[j] = (byte)(x5[i] % 0x100);
                j++;
                x5[i] >>= 8;
                result[j] = (byte)(x5[i] % 0x100);
                j++;
                x5[i] >>= 8;
                result[j] = (byte)(x5[i] % 0x100);
                j++;
            }
            result[j] = _header.colrtoact;																					//中间变量：色坐标转换激活 偏移0x108
            j++;
            result[j] = _header.datrxsate;																					//中间变量：DATRX状态
            return result;
        }
        //得到节目文件数据
        public byte[] GetFileDataBytes()
        {
            uint x;
            byte[] result = null;
            // Bytes are collected as boxed values in an ArrayList and copied into a byte array at
            // the end, so no size has to be known in advance. Every field is little-endian, and
            // its width is set by how many times x is shifted: one byte for PlayN and RecordN,
            // four for the three offsets, two for the rest.
            ArrayList ptmp = new ArrayList();
            //RunObj
            x = _data.StartTime;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = _data.EndTime;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = _data.PlayWeek;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = _data.PlayN;
            ptmp.Add((byte)(x % 256));
            x = _data.RecordN;
            ptmp.Add((byte)(x % 256));
            // One record is built here with a fixed rectangle at (0,0) sized 95×15 and the value
            // 70, regardless of _data.RecordN.
            F60XStructor.RunRecordStru pObjRecord = new F60XStructor.RunRecordStru(new Point(0, 0), new Size(95, 15), 70);
            x = pObjRecord.FrameCon;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RectLeft;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RectTop;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RectRight;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RectBotton;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            // ObjOff, BackOff and RimOff are the only record fields written as four bytes.
            x = pObjRecord.ObjOff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjRunEff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjEffNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjTmpNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjRunSp;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjStop;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.ObjRunT;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackOff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackRunEff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackEffNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackTmpNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackRunSp;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.BackRunT;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimOff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimRunEff;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimEffNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimTmpNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimRunSp;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = pObjRecord.RimRunT;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));


            //读入图片文件
            Bitmap pbmp = new Bitmap(@"D:\bbb.bmp");

            // Width and height follow the record as two bytes each. The bitmap read from the fixed
            // path above feeds both the glyph scan and GetSBitmapByte.
            x = (uint)pbmp.Width;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)pbmp.Height;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));


            //构造文字库
            F60XStructor.TextStru ptext = new F60XStructor.TextStru(0, 24);//0只有一个文件，24*24点阵
            ptext.Picts[0] = new F60XStructor.SubTextStru();
            ptext.Picts[0].TargetNum = 1;									//一个字保存为两个独立的位图,, 将字切分为两半
            // Two slots match the two glyph spans the column scan can record and the two 9-byte
            // blocks serialised below.
            ptext.Picts[0].SubTargets = new F60XStructor.Target[2];
            ptext.Picts[0].SubTargets[0].SpecialChar = 0x01;
            ptext.Picts[0].SubTargets[1].SpecialChar = 0x01;
            // Columns are scanned left to right, and a column counts as lit if any pixel has
            // nonzero red. The first lit column opens a glyph and sets Location.X. The next fully
            // dark column closes it and sets Size.Width to the glyph's width. For example, lit
            // columns 3–10 give Location.X 3 and Size.Width 8.
            bool bBegin = false;
            bool bblack = false;
            int index = 0;
            for (int x1 = 0; x1 < pbmp.Width; x1++)
            {
                bblack = true;
                for (int y1 = 0; y1 < pbmp.Height; y1++)
                {
                    if (pbmp.GetPixel(x1, y1).R != 0)
                    {
                        bblack = false;
                        // Once a glyph is open, a lit pixel only marks the column as not dark;
                        // Location stays at the glyph's first column.
                        if (bBegin) break;
                        ptext.Picts[0].SubTargets[index].Location = new Point(x1, 0);
                        bBegin = true;
                        break;
                    }
                }
                if (bBegin)
                {
                    if (bblack)
                    {
                        // Height is the whole bitmap height, since rows are not scanned for a
                        // tighter box.
                        ptext.Picts[0].SubTargets[index].Size = new Size(x1 - ptext.Picts[0].SubTargets[index].Location.X, pbmp.Height);
                        bBegin = false;
                        bblack = false;
                        // Scanning stops once the second glyph closes because only two slots
                        // exist. A glyph that reaches the last column is never closed and keeps
                        // its default Size.
                        if (index >= 1) break;
                        index++;
                    }
                }
            }

            // Text header: IsPict as one byte, then PictSize, PictNum, the first PictAddr entry
            // and TargetNum as two bytes each.
            x = ptext.IsPict;
            ptmp.Add((byte)(x % 256));
            x = ptext.PictSize;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = ptext.PictNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = ptext.PictAddr[0];
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = ptext.Picts[0].TargetNum;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));

            // Each sub-target takes 9 bytes: SpecialChar, then X, Y, width and height as two-byte
            // values. Y is always 0 here because the scan sets Location with y 0.
            x = ptext.Picts[0].SubTargets[0].SpecialChar;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[0].Location.X;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[0].Location.Y;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[0].Size.Width;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[0].Size.Height;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));

            x = ptext.Picts[0].SubTargets[1].SpecialChar;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[1].Location.X;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[1].Location.Y;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[1].Size.Width;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));
            x = (uint)ptext.Picts[0].SubTargets[1].Size.Height;
            ptmp.Add((byte)(x % 256));
            x = x >> 8;
            ptmp.Add((byte)(x % 256));

            // Pixel bits go last, and the bitmap is disposed once GetSBitmapByte has read it.
            ArrayList pictarr = GetSBitmapByte(pbmp);
            pbmp.Dispose();
            for (int i = 0; i < pictarr.Count; i++)
            {
                ptmp.Add(pictarr[i]);
            }


            // ArrayList.CopyTo unboxes each stored byte into the typed array.
            result = new byte[ptmp.Count];
            ptmp.CopyTo(result, 0);
            return result;
        }

        //保存为加密文件
        public void SaveFileDat(string pname, byte[] pkey)
        {
            // Writes a 4096-byte block encrypted in 8-byte DES slices, then the program data in
            // clear, zero-padded to a multiple of 512. Inside the block come pkey at offset 0,
            // then the block length 4096 and the padded data length as four little-endian bytes
            // each, then _headerBytes. With a 16-byte pkey the header spans offsets 24–289.
            byte[] intBytes = new byte[4];
            string sKey = "KEY_HERE";			//加密钥匙
            byte[] pfile = new byte[1024 * 4];//(1024 * 4=4096)
            int headerLength = 4096;
            int dataLength = _dataBytes.Length;
            // Rounds up to the next 512 boundary: 700 becomes ((700 / 512) + 1) * 512 = 1024,
            // while 1024 stays 1024.
            if (dataLength % 512 != 0)
            {
                dataLength = ((dataLength / 512) + 1) * 512;
            }

            // pkey, the 8 length bytes and the 266 header bytes must fit in 4096, so pkey may be
            // at most 3822 bytes.
            pkey.CopyTo(pfile, 0);
            intBytes[0] = (byte)(headerLength % 256);//(将一个int类型的数分成四个字节存储)
            intBytes[1] = (byte)((headerLength >> 8) % 256);
            intBytes[2] = (byte)((headerLength >> 16) % 256);
            intBytes[3] = (byte)((headerLength >> 24) % 256);
            intBytes.CopyTo(pfile, pkey.Length);
            intBytes.Initialize();
            intBytes[0] = (byte)(dataLength % 256);//(将一个int类型的数分成四个字节存储)
            intBytes[1] = (byte)(dataLength >> 8);
            intBytes[2] = (byte)(dataLength >> 16);
            intBytes[3] = (byte)(dataLength >> 24);
            intBytes.CopyTo(pfile, pkey.Length + intBytes.Length);

            _headerBytes.CopyTo(pfile, pkey.Length + 2 * intBytes.Length);

            FileStream pf;
            pf = new FileStream(pname, FileMode.Create);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(pfile);			//文件缓冲区
            int i = 0;
            byte[] tmpBytes = new byte[8];
            // Each 8-byte slice is encrypted on its own by a fresh encryptor with a zero IV, and
            // DecryptByte reverses one slice with the same key. Zero padding turns an 8-byte input
            // into exactly 8 bytes, so 4096 / 8 = 512 writes fill the block.
            do
            {
                ms.Read(tmpBytes, 0, 8);
                pf.Write(EncryptByte(tmpBytes, sKey), 0, 8);//(写入加密的信息)
                i += 8;
            } while (i < pfile.Length);


            // A new zeroed array of the padded length is written, so the bytes past _dataBytes
            // come out as zeros.
            pfile = new byte[dataLength];
            _dataBytes.CopyTo(pfile, 0);
            pf.Write(pfile, 0, pfile.Length);
            ms.Dispose();
            pf.Flush();
            pf.Close();
        }
        //图像转二进制
        unsafe private ArrayList GetSBitmapByte(Bitmap pbmp)
        {
            // Packs one bit per pixel, row by row, least significant bit first, taking red from
            // offset 2 of each 4-byte BGRA pixel. Format32bppRgb rows are exactly width * 4 bytes,
            // so p just advances 4 bytes per pixel across row ends. Bits also run on across rows,
            // and a final partial byte is kept: 95 × 15 = 1425 pixels give 178 full bytes plus
            // one, 179 in all.
            ArrayList ptmp = new ArrayList();
            if (pbmp != null)
            {
                int i = 0;
                byte bitmp = 0;
                BitmapData bmpData = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                byte* p = (byte*)bmpData.Scan0.ToPointer();
                byte red = 0;
                for (int y = 0; y < pbmp.Height; y++)
                {
                    for (int x = 0; x < pbmp.Width; x++)
                    {
                        red = *(p + 2);
                        p += 4;	//走到下一个象素去
                        if (red != 0)
                        {
                            // With dapolar 255 lit pixels set bits, with 0 dark pixels set bits,
                            // and any other value leaves every bit clear.
                            if (_header.dapolar == 255)
                                bitmp = (byte)(bitmp | (byte)(1 << i));
                        }
                        else
                        {
                            if (_header.dapolar == 0)
                                bitmp = (byte)(bitmp | (byte)(1 << i));
                        }
                        i++;
                        if (i == 8)
                        {
                            ptmp.Add(bitmp);
                            bitmp = 0;
                            i = 0;
                        }
                    }
                }
                if (i != 0)
                {
                    ptmp.Add(bitmp);
                }

                pbmp.UnlockBits(bmpData);
            }
            return ptmp;
        }
        //加密函数---DES加密	
        private byte[] EncryptByte(byte[] InputByte, string sKey)
        {
            // sKey must encode to 8 ASCII bytes, the DES key size, or assigning Key throws.
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();//(DES加密对象)
            DES.Padding = PaddingMode.Zeros;//(指定数组块用0填充)
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);	//使用给定的key加密
            DES.IV = new byte[8];
            ICryptoTransform ct = DES.CreateEncryptor();				//根据指定的密钥和初始化向量,创建当前算法的密码转换的加密器ct.
            byte[] outByte = ct.TransformFinalBlock(InputByte, 0, InputByte.Length);//通过ct对象的TransformFinalBlock方法将原信息加密为新信息
            return outByte;//返回加密后的数据
        }

        //解密算法
        public byte[] DecryptByte(byte[] InPut, string sKey)
        {
            // Mirrors EncryptByte with the same key, zero IV and zero padding; the padding is not
            // removed, so trailing zero bytes stay in the output.
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Padding = PaddingMode.Zeros;
            DES.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = new byte[8];
            ICryptoTransform ct = DES.CreateDecryptor();
            byte[] outByte = ct.TransformFinalBlock(InPut, 0, InPut.Length);
            return outByte;
        }
        //亮色表列表转换为字节列表
        private byte[] GetLightBytes(ScrConLight[] plight)
        {
            // Each of the first five entries gives six bytes: _Voltage as four bytes low first,
            // then _Time as two, so plight needs at least five entries. _Voltage is shifted in
            // place, so after the call each one holds only its former top byte.
            byte[] pbytes = new byte[30];	//5个点*6字节
            int j = 0;
            for (int i = 0; i < 5; i++)
            {
                pbytes[j] = (byte)(plight[i]._Voltage % 256);
                j++;
                plight[i]._Voltage = plight[i]._Voltage >> 8;

                pbytes[j] = (byte)(plight[i]._Voltage % 256);
                j++;
                plight[i]._Voltage = plight[i]._Voltage >> 8;

                pbytes[j] = (byte)(plight[i]._Voltage % 256);
                j++;
                plight[i]._Voltage = plight[i]._Voltage >> 8;

                pbytes[j] = (byte)(plight[i]._Voltage % 256);
                j++;
                pbytes[j] = (byte)(plight[i]._Time % 256);
                j++;
                pbytes[j] = (byte)(plight[i]._Time / 256);
                j++;
            }
            return pbytes;
        }
    }
}
