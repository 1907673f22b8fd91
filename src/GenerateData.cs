/*
 * Builds the byte frames sent to the device over UDP; each static method returns a new array and
 * keeps no state. Every frame starts with a three-byte header: bytes 0 and 1 hold the total frame
 * length, low byte first and counting the header itself, and byte 2 is a code that differs per
 * builder. Any payload follows from offset 3, often starting with a six-byte MAC. There are two
 * families, the p-prefixed builders and the unprefixed ones, with separate code values;
 * LocalNetWork sends the p-prefixed query and IP-set frames through LedSocket.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



namespace TelveNo.F60

{
    public static class GenerateData

    {

        public static byte[] pGetQueryFrame()

        {

            // The length here is written as fixed bytes: 0x03, 0x00 reads as 3, which is the
            // header alone.
            byte[] lorr = new byte[3];

            lorr[0] = 0x03;

            lorr[1] = 0x00;

            lorr[2] = 0x46;

            return lorr;

        }


        public static byte[] pGetIPSetFrame(byte[] pmac, byte[] ppara)

        {

            // Layout is the 3-byte header, a 6-byte MAC at offset 3 and 13 parameter bytes at
            // offset 9, so 0x16 = 22 = 3 + 6 + 13; a ppara longer than 13 bytes makes CopyTo
            // throw.
            byte[] lorr = new byte[3 + 6 + 13];

            lorr[0] = 0x16;

            lorr[1] = 0x00;

            lorr[2] = 0x53;

            pmac.CopyTo(lorr, 3);

            ppara.CopyTo(lorr, 9);

            // The frame is filled before validation, but null is returned when any of the groups
            // ppara[1..4], ppara[5..8] or ppara[9..12] is all 0x00 or all 0xFF; ppara[0] is not
            // checked. SetCurIP fills these groups with address, mask and gateway.
            if (ppara[1] == 0 && ppara[2] == 0 && ppara[3] == 0 && ppara[4] == 0)

            {

                return null;
            }

            if (ppara[5] == 0 && ppara[6] == 0 && ppara[7] == 0 && ppara[8] == 0)

            {

                return null;
            }

            if (ppara[9] == 0 && ppara[10] == 0 && ppara[11] == 0 && ppara[12] == 0)

            {

                return null;
            }

            if (ppara[1] == 0xFF && ppara[2] == 0xFF && ppara[3] == 0xFF && ppara[4] == 0xFF)

            {

                return null;
            }

            if (ppara[5] == 0xFF && ppara[6] == 0xFF && ppara[7] == 0xFF && ppara[8] == 0xFF)

            {

                return null;
            }

            if (ppara[9] == 0xFF && ppara[10] == 0xFF && ppara[11] == 0xFF && ppara[12] == 0xFF)

            {

                return null;
            }

            return lorr;

        }


        public static byte[] pGetScreenFrame(byte[] ppara)

        {

            // The length goes out little-endian: a 300-byte payload gives 303 = 0x012F, so byte 0
            // is 0x2F and byte 1 is 0x01. Only 16 bits are kept, so a total above 65535 wraps.
            int lori = 3 + ppara.Length;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x43;

            ppara.CopyTo(lorr, 3);

            return lorr;

        }

        public static byte[] pGetProgramFrame(byte[] pcount, byte[] current, byte[] ppara)

        {

            // Layout is the header, pcount at offsets 3 to 6, current at 7 to 10 and the payload
            // from 11; pcount and current are taken as four bytes each because the next copy
            // starts right after that span.
            byte[] lorr = new byte[11 + ppara.Length];

            lorr[0] = (byte)(lorr.Length);

            lorr[1] = (byte)(lorr.Length >> 8);

            lorr[2] = 0x44;

            pcount.CopyTo(lorr, 3);

            current.CopyTo(lorr, 7);

            ppara.CopyTo(lorr, 11);

            return lorr;

        }

        public static byte[] pGetTimingFrame(byte[] ptime)

        {

            // This has the same header-plus-payload shape as pGetScreenFrame, as do the two
            // builders below; only the code byte differs.
            int lori = 3 + ptime.Length;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x37;

            ptime.CopyTo(lorr, 3);

            return lorr;

        }

        public static byte[] pGetBrightFrame(byte[] plight)

        {

            int lori = 3 + plight.Length;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x38;

            plight.CopyTo(lorr, 3);

            return lorr;

        }

        public static byte[] pGetSwitchFrame(byte[] pswitch)

        {

            int lori = 3 + pswitch.Length;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x39;

            pswitch.CopyTo(lorr, 3);

            return lorr;

        }


        public static byte[] pGetONOFFFrame(byte[] pswitch)

        {

            int lori = 3 + pswitch.Length;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3A;

            pswitch.CopyTo(lorr, 3);

            return lorr;

        }


        public static byte[] pGetUpgradeFrame(byte[] pmac)

        {

            // The size is fixed at 9 bytes, the header plus a six-byte MAC, so a longer pmac makes
            // CopyTo throw.
            int lori = 9;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3B;

            pmac.CopyTo(lorr, 3);

            return lorr;

        }



        public static byte[] pGetFormatFrame(byte ppara)

        {

            int lori = 4;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3C;
            lorr[3] = ppara;

            return lorr;

        }



        public static byte[] pGetBlockFrame()

        {

            // This is a header-only frame of 3 bytes; pGetStateFrame and pGetClearFrame share this
            // shape with their own codes.
            int lori = 3;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3D;

            return lorr;

        }



        public static byte[] pGetStateFrame()

        {

            int lori = 3;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3E;

            return lorr;

        }

        public static byte[] pGetClearFrame()

        {

            int lori = 3;

            byte[] lorr = new byte[lori];

            lorr[0] = (byte)(lori);

            lorr[1] = (byte)(lori >> 8);

            lorr[2] = 0x3F;

            return lorr;

        }



        public static byte[] GetQueryFrame()

        {

            byte[] lorr = new byte[3];

            lorr[0] = 0x03;

            lorr[1] = 0x00;

            lorr[2] = 0x20;

            return lorr;

        }


        public static byte[] GetIPSetFrame(byte[] pmac, byte[] ppara)

        {

            // This has the same 22-byte layout as pGetIPSetFrame, but ppara is copied without the
            // all-zero and all-0xFF checks, so it never returns null.
            byte[] lorr = new byte[3 + 6 + 13];

            lorr[0] = 0x16;

            lorr[1] = 0x00;

            lorr[2] = 0x21;

            pmac.CopyTo(lorr, 3);

            ppara.CopyTo(lorr, 9);

            return lorr;

        }


        public static byte[] GetSetup1(byte[] pmac, byte[] ppackagenum)

        {

            // 0x0D = 13, made of the 3-byte header, the 6-byte MAC and a four-byte package number
            // at offset 9.
            byte[] lorr = new byte[3 + 6 + 4];

            lorr[0] = 0x0D;

            lorr[1] = 0x00;

            lorr[2] = 0x22;

            pmac.CopyTo(lorr, 3);

            ppackagenum.CopyTo(lorr, 9);

            return lorr;

        }


        public static byte[] GetSetup2(byte[] pmac, byte[] pdata, byte[] ppackagenum)

        {

            // The length is variable, with the MAC at 3, the package number at 9 and data from 13;
            // a 512-byte pdata gives 525 = 0x020D, written as 0x0D then 0x02.
            byte[] lorr = new byte[3 + 6 + 4 + pdata.Length];

            lorr[0] = (byte)(lorr.Length);

            lorr[1] = (byte)((lorr.Length) >> 8);

            lorr[2] = 0x23;

            pmac.CopyTo(lorr, 3);

            ppackagenum.CopyTo(lorr, 9);

            pdata.CopyTo(lorr, 13);

            return lorr;

        }


        public static byte[] GetSetup3(byte[] pmac)

        {

            byte[] lorr = new byte[3 + 6];

            lorr[0] = 0x09;

            lorr[1] = 0x00;

            lorr[2] = 0x24;

            pmac.CopyTo(lorr, 3);

            return lorr;

        }

    }

}
