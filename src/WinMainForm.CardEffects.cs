/*
 * Loads per-card-model byte tables from the application's INI file into shared ConstPara fields,
 * and filters incoming UDP packets before passing them on for decoding. InitCardEff maps a card
 * model string to a key suffix, then reads six comma-separated values (object, background and rim,
 * each with an A and a B entry) and converts each one through GetRandomBytes. Unrecognised models
 * leave those fields as they were. The UDP handler drops short packets, packets that arrive before
 * ConstPara.LocalIP is known and packets from that address. It stores a packet in the static
 * receiveBytes only when the high bit of its third byte is set, and hands that byte to
 * BscoketResolve.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Net;
using System.Xml.Serialization;

namespace TelveNo.F60
{ 
    public partial class WinMainForm : Form
    {
        /// <summary>
        /// Static, so one value is shared by every WinMainForm instance and by any code that reads
        /// it. It is null until bsocket_ReceiveEvent accepts its first packet, and each accepted
        /// packet replaces it, so it only ever holds the most recent one.
        /// </summary>
        public static byte[] receiveBytes = null;

        /// <summary>
        /// Selects the six ConstPara byte tables for a card model. pcard must match a case label
        /// exactly: string switch comparison is ordinal and case-sensitive, and a null pcard goes
        /// to default. Every recognised case assigns all six fields before returning, so none of
        /// them keeps a value from a model loaded earlier.
        /// </summary>
        private void InitCardEff(string pcard)
        {
            // Capacity 0xff (255) is also passed as the buffer size on every read, so each INI
            // value is limited to what fits in that buffer. The same builder is reused for all six
            // reads in a case, so each result is split right after its read, before the next read
            // overwrites the contents.
            StringBuilder builder = new StringBuilder(0xff);
            string str = pcard;
            // Each case differs only in the key suffix it reads, e.g. "F70-4A0" reads keys ending
            // in _F70A00. The section names "ObjRadnom", "BackGroundRadnom" and "RimRadnom" must
            // match the INI file exactly as spelled here.
            switch (str)
            {
                // Reads the six keys with suffix F70A00.
                case "F70-4A0":
                    // If the key or the file is missing, the default "32768" is returned instead.
                    // Splitting that default gives the one-element array {"32768"}, so
                    // GetRandomBytes always receives at least one entry.
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    // Split keeps empty entries and does not trim, e.g. "1,,2" gives three
                    // elements with an empty middle one, and " 3" keeps its space. How those are
                    // converted is up to GetRandomBytes.
                    string[] strArray = builder.ToString().Split(new char[] { ',' });
                    // The converted table goes into a static ConstPara field, so it is visible
                    // program-wide as soon as this line runs, even before the other five are
                    // loaded.
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray);
                    // The second object entry is read from the same section, under the key
                    // numbered 2.
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray2 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray2);
                    // Background entries come from their own section, with the same 1/2 numbering
                    // as the object keys.
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray3 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray3);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray4 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray4);
                    // Rim entries follow the same pattern in the RimRadnom section.
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray5 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray5);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70A00", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray6 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray6);
                    // Returns directly, so the rest of the method is skipped once the six fields
                    // are set.
                    return;
                // Reads the six keys with suffix F70A01.
                case "F70-4A1":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray7 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray7);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray8 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray8);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray9 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray9);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray10 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray10);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray11 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray11);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70A01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray12 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray12);
                    return;
                // Reads the six keys with suffix F70A02.
                case "F70-4A2":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray13 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray13);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray14 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray14);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray15 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray15);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray16 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray16);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray17 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray17);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70A02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray18 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray18);
                    return;
                // Reads the six keys with suffix F70A03.
                case "F70-4A3":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray19 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray19);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray20 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray20);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray21 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray21);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray22 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray22);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray23 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray23);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70A03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray24 = builder.ToString().Split(new char[] { ',' });
                    // As in every case, the rim B table is the last assignment, so all six fields
                    // are consistent only after this line.
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray24);
                    return;
                // The U models map to suffixes F70U0n. This one reads F70U01.
                case "F70-4U1":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray25 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray25);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray26 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray26);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray27 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray27);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray28 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray28);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray29 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray29);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70U01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray30 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray30);
                    return;
                // Reads the six keys with suffix F70U02.
                case "F70-4U2":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray31 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray31);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray32 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray32);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray33 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray33);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray34 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray34);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray35 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray35);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70U02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray36 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray36);
                    return;
                // Reads the six keys with suffix F70U03.
                case "F70-4U3":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray37 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray37);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray38 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray38);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray39 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray39);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray40 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray40);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray41 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray41);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70U03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray42 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray42);
                    return;
                // "F70-5D0" reads the F70D01 keys, the same ones as "F70-5D1" below, so both
                // models get identical tables. No key with suffix F70D00 is read anywhere in this
                // method.
                case "F70-5D0":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray43 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray43);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray44 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray44);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray45 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray45);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray46 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray46);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray47 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray47);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray48 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray48);
                    return;
                // Reads the same six F70D01 keys as "F70-5D0", so loading either model gives the
                // same ConstPara contents.
                case "F70-5D1":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray49 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray49);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray50 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray50);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray51 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray51);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray52 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray52);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray53 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray53);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70D01", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray54 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray54);
                    return;
                // Reads the six keys with suffix F70D02.
                case "F70-5D2":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray55 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray55);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray56 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray56);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray57 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray57);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray58 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray58);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray59 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray59);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70D02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    // The local name differs from the numbering in other cases, but this step is
                    // the same rim B read.
                    string[] strArray59b = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray59b);
                    return;
                // Reads the six keys with suffix F70D03.
                case "F70-5D3":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray60 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray60);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray61 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray61);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray62 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray62);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray63 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray63);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray64 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray64);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70D03", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray65 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray65);
                    return;
                // Reads the six keys with suffix F70C02.
                case "F70-5C2":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray66 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray66);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray67 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray67);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray68 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray68);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray69 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray69);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray70 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray70);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray71 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray71);
                    return;
                // "F70-6W1" reads the same F70C02 keys as "F70-5C2", so these two models also
                // share all six tables. Changing those INI entries affects both.
                case "F70-6W1":
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray72 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomA = this.GetRandomBytes(strArray72);
                    SystemAPI.GetPrivateProfileString("ObjRadnom", "ObjRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray73 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_ObjRandomB = this.GetRandomBytes(strArray73);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray74 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomA = this.GetRandomBytes(strArray74);
                    SystemAPI.GetPrivateProfileString("BackGroundRadnom", "BackRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray75 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_BackRandomB = this.GetRandomBytes(strArray75);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom1_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray76 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomA = this.GetRandomBytes(strArray76);
                    SystemAPI.GetPrivateProfileString("RimRadnom", "RimRandom2_F70C02", "32768", builder, builder.Capacity, ConstPara.AppConfigFile);
                    string[] strArray77 = builder.ToString().Split(new char[] { ',' });
                    ConstPara.C_RimRandomB = this.GetRandomBytes(strArray77);
                    return;
                // An unknown model, or null, returns without touching ConstPara. The six fields
                // keep whatever an earlier call or their initialisation gave them.
                default:
                    return;
            }
        }

        /// <summary>
        /// 获得UDP传入的数据
        /// </summary>
        private void bsocket_ReceiveEvent(System.Net.IPEndPoint pipendpoint, byte[] pdata)
        {
            // Byte index 2 is read below, so packets of 0, 1 or 2 bytes are dropped here and never
            // reach that index.
            if (pdata.Length < 3)
            {
                return;
            }
            // Every packet is dropped while ConstPara.LocalIP is null, since the own-address check
            // below needs it.
            if (ConstPara.LocalIP == null)
            {
                return;
            }
            // IPAddress.Address returns an IPv4 address as a long, and reading it on an IPv6
            // address throws. Packets whose source equals ConstPara.LocalIP are dropped, so
            // datagrams this host sent and received back are ignored. The sender's port is not
            // compared.
            if (pipendpoint.Address.Address == ConstPara.LocalIP.Address)
            {
                return;
            }
            // Only the high bit of byte 2 is tested, and the low seven bits are ignored here. For
            // example, 0x85 & 0x80 = 0x80 accepts the packet, while 0x05 & 0x80 = 0 drops it
            // without any other effect.
            if ((pdata[2] & 0x80) == 0x80)
            {
                // Stores the array reference itself, replacing the previous packet. It is assigned
                // before the call below, so any code run by BscoketResolve that reads receiveBytes
                // sees this packet.
                WinMainForm.receiveBytes = pdata;
                // Only byte 2 is passed, with its high bit still set. Any other bytes the resolver
                // needs must come from receiveBytes.
                this.BscoketResolve(WinMainForm.receiveBytes[2]);
            }
        }

    }
}
