/*
 * Builds the byte blocks that an LED control file stores for a program record and for its display
 * objects. F60XGetRecordBytes packs a record's position, offsets, effects, speeds and times as
 * little-endian fields, and which fields it writes depends on the card family named in the file
 * header. F60XGetDataEntityBytes sends an entity, by its type, to the text, picture or clock
 * builder. The text and picture builders first add up the length of every part into one array
 * size, then fill that array with a running index in the same order, so the sizing pass and the
 * writing pass must stay in step. Every builder reads the shared _header colour setting, which
 * multiplies bitmap heights by 2 or 3, and checks DInterrupt before doing any work.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TelveNo.F60
{
    public sealed partial class LedFileSerial
    {
        #region LedFile操作

        /// <summary>
        /// 获取F60X任务区参数数据
        /// </summary>
        /// <param name="prdec"></param>
        /// <returns></returns>
        public byte[] F60XGetRecordBytes(RecordDescription prdec)
        {
            // Header size depends on the card family: 60 bytes for the 5D/5C cards and 44 for the
            // 4A/4U cards. Any other card name leaves the base at 0. The extra 16 bytes hold the
            // background fields that only the 5D/5C branch below writes.
            int ct = 0;
            //初始化任务区字节流中间字符串
            string hcat = CartXMLOperation.GetCartValue(_header.FileHeaderCard);

            // ct is the running size and grows with each sizing step below; inum holds each effect
            // code in turn while it is tested.
            int inum;
            byte[] bInfo;
            switch (hcat)
            {
                case "F70-5D0":
                case "F70-5D1":
                case "F70-5D2":
                case "F70-5D3":
                case "F70-5C1":
                case "F70-5C2":
                    ct = 60;
                    break;
                case "F70-4A0":
                case "F70-4A1":
                case "F70-4A2":
                case "F70-4A3":
                case "F70-4U1":
                case "F70-4U2":
                case "F70-4U3":
                    ct = 44;
                    break;
            }
            //根据运动类型添加相应长度,是否添加任意时长标志
            inum = prdec.RunEffect;
            // Run effects strictly between 0x4000 and 0x5000 are random effects. The low nibble
            // picks table A (1) or table B (2), and each reserves a count byte plus two bytes per
            // entry. Example: 0x4012 has nibble 2, so table B is counted; any other nibble adds
            // nothing.
            if (inum > 0x4000 && inum < 0x5000)
            {
                int icur = inum & 0x0f;
                switch (icur)
                {
                    case 1:
                        ct += ConstPara.C_ObjRandomA.Length * 2 + 1;
                        break;
                    case 2:
                        ct += ConstPara.C_ObjRandomB.Length * 2 + 1;
                        break;
                }
            }
            // Unlike the object and background checks, the border effect is matched on its whole
            // value, so only 0x4001 and 0x4002 add space. All three checks in this method take
            // their lengths from the C_ObjRandom tables.
            inum = prdec.RimRunEff;
            if (inum > 0x4000 && inum < 0x5000)
            {
                int icur = inum;
                switch (icur)
                {
                    case 0x4001:
                        ct += ConstPara.C_ObjRandomA.Length * 2 + 1;
                        break;
                    case 0x4002:
                        ct += ConstPara.C_ObjRandomB.Length * 2 + 1;
                        break;
                }
            }
            // The background effect is tested like the object effect, by its low nibble inside the
            // random range.
            inum = prdec.BackRunEff;
            if (inum > 0x4000 && inum < 0x5000)
            {
                int icur = inum & 0x0f;
                switch (icur)
                {
                    case 1:
                        ct += ConstPara.C_ObjRandomA.Length * 2 + 1;
                        break;
                    case 2:
                        ct += ConstPara.C_ObjRandomB.Length * 2 + 1;
                        break;
                }
            }
            //内存空间分配
            bInfo = new byte[ct];
            //外部中断测试
            if (DInterrupt)
            {
                // On interrupt the caller gets a zero-filled array of the computed length, not
                // null, which differs from the entity builders further down.
                return bInfo;
            }
            //任务区内容赋值
            uint uii = 0;
            // Fields are gathered in this list as boxed bytes and copied into bInfo at the end.
            // Each multi-byte value is written low byte first, by taking uii % 256 and then
            // shifting right by 8.
            ArrayList alFinalInfo = new ArrayList();

            //FrameCon
            F60XStructor.RunRecordStru prrs = new F60XStructor.RunRecordStru(new Point((int)prdec.RectLeft, (int)prdec.RectTop),
                        new Size((int)prdec.RectRight, (int)prdec.RectBotton), prdec.ObjOff);

            //设计色赋设
            prrs.ObjRunEff = prdec.RunEffect;
            // Only offsets, effects, speeds and stop time are copied from prdec. The effect
            // counts, template numbers and run times written later keep whatever values the struct
            // holds after construction.
            prrs.ObjRunSp = prdec.RunSpeed;
            prrs.ObjStop = prdec.StopTime;

            prrs.RimOff = prdec.RimOff;
            prrs.RimRunEff = prdec.RimRunEff;
            prrs.RimRunSp = prdec.RimRunSp;

            prrs.BackOff = prdec.BackOff;
            prrs.BackRunEff = prdec.BackRunEff;
            prrs.BackRunSp = prdec.BackRunSp;

            // From here the fixed part is written: 28 bytes of object fields, then 16 background
            // bytes for 5D/5C cards only, then 16 border bytes. That gives the 44 or 60 bytes
            // sized above.
            uii = prrs.FrameCon;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RectLeft
            uii = prrs.RectLeft;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //Rect
            uii = prrs.RectTop;
            // The top coordinate is multiplied by the number of colour planes in the file header:
            // 2 for two-colour, 3 for full colour, and unchanged for single colour. Example: top
            // 10 in a two-colour file is written as 20 (0x14, 0x00).
            if (_header.FileHeaderColor == "双色") uii *= 2;
            if (_header.FileHeaderColor == "彩色") uii *= 3;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii = prrs.RectRight;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii = prrs.RectBotton;
            // The bottom coordinate is multiplied by the plane count and then has planes minus one
            // added. Example: bottom 15 becomes 31 in two colour and 47 in full colour.
            if (_header.FileHeaderColor == "双色") uii = uii * 2 + 1;
            if (_header.FileHeaderColor == "彩色") uii = uii * 3 + 2;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjOff
            uii = prrs.ObjOff;
            // The offset takes four bytes, low byte first, unlike the two-byte fields around it.
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjRunEff
            uii = prrs.ObjRunEff;
            // Every random object effect (0x4001 to 0x4FFF) is stored as plain 0x4000, so the
            // nibble that chose table A or B is not kept in this field.
            if (uii > 0x4000 && uii < 0x5000) uii = 0x4000;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjEffNum
            uii = prrs.ObjEffNum;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjTmpNum
            uii = prrs.ObjTmpNum;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjRunSp
            uii = prrs.ObjRunSp;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //寄存
            uii = prrs.ObjRunEff;
            // The two bytes after the speed depend on the effect. For effects between 0x4000 and
            // 0x9000 exclusive they hold the speed's low byte and the stop time in hundreds minus
            // one. For any other effect the full speed is written a second time.
            if (uii > 0x4000 && uii < 0x9000)
            {
                uii = prrs.ObjRunSp;
                alFinalInfo.Add((byte)(uii % 256));
                // A stop time under 100 is raised to 100 so the stored count cannot go below zero,
                // and the raised value is also what the ObjStop field below receives. Example: 350
                // gives 3 - 1 = 2, while 40 becomes 100 and gives 0.
                if (prrs.ObjStop / 100 <= 0)
                    prrs.ObjStop = 100;
                uii = (uint)(prrs.ObjStop / 100 - 1);
                alFinalInfo.Add((byte)(uii % 256));
            }
            else
            {
                uii = prrs.ObjRunSp;
                alFinalInfo.Add((byte)(uii % 256));
                uii >>= 8;
                alFinalInfo.Add((byte)(uii % 256));
            }
            //ObjStop
            uii = prrs.ObjStop;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //ObjRunT
            uii = prrs.ObjRunT;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //从背景区和反射区域需要多存储1-16位
            switch (hcat)
            {
                // The background fields use the same layout as the object fields: a four-byte
                // offset, then effect, count, template, speed, a repeated speed and run time.
                case "F70-5D0":
                case "F70-5D1":
                case "F70-5D2":
                case "F70-5D3":
                case "F70-5C1":
                case "F70-5C2":
                    //BackOff
                    uii = prrs.BackOff;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    //BackRunEff
                    uii = prrs.BackRunEff;
                    // As with the object effect, every random background effect collapses to
                    // 0x4000.
                    if (uii > 0x4000 && uii < 0x5000) uii = 0x4000;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    //BackEffNum
                    uii = prrs.BackEffNum;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    //BackTmpNum
                    uii = prrs.BackTmpNum;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    //BackRunSp
                    uii = prrs.BackRunSp;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));

                    //寄存
                    uii = prrs.BackRunSp;
                    // Unlike the object block, this spare pair always repeats the background
                    // speed, whatever the effect is.
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    //BackRunT
                    uii = prrs.BackRunT;
                    alFinalInfo.Add((byte)(uii % 256));
                    uii >>= 8;
                    alFinalInfo.Add((byte)(uii % 256));
                    break;
            }
            //RimOff
            uii = prrs.RimOff;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RimRunEff
            uii = prrs.RimRunEff;
            // Random border effects keep their high byte and lose only the low byte. Example:
            // 0x4102 is written as 0x4100, while random object and background effects become
            // 0x4000.
            if (uii > 0x4000 && uii < 0x5000) uii = (uint)(prrs.RimRunEff & 0xff00);
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RimEffNum
            uii = prrs.RimEffNum;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RimTmpNum
            uii = prrs.RimTmpNum;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RimRunSp
            uii = prrs.RimRunSp;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //寄存
            uii = prrs.RimRunSp;
            // This spare pair likewise always repeats the border speed.
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            //RimRunT
            uii = prrs.RimRunT;
            alFinalInfo.Add((byte)(uii % 256));
            uii >>= 8;
            alFinalInfo.Add((byte)(uii % 256));
            // ArrayList.CopyTo starts at index 0 and throws if the list is longer than bInfo, so
            // the size chosen above must cover every field written. Bytes reserved for random
            // tables are not filled here and stay zero.
            alFinalInfo.CopyTo(bInfo);

            return bInfo;
        }

        /// <summary>
        /// 根据需要数据对象类型转换为相应以对象为参数构建的一维字节数组
        /// </summary>
        /// <param name="pden">数据对象</param>
        /// <returns>以指定格式构建的一维字节数组</returns>
        public byte[] F60XGetDataEntityBytes(DataEntity pden)
        {
            // Types that have no case below leave bInfo null, and null is returned.
            byte[] bInfo = null;
            switch (pden.DataEntityType)
            {
                // Text, multi-line text and tables share one layout, built by F60XGetSTextBytes.
                case DataEntity.EntityType.SText:
                case DataEntity.EntityType.MText:
                case DataEntity.EntityType.Table:
                    bInfo = this.F60XGetSTextBytes(pden);
                    break;
                // Pictures and Cart entities share the picture layout.
                case DataEntity.EntityType.Pict:
                case DataEntity.EntityType.Cart:
                    bInfo = this.F60XGetCartBytes(pden);
                    break;
                // All time, clock and timer variants, the F70W ones included, go to
                // F60XGetClockBytes.
                case DataEntity.EntityType.Time:
                case DataEntity.EntityType.F70WTime:
                case DataEntity.EntityType.Clock:
                case DataEntity.EntityType.F70WClock:
                case DataEntity.EntityType.Timer:
                case DataEntity.EntityType.F70WTimer:
                    bInfo = this.F60XGetClockBytes(pden);
                    break;
                default:
                    break;
            }
            return bInfo;
        }

        /// <summary>
        /// 根据需要数据对象类型转换为相应以对象为参数构建的一维字节数组
        /// </summary>
        /// <param name="pden">数据对象</param>
        /// <returns>以指定格式构建的一维字节数组</returns>
        public byte[] F60XGetSDataEntityBytes(DataEntity pden)
        {
            // Builds a bare bitmap block with no effect tables: width and height as little-endian
            // words, a type byte of 1, then the packed bitmap bytes.
            int ct = 0;
            byte[] bInfo = null;
            //外部中断测试
            if (DInterrupt)
            {
                // Null is returned both on interrupt and when the entity text is null or empty, so
                // callers must handle null.
                return bInfo;
            }
            if (pden.DataEntityStr != null && pden.DataEntityStr != "")
            {
                int iWidth = pden.DataEntityBitmap.Width;
                int iHeight = pden.DataEntityBitmap.Height;
                // The height counts every colour plane, and the same scaled value goes into both
                // the header and the bit count.
                if (_header.FileHeaderColor == "双色") iHeight *= 2;
                if (_header.FileHeaderColor == "彩色") iHeight *= 3;
                // The size is the 4-byte size header plus the bits rounded up to whole bytes.
                // Example: 20×10 in two colour is 20×20 = 400 bits = 50 bytes, so ct = 54 and the
                // array holds 55.
                ct = 4 + iWidth * iHeight / 8;
                if (iWidth * iHeight % 8 != 0) ct++;
                // One extra byte holds the type flag at index 4, so the bitmap data starts at
                // index 5 and must fit in ct - 4 bytes, or CopyTo throws.
                bInfo = new byte[ct + 1];
                // Only two bytes are kept per dimension, so widths or heights above 65535 wrap.
                bInfo[0] = (byte)(iWidth % 256); bInfo[1] = (byte)(iWidth / 256);
                bInfo[2] = (byte)(iHeight % 256); bInfo[3] = (byte)(iHeight / 256);
                bInfo[4] = 1;
                ArrayList alData = this.GetBitmapByte(pden.DataEntityBitmap);
                alData.CopyTo(bInfo, 5);
            }
            return bInfo;
        }
        /// <summary>
        /// 获取文本参数数据
        /// </summary>
        /// <param name="pden"></param>
        /// <returns></returns>
        public byte[] F60XGetSTextBytes(DataEntity pden)
        {
            int ct = 0;
            int ine = 0;
            // ine, inb and inbk hold the object, border and background effect codes looked up from
            // the effect names. it is the write position in bInfo.
            int inb = 0;
            int inbk = 0;
            int it = 0;
            byte[] bInfo = null;
            // Paths left empty fail the File.Exists checks below, so the border or background
            // block is skipped.
            string bdieBorderPath = string.Empty;
            string back = string.Empty;
            //外部中断测试
            if (DInterrupt)
            {
                return bInfo;
            }
            // For null or empty text nothing is sized or read, and null is returned.
            if (pden.DataEntityStr != null && pden.DataEntityStr != "")
            {
                //初始化运动效果信息
                switch (pden.DataEntityType)
                {
                    // The three parameter types expose the same effect and path members. Each cast
                    // must match DataEntityType, or it throws InvalidCastException.
                    case DataEntity.EntityType.SText:
                        DataEntityParaObj.STextParaObj psto = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                        ine = EffectXMLOperation.GetCurEffect(psto.S_RunEff).EffectValue;
                        inb = EffectXMLOperation.GetCurBorder(psto.S_BorderEff).BorderValue;
                        inbk = EffectXMLOperation.GetCurBack(psto.S_BackGdEff).BackValue;
                        bdieBorderPath = psto.S_BorderFilePath;
                        back = psto.S_BackFilePath;
                        break;
                    case DataEntity.EntityType.MText:
                        DataEntityParaObj.MTextParaObj pmto = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                        ine = EffectXMLOperation.GetCurEffect(pmto.S_RunEff).EffectValue;
                        inb = EffectXMLOperation.GetCurBorder(pmto.S_BorderEff).BorderValue;
                        inbk = EffectXMLOperation.GetCurBack(pmto.S_BackGdEff).BackValue;
                        bdieBorderPath = pmto.S_BorderFilePath;
                        back = pmto.S_BackFilePath;
                        break;
                    case DataEntity.EntityType.Table:
                        DataEntityParaObj.MTableParaObj pmtao = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                        ine = EffectXMLOperation.GetCurEffect(pmtao.S_RunEff).EffectValue;
                        inb = EffectXMLOperation.GetCurBorder(pmtao.S_BorderEff).BorderValue;
                        inbk = EffectXMLOperation.GetCurBack(pmtao.S_BackGdEff).BackValue;
                        bdieBorderPath = pmtao.S_BorderFilePath;
                        back = pmtao.S_BackFilePath;
                        break;
                }
                //构建随机域效果数据
                ushort ii = 0;
                // Sizing pass: each part that the writing pass will emit adds its length to ct
                // here, under the same conditions. A random table adds a count byte plus two bytes
                // per entry, and the table is chosen by the effect's low nibble.
                if (ine > 0x4000 && ine < 0x5000)
                {
                    int icur = ine & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            ct += ConstPara.C_ObjRandomA.Length * 2 + 1;
                            break;
                        case 2:
                            ct += ConstPara.C_ObjRandomB.Length * 2 + 1;
                            break;
                    }
                }
                // Border random tables use the C_RimRandom arrays, and background ones the
                // C_BackRandom arrays.
                if (inb > 0x4000 && inb < 0x5000)
                {
                    int icur = inb & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            ct += ConstPara.C_RimRandomA.Length * 2 + 1;
                            break;
                        case 2:
                            ct += ConstPara.C_RimRandomB.Length * 2 + 1;
                            break;
                    }
                }
                if (inbk > 0x4000 && inbk < 0x5000)
                {
                    int icur = inbk & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            ct += ConstPara.C_BackRandomA.Length * 2 + 1;
                            break;
                        case 2:
                            ct += ConstPara.C_BackRandomB.Length * 2 + 1;
                            break;
                    }
                }
                //构建边框数据
                byte[] bsBackground = null;
                // A border image is used only when its file exists and IsColorBorder is not 1. Its
                // block is a 4-byte size header plus the packed bitmap; it is built now and
                // appended last.
                if (File.Exists(bdieBorderPath) && pden.IsColorBorder != 1)
                {
                    int inp = 0;
                    int ioff = 0;
                    Bitmap bBackGround = new Bitmap(bdieBorderPath);
                    int iWidth = bBackGround.Width;
                    int iHeight = bBackGround.Height;
                    if (_header.FileHeaderColor == "双色") iHeight *= 2;
                    if (_header.FileHeaderColor == "彩色") iHeight *= 3;
                    // The border size is rounded up to whole bytes, as the background's below.
                    inp = 4 + iWidth * iHeight / 8;
                    if (iWidth * iHeight % 8 != 0) inp++;
                    ct += inp;
                    // bsBackground receives the block built from bdieBorderPath. The bitmap copy
                    // at offset 4 must fit in inp - 4 bytes.
                    bsBackground = new byte[inp];
                    bsBackground[ioff++] = (byte)(iWidth % 256);
                    bsBackground[ioff++] = (byte)(iWidth / 256);
                    bsBackground[ioff++] = (byte)(iHeight % 256);
                    bsBackground[ioff++] = (byte)(iHeight / 256);
                    ArrayList albg = this.GetBitmapByte(bBackGround);
                    albg.CopyTo(bsBackground, ioff);
                }
                //构建背景数据
                byte[] bsback = null;
                // The background image is encoded only when its file exists. Its block has the
                // same header-plus-bits form as the border block.
                if (File.Exists(back))
                {
                    int iW = 0;
                    int iH = 0;
                    int inp = 0;
                    int ioff = 0;
                    Bitmap bite = new Bitmap(back);
                    // The last three characters of the path are compared case-insensitively, so a
                    // background ending in gif adds nothing to ct or to the output.
                    if (!(back.Substring(back.Length - 3).ToLower() == "gif"))
                    {
                        iW = bite.Width;
                        iH = bite.Height;
                        if (_header.FileHeaderColor == "双色") iH *= 2;
                        if (_header.FileHeaderColor == "彩色") iH *= 3;
                        inp = 4 + iW * iH / 8;
                        if (iH * iW % 8 != 0) inp++;
                        ct += inp;
                        bsback = new byte[inp];
                        bsback[ioff++] = (byte)(iW % 256);
                        bsback[ioff++] = (byte)(iW / 256);
                        bsback[ioff++] = (byte)(iH % 256);
                        bsback[ioff++] = (byte)(iH / 256);
                        ArrayList albk = this.GetBitmapByte(bite);
                        albk.CopyTo(bsback, ioff);
                    }
                }
                //构建图文数据
                int iAWidth = pden.DataEntityBitmap.Width;
                int iAHeight = pden.DataEntityBitmap.Height;
                if (_header.FileHeaderColor == "双色") iAHeight *= 2;
                if (_header.FileHeaderColor == "彩色") iAHeight *= 3;
                ct += 4 + iAWidth * iAHeight / 8;
                if (iAWidth * iAHeight % 8 != 0) ct++;

                byte[] bse = null;
                // After the bitmap header comes either the element list or a single flag byte of
                // 1. SText and MText use S_Elemlist when it is non-empty, and tables always use
                // the flag. Example: a 3-byte list adds 3 bytes instead of 1.
                switch (pden.DataEntityType)
                {
                    case DataEntity.EntityType.SText:
                        DataEntityParaObj.STextParaObj pstoa = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                        if (pstoa.S_Elemlist != null && pstoa.S_Elemlist.Length > 0)
                        {
                            ct += pstoa.S_Elemlist.Length;
                            bse = pstoa.S_Elemlist;
                        }
                        else
                        {
                            ct++;
                        }
                        break;
                    case DataEntity.EntityType.MText:
                        DataEntityParaObj.MTextParaObj pmtoa = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                        if (pmtoa.S_Elemlist != null && pmtoa.S_Elemlist.Length > 0)
                        {
                            ct += pmtoa.S_Elemlist.Length;
                            bse = pmtoa.S_Elemlist;
                        }
                        else
                        {
                            ct++;
                        }
                        break;
                    case DataEntity.EntityType.Table:
                        DataEntityParaObj.MTableParaObj pmtaoa = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                        ct++;
                        break;
                }
                // Writing pass: it moves through bInfo in this order: object random table, size
                // header, element list or flag, bitmap, background random table, background image,
                // border random table, border image. The total written must equal ct.
                bInfo = new byte[ct];
                // Each table is written as a count byte, then each entry as two bytes, low byte
                // first. The object tables are byte arrays, so every high byte written for them is
                // 0.
                if (ine > 0x4000 && ine < 0x5000)
                {
                    int icur = ine & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_ObjRandomA.Length;
                            for (int i = 0; i < ConstPara.C_ObjRandomA.Length; i++)
                            {
                                ii = ConstPara.C_ObjRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_ObjRandomB.Length;
                            for (int i = 0; i < ConstPara.C_ObjRandomB.Length; i++)
                            {
                                ii = ConstPara.C_ObjRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
                // The header stores the colour-scaled height, the same value used when sizing.
                bInfo[it++] = (byte)(iAWidth % 256);
                bInfo[it++] = (byte)(iAWidth / 256);
                bInfo[it++] = (byte)(iAHeight % 256);
                bInfo[it++] = (byte)(iAHeight / 256);
                ArrayList al = this.GetBitmapByte(pden.DataEntityBitmap);
                // With an element list, the list bytes sit between the header and the bitmap in
                // place of the flag byte.
                if (bse != null)
                {
                    bse.CopyTo(bInfo, it);
                    al.CopyTo(bInfo, it + bse.Length);
                    it += al.Count + bse.Length;
                }
                else
                {
                    bInfo[it++] = 1;
                    al.CopyTo(bInfo, it);
                    it += al.Count;
                }
                // The background random table follows the bitmap, and the background image comes
                // after it.
                if (inbk > 0x4000 && inbk < 0x5000)
                {
                    int icur = inbk & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_BackRandomA.Length;
                            for (int i = 0; i < ConstPara.C_BackRandomA.Length; i++)
                            {
                                ii = ConstPara.C_BackRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_BackRandomB.Length;
                            for (int i = 0; i < ConstPara.C_BackRandomB.Length; i++)
                            {
                                ii = ConstPara.C_BackRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
                // A GIF or missing background leaves bsback null, and nothing is written for it.
                if (bsback != null)
                {
                    bsback.CopyTo(bInfo, it);
                    it += bsback.Length;
                }
                // The border random table comes after the background parts.
                if (inb > 0x4000 && inb < 0x5000)
                {
                    int icur = inb & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_RimRandomA.Length;
                            for (int i = 0; i < ConstPara.C_RimRandomA.Length; i++)
                            {
                                ii = ConstPara.C_RimRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_RimRandomB.Length;
                            for (int i = 0; i < ConstPara.C_RimRandomB.Length; i++)
                            {
                                ii = ConstPara.C_RimRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
                // The border image block is last; when it is absent the array ends after the
                // border table.
                if (bsBackground != null)
                {
                    bsBackground.CopyTo(bInfo, it);
                    it += bsBackground.Length;
                }
            }
            // Returns null on interrupt or empty text, and otherwise the filled array.
            return bInfo;
        }

        /// <summary>
        /// 获取图片参数数据
        /// </summary>
        /// <param name="pden">数据对象</param>
        /// <returns>处理好的以参数方式数据</returns>
        public byte[] F60XGetCartBytes(DataEntity pden)
        {
            int ct = 0;
            // ine starts at -1 so that Cart entities, which set no effect codes, write no object
            // table. inb and inbk stay 0 for them, so they get no border or background tables
            // either.
            int ine = -1;
            int inb = 0;
            int inbk = 0;
            int it = 0;
            byte[] bInfo = null;
            //外部中断测试
            if (DInterrupt)
            {
                return bInfo;
            }
            if (pden.DataEntityStr != null && pden.DataEntityStr != "")
            {
                int AWidth = pden.DataEntityBitmap.Width;
                int AHeight = pden.DataEntityBitmap.Height;
                if (_header.FileHeaderColor == "双色") AHeight *= 2;
                if (_header.FileHeaderColor == "彩色") AHeight *= 3;
                // The base size is the 4-byte size header plus the packed bitmap, rounded up to
                // whole bytes.
                ct = 4 + AWidth * AHeight / 8;
                if (AWidth * AHeight % 8 != 0) ct++;
                // These defaults apply when the type is neither Pict nor Cart: the static effect
                // name and a 1×1 original size.
                string strEff = "静止显示";
                Size oldSize = new Size(1, 1);
                //初始化运动效果信息
                switch (pden.DataEntityType)
                {
                    // Pict sets all three effect codes. Cart sets only the effect name and the
                    // original size.
                    case DataEntity.EntityType.Pict:
                        DataEntityParaObj.PictParaObj ppo = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
                        strEff = ppo.S_PictEff;
                        oldSize = ppo.S_PicOldSize;
                        ine = EffectXMLOperation.GetCurEffect(ppo.S_PictEff).EffectValue;
                        inb = EffectXMLOperation.GetCurBorder(ppo.S_BorderEff).BorderValue;
                        inbk = EffectXMLOperation.GetCurBack(ppo.S_BackGdEff).BackValue;

                        break;
                    case DataEntity.EntityType.Cart:
                        DataEntityParaObj.CartParaObj cap = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
                        strEff = cap.S_CartEff;
                        oldSize = cap.S_CartOldSize;
                        break;
                }
                ushort ii = 0;
                // The table is chosen by the low nibble, and any nibble other than 2 leaves table
                // A.
                if (ine > 0x4000 && ine < 0x5000)
                {
                    int icur = ine & 0x0f;
                    byte[] currun = ConstPara.C_ObjRandomA;
                    switch (icur)
                    {
                        case 1:
                            currun = ConstPara.C_ObjRandomA;
                            break;
                        case 2:
                            currun = ConstPara.C_ObjRandomB;
                            break;
                    }
                    //2011-6-22 针对闪烁效果引用向右动态效果
                    bool falg = false;
                    // If any entry of the chosen table is one of the listed effect numbers, falg
                    // is set and ine becomes 32768 (0x8000). That value is outside the random
                    // range, so the table is neither counted here nor written below.
                    foreach (byte it0 in currun)
                    {
                        switch (it0)
                        {
                            case 4://闪烁【图片静止】
                            case 5://闪烁【图片滚动】
                            case 24://向右移动
                            case 25://向左移动
                            case 26://向上移动
                            case 27://向下移动
                            case 28://点根据背景色返回
                                falg = true;
                                ine = 32768;
                                break;
                            default:
                                break;
                        }
                    }
                    // Without a listed entry, the table adds a count byte plus two bytes per
                    // entry, as in the text builder.
                    if (!falg)
                    {
                        ct += currun.Length * 2 + 1;
                    }
                }
                if (inb > 0x4000 && inb < 0x5000)
                {
                    int icur = inb & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            ct += ConstPara.C_RimRandomA.Length * 2 + 1;
                            break;
                        case 2:
                            ct += ConstPara.C_RimRandomB.Length * 2 + 1;
                            break;
                    }
                }
                if (inbk > 0x4000 && inbk < 0x5000)
                {
                    int icur = inbk & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            ct += ConstPara.C_BackRandomA.Length * 2 + 1;
                            break;
                        case 2:
                            ct += ConstPara.C_BackRandomB.Length * 2 + 1;
                            break;
                    }
                }
                //增加对象走动占用的处理
                switch (strEff)
                {
                    // Walking effects need the flag byte plus a second 4-byte header for the
                    // original size, 5 bytes in all. Every other effect needs only the flag byte.
                    case "上下走动":
                    case "左右走动":
                        ct += 5;
                        break;
                    default:
                        ct++;
                        break;
                }
                // The layout written is: object random table, bitmap size header, flag byte, the
                // original-size header for walking effects only, bitmap, background table, border
                // table. Picture blocks carry no border or background images.
                bInfo = new byte[ct];
                if (ine > 0x4000 && ine < 0x5000)
                {
                    int icur = ine & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_ObjRandomA.Length;
                            for (int i = 0; i < ConstPara.C_ObjRandomA.Length; i++)
                            {
                                ii = ConstPara.C_ObjRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_ObjRandomB.Length;
                            for (int i = 0; i < ConstPara.C_ObjRandomB.Length; i++)
                            {
                                ii = ConstPara.C_ObjRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
                // The bitmap's own size is written here, before the walking case below reuses
                // AWidth and AHeight.
                bInfo[it++] = (byte)(AWidth % 256);
                bInfo[it++] = (byte)(AWidth / 256);
                bInfo[it++] = (byte)(AHeight % 256);
                bInfo[it++] = (byte)(AHeight / 256);
                bInfo[it++] = 1;	//图文数据，1表示对象数据，2表示特殊循环数据，3表示红外
                ArrayList al = this.GetBitmapByte(pden.DataEntityBitmap);
                //如果对象区内容为走动，则需要增加一个走动数据
                switch (strEff)
                {
                    case "上下走动":
                    case "左右走动":
                        // The walking size comes from the stored original size. In each dimension
                        // that is not already larger than the entity's size, it is raised to that
                        // size plus one; then the height is scaled by the colour planes. Example:
                        // original 100×16 for a 64×16 entity in single colour gives 100×17.
                        AHeight = oldSize.Height;
                        AWidth = oldSize.Width;
                        if (AHeight <= pden.DataEntitySize.Height)
                        {
                            AHeight = pden.DataEntitySize.Height + 1;
                        }
                        if (AWidth <= pden.DataEntitySize.Width)
                        {
                            AWidth = pden.DataEntitySize.Width + 1;
                        }
                        if (_header.FileHeaderColor == "双色") AHeight *= 2;
                        if (_header.FileHeaderColor == "彩色") AHeight *= 3;
                        bInfo[it++] = (byte)(AWidth % 256);
                        bInfo[it++] = (byte)(AWidth / 256);
                        bInfo[it++] = (byte)(AHeight % 256);
                        bInfo[it++] = (byte)(AHeight / 256);
                        // The bitmap follows the extra header, so the bitmap bytes must fit in the
                        // space left after those 4 bytes.
                        al.CopyTo(bInfo, it);
                        it += al.Count;
                        break;
                    default:
                        al.CopyTo(bInfo, it);
                        it += al.Count;
                        break;
                }
                // The background random table is written before the border table, the same order
                // as in the text layout.
                if (inbk > 0x4000 && inbk < 0x5000)
                {
                    int icur = inbk & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_BackRandomA.Length;
                            for (int i = 0; i < ConstPara.C_BackRandomA.Length; i++)
                            {
                                ii = ConstPara.C_BackRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_BackRandomB.Length;
                            for (int i = 0; i < ConstPara.C_BackRandomB.Length; i++)
                            {
                                ii = ConstPara.C_BackRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
                // The border random table ends the picture block.
                if (inb > 0x4000 && inb < 0x5000)
                {
                    int icur = inb & 0x0f;
                    switch (icur)
                    {
                        case 1:
                            bInfo[it++] = (byte)ConstPara.C_RimRandomA.Length;
                            for (int i = 0; i < ConstPara.C_RimRandomA.Length; i++)
                            {
                                ii = ConstPara.C_RimRandomA[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                        case 2:
                            bInfo[it++] = (byte)ConstPara.C_RimRandomB.Length;
                            for (int i = 0; i < ConstPara.C_RimRandomB.Length; i++)
                            {
                                ii = ConstPara.C_RimRandomB[i];
                                bInfo[it++] = (byte)(ii % 256);
                                ii >>= 8;
                                bInfo[it++] = (byte)(ii % 256);
                            }
                            break;
                    }
                }
            }
            // Returns null on interrupt or empty text, and otherwise the filled array.
            return bInfo;
        }
        #endregion
    }
}
