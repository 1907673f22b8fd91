using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using TelveNo.F60;
using Xunit;

namespace TelveNo.F60.Tests
{
    /// <summary>
    /// Card data generation (LedFileSerial) as the send path drives it, and the lunar calendar (F70W).
    /// </summary>
    public class GenerationTests : IDisposable
    {
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "F70GenerationTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Loads the shipped lists as WinMainForm.InitUseVar does, then creates a project from the
        /// [ScrDefault] section of the application INI (copied, with the card and the size set) as
        /// File > New does, on a two-colour unit.
        /// </summary>
        private void NewProject(string pcard, string pcolor, int pwidth, int pheight)
        {
            Directory.CreateDirectory(_temp);
            TestProgram.Start(_temp, "Scr_Card", pcard, "Scr_Colo", pcolor, "Scr_Unit", "P10双色32x16 1/4扫描",
                "Scr_DataP", "255", "Scr_Width", pwidth.ToString(), "Scr_Height", pheight.ToString());
            TestProgram.NewProject(Path.Combine(_temp, "App1.F70Proj"));
        }

        public void Dispose()
        {
            if (Directory.Exists(_temp))
            {
                Directory.Delete(_temp, true);
            }
        }

        /// <summary>
        /// Adds an element to the current program as WinMainForm.AddObjData does (element and its
        /// record as a pair), at the place the user dragged it to.
        /// </summary>
        private static DataEntity AddElem(DataEntity.EntityType ptype, int px, int py, int pw, int ph)
        {
            DataEntity den = new DataEntity(ConstPara.C_ActArea.GetDataIndex(), ptype, new Point(px, py), new Size(pw, ph));
            ConstPara.C_ActArea.DataAdd(den);
            ConstPara.C_ActArea.RecordAdd(new RecordDescription(den.DataEntityIndex.ToString()));
            return den;
        }

