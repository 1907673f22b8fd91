/*
 * Turns a project into the bytes an LED card receives: a screen-parameter block and the program
 * data. The constructor works on a BinaryFormatter deep copy. F60XGetLedFileSerialBytes encodes
 * each program through F60XGetActAreaBytes, which caches its result per ActArea in _ActBytes so
 * the address table reuses it; the header and address table are built last. Within a program, each
 * element yields a record holding its effects and rectangle, a data block built from a bitmap, and
 * possibly a dynamic clock, timer or time record. Block offsets are fixed before anything is
 * written. Nested static coders render clock faces and animation frames and pack bitmaps into bit
 * planes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace TelveNo.F60
{
    /// <summary>
    /// 节目数据生成: 屏参(HeaderBytes)与全部节目(DataBytes).
    /// 屏参 = ScrConStru (66 字节 + 每个节目地址 4 字节: F70-4A0/4A1 为 30 个共 186 字节, 其余 50 个共 266 字节),
    /// 节目从 0x1000 起依次存放; 每个节目 = RunObjStru(10 字节) + 有数据的记录 + 各记录的数据块,
    /// 记录的 ObjOff 为其数据块距节目开头的偏移.
    /// </summary>
    public sealed partial class LedFileSerial
    {
        /// <summary>
        /// 屏参中节目地址表之前的字节数
        /// </summary>
        private const int ScrConHeadLen = 66;

        /// <summary>
        /// Screen settings such as size, color mode, data polarity, card type and on/off times;
        /// every encoder below reads them.
        /// </summary>
        private LedFileHeader _header;
        private LedFileData _data;
        private UnitConfig _unit;
        /// <summary>
        /// Program count taken once in the constructor; the generation loop, the address table and
        /// the header count all use this value.
        /// </summary>
        private int _ActNum;
        /// <summary>
        /// Both stay null until F60XGetLedFileSerialBytes runs and are reset to empty arrays at its
        /// start.
        /// </summary>
        private byte[] _HeaderBytes;
        private byte[] _DataBytes;
        /// <summary>
        /// 已生成的节目数据: 地址表与数据共用, 每个节目只生成一次
        /// </summary>
        private Hashtable _ActBytes = new Hashtable();

        /// <summary>
        /// 中断生成
        /// </summary>
        public bool DInterrupt { get; set; }

        /// <summary>
        /// 在工程数据的深拷贝上生成: ReAddTimeStruct 会往节目里插入 TimeStruct 与其记录, 不能改动工程本身
        /// </summary>
        public LedFileSerial(LedFileHeader pheader, LedFileData pdata, UnitConfig punit, Form powner)
        {
            _header = pheader;
            _unit = punit;
            // The serialize/deserialize round trip needs LedFileData and everything it references
            // to be serializable, or Serialize throws; the ActArea objects in the copy are new
            // instances, so cache keys and inserted records belong to the copy only.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, pdata);
            ms.Seek(0, SeekOrigin.Begin);
            _data = (LedFileData)bf.Deserialize(ms);
            ms.Close();
            // Fixed here, so records or time blocks added later during generation do not change
            // the number of programs encoded.
            _ActNum = _data.ActAreaList.Count;
        }

        /// <summary>
        /// 屏参字节
        /// </summary>
        public byte[] HeaderBytes
        {
            // Null before the first generation; an empty array after an interrupted one.
            get { return _HeaderBytes; }
        }

        /// <summary>
        /// 全部节目字节
        /// </summary>
        public byte[] DataBytes
        {
            get { return _DataBytes; }
        }

        /// <summary>
        /// 生成所用的节目数据(工程数据的副本)
        /// </summary>
        internal LedFileData WorkData
        {
            // Exposes the copy, so the inserted time blocks, dynamic records and FrameNum values
            // written during generation can be seen here but not in the project.
            get { return _data; }
        }

        /// <summary>
        /// 生成屏参与节目数据; 中断时两者为空
        /// </summary>
        public void F60XGetLedFileSerialBytes()
        {
            // Reset first so that an interrupted run leaves empty arrays rather than the results
            // of an earlier run.
            _HeaderBytes = new byte[0];
            _DataBytes = new byte[0];
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < _ActNum; i++)
            {
                // On interruption this returns an empty array, so the flag is checked before the
                // bytes are written or progress is reported.
                byte[] bact = F60XGetActAreaBytes((ActArea)_data.ActAreaList[i]);
                if (DInterrupt)
                {
                    return;
                }
                ms.Write(bact, 0, bact.Length);
                // Progress is reported as (done, total); with three programs the handler sees 1/3,
                // 2/3 and 3/3.
                if (ProgressEvent != null)
                {
                    ProgressEvent(i + 1, _ActNum);
                }
            }
            // Every program is already in _ActBytes at this point, so computing the addresses
            // reads cached lengths and encodes nothing again.
            UInt32[] padd = GetActAddress();
            // Header length is 66 plus 4 bytes per address slot; a 50-entry table gives 66 + 200 =
            // 266 bytes.
            _HeaderBytes = GetScreenBytes(ScrConHeadLen + padd.Length * 4, padd);
            _DataBytes = ms.ToArray();
        }

        /// <summary>
        /// 释放副本中的图片
        /// </summary>
        public void Dispose()
        {
            // Only DataEntity items own bitmaps here; TimeStruct items in the same list are
            // skipped. Only the copy is touched, never the project passed to the constructor.
            foreach (ActArea pact in _data.ActAreaList)
            {
                foreach (object obj in pact.Data)
                {
                    if (obj is DataEntity)
                    {
                        ((DataEntity)obj).Dispose();
                    }
                }
            }
            // Dropping the cache lets the encoded arrays be collected and forces a full re-encode
            // if generation runs again.
            _ActBytes.Clear();
        }

        #region 屏参
        /// <summary>
        /// 节目地址表: F70-4/5 按卡型(F60XGetActAddress), F70-6 为 50 个
        /// </summary>
        internal UInt32[] GetActAddress()
        {
            // Cards other than the W type use the per-card table of F60XGetActAddress.
            if (!_header.FileHeaderWCard)
            {
                return F60XGetActAddress();
            }
            // The table always has MaxActNum entries; slots at or past _ActNum stay 0.
            UInt32[] padd = new UInt32[LedFileData.MaxActNum];
            padd[0] = LedFileHeader.ActStartAddr;
            for (int i = 1; i < _ActNum; i++)
            {
                ActArea pact = (ActArea)_data.ActAreaList[i - 1];
                // Each start is the previous start plus the previous program's length; with start
                // A and programs of 500 and 300 bytes the table reads A, A+500, A+800.
                padd[i] = padd[i - 1] + (UInt32)F60XGetActAreaBytes(pact).Length;
            }
            return padd;
        }

        /// <summary>
        /// 屏参 (F60XStructor.ScrConStru), plength 字节, 节目地址表取 (plength - 66) / 4 项
        /// </summary>
        internal byte[] GetScreenBytes(int plength, UInt32[] paddress)
        {
            // ScrConStru, built from the header's version characters, supplies the fixed fields
            // written below (version, timings and default on/off times).
            F60XStructor.ScrConStru scr = new F60XStructor.ScrConStru(new string(_header.FileHeaderVersion));
            MemoryStream ms = new MemoryStream();
            // BinaryWriter writes little-endian, so every ushort and uint field below goes low
            // byte first.
            BinaryWriter bw = new BinaryWriter(ms);
            // Exactly eight version bytes; each char is cut to its low byte.
            for (int i = 0; i < 8; i++)
            {
                bw.Write((byte)scr.version[i]);
            }
            bw.Write((ushort)_header.FileHeaderWidth);
            bw.Write((ushort)_header.FileHeaderHeight);
            bw.Write(scr.vorhsat);
            bw.Write(scr.scanclk);
            // Color plane count is 1, 2 or 3; the same value scales row coordinates in records and
            // clock blocks.
            bw.Write((byte)GetPlaneNum());
            bw.Write(_unit.ScanMode);
            bw.Write(_header.FileHeaderOEPol);
            bw.Write(_header.FileHeaderDataPol);
            bw.Write(_unit.UnitWidth);
            bw.Write(_unit.UnitHeight);
            bw.Write(_unit.ConType);
            bw.Write(ScrLightOperation.GetScanRate(_unit));
            bw.Write(scr.stime);
            bw.Write(GetLightBytes(_header.FileHeaderLight));
            // Defaults from ScrConStru apply when the on/off schedule is disabled.
            ushort von = scr.starttime;
            ushort voff = scr.endtime;
            if (_header.FileHeaderUseOnOff)
            {
                // 时分为 BCD, 时在高字节: 13:45 为 0x1345
                von = (ushort)(((_header.FileHeaderOn.Hour / 10 * 16 + _header.FileHeaderOn.Hour % 10) << 8) + _header.FileHeaderOn.Minute / 10 * 16 + _header.FileHeaderOn.Minute % 10);
                // The off time uses the same packing; 08:05 becomes 0x0805.
                voff = (ushort)(((_header.FileHeaderOff.Hour / 10 * 16 + _header.FileHeaderOff.Hour % 10) << 8) + _header.FileHeaderOff.Minute / 10 * 16 + _header.FileHeaderOff.Minute % 10);
            }
            bw.Write(von);
            bw.Write(voff);
            bw.Write(_header.FileHeaderWeekOn);
            // Program count written here is _ActNum, not the size of the address table.
            bw.Write((ushort)_ActNum);
            // Slot count comes from plength: (266 - 66) / 4 = 50. Missing addresses are written as
            // 0, and addresses beyond the slot count are dropped.
            for (int i = 0; i < (plength - ScrConHeadLen) / 4; i++)
            {
                bw.Write(i < paddress.Length ? paddress[i] : 0);
            }
            // These two fields follow the address table, so their offset depends on plength.
            bw.Write(scr.colrtoact);
            bw.Write((byte)_header.FileHeaderCommMode);
            bw.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// 颜色层数: 单色 1, 双色 2, 彩色 3
        /// </summary>
        private int GetPlaneNum()
        {
            // Exact string match on the header's color name; any other value, including the
            // single-color name, yields 1.
            switch (_header.FileHeaderColor)
            {
                case "双色":
                    return 2;
                case "彩色":
                    return 3;
                default:
                    return 1;
            }
        }
        #endregion

        #region 节目
        /// <summary>
        /// 节目数据 (F70BaseClass 使用)
        /// </summary>
        internal byte[] GetProgramBytes(ActArea pact)
        {
            // Shares the per-program cache, so a program fetched here and during full generation
            // is encoded only once.
            return F60XGetActAreaBytes(pact);
        }

        /// <summary>
        /// 一个节目: RunObjStru + 有数据的记录 + 数据块.
        /// 每个元素一条记录; 时间(ReAddTimeStruct)、计时、钟表另有一条动态记录(特技 15 数字、64 计时、14 表盘).
        /// </summary>
        private byte[] F60XGetActAreaBytes(ActArea pact)
        {
            // A cache hit returns the same array instance, and ReAddTimeStruct and
            // AddDynamicRecord do not run again for this program.
            if (_ActBytes.Contains(pact))
            {
                return (byte[])_ActBytes[pact];
            }
            // Play length is read before ReAddTimeStruct changes the program.
            ushort vplaylong = pact.GetPlayLong();
            // Record count before time records are inserted; time blocks search only from this
            // index on, so they match the records ReAddTimeStruct added rather than an element
            // record with the same mark.
            int vrecnum = pact.Record.Count;
            ReAddTimeStruct(pact);
            ArrayList precords = new ArrayList();
            ArrayList pdatas = new ArrayList();
            // Taken after ReAddTimeStruct so inserted TimeStruct items are included.
            // AddDynamicRecord adds to Record, not Data, so this bound stays correct.
            int vcount = pact.Data.Count;
            for (int i = 0; i < vcount; i++)
            {
                object obj = pact.Data[i];
                if (obj is TimeStruct)
                {
                    TimeStruct pts = (TimeStruct)obj;
                    precords.Add(FindRecord(pact, pts.TimeIndex, vrecnum));
                    pdatas.Add(GetTimeBytes(pts));
                }
                else
                {
                    // Order matters: SetRecordEffect sets RunEffect, which GetEntityBytes uses for
                    // layout; GetEntityBytes sets the rectangle, which AddDynamicRecord then
                    // copies.
                    DataEntity pden = (DataEntity)obj;
                    // Element records are searched from index 0 by the element index as text; with
                    // no match a fresh record is used that is not in the program's list.
                    RecordDescription prd = FindRecord(pact, pden.DataEntityIndex.ToString(), 0);
                    SetRecordEffect(prd, pden);
                    precords.Add(prd);
                    pdatas.Add(GetEntityBytes(pden, prd));
                    AddDynamicRecord(pact, pden, prd, precords, pdatas);
                }
                // Checked after each element; the empty array returned here is not stored in
                // _ActBytes.
                if (DInterrupt)
                {
                    return new byte[0];
                }
            }
            // 播放帧数
            pact.FrameNum = (UInt32)GetOnlyTimeFrameNum(pact);

            // 记录长度与 ObjOff 无关, 先算出各数据块的偏移再写记录
            uint voff = F60XStructor.RunObjStruLen;
            // First pass: records with null data are neither written nor counted. For example, 10
            // bytes of RunObjStru plus two 60-byte records puts the first data block at offset
            // 130.
            for (int i = 0; i < precords.Count; i++)
            {
                ((RecordDescription)precords[i]).ObjOff = 0;
                if (pdatas[i] != null)
                {
                    voff += (uint)GetRecordBytes((RecordDescription)precords[i]).Length;
                }
            }
            // Second pass: each block with data gets the running offset, which then grows by that
            // block's length, so blocks sit back to back after the record area.
            for (int i = 0; i < precords.Count; i++)
            {
                if (pdatas[i] != null)
                {
                    ((RecordDescription)precords[i]).ObjOff = voff;
                    voff += (uint)((byte[])pdatas[i]).Length;
                }
            }
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // PlayN comes from the RunObjStru constructor, which takes pact.PlayNum; the other
            // fields are set just below.
            F60XStructor.RunObjStru prog = new F60XStructor.RunObjStru(pact.PlayNum);
            prog.StartTime = pact.TurnOn;
            prog.EndTime = pact.TurnOff;
            prog.PlayWeek = pact.WeekOn;
            prog.PlayLong = vplaylong;
            // RecordN is cast to a single byte.
            prog.RecordN = (byte)GetValidRecord(precords);
            // Field order here is the on-card layout of RunObjStru: start, end, week, play length,
            // play count, record count.
            bw.Write(prog.StartTime);
            bw.Write(prog.EndTime);
            bw.Write(prog.PlayWeek);
            bw.Write(prog.PlayLong);
            bw.Write(prog.PlayN);
            bw.Write(prog.RecordN);
            // Records and blocks are written in the same order with the same null filter as the
            // offset passes, so each ObjOff points at its own block.
            for (int i = 0; i < precords.Count; i++)
            {
                if (pdatas[i] != null)
                {
                    bw.Write(GetRecordBytes((RecordDescription)precords[i]));
                }
            }
            for (int i = 0; i < pdatas.Count; i++)
            {
                if (pdatas[i] != null)
                {
                    bw.Write((byte[])pdatas[i]);
                }
            }
            bw.Flush();
            byte[] bact = ms.ToArray();
            // Only complete encodings reach the cache.
            _ActBytes[pact] = bact;
            return bact;
        }

        /// <summary>
        /// 节目中标记为 pmark 的记录(从 pfrom 项起找), 没有则新建
        /// </summary>
        private static RecordDescription FindRecord(ActArea pact, string pmark, int pfrom)
        {
            // First match from pfrom wins; a newly created record is returned without being added
            // to pact.Record.
            for (int i = pfrom; i < pact.Record.Count; i++)
            {
                RecordDescription prd = (RecordDescription)pact.Record[i];
                if (prd.RecordDescriptionMark == pmark)
                {
                    return prd;
                }
            }
            return new RecordDescription(pmark);
        }

        /// <summary>
        /// 记录字节: F70-4/5 按卡型 44/60 字节, F70-6 为 60 字节 (F70Structor.RunRecordStru)
        /// </summary>
        private byte[] GetRecordBytes(RecordDescription prd)
        {
            // Cards other than the W type use the per-card layout of F60XGetRecordBytes.
            if (!_header.FileHeaderWCard)
            {
                return F60XGetRecordBytes(prd);
            }
            int vplane = GetPlaneNum();
            // RectRight and RectBotton are passed as the Size part; SetRecordRect stores width and
            // height minus one in them.
            F70Structor.RunRecordStru prrs = new F70Structor.RunRecordStru(new Point(prd.RectLeft, prd.RectTop), new Size(prd.RectRight, prd.RectBotton), prd.ObjOff);
            prrs.ObjRunEff = prd.RunEffect;
            prrs.ObjRunSp = prd.RunSpeed;
            // Random speed mirrors run speed here, and the same holds for background and border
            // below.
            prrs.ObjRadomSp = prd.RunSpeed;
            prrs.ObjStop = prd.StopTime;
            prrs.BackOff = prd.BackOff;
            prrs.BackRunEff = prd.BackRunEff;
            prrs.BackRunSp = prd.BackRunSp;
            prrs.BackRadomSp = prd.BackRunSp;
            prrs.RimOff = prd.RimOff;
            prrs.RimRunEff = prd.RimRunEff;
            prrs.RimRunSp = prd.RimRunSp;
            prrs.RimRadomSp = prd.RimRunSp;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(prrs.FrameCon);
            bw.Write(prrs.RectLeft);
            // 行按颜色层数放大, 与点阵一致
            bw.Write((ushort)(prrs.RectTop * vplane));
            bw.Write(prrs.RectRight);
            // Bottom becomes the last plane row of the last pixel row: RectBotton 15 with 2 planes
            // gives 31, just as RectTop 8 gives 16.
            bw.Write((ushort)(prrs.RectBotton * vplane + vplane - 1));
            bw.Write(prrs.ObjOff);
            bw.Write(prrs.ObjRunEff);
            bw.Write(prrs.ObjEffNum);
            bw.Write(prrs.ObjTmpNum);
            bw.Write(prrs.ObjRunSp);
            bw.Write(prrs.ObjRadomSp);
            bw.Write(prrs.ObjStop);
            bw.Write(prrs.ObjRunT);
            bw.Write(prrs.BackOff);
            bw.Write(prrs.BackRunEff);
            bw.Write(prrs.BackEffNum);
            bw.Write(prrs.BackTmpNum);
            bw.Write(prrs.BackRunSp);
            bw.Write(prrs.BackRadomSp);
            bw.Write(prrs.BackRunT);
            bw.Write(prrs.RimOff);
            bw.Write(prrs.RimRunEff);
            bw.Write(prrs.RimEffNum);
            bw.Write(prrs.RimTmpNum);
            bw.Write(prrs.RimRunSp);
            bw.Write(prrs.RimRadomSp);
            bw.Write(prrs.RimRunT);
            bw.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// 记录的特技: F70-4/5 取元素参数中的特技名(特技表的值), F70-6 取元素的特技、边框、背景结构
        /// </summary>
        private void SetRecordEffect(RecordDescription prd, DataEntity pden)
        {
            // W cards take effect values straight from the element's effect structs. Border and
            // background effects become 0 when turned off, but their speeds are still copied.
            if (_header.FileHeaderWCard)
            {
                prd.RunEffect = pden.Eff.s_value;
                prd.RunSpeed = pden.Eff.s_speed;
                prd.StopTime = pden.Eff.s_stop;
                prd.RimRunEff = pden.IsUSEBorder ? pden.BorderEff.s_value : (ushort)0;
                prd.RimRunSp = pden.BorderEff.s_speed;
                prd.BackRunEff = pden.IsUseBackground ? pden.BackGroundEff.s_value : (ushort)0;
                prd.BackRunSp = pden.BackGroundEff.s_speed;
                return;
            }
            // Default effect name for element types that do not supply one.
            string veff = "静止显示";
            string vborder = null;
            string vback = null;
            // Types without their own speed and stop fields, such as animations, keep the
            // element's values.
            int vsp = pden.DataEntityEffSpeed;
            int vstop = pden.DataEntityEffStop;
            int vbsp = 0;
            int vksp = 0;
            // Types not listed keep the default effect and get no border or background name, so
            // those record fields are left as they were.
            switch (pden.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                    DataEntityParaObj.STextParaObj vst = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                    veff = vst.S_RunEff; vsp = vst.S_RunSp; vstop = vst.S_RunStop;
                    vborder = vst.S_BorderEff; vbsp = vst.S_BorderSp; vback = vst.S_BackGdEff; vksp = vst.S_BackGdSp;
                    break;
                case DataEntity.EntityType.MText:
                    DataEntityParaObj.MTextParaObj vmt = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                    veff = vmt.S_RunEff; vsp = vmt.S_RunSp; vstop = vmt.S_RunStop;
                    vborder = vmt.S_BorderEff; vbsp = vmt.S_BorderSp; vback = vmt.S_BackGdEff; vksp = vmt.S_BackGdSp;
                    break;
                case DataEntity.EntityType.Table:
                    DataEntityParaObj.MTableParaObj vtb = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
                    veff = vtb.S_RunEff; vsp = vtb.S_RunSp; vstop = vtb.S_RunStop;
                    vborder = vtb.S_BorderEff; vbsp = vtb.S_BorderSp; vback = vtb.S_BackGdEff; vksp = vtb.S_BackGdSp;
                    break;
                case DataEntity.EntityType.Pict:
                    DataEntityParaObj.PictParaObj vpt = (DataEntityParaObj.PictParaObj)pden.DataEntityObj;
                    veff = vpt.S_PictEff; vsp = vpt.S_RunSp; vstop = vpt.S_RunStop;
                    vborder = vpt.S_BorderEff; vbsp = vpt.S_BorderSp; vback = vpt.S_BackGdEff; vksp = vpt.S_BackGdSp;
                    break;
                case DataEntity.EntityType.Cart:
                    DataEntityParaObj.CartParaObj vct = (DataEntityParaObj.CartParaObj)pden.DataEntityObj;
                    veff = vct.S_CartEff;
                    vborder = vct.S_BorderEff; vbsp = vct.S_BorderSp; vback = vct.S_BackGdEff; vksp = vct.S_BackGdSp;
                    break;
                case DataEntity.EntityType.Time:
                    DataEntityParaObj.TimeParaObj vtm = (DataEntityParaObj.TimeParaObj)pden.DataEntityObj;
                    vborder = vtm.S_BorderEff; vbsp = vtm.S_BorderSp;
                    break;
                case DataEntity.EntityType.Clock:
                    DataEntityParaObj.ClockParaObj vck = (DataEntityParaObj.ClockParaObj)pden.DataEntityObj;
                    vborder = vck.S_BorderEff; vbsp = vck.S_BorderSp;
                    break;
                case DataEntity.EntityType.Timer:
                    DataEntityParaObj.TimerParaObj vtr = (DataEntityParaObj.TimerParaObj)pden.DataEntityObj;
                    vborder = vtr.S_BorderEff; vbsp = vtr.S_BorderSp;
                    break;
            }
            // Effect, border and background names are looked up in the XML effect lists and the
            // resulting numbers stored as ushort.
            prd.RunEffect = (ushort)EffectXMLOperation.GetCurEffect(veff).EffectValue;
            prd.RunSpeed = (ushort)vsp;
            prd.StopTime = (ushort)vstop;
            // A missing name leaves the record's existing border (or background) values unchanged
            // rather than clearing them.
            if (vborder != null)
            {
                prd.RimRunEff = (ushort)EffectXMLOperation.GetCurBorder(vborder).BorderValue;
                prd.RimRunSp = (ushort)vbsp;
            }
            if (vback != null)
            {
                prd.BackRunEff = (ushort)EffectXMLOperation.GetCurBack(vback).BackValue;
                prd.BackRunSp = (ushort)vksp;
            }
        }

        /// <summary>
        /// 记录区域: 元素区域, 内容图比元素小时(边框留在外圈)取居中的内容区; 右、下为含端点的坐标
        /// </summary>
        private static void SetRecordRect(RecordDescription prd, DataEntity pden, Bitmap pbmp)
        {
            // With no bitmap the offsets stay 0 and the record covers the whole element.
            int vx = 0;
            int vy = 0;
            if (pbmp != null)
            {
                // Centers content smaller than the element: a 64-wide element with a 60-wide
                // bitmap gives vx = 2, left = X + 2 and RectRight = 64 - 4 - 1 = 59. Larger
                // content is clamped to 0.
                vx = Math.Max(0, (pden.DataEntitySize.Width - pbmp.Width) / 2);
                vy = Math.Max(0, (pden.DataEntitySize.Height - pbmp.Height) / 2);
            }
            prd.RectLeft = (ushort)(pden.DataEntityLocation.X + vx);
            prd.RectTop = (ushort)(pden.DataEntityLocation.Y + vy);
            // RectRight and RectBotton hold the content width and height minus one, not absolute
            // positions.
            prd.RectRight = (ushort)(pden.DataEntitySize.Width - vx * 2 - 1);
            prd.RectBotton = (ushort)(pden.DataEntitySize.Height - vy * 2 - 1);
        }

        /// <summary>
        /// 元素的点阵数据: 先生成发往卡的图(文字取全部页, 动画取全部帧, 时间/计时/钟表取不含动态部分的图), 再编码
        /// </summary>
        private byte[] GetEntityBytes(DataEntity pden, RecordDescription prd)
        {
            // Types not handled below, such as pictures, are encoded from the bitmap the element
            // already holds.
            Bitmap vbmp = pden.DataEntityBitmap;
            // 排版按特技号; F70-6U 的特技表中特技值是设备码, 排版按序号 (同 F70UEffect)
            int vlayout = prd.RunEffect;
            // The card name is looked up from the header's card setting and compared as an exact
            // string.
            string vcard = CartXMLOperation.GetCartValue(_header.FileHeaderCard);
            if (vcard == "F70-6U0" || vcard == "F70-6U1")
            {
                vlayout = pden.Eff.s_index;
            }
            switch (pden.DataEntityType)
            {
                case DataEntity.EntityType.SText:
                case DataEntity.EntityType.MText:
                    vbmp = GetTextBitmap(pden, vlayout);
                    break;
                case DataEntity.EntityType.Table:
                    vbmp = GetTableBitmap(pden, vlayout);
                    break;
                case DataEntity.EntityType.Cart:
                    vbmp = EffectCode.GetCartBitmap(pden, _header);
                    break;
                case DataEntity.EntityType.Time:
                    // 只取元素大小的模板(编辑器也这样裁)
                    Bitmap vtime = TimeCode.GetTimeBitmap(pden, _header);
                    // Copies the top-left element-sized area of the time template onto a black
                    // bitmap; parts outside the template stay black.
                    vbmp = new Bitmap(pden.DataEntitySize.Width, pden.DataEntitySize.Height);
                    Graphics g = Graphics.FromImage(vbmp);
                    g.Clear(Color.Black);
                    g.DrawImage(vtime, new Rectangle(0, 0, vbmp.Width, vbmp.Height), new Rectangle(0, 0, vbmp.Width, vbmp.Height), GraphicsUnit.Pixel);
                    g.Dispose();
                    vtime.Dispose();
                    break;
                case DataEntity.EntityType.Clock:
                    vbmp = ClockCode.GetClockBitmap(pden, _header, false);
                    break;
                case DataEntity.EntityType.Timer:
                    vbmp = TimerCode.GetTimerBitmap(pden, _header, false);
                    break;
                case DataEntity.EntityType.F70WTime:
                    DataEntityParaObj.F70WDiaitall vdt = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
                    vbmp = vdt.GetDiaitallBackBitmap(vdt.S_Width, vdt.S_Height);
                    break;
                case DataEntity.EntityType.F70WClock:
                    DataEntityParaObj.F70WClock vwc = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
                    vbmp = vwc.GetHflag(vwc.S_Width, vwc.S_Height);
                    break;
                case DataEntity.EntityType.F70WTimer:
                    DataEntityParaObj.F70WTimer vwt = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
                    vbmp = vwt.GetTextBitmap(vwt.S_Width, vwt.S_Height);
                    break;
                case DataEntity.EntityType.Lunar:
                    // These helpers draw into the element itself, so the bitmap is read back from
                    // the element afterwards.
                    SetLunarBmp(pden);
                    vbmp = pden.DataEntityBitmap;
                    break;
                case DataEntity.EntityType.Temperature:
                    SetTemperatureBmp(pden);
                    vbmp = pden.DataEntityBitmap;
                    break;
            }
            // Runs even when there is no bitmap, so the record still gets the element's full
            // rectangle.
            SetRecordRect(prd, pden, vbmp);
            // A null block makes F60XGetActAreaBytes skip this record entirely.
            if (vbmp == null)
            {
                return null;
            }
            // Stored on the copy so the encoders read it and Dispose later releases it.
            pden.DataEntityBitmap = vbmp;
            switch (pden.DataEntityType)
            {
                // Lunar and temperature bitmaps go through the clock encoder instead of the
                // general element encoder.
                case DataEntity.EntityType.Lunar:
                case DataEntity.EntityType.Temperature:
                    return F60XGetClockBytes(pden);
                default:
                    return F60XGetDataEntityBytes(pden);
            }
        }

        /// <summary>
        /// 文字的全部页, 按特技分页(同预览), 页大小为文字区 S_Width x S_Height
        /// </summary>
        private static Bitmap GetTextBitmap(DataEntity pden, int peff)
        {
            // Page size comes from the text settings, not from the element size.
            int vwid, vhei;
            if (pden.DataEntityType == DataEntity.EntityType.MText)
            {
                DataEntityParaObj.MTextParaObj vmt = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                vwid = vmt.S_Width;
                vhei = vmt.S_Height;
            }
            else
            {
                DataEntityParaObj.STextParaObj vst = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                vwid = vst.S_Width;
                vhei = vst.S_Height;
            }
            // The share list is filled by paging but not used by this caller.
            ArrayList vshare = new ArrayList();
            return GetTextPages(pden, peff, vwid, vhei, ref vshare);
        }

        /// <summary>
        /// 文字的全部页, 按特技分页: 左右连移/移动连成长条, 上下连移/移动连成长列, 逐字特技带字位置,
        /// 其余逐页; 逐屏移动的长条补足整屏. The card data and the F70-4/5 preview both lay text
        /// out this way.
        /// </summary>
        internal static Bitmap GetTextPages(DataEntity pden, int peff, int pwid, int phei, ref ArrayList pshare)
        {
            // Empty text yields no bitmap, so the element produces no data block.
            if (pden.DataEntityStr == string.Empty)
            {
                return null;
            }
            bool vmulti = pden.DataEntityType == DataEntity.EntityType.MText;
            RichTextEdit.RtfPaging vpage = new RichTextEdit.RtfPaging();
            if (vmulti)
            {
                DataEntityParaObj.MTextParaObj vmt = (DataEntityParaObj.MTextParaObj)pden.DataEntityObj;
                vpage.VertOff = vmt.S_Offect;
                vpage.Scattered = vmt.S_Scattered;
            }
            else
            {
                DataEntityParaObj.STextParaObj vst = (DataEntityParaObj.STextParaObj)pden.DataEntityObj;
                vpage.VertOff = vst.S_Offect;
                vpage.Scattered = vst.S_Scattered;
            }
            uint vmode = vmulti ? ConstPara.EditText004 : ConstPara.EditText002;
            // Effects 0x10, 0x11, 0x14 and 0x15 lay text out as one horizontal strip.
            if (peff == 0x10 || peff == 0x11 || peff == 0x14 || peff == 0x15)
            {
                vmode = vmulti ? ConstPara.EditText005 : ConstPara.EditText001;
            }
            else if (peff == 0x12 || peff == 0x13 || (!vmulti && (peff == 0x16 || peff == 0x17)))
            {
                vmode = ConstPara.EditText003;
            }
            else if (peff == 0x04 || peff == 0x05 || peff == 0x1A || peff == 0x1B)
            {
                vmode |= 0x10000000;
            }
            vpage.LoadRtfPar(pden.DataEntityStr, pwid, phei, vmode);
            Bitmap vbmp = null;
            string[] vpageno = new string[1];
            // GetAllPage fills the bitmap, the share list and the page numbers through ref
            // arguments; a null bitmap means nothing was paged.
            vpage.GetAllPage(ref vbmp, ref pshare, ref vpageno);
            if (vbmp == null)
            {
                return null;
            }
            // 逐屏移动时长条补足整屏
            int vw = vbmp.Width;
            int vh = vbmp.Height;
            // Width is rounded up to whole screens: a 150-pixel strip with pwid 64 becomes 192.
            if ((peff == 0x14 || peff == 0x15) && vw % pwid != 0)
            {
                vw = pwid * (vw / pwid + 1);
            }
            // Height is rounded up the same way: 40 rows with phei 16 become 48. This also applies
            // to multi-line text.
            if ((peff == 0x16 || peff == 0x17) && vh % phei != 0)
            {
                vh = phei * (vh / phei + 1);
            }
            // The padded bitmap is black with the original drawn at the top left; the unpadded one
            // is disposed.
            if (vw != vbmp.Width || vh != vbmp.Height)
            {
                Bitmap vfull = new Bitmap(vw, vh);
                Graphics g = Graphics.FromImage(vfull);
                g.Clear(Color.Black);
                g.DrawImage(vbmp, new Rectangle(0, 0, vbmp.Width, vbmp.Height));
                g.Dispose();
                vbmp.Dispose();
                vbmp = vfull;
            }
            return vbmp;
        }

        /// <summary>
        /// 表格的全部页: 左右连移/移动横排(1), 其余竖排(2)
        /// </summary>
        private static Bitmap GetTableBitmap(DataEntity pden, int peff)
        {
            if (pden.DataEntityStr == string.Empty)
            {
                return null;
            }
            DataEntityParaObj.MTableParaObj vtb = (DataEntityParaObj.MTableParaObj)pden.DataEntityObj;
            // Horizontal effects lay the table out in mode 1 and every other effect in mode 2.
            int vmode = (peff == 0x10 || peff == 0x11 || peff == 0x14 || peff == 0x15) ? 1 : 2;
            return new TableLib.TableFace().GetAllBmp(vtb.S_Width, vtb.S_Height, vmode, (TableLib.TableFace.GridTableStruct)vtb.S_TableValue);
        }

        /// <summary>
        /// 时间以外的动态部分各加一条记录: 计时(特技 64)、钟表(特技 14 表盘), 以及 F70-6 的时间(特技 15 数字);
        /// 记录也加入节目, 与 ReAddTimeStruct 加入的时间记录一样参与帧数计算
        /// </summary>
        private void AddDynamicRecord(ActArea pact, DataEntity pden, RecordDescription pentity, ArrayList precords, ArrayList pdatas)
        {
            // Types not matched below leave prd null, and nothing is added.
            RecordDescription prd = null;
            byte[] bdata = null;
            // Absolute element bounds, passed to the W-type encoders.
            Rectangle vrect = new Rectangle(pden.DataEntityLocation, pden.DataEntitySize);
            switch (pden.DataEntityType)
            {
                case DataEntity.EntityType.Timer:
                    prd = (RecordDescription)TimerCode.GetRecordDesc(pden);
                    bdata = GetTimerBytes(TimerCode.GetTimerStruct(pden));
                    break;
                case DataEntity.EntityType.Clock:
                    prd = (RecordDescription)TimeCode.GetRecordDesc(pden);
                    // Clock records reuse the time record layout with effect 14 in place of 15.
                    prd.RunEffect = 14;
                    ClockStruct vclk = ClockCode.GetClockStruct(pden);
                    DataEntityParaObj.ClockParaObj vco = (DataEntityParaObj.ClockParaObj)pden.DataEntityObj;
                    // Full-color screens and the other color modes pack the three hand colors with
                    // different helpers.
                    vclk.C_HMScol = _header.FileHeaderColor == "彩色"
                        ? GetClockColor(vco.S_HhandleColor, vco.S_MhandleColor, vco.S_ShandleColor)
                        : GetClockColorA(vco.S_HhandleColor, vco.S_MhandleColor, vco.S_ShandleColor);
                    bdata = GetClockBytes(vclk);
                    break;
                case DataEntity.EntityType.F70WTime:
                    prd = (RecordDescription)TimeCode.GetRecordDesc(pden);
                    DataEntityParaObj.F70WDiaitall vdt = (DataEntityParaObj.F70WDiaitall)pden.DataEntityObj;
                    // Polarity and color order are copied onto the element before encoding because
                    // ConvertToBytes works from the element's own fields.
                    vdt.DataPol = _header.FileHeaderDataPol;
                    vdt.ColorSort = _header.ColorSort;
                    bdata = vdt.ConvertToBytes(vrect, GetPlaneNum());
                    break;
                case DataEntity.EntityType.F70WClock:
                    prd = (RecordDescription)TimeCode.GetRecordDesc(pden);
                    prd.RunEffect = 14;
                    DataEntityParaObj.F70WClock vwc = (DataEntityParaObj.F70WClock)pden.DataEntityObj;
                    vwc.DataPol = _header.FileHeaderDataPol;
                    vwc.ColorSort = _header.ColorSort;
                    // GetPinShareData is called before ConvertToBytes, and both get the same
                    // rectangle and plane count.
                    vwc.GetPinShareData(vrect, GetPlaneNum());
                    bdata = vwc.ConvertToBytes(vrect, GetPlaneNum());
                    break;
                case DataEntity.EntityType.F70WTimer:
                    prd = (RecordDescription)TimerCode.GetRecordDesc(pden);
                    DataEntityParaObj.F70WTimer vwt = (DataEntityParaObj.F70WTimer)pden.DataEntityObj;
                    vwt.ColorNum = GetPlaneNum();
                    vwt.DataPol = _header.FileHeaderDataPol;
                    vwt.ColorSort = _header.ColorSort;
                    // GetParaBytes 取 GetTextBitmap (GetEntityBytes 中已调用) 算好的位置
                    MemoryStream ms = new MemoryStream();
                    ms.Write(vwt.GetParaBytes(), 0, 22);
                    // The 22 parameter bytes are followed by every byte of every inner list,
                    // flattened in order.
                    foreach (ArrayList plist in vwt.GetTimerStruct(pden.DataEntityIndex.ToString()).S_Data)
                    {
                        foreach (byte b in plist)
                        {
                            ms.WriteByte(b);
                        }
                    }
                    bdata = ms.ToArray();
                    break;
            }
            if (prd == null)
            {
                return;
            }
            // The dynamic record takes its position from the element record; right and bottom
            // become RectRight - RectLeft and RectBotton - RectTop, so left 10 with RectRight 59
            // gives 49.
            prd.RectLeft = pentity.RectLeft;
            prd.RectTop = pentity.RectTop;
            prd.RectRight = (ushort)(pentity.RectRight - pentity.RectLeft);
            prd.RectBotton = (ushort)(pentity.RectBotton - pentity.RectTop);
            // Added to the program too, so FrameNum counts it, and to the local lists after the
            // element's own entry, so its block follows the element's block.
            pact.RecordAdd((object)prd);
            precords.Add(prd);
            pdatas.Add(bdata);
        }

        /// <summary>
        /// 钟表块 (ClockStruct, 28 字节): 纵向量按颜色层数放大, 同 GetTimeBytes
        /// </summary>
        private byte[] GetClockBytes(ClockStruct pclk)
        {
            // A null block on interruption makes the caller skip this record.
            if (DInterrupt)
            {
                return null;
            }
            // Vertical values are multiplied by the plane count: center y 16 on a three-color
            // screen is written as 48.
            int vplane = GetPlaneNum();
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(pclk.C_TimeAct);
            bw.Write(pclk.C_TimeDiff);
            bw.Write(pclk.C_NumWidth);
            bw.Write((ushort)(pclk.C_NumHeight * vplane));
            bw.Write(pclk.C_WeeWidth);
            bw.Write((ushort)(pclk.C_WeeHeight * vplane));
            bw.Write(pclk.C_Centerx);
            bw.Write((ushort)(pclk.C_Centery * vplane));
            bw.Write(pclk.C_HMScol);
            bw.Write(pclk.C_HLlen);
            bw.Write(pclk.C_HWlen);
            bw.Write(pclk.C_MLlen);
            bw.Write(pclk.C_MWlen);
            bw.Write(pclk.C_SLlen);
            bw.Write(pclk.C_SWlen);
            bw.Flush();
            return ms.ToArray();
        }
        #endregion

        #region 静态编码类共用
        /// <summary>
        /// 按屏的颜色与数据极性把图排成点阵 (与实例的 GetBitmapByte 同一排法: 每行依次红、绿[、蓝]层, 低位在前, 行不补齐)
        /// </summary>
        private static ArrayList GetHeaderBitmapByte(Bitmap pbmp, LedFileHeader pheader)
        {
            // An unknown color name returns an empty list, so no pixel data is produced.
            ArrayList tList = new ArrayList();
            int[] vplanes;
            switch (pheader.FileHeaderColor)
            {
                case "单色":
                    // The numbers are byte indexes within a 32bpp pixel stored as B, G, R, X: 2 is
                    // red and 1 is green. Full color takes its order from ColorSort.
                    vplanes = new int[] { 2 };
                    break;
                case "双色":
                    vplanes = new int[] { 2, 1 };
                    break;
                case "彩色":
                    vplanes = pheader.ColorSort;
                    break;
                default:
                    return tList;
            }
            // Locking as Format32bppRgb makes every pixel four bytes whatever the source format,
            // which the j * 4 indexing relies on.
            BitmapData img = pbmp.LockBits(new Rectangle(0, 0, pbmp.Width, pbmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            byte[] vrow = new byte[img.Stride];
            int k = 0;
            byte b = 0x00;
            for (int i = 0; i < pbmp.Height; i++)
            {
                Marshal.Copy(IntPtr.Add(img.Scan0, i * img.Stride), vrow, 0, img.Stride);
                foreach (int vplane in vplanes)
                {
                    for (int j = 0; j < pbmp.Width; j++)
                    {
                        // A pixel sets its bit when its channel is nonzero and polarity is 0xFF,
                        // or zero and polarity is 0x00; any other polarity value sets no bits.
                        if (vrow[j * 4 + vplane] != 0 ? pheader.FileHeaderDataPol == 0xFF : pheader.FileHeaderDataPol == 0x00)
                        {
                            b |= (byte)(0x01 << k);
                        }
                        // Bits run on across planes and rows with no padding: with width 10 and
                        // one plane, the second byte holds pixels 8 to 9 of row 0 and pixels 0 to
                        // 5 of row 1.
                        k++;
                        if (k == 8)
                        {
                            tList.Add(b);
                            b = 0x00;
                            k = 0;
                        }
                    }
                }
            }
            // Pushes the final partial byte; its unused high bits stay 0.
            if (k != 0)
            {
                tList.Add(b);
            }
            pbmp.UnlockBits(img);
            return tList;
        }
        #endregion

        public static partial class EffectCode
        {
            /// <summary>
            /// Static state shared by every caller of EffectCode; _FileHeader must be set before
            /// DrawPlayBitmap runs, since it reads the color mode from it.
            /// </summary>
            private static ArrayList _TextPos;
            private static float _TextMaxHeight;
            private static int _TextPicWith;
            private static Bitmap _ElemTempBit;
            private static LedFileHeader _FileHeader;

            /// <summary>
            /// 动画文件的第 pframe 帧, 按 S_CartRote 旋转、按 S_CartZoomRec 截取 (同编辑器 CartDrawRotOrZomBit)
            /// </summary>
            private static Bitmap GetBitFormCartImage(int pframe, string pfile, DataEntityParaObj.CartParaObj pobj, FrameDimension pfd)
            {
                // Reading the whole file into memory first keeps the file unlocked; the stream has
                // to stay open until the frame is copied, since the Image reads from it.
                MemoryStream vms = new MemoryStream(File.ReadAllBytes(pfile));
                Image vimg = Image.FromStream(vms);
                vimg.SelectActiveFrame(pfd, pframe);
                // Copying the frame into a new bitmap lets the source image and stream be disposed
                // right away.
                Bitmap vbmp = new Bitmap(vimg.Width, vimg.Height);
                Graphics g = Graphics.FromImage(vbmp);
                g.DrawImage(vimg, new Rectangle(0, 0, vbmp.Width, vbmp.Height));
                g.Dispose();
                vimg.Dispose();
                vms.Dispose();
                vbmp.RotateFlip(pobj.S_CartRote);
                // Without auto zoom the whole rotated frame is returned.
                if (!pobj.S_IsAutoZoom)
                {
                    return vbmp;
                }
                // With auto zoom only S_CartZoomRec is kept, drawn at that rectangle's own size.
                Bitmap vzoom = new Bitmap(pobj.S_CartZoomRec.Width, pobj.S_CartZoomRec.Height);
                g = Graphics.FromImage(vzoom);
                g.DrawImage(vbmp, new Rectangle(0, 0, vzoom.Width, vzoom.Height), pobj.S_CartZoomRec, GraphicsUnit.Pixel);
                g.Dispose();
                vbmp.Dispose();
                return vzoom;
            }

            /// <summary>
            /// 一帧画到 psize 大小: 静止显示时按剪裁点或等比缩放放进区域(同编辑器 InitCartBitmap), 其余原样;
            /// 再按屏的颜色过滤, 背景色的点不亮
            /// </summary>
            private static Bitmap DrawPlayBitmap(Bitmap pbmp, DataEntityParaObj.CartParaObj pobj, Size psize)
            {
                // For effects other than static display the frame is drawn 1:1 at the origin and
                // clipped by the target size.
                Rectangle vsour = new Rectangle(0, 0, pbmp.Width, pbmp.Height);
                Rectangle vdest = vsour;
                if (pobj.S_CartEff == "静止显示")
                {
                    if (pobj.S_IsAutoZoom)
                    {
                        // 取较小的比例整图放入, 多余的一边居中
                        float vrate = Math.Min((float)psize.Width / pbmp.Width, (float)psize.Height / pbmp.Height);
                        // A 100x100 frame into a 64x32 area uses rate min(0.64, 0.32) = 0.32,
                        // giving 32x32 placed at (16, 0).
                        int vw = (int)(pbmp.Width * vrate);
                        int vh = (int)(pbmp.Height * vrate);
                        vdest = new Rectangle((psize.Width - vw) / 2, (psize.Height - vh) / 2, vw, vh);
                    }
                    else
                    {
                        // 负的剪裁点把图右移/下移放进区域, 正的从图内取
                        Point vcut = pobj.S_CartCutPot;
                        // Cut point (-5, 3) reads from row 3 of the frame and places it 5 pixels
                        // to the right; the copied size is limited by both the area and what is
                        // left of the frame.
                        vsour.Location = new Point(Math.Max(vcut.X, 0), Math.Max(vcut.Y, 0));
                        vdest.Location = new Point(Math.Max(-vcut.X, 0), Math.Max(-vcut.Y, 0));
                        vsour.Width = Math.Min(psize.Width - vdest.X, pbmp.Width - vsour.X);
                        vsour.Height = Math.Min(psize.Height - vdest.Y, pbmp.Height - vsour.Y);
                        vdest.Size = vsour.Size;
                    }
                }
                // 32bpp RGB keeps four bytes per pixel, which the filter loop below steps through.
                Bitmap vtar = new Bitmap(psize.Width, psize.Height, PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(vtar);
                g.Clear(Color.Black);
                g.DrawImage(pbmp, vdest, vsour, GraphicsUnit.Pixel);
                g.Dispose();
                BitmapData vdata = vtar.LockBits(new Rectangle(0, 0, vtar.Width, vtar.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                byte[] vpix = new byte[vdata.Stride * vdata.Height];
                Marshal.Copy(vdata.Scan0, vpix, 0, vpix.Length);
                int va = pobj.S_CartColorFiltA;
                int vb = pobj.S_CartColorFiltB;
                // Each pixel is stored as B, G, R, X, so offset 2 is red, 1 is green and 0 is
                // blue.
                for (int i = 0; i + 3 < vpix.Length; i += 4)
                {
                    byte r = vpix[i + 2], gr = vpix[i + 1], bl = vpix[i];
                    byte nr = 0, ng = 0, nb = 0;
                    // Pixels matching the background color exactly are turned off; an unknown
                    // color mode turns every pixel off.
                    if (r != pobj.S_CartBackColor.R || gr != pobj.S_CartBackColor.G || bl != pobj.S_CartBackColor.B)
                    {
                        switch (_FileHeader.FileHeaderColor)
                        {
                            case "单色":
                                // Single color lights red only where red is at least A and green
                                // and blue are at most B.
                                nr = (byte)(r >= va && gr <= vb && bl <= vb ? 255 : 0);
                                break;
                            case "双色":
                                nr = (byte)(r >= va && bl <= vb ? 255 : 0);
                                ng = (byte)(gr >= va && bl <= vb ? 255 : 0);
                                break;
                            case "彩色":
                                // Full color sets each channel fully on or off by threshold A
                                // alone.
                                nr = (byte)(r >= va ? 255 : 0);
                                ng = (byte)(gr >= va ? 255 : 0);
                                nb = (byte)(bl >= va ? 255 : 0);
                                break;
                        }
                    }
                    vpix[i + 2] = nr;
                    vpix[i + 1] = ng;
                    vpix[i] = nb;
                }
                Marshal.Copy(vpix, 0, vdata.Scan0, vpix.Length);
                vtar.UnlockBits(vdata);
                return vtar;
            }
        }

        public static partial class TimeCode
        {
            /// <summary>
            /// _STime holds the last time block GetTimeBitmap computed, so GetTimeData must come
            /// after that call.
            /// </summary>
            private static LedFileHeader _FileHeader;
            private static TimeStruct _STime;

            private static ArrayList GetBitmapByte(Bitmap pbmp)
            {
                // Uses the shared packer with whatever header was last stored in _FileHeader.
                return GetHeaderBitmapByte(pbmp, _FileHeader);
            }

            /// <summary>
            /// 最近一次 GetTimeBitmap 算出的时间块(字形与各位坐标), 标上元素编号
            /// </summary>
            public static TimeStruct GetTimeData(DataEntity pden)
            {
                // Writes the element index into the stored block before returning it.
                _STime.TimeIndex = pden.DataEntityIndex.ToString();
                return _STime;
            }

            /// <summary>
            /// 时间块的播放记录: 特技 15 (数字), 区域为元素区域
            /// </summary>
            public static object GetRecordDesc(DataEntity pden)
            {
                // Fixed defaults for a one-frame digit record: effect 15, speed 20, stop 1; width
                // and height are stored minus one.
                RecordDescription recordDesc = new RecordDescription(pden.DataEntityIndex.ToString());
                recordDesc.RecordDescriptionScrNum = 1;
                recordDesc.EndFrame = 1;
                recordDesc.RectLeft = (ushort)pden.DataEntityLocation.X;
                recordDesc.RectTop = (ushort)pden.DataEntityLocation.Y;
                recordDesc.RectRight = (ushort)(pden.DataEntitySize.Width - 1);
                recordDesc.RectBotton = (ushort)(pden.DataEntitySize.Height - 1);
                recordDesc.RunEffect = 15;
                recordDesc.EffectNum = 1;
                recordDesc.RunStepx = 1;
                recordDesc.RunSpeed = 20;
                recordDesc.StopTime = 1;
                recordDesc.RunNumb = 1;
                recordDesc.RecordDescriptionFramNum = 1;
                recordDesc.RecordDescriptionObjPara = 1;
                return recordDesc;
            }
        }

        public static partial class TimerCode
        {
            private static LedFileHeader _FileHeader;
            private static DataEntityParaObj.TimerParaObj _TimerParaObj;

            private static ArrayList GetBitmapByte(Bitmap pbmp)
            {
                return GetHeaderBitmapByte(pbmp, _FileHeader);
            }

            /// <summary>
            /// 字串的点阵尺寸: [0] 高 (字号换算的像素), [1] 宽
            /// </summary>
            private static int[] GetCharWidth(string ptext, Font pfont)
            {
                // A 1x1 bitmap supplies a Graphics object for measuring only.
                Bitmap bmp = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                int[] size = new int[2];
                // Height comes from the point size: 12 pt at 96 dpi gives 16 pixels.
                size[0] = Convert.ToInt32(pfont.SizeInPoints * g.DpiY / 72.0f);
                // Width is measured with the typographic format, without extra padding, and
                // rounded to whole pixels.
                size[1] = Convert.ToInt32(g.MeasureString(ptext, pfont, int.MaxValue, StringFormat.GenericTypographic).Width);
                g.Dispose();
                bmp.Dispose();
                return size;
            }
        }

        /// <summary>
        /// 指针式钟表 (ClockParaObj).
        /// 表盘形状 S_Shape: 0 圆形, 1 方形; 时标 S_HShape: 0 圆点, 1 菱形, 2 方点, 3 数字(S_HShapeFont);
        /// 分标 S_MShape: 0 圆点, 1 菱形, 2 方点 (S_Msize 为 0 时不画). 标记的大小为点的边长(直径).
        /// </summary>
        public static class ClockCode
        {
            /// <summary>
            /// 钟表图: 表盘、时标、分标与说明文字; pshowdate 为真时再画出当前时刻的三根指针
            /// </summary>
            public static Bitmap GetClockBitmap(DataEntity pden, LedFileHeader pheader, bool pshowdate)
            {
                // A missing element or header yields no bitmap.
                if (pden == null || pheader == null)
                {
                    return null;
                }
                DataEntityParaObj.ClockParaObj vco = (DataEntityParaObj.ClockParaObj)pden.DataEntityObj;
                Size vsize = pden.DataEntitySize;
                Bitmap vbmp = new Bitmap(vsize.Width, vsize.Height);
                Graphics g = Graphics.FromImage(vbmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                g.Clear(Color.Black);
                Point vc = new Point(vsize.Width / 2, vsize.Height / 2);
                int vr = GetRadius(vco, vsize);
                // Sixty positions, 6 degrees apart; every fifth holds an hour mark.
                for (int i = 0; i < 60; i++)
                {
                    // 从 12 点起顺时针
                    double va = Math.PI * i / 30;
                    // Negative cosine makes angle 0 point up, since screen y grows downward.
                    double vs = Math.Sin(va), vk = -Math.Cos(va);
                    if (vco.S_Shape == 1)
                    {
                        // On a square dial the direction is scaled until its larger part is 1,
                        // pushing the point onto the square's edge: at 30 degrees (0.5, -0.866)
                        // becomes (0.577, -1).
                        double vm = Math.Max(Math.Abs(vs), Math.Abs(vk));
                        vs /= vm;
                        vk /= vm;
                    }
                    PointF vp = new PointF((float)(vc.X + vr * vs), (float)(vc.Y + vr * vk));
                    if (i % 5 == 0)
                    {
                        if (vco.S_HShape == 3)
                        {
                            // Hour labels run 12, 1 to 11 starting at the top.
                            string vnum = (i == 0 ? 12 : i / 5).ToString();
                            SizeF vn = g.MeasureString(vnum, vco.S_HShapeFont, int.MaxValue, StringFormat.GenericTypographic);
                            // 数字收进表盘内: 中心离圈半个字
                            float vin = Math.Max(vn.Width, vn.Height) / 2;
                            vp = new PointF((float)(vp.X - vin * vs), (float)(vp.Y - vin * vk));
                            g.DrawString(vnum, vco.S_HShapeFont, new SolidBrush(vco.S_HShapeColor), vp.X - vn.Width / 2, vp.Y - vn.Height / 2, StringFormat.GenericTypographic);
                        }
                        else
                        {
                            DrawMark(g, vco.S_HShape, vco.S_Hsize, vco.S_HShapeColor, vp);
                        }
                    }
                    else if (vco.S_Msize > 0)
                    {
                        DrawMark(g, vco.S_MShape, vco.S_Msize, vco.S_MShapeColor, vp);
                    }
                }
                if (vco.S_Text != null && vco.S_Text.Trim() != string.Empty)
                {
                    SizeF vt = g.MeasureString(vco.S_Text, vco.S_Font, int.MaxValue, StringFormat.GenericTypographic);
                    // The label is centered horizontally and placed half a radius above the
                    // center.
                    g.DrawString(vco.S_Text, vco.S_Font, new SolidBrush(vco.S_TextColor), vc.X - vt.Width / 2, vc.Y - vr / 2 - vt.Height / 2, StringFormat.GenericTypographic);
                }
                if (pshowdate)
                {
                    ClockStruct vclk = GetClockStruct(pden);
                    DateTime vnow = DateTime.Now;
                    // Hour angle includes the minutes: 3:30 gives (3 + 0.5) * 30 = 105 degrees.
                    // The minute hand likewise includes the seconds; the second hand moves in
                    // whole steps.
                    DrawHand(g, vc, (vnow.Hour % 12 + vnow.Minute / 60.0) * 30, vclk.C_HLlen, vclk.C_HWlen, vco.S_HhandleColor);
                    DrawHand(g, vc, (vnow.Minute + vnow.Second / 60.0) * 6, vclk.C_MLlen, vclk.C_MWlen, vco.S_MhandleColor);
                    DrawHand(g, vc, vnow.Second * 6, vclk.C_SLlen, vclk.C_SWlen, vco.S_ShandleColor);
                }
                g.Dispose();
                return vbmp;
            }

            /// <summary>
            /// 卡上走针所需的钟表块: 中心(相对元素)、三针的长与宽; 指针长为 0 时取表盘半径的 1/2、7/10、17/20
            /// </summary>
            internal static ClockStruct GetClockStruct(DataEntity pden)
            {
                DataEntityParaObj.ClockParaObj vco = (DataEntityParaObj.ClockParaObj)pden.DataEntityObj;
                int vr = GetRadius(vco, pden.DataEntitySize);
                ClockStruct vclk = new ClockStruct();
                vclk.ClockIndex = pden.DataEntityIndex.ToString();
                // The center is relative to the element, not the screen.
                vclk.C_Centerx = (ushort)(pden.DataEntitySize.Width / 2);
                vclk.C_Centery = (ushort)(pden.DataEntitySize.Height / 2);
                // Lengths left at 0 default to fractions of the radius: radius 30 gives 15, 21 and
                // 25, rounded down by integer division. Widths are at least 1.
                vclk.C_HLlen = (ushort)(vco.S_HhandleLen > 0 ? vco.S_HhandleLen : vr / 2);
                vclk.C_MLlen = (ushort)(vco.S_MhandleLen > 0 ? vco.S_MhandleLen : vr * 7 / 10);
                vclk.C_SLlen = (ushort)(vco.S_ShandleLen > 0 ? vco.S_ShandleLen : vr * 17 / 20);
                vclk.C_HWlen = (ushort)Math.Max(vco.S_HhandleSize, 1);
                vclk.C_MWlen = (ushort)Math.Max(vco.S_MhandleSize, 1);
                vclk.C_SWlen = (ushort)Math.Max(vco.S_ShandleSize, 1);
                return vclk;
            }

            /// <summary>
            /// 时标所在圈的半径: 区域短边的一半减去最大的标记
            /// </summary>
            private static int GetRadius(DataEntityParaObj.ClockParaObj pco, Size psize)
            {
                // A 64x48 area with marks 5 and 3 gives 24 - 2 - 1 = 21; the result is never below
                // 1.
                return Math.Max(Math.Min(psize.Width, psize.Height) / 2 - Math.Max(Math.Max(pco.S_Hsize, pco.S_Msize), 1) / 2 - 1, 1);
            }

            /// <summary>
            /// 标记: 0 圆点, 1 菱形, 2 方点; 两个点以下只画方点
            /// </summary>
            private static void DrawMark(Graphics g, int pshape, int psize, Color pcolor, PointF pp)
            {
                // vh is half the mark size, with size 0 treated as 1.
                float vh = Math.Max(psize, 1) / 2f;
                Brush vbrush = new SolidBrush(pcolor);
                // Marks of size 2 or less, and unknown shapes, are drawn as squares.
                if (psize > 2 && pshape == 0)
                {
                    g.FillEllipse(vbrush, pp.X - vh, pp.Y - vh, vh * 2, vh * 2);
                }
                else if (psize > 2 && pshape == 1)
                {
                    g.FillPolygon(vbrush, new PointF[] { new PointF(pp.X, pp.Y - vh), new PointF(pp.X + vh, pp.Y), new PointF(pp.X, pp.Y + vh), new PointF(pp.X - vh, pp.Y) });
                }
                else
                {
                    // The square is snapped to whole pixels so small marks stay crisp.
                    g.FillRectangle(vbrush, (int)(pp.X - vh + 0.5f), (int)(pp.Y - vh + 0.5f), (int)(vh * 2), (int)(vh * 2));
                }
                vbrush.Dispose();
            }

            /// <summary>
            /// Draws a hand from the center at pdeg degrees clockwise from 12 o'clock, plen pixels
            /// long and pwid wide.
            /// </summary>
            private static void DrawHand(Graphics g, Point pc, double pdeg, int plen, int pwid, Color pcolor)
            {
                double va = pdeg * Math.PI / 180;
                Pen vpen = new Pen(pcolor, pwid);
                g.DrawLine(vpen, pc.X, pc.Y, (float)(pc.X + plen * Math.Sin(va)), (float)(pc.Y - plen * Math.Cos(va)));
                vpen.Dispose();
            }
        }
    }
}
