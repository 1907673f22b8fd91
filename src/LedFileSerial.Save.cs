using System;
using System.IO;

namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 保存为加密文件 (U 盘), the layout of F60XBaseClass.SaveFileDat: a 4096-byte block
        /// (pkey, the block's length 4096, the data length rounded up to 512, the header bytes,
        /// zeros) DES-encrypted 8 bytes at a time, then the data unencrypted, zero-padded to a
        /// multiple of 512, so the programs sit at 0x1000 as their addresses say. Called after
        /// F60XGetLedFileSerialBytes; SaveProgressEvent tells the bytes written.
        /// </summary>
        public void SaveFileDat(string pname, byte[] pkey)
        {
            string sKey = "KEY_HERE";           //加密钥匙
            int headerLength = 4096;
            int dataLength = (_DataBytes.Length + 511) / 512 * 512;
            byte[] pfile = new byte[headerLength];
            pkey.CopyTo(pfile, 0);
            BitConverter.GetBytes(headerLength).CopyTo(pfile, pkey.Length);
            BitConverter.GetBytes(dataLength).CopyTo(pfile, pkey.Length + 4);
            _HeaderBytes.CopyTo(pfile, pkey.Length + 8);

            using (FileStream pf = new FileStream(pname, FileMode.Create))
            {
                byte[] tmpBytes = new byte[8];
                for (int i = 0; i < headerLength; i += 8)
                {
                    Array.Copy(pfile, i, tmpBytes, 0, 8);
                    pf.Write(EncryptByte(tmpBytes, sKey), 0, 8);
                }
                if (SaveProgressEvent != null)
                {
                    SaveProgressEvent(headerLength, headerLength + dataLength);
                }
                pfile = new byte[dataLength];
                _DataBytes.CopyTo(pfile, 0);
                pf.Write(pfile, 0, pfile.Length);
            }
            if (SaveProgressEvent != null)
            {
                SaveProgressEvent(headerLength + dataLength, headerLength + dataLength);
            }
        }
    }
}
