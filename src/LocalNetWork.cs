/*
 * Finds the machine's IPv4 addresses and uses them to reach the device over UDP. GetLoacalIPList
 * caches the addresses of qualifying adapters. QueryCurNet sends a query frame from each cached
 * address in turn, and ReQueryCurNet repeats the query from the current address. SetCurIP picks an
 * unused host on the local subnet with CheckExistIP and sends it in an IP-set frame. Each wait
 * polls WinMainForm.psendQuery or psendSetIP for two or three seconds while pumping messages, and
 * results are shared through ConstPara fields.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



using System.Net;

using System.Net.Sockets;

using System.Net.NetworkInformation;

using System.Runtime.InteropServices;

using Microsoft.Win32;


namespace TelveNo.F60

{
    public static class LocalNetWork
    {

        #region define
        /// <summary>
        /// GetLoacalIPList fills this list and QueryCurNet reuses it, rebuilding it only while it
        /// is null.
        /// </summary>
        private static List<LocalNetWork.QueryStruct> LoaclIPList = null;
        public static List<LocalNetWork.LinkIPStruct> LinkIPList = null;

        /// <summary>
        /// Holds the local entry that QueryCurNet is currently querying from.
        /// </summary>
        public static LocalNetWork.QueryStruct CurLocalQuery;

        /// <summary>
        /// One local IPv4 address with its mask and its adapter's MAC; GetLoacalIPList leaves
        /// ipgateway unset.
        /// </summary>
        public struct QueryStruct 

        {

            //["127.0.0.1","192.168.0.15"],

            public string ipaddr;

            //["255.0.0.0", "255.255.255.0"],

            public string ipsubnet;

            //["127.0.0.1", "192.168.0.1"],

            public string ipgateway;

            //["0A-0C-29-2F-A6-29","00-DB-DF-27-07-D2"]

            public byte[] ipMAC;

        };



        public struct DeviceStruct

        {

            public string dver;

            public byte[] dipaddr;

            //["255.0.0.0", "255.255.255.0"],

            public byte[] dipsubnet;

            //["127.0.0.1","192.168.0.1"],

            public byte[] dipgateway;

            //["0A-0C-29-2F-A6-29","00-DB-DF-27-07-D2"]

            public byte[] dipMAC;

        }

        public struct LinkIPStruct

        {

            public QueryStruct linklocal;

            public DeviceStruct linkdevice;

            public LinkIPStruct(QueryStruct pqs, DeviceStruct pds)

            {

                linklocal = pqs;

                linkdevice = pds;

            }

        }

        #endregion


        #region method

       

        public static void GetLoacalIPList()

        {

            try

            {

                int loti = 0;

                LoaclIPList = new List<LocalNetWork.QueryStruct>();

                NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();

                if (nis == null)

                {

                    throw new Exception("error 10333");

                }

                loti = nis.Length;

                for (int i = 0; i < loti; i++)

                {

                    NetworkInterface ni = nis[i];

                    // Each adapter's Connection key under the network class key in HKLM is read,
                    // and adapters without that key are skipped.
                    string registryKey = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + ni.Id + "\\Connection";

                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(registryKey, false);

                    if (rk != null)

                    {

                        string mmm = rk.GetValue("PnpInstanceID", "").ToString();

                        int value = Convert.ToInt32(rk.GetValue("MediaSubType", 0));

                        // An adapter is kept when its PnpInstanceID starts with PCI, or otherwise
                        // only when MediaSubType is 2; a missing MediaSubType reads as 0 and drops
                        // the adapter.
                        if (!(mmm.Length > 3 && mmm.Substring(0, 3) == "PCI"))

                        {

                            if (value != 2)

                            {

                                continue;

                            }

                        }

                        IPInterfaceProperties ip_pro = ni.GetIPProperties();

                        UnicastIPAddressInformationCollection coll = ip_pro.UnicastAddresses;

                        if (coll != null)

                        {

                            int lotj = coll.Count;

                            for(int j=0;j<lotj;j++)

                            {

                                LocalNetWork.QueryStruct lcs = new LocalNetWork.QueryStruct();

                                UnicastIPAddressInformation unicast = coll[j];

                                if (unicast != null)

                                {

                                    // Only IPv4 addresses that have a mask are kept, one entry per
                                    // address, so an adapter with two IPv4 addresses yields two
                                    // entries that share a MAC.
                                    if (unicast.IPv4Mask != null && unicast.Address.AddressFamily == AddressFamily.InterNetwork)

                                    {

                                        lcs.ipaddr = unicast.Address.ToString();

                                        lcs.ipsubnet = unicast.IPv4Mask.ToString();

                                        lcs.ipMAC = ni.GetPhysicalAddress().GetAddressBytes();

                                        LoaclIPList.Add(lcs);

                                    }

                                }

                            }

                        }

                    }

                }

            }

            catch (System.Exception)

            {

                // Any failure, including registry access, is reported only as this generic
                // message. Entries added before the failure remain in the list, which is still
                // non-null.
                throw new Exception("error 10333");
            }

        }


        /// <summary>
        /// 设备地址: INI [NetPort] Net_DeviceIP, by default the broadcast 255.255.255.255.
        /// </summary>
        public static IPAddress GetDeviceIP()
        {
            System.Text.StringBuilder deviceIP = new System.Text.StringBuilder(255);
            SystemAPI.GetPrivateProfileString("NetPort", "Net_DeviceIP", "255.255.255.255", deviceIP, deviceIP.Capacity, ConstPara.AppConfigFile);
            // IPAddress.Parse throws a FormatException when the stored value is not an address.
            return IPAddress.Parse(deviceIP.ToString());
        }


        public static void QueryCurNet()

        {

            if (LoaclIPList == null)

            {

                GetLoacalIPList();

            }

            // An empty list returns before LinkIPList is replaced, so any earlier LinkIPList
            // survives.
            if (LoaclIPList.Count <= 0)

            {

                //未获取到IP详细列表(系统原因)

                return;

            }

            LinkIPList = new List<LocalNetWork.LinkIPStruct>();

            LinkIPList.Clear();

  

            int loti = LoaclIPList.Count;

            for (int i = 0; i < loti; i++)

            {

                CurLocalQuery = LoaclIPList[i];


                // The flag is cleared before each send so that an earlier reply cannot end this
                // wait.
                WinMainForm.psendQuery = false;

                // After the loop, LocalIP and LocalSubnet are left on the last listed address,
                // which ReQueryCurNet and CheckExistIP then use.
                ConstPara.LocalIP = IPAddress.Parse(LoaclIPList[i].ipaddr);

                ConstPara.LocalSubnet = IPAddress.Parse(LoaclIPList[i].ipsubnet);

                ConstPara.CurSocket.LocalIP = ConstPara.LocalIP;

                ConstPara.CurSocket.ClientIP = GetDeviceIP();

                ConstPara.CurSocket.OpenClient();

                ConstPara.CurSocket.SendClientData(GenerateData.pGetQueryFrame());

                int lit = Environment.TickCount;

                while (!WinMainForm.psendQuery)

                {

                    // The subtraction is unchecked int arithmetic, so it stays correct when
                    // TickCount wraps: starting at int.MaxValue - 1000 and reading int.MinValue +
                    // 1999 still gives 3000.
                    if (Environment.TickCount - lit > 3000)

                    {

                        break;

                    }

                    // DoEvents lets queued window messages run while the loop polls; the loop does
                    // not sleep between checks.
                    Application.DoEvents(); 

                }

                ConstPara.CurSocket.CloseClient();

            }

            WinMainForm.psendQuery = false;

        }



        public static bool ReQueryCurNet()

        {

            bool lob = false;

            WinMainForm.psendQuery = false;

            ConstPara.CurSocket.LocalIP = ConstPara.LocalIP;

            ConstPara.CurSocket.ClientIP = GetDeviceIP();

            ConstPara.CurSocket.OpenClient();

            ConstPara.CurSocket.SendClientData(GenerateData.pGetQueryFrame());

            int lit = Environment.TickCount;

            while (!WinMainForm.psendQuery)

            {

                if (Environment.TickCount - lit > 2000)

                {

                    break;

                }

                Application.DoEvents();

            }

            // The result is read before the flag is reset, so true means a reply arrived within
            // 2000 ms.
            lob = WinMainForm.psendQuery;

            WinMainForm.psendQuery = false;

            ConstPara.CurSocket.CloseClient(); 

            return lob;

        }



        public static bool SetCurIP()

        {

            bool lob = false;

            // CheckExistIP returns null when every candidate answers, and IPAddress.Parse then
            // throws ArgumentNullException.
            string ips = CheckExistIP();

            IPAddress ipip = IPAddress.Parse(ips);

            if (ipip.Address == 0 || ipip.Address == 0xFFFFFFFF)

            {

                return lob;

            }

            byte[] ip = IPAddress.Parse(ips).GetAddressBytes();

            WinMainForm.pipConfig[0] = 0x00;

            WinMainForm.pipConfig[1] = ip[0];

            WinMainForm.pipConfig[2] = ip[1];

            WinMainForm.pipConfig[3] = ip[2];

            WinMainForm.pipConfig[4] = ip[3];

            ConstPara.CurIP[0] = ip[0];

            ConstPara.CurIP[1] = ip[1];

            ConstPara.CurIP[2] = ip[2];

            ConstPara.CurIP[3] = ip[3];

            byte[] subnet = ConstPara.LocalSubnet.GetAddressBytes();

            // This check runs after CurIP and pipConfig[1..4] are written, so a false return here
            // leaves them changed.
            if (ConstPara.LocalSubnet.Address == 0 || ConstPara.LocalSubnet.Address == 0xFFFFFFFF)

            {

                return lob;

            }

            WinMainForm.pipConfig[5] = subnet[0];

            WinMainForm.pipConfig[6] = subnet[1];

            WinMainForm.pipConfig[7] = subnet[2];

            WinMainForm.pipConfig[8] = subnet[3];

            ConstPara.CurMask[0] = subnet[0];

            ConstPara.CurMask[1] = subnet[1];

            ConstPara.CurMask[2] = subnet[2];

            ConstPara.CurMask[3] = subnet[3];

            WinMainForm.pipConfig[9] = ip[0];

            WinMainForm.pipConfig[10] = ip[1];

            WinMainForm.pipConfig[11] = ip[2];

            // Because the gateway ends in 1, its group is never all zero or all 0xFF.
            WinMainForm.pipConfig[12] = 0x01;

            ConstPara.CurGateway[0] = ip[0];

            ConstPara.CurGateway[1] = ip[1];

            ConstPara.CurGateway[2] = ip[2];

            ConstPara.CurGateway[3] = 0x01;


            WinMainForm.psendSetIP = false;

            // SendMessage opens and closes its own client for this send, and its exceptions reach
            // the caller of SetCurIP.
            ConstPara.CurSocket.SendMessage(GenerateData.pGetIPSetFrame(ConstPara.CurMAC, WinMainForm.pipConfig));

            int lit = Environment.TickCount;

            while (!WinMainForm.psendSetIP)

            {

                if (Environment.TickCount - lit > 3000)

                {

                    break;

                }

                Application.DoEvents(); 

            }

            if (WinMainForm.psendSetIP)

            {

                lob = true;

            }

            WinMainForm.psendSetIP = false;


            return lob;

        }



        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(int destIp, int srcIp, byte[] macAddr, ref uint physicalAddrLen);

        private static bool ArpAnswers(IPAddress target)
        {
            byte[] mac = new byte[6];
            uint len = (uint)mac.Length;
            // BitConverter keeps the four address bytes in network order in memory on a
            // little-endian machine, which is the layout SendARP takes. A source of 0 lets the
            // system choose the interface.
            int dest = BitConverter.ToInt32(target.GetAddressBytes(), 0);
            // Where the system has no iphlpapi.dll (Mono on Linux) the ping alone decides.
            try
            {
                // A reply counts only when the return code is 0 and a non-empty hardware address
                // comes back.
                return SendARP(dest, 0, mac, ref len) == 0 && len > 0;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Probes hosts 21, 26, 31 and so on up to 251 on the first three octets of LocalIP and
        /// returns the first with no ping reply within 20 ms and no ARP reply. The first three octets are reused
        /// whatever the real subnet mask is.
        /// </summary>
        public static string CheckExistIP()

        {           

            int tarIP_Start = 21;

            int tarIP_End = 255;

          

            string curIP = ConstPara.LocalIP.ToString();

            string[] arrayIP = curIP.Split('.');

        

            // Steps of 5 from 21 test 47 hosts; the value after 251 is 256, which is past
            // tarIP_End.
            for (int i = tarIP_Start; i <= tarIP_End; i=i+5)

            {


                string targetIP = arrayIP[0] + "." + arrayIP[1] + "." + arrayIP[2] + "." + i.ToString();

                IPAddress ipaddress = IPAddress.Parse(targetIP);



                // At 20 ms per ping, the 47 probes spend under a second in ping waits even when
                // none reply.
                Ping pingser = new Ping();

                PingReply pr = pingser.Send(ipaddress, 20);

                // A non-success ping status counts as free only if the address also gives no
                // ARP reply.
                if (pr.Status != IPStatus.Success && !ArpAnswers(ipaddress))

                {

                    return targetIP;

                }



            }

            // null means every probed host answered either the ping or the ARP request.
            return null;

        }


        #endregion

    }

}