        /// <summary>
        /// A picture whose editor bitmap (InitPictBitmap, in the main window) is lit red all over.
        /// </summary>
        private static void AddRedPicture(int pw, int ph)
        {
            DataEntity pict = AddElem(DataEntity.EntityType.Pict, 0, 0, pw, ph);
            pict.DataEntityStr = "\\logo.bmp";
            Bitmap bmp = new Bitmap(pw, ph);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Red);
            }
            pict.DataEntityBitmap = bmp;
        }

        /// <summary>
        /// SendForm's generation: new LedFileSerial on the current screen, progress, then the bytes.
        /// </summary>
        private static LedFileSerial Generate(ArrayList pprogress)
        {
            LedFileSerial gen = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, null);
            gen.ProgressEvent += (cur, tot) => pprogress.Add(new int[] { cur, tot });
            gen.F60XGetLedFileSerialBytes();
            return gen;
        }

        private static int U16(byte[] pb, int po)
        {
            return pb[po] | pb[po + 1] << 8;
        }

        private static uint U32(byte[] pb, int po)
        {
            return (uint)(U16(pb, po) | U16(pb, po + 2) << 16);
        }

        /// <summary>
        /// Checks the program block at the start of pdata: RecordN records of precordlen bytes, the
        /// first data block right after them, and a red picture in the first record packed as a red
        /// plane then a green plane per row (two-colour screen). Returns the records' effects.
        /// </summary>
        private static int[] CheckProgram(byte[] pdata, int precordlen, int precords)
        {
            Assert.Equal(0xFFFF, U16(pdata, 0));
            Assert.Equal(1, pdata[8]);
            Assert.Equal(precords, pdata[9]);
            int[] effects = new int[precords];
            uint last = 0;
            for (int i = 0; i < precords; i++)
            {
                int rec = 10 + i * precordlen;
                Assert.Equal(0x8000, U16(pdata, rec));
                uint off = U32(pdata, rec + 10);
                Assert.True(off > last && off < pdata.Length);
                last = off;
                effects[i] = U16(pdata, rec + 14);
            }
            // the picture: 32 x 16 at (0,0), rows doubled for the two planes
            Assert.Equal(31, U16(pdata, 10 + 6));
            Assert.Equal(31, U16(pdata, 10 + 8));
            int block = (int)U32(pdata, 10 + 10);
            Assert.Equal(10 + precords * precordlen, block);
            Assert.Equal(32, U16(pdata, block));
            Assert.Equal(32, U16(pdata, block + 2));
            Assert.Equal(1, pdata[block + 4]);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 0 }, Copy(pdata, block + 5, 8));
            Assert.Equal(block + 5 + 32 * 32 / 8, (int)U32(pdata, 10 + precordlen + 10));
            return effects;
        }

        /// <summary>
        /// A text as RichEditForm stores it (the RTF in DataEntityStr), 32 x 16 at (px, py).
        /// </summary>
        private static DataEntity AddText(int px, int py)
        {
            DataEntity text = AddElem(DataEntity.EntityType.SText, px, py, 32, 16);
            text.DataEntityStr = @"{\rtf1\ansi{\fonttbl{\f0 DejaVu Sans;}}{\colortbl ;\red255\green0\blue0;}\pard\f0\fs24\cf1 Hello LED screen}";
            return text;
        }

        /// <summary>
        /// The text record at prec covers its 32 x 16 box; its data is the whole line as one strip,
        /// wider than the box and as high as the box (two planes).
        /// </summary>
        private static void CheckScrollingText(byte[] pdata, int prec)
        {
            Assert.Equal(16 * 2, U16(pdata, prec + 4));
            Assert.Equal(31, U16(pdata, prec + 6));
            Assert.Equal(31 * 2 + 1, U16(pdata, prec + 8));
            int block = (int)U32(pdata, prec + 10);
            Assert.True(U16(pdata, block) > 32);
            Assert.Equal(16 * 2, U16(pdata, block + 2));
        }

        private static byte[] Copy(byte[] pb, int po, int pn)
        {
            byte[] r = new byte[pn];
            Array.Copy(pb, po, r, 0, pn);
            return r;
        }

        [Theory]
        [InlineData("F70-4A2", 266)]
        [InlineData("F70-4A0", 186)]
        public void SendBytesOfAFourFiveCardProject(string pcard, int pheaderlen)
        {
            NewProject(pcard, "双色", 192, 32);
            AddRedPicture(32, 16);
            // a text scrolling left, chosen in DSubtitle
            DataEntity text = AddText(0, 16);
            DataEntityParaObj.STextParaObj sobj = (DataEntityParaObj.STextParaObj)text.DataEntityObj;
            sobj.S_RunEff = "向左连移";
            // with a 3 x 3 picture border: 18 bits in two planes, sent as 3 bytes
            sobj.S_BorderFilePath = Path.Combine(_temp, "border.bmp");
            new Bitmap(3, 3).Save(sobj.S_BorderFilePath);
            text.IsColorBorder = 0;
            text.DataEntityObj = sobj;
            AddElem(DataEntity.EntityType.Time, 32, 0, 64, 32);
            AddElem(DataEntity.EntityType.Timer, 96, 0, 48, 32);
            AddElem(DataEntity.EntityType.Clock, 144, 0, 32, 32);
            ActArea first = ConstPara.C_ActArea;
            // a second program with a clock only
            ConstPara.C_ActArea = new ActArea();
            ConstPara.C_ActArea.ActAreaIndex = ConstPara.C_FileData.GetActIndex();
            ConstPara.C_FileData.AddAct(ConstPara.C_ActArea);
            AddElem(DataEntity.EntityType.Clock, 0, 0, 32, 32);

            ArrayList progress = new ArrayList();
            LedFileSerial gen = Generate(progress);

            byte[] head = gen.HeaderBytes;
            Assert.Equal(pheaderlen, head.Length);
            Assert.Equal(new string(ConstPara.C_FileHeaer.FileHeaderVersion), Encoding.ASCII.GetString(head, 0, 8));
            Assert.Equal(192, U16(head, 8));
            Assert.Equal(2, head[14]);
            Assert.Equal(2, U16(head, 62));
            // picture, text, time, timer + its digits, clock + its hands, then the time's digits
            int[] effects = CheckProgram(gen.DataBytes, 44, 8);
            Assert.Equal(new[] { 16, 64, 14, 15 }, new[] { effects[1], effects[4], effects[6], effects[7] });
            CheckScrollingText(gen.DataBytes, 10 + 44);
            int textEnd = (int)U32(gen.DataBytes, 10 + 2 * 44 + 10);
            Assert.Equal(new byte[] { 3, 0, 6, 0 }, Copy(gen.DataBytes, textEnd - 7, 4));
            uint second = U32(head, 68);
            Assert.Equal(0x1000u, U32(head, 64));
            Assert.True(second > 0x1000 && second - 0x1000 < gen.DataBytes.Length);
            Assert.Equal(2, gen.DataBytes[second - 0x1000 + 9]);
            // its clock: the 32 x 32 dial in two planes, then the 28-byte hand block
            Assert.Equal(5 + 32 * 32 * 2 / 8 + 28, gen.DataBytes.Length - (int)(second - 0x1000 + U32(gen.DataBytes, (int)(second - 0x1000) + 20)));
            // the time block, last of the first program: 62-byte head, then ten digit and seven
            // weekday glyphs, each packed in two planes (the heights in the head are doubled)
            byte[] data = gen.DataBytes;
            int time = (int)U32(data, 10 + 7 * 44 + 10);
            Assert.Equal(0xE0 | 0x10 | 0x0E, data[time]);
            int digit = (U16(data, time + 2) * U16(data, time + 4) + 7) / 8;
            int week = (U16(data, time + 6) * U16(data, time + 8) + 7) / 8;
            Assert.Equal(0, U16(data, time + 4) % 2);
            Assert.Equal(62 + 10 * digit + 7 * week, (int)second - 0x1000 - time);
            // the project itself is left as it was (no TimeStruct inserted), progress never overruns
            Assert.Equal(5, first.Data.Count);
            Assert.Equal(5, first.Record.Count);
            Assert.NotEmpty(progress);
            foreach (int[] p in progress)
            {
                Assert.True(p[0] <= p[1]);
            }
            gen.Dispose();
        }

        [Fact]
        public void SendBytesOfAnF70SixCardProject()
        {
            NewProject("F70-6W1", "双色", 320, 32);
            Assert.True(ConstPara.C_FileHeaer.FileHeaderWCard);
            AddRedPicture(32, 16);
            // a text scrolling left, chosen in CSubtitle from the F70W effect list
            DataEntity text = AddText(0, 16);
            text.Eff = ((EffeXmlStruct[])XmlOperation.XmlReadList(Path.Combine(TestProgram.OutDir, "Language", "F70W", "enUS_EffectList.xml"), typeof(EffeXmlStruct[])))[1];
            DataEntity time = AddElem(DataEntity.EntityType.F70WTime, 32, 0, 64, 32);
            DataEntity timer = AddElem(DataEntity.EntityType.F70WTimer, 96, 0, 48, 32);
            DataEntity clock = AddElem(DataEntity.EntityType.F70WClock, 144, 0, 32, 32);
            AddElem(DataEntity.EntityType.Lunar, 176, 0, 64, 32);
            DataEntity temper = AddElem(DataEntity.EntityType.Temperature, 240, 0, 64, 32);
            // the inner sizes the editor's InitF70W*Bitmap and InitTemperBitmap set without border
            ((DataEntityParaObj.F70WDiaitall)time.DataEntityObj).S_Width = 64;
            ((DataEntityParaObj.F70WDiaitall)time.DataEntityObj).S_Height = 32;
            ((DataEntityParaObj.F70WTimer)timer.DataEntityObj).S_Width = 48;
            ((DataEntityParaObj.F70WTimer)timer.DataEntityObj).S_Height = 32;
            ((DataEntityParaObj.F70WClock)clock.DataEntityObj).S_Width = 32;
            ((DataEntityParaObj.F70WClock)clock.DataEntityObj).S_Height = 32;
            DataEntityParaObj.TemperatureObj tobj = (DataEntityParaObj.TemperatureObj)temper.DataEntityObj;
            tobj.S_Width = 64;
            tobj.S_Height = 32;
            temper.DataEntityObj = tobj;

            LedFileSerial gen = Generate(new ArrayList());

            Assert.Equal(266, gen.HeaderBytes.Length);
            Assert.Equal(0x1000u, U32(gen.HeaderBytes, 64));
            Assert.Equal("FWB0V100", Encoding.ASCII.GetString(gen.HeaderBytes, 0, 8));
            int[] effects = CheckProgram(gen.DataBytes, 60, 10);
            Assert.Equal(new[] { 16, 15, 64, 14 }, new[] { effects[1], effects[3], effects[5], effects[7] });
            CheckScrollingText(gen.DataBytes, 10 + 60);
            // the time block: 62-byte head, 13 positions on the screen with the colour bits in Y
            int dt = (int)U32(gen.DataBytes, 10 + 3 * 60 + 10);
            Assert.Equal(0xE0 | 0x10 | 0x0E, gen.DataBytes[dt]);
            Assert.True(U16(gen.DataBytes, dt + 10) >= 32);
            Assert.Equal(0x8000, U16(gen.DataBytes, dt + 36) & 0xE000);
            gen.Dispose();
        }

        [Fact]
        public void FiveCOneAndSixDZeroCardsGenerate()
        {
            NewProject("F70-5C1", "双色", 64, 32);
            AddRedPicture(32, 16);
            AddRedPicture(32, 16);
            LedFileSerial gen = Generate(new ArrayList());
            // as F70-5C2: the 266-byte header and 60-byte records
            Assert.Equal(266, gen.HeaderBytes.Length);
            Assert.Equal(0x1000u, U32(gen.HeaderBytes, 64));
            CheckProgram(gen.DataBytes, 60, 2);
            gen.Dispose();
            // Settings > Screen: F70-5D1, then F70-6D0
            ConstPara.C_FileHeaer.FileHeaderCard = "F70-5D1";
            ConstPara.C_FileHeaer.FileHeaderCard = "F70-6D0";
            Assert.True(ConstPara.C_FileHeaer.FileHeaderWCard);
            gen = Generate(new ArrayList());
            Assert.Equal("FDA0V100", Encoding.ASCII.GetString(gen.HeaderBytes, 0, 8));
            Assert.Equal(0x1000u, U32(gen.HeaderBytes, 64));
            CheckProgram(gen.DataBytes, 60, 2);
            gen.Dispose();
        }

        [Fact]
        public void InterruptedGenerationGivesNoBytes()
        {
            NewProject("F70-4A2", "单色", 64, 32);
            AddRedPicture(32, 16);
            LedFileSerial gen = new LedFileSerial(ConstPara.C_FileHeaer, ConstPara.C_FileData, ConstPara.C_UnitConfig, null);
            gen.DInterrupt = true;
            gen.F60XGetLedFileSerialBytes();
            Assert.Empty(gen.HeaderBytes);
            Assert.Empty(gen.DataBytes);
        }

        [Fact]
        public void ClockPreviewDrawsTheHandsOnlyWhenAsked()
        {
            NewProject("F70-4A2", "单色", 64, 64);
            DataEntity clock = AddElem(DataEntity.EntityType.Clock, 0, 0, 64, 64);
            Bitmap dial = LedFileSerial.ClockCode.GetClockBitmap(clock, ConstPara.C_FileHeaer, false);
            Bitmap hands = LedFileSerial.ClockCode.GetClockBitmap(clock, ConstPara.C_FileHeaer, true);
            Assert.Equal(new Size(64, 64), dial.Size);
            // the 12 o'clock mark is lit, the centre only carries the hands
            Assert.NotEqual(0, dial.GetPixel(32, 1).R + dial.GetPixel(32, 2).R);
            Assert.Equal(0, dial.GetPixel(32, 32).R);
            Assert.NotEqual(0, hands.GetPixel(32, 32).R);
        }

        private static string Lunar(int py, int pm, int pd)
        {
            F70W.Lunarhjz l = F70W.GetLunarTianGanByte((ushort)py, (ushort)pm, (ushort)pd);
            return F70W.LunarTianGan[(l.year - 4) % 60 % 10] + F70W.LunarDiZhi[(l.year - 4) % 60 % 12]
                + F70W.LunarMonthName[l.month - 1] + F70W.LunarDayName[l.day - 1];
        }

        [Fact]
        public void LunarDatesOfKnownDays()
        {
            // the eve of the Dragon year, its first day, Mid-Autumn 2024, the last day of the leap
            // second month of 2023 and the leap eleventh month of 2033
            Assert.Equal("癸卯腊三十", Lunar(2024, 2, 9));
            Assert.Equal("甲辰正初一", Lunar(2024, 2, 10));
            Assert.Equal("甲辰八十五", Lunar(2024, 9, 17));
            Assert.Equal("癸卯二廿九", Lunar(2023, 4, 19));
            Assert.Equal("癸卯三初一", Lunar(2023, 4, 20));
            Assert.Equal("癸丑冬初一", Lunar(2033, 12, 22));
        }

        [Fact]
        public void SolarTermsOfKnownDays()
        {
            Assert.Equal("冬至", F70W.LunarDivisions[2 + F70W.GetLunarDivisionByte(2024, 12, 21)]);
            Assert.Equal("立春", F70W.LunarDivisions[2 + F70W.GetLunarDivisionByte(2025, 2, 3)]);
            Assert.Equal("清明", F70W.LunarDivisions[2 + F70W.GetLunarDivisionByte(2023, 4, 5)]);
            Assert.Equal(0, F70W.GetLunarDivisionByte(2024, 12, 22));
        }
    }
}
