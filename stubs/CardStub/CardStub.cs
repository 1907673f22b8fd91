// Stands in for the LED controller card that TelveNo.F60 sends to (README.md, "Card stand-in").
// Serial: the "HW" frames 48 57 | cmd | seq | len | data | sum on a pseudo-terminal, one reply per
// frame. Network: the UDP frames len(2) | cmd | data on port 10102 of a loopback address. The
// connection test and the search report the version and capacity given on the command line; the
// uploaded program (header + data) is kept in <dir>/upload.bin, an upgrade's firmware file in
// <dir>/firmware.bin; every command is logged in <dir>/card.log. Setup: the pty path ([SerPort] Ser_ComName) and the device address ([NetPort]
// Net_DeviceIP) go into the program's INI, and the loopback adapter is registered in Mono's
// registry where LocalNetWork looks for adapters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace CardStub
{
    internal static class Program
    {
        const string Usage = "usage: mono stubs/bin/CardStub.exe [--version FWB0V100] [--capacity KB] "
            + "[--ip 127.0.0.2] [--ini <program Config.ini>] [--dir <folder>] [--silent]";
        const int Port = 10102;

        static string _version = "FWB0V100";
        static int _capacity = 8192;
        static IPAddress _ip = IPAddress.Parse("127.0.0.2");
        static readonly byte[] Mac = { 0x02, 0, 0x7F, 0, 0, 0x02 };
        static bool _silent;
        static string _ini, _dir;
        static int _master;

        static int Main(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            _ini = Path.Combine(exeDir, "../../src/bin/Debug/net48/Config.ini");
            _dir = Path.Combine(exeDir, "card");
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--version": _version = args[++i]; break;
                        case "--capacity": _capacity = int.Parse(args[++i]); break;
                        case "--ip": _ip = IPAddress.Parse(args[++i]); break;
                        case "--ini": _ini = args[++i]; break;
                        case "--dir": _dir = args[++i]; break;
                        case "--silent": _silent = true; break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                if (_version.Length != 8 || !IPAddress.IsLoopback(_ip) || _ip.AddressFamily != AddressFamily.InterNetwork)
                {
                    throw new ArgumentException("the version has 8 characters, the address is IPv4 loopback");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            _ini = Path.GetFullPath(_ini);
            _dir = Path.GetFullPath(_dir);
            Directory.CreateDirectory(_dir);
            File.Delete(Path.Combine(_dir, "upload.bin"));
            File.Delete(Path.Combine(_dir, "firmware.bin"));
            File.WriteAllText(Path.Combine(_dir, "card.log"), "");

            string pty = OpenPty();
            Socket udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // beside the program's own listener on 0.0.0.0:10102, which Mono opens with SO_REUSEADDR
            udp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Bind(new IPEndPoint(_ip, Port));
            WriteIni("SerPort", "Ser_ComName", pty);
            WriteIni("NetPort", "Net_DeviceIP", _ip.ToString());
            RegisterLoopback();

            new Thread(SerialLoop) { IsBackground = true }.Start();
            Log("ready " + pty + " " + _ip + ":" + Port + " version " + _version + " capacity " + _capacity
                + " KB" + (_silent ? " silent" : "") + ", INI " + _ini);
            NetLoop(udp);
            return 0;
        }

        #region setup
        /// <summary>
        /// Sets key=value in the section of the program's INI (UTF-8, as the program reads it).
        /// </summary>
        static void WriteIni(string section, string key, string value)
        {
            List<string> lines = File.Exists(_ini) ? new List<string>(File.ReadAllLines(_ini, Encoding.UTF8)) : new List<string>();
            int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                {
                    lines.Add("");
                }
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = start + 1;
                while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                {
                    end++;
                }
                int at = lines.FindIndex(start + 1, end - start - 1,
                    l => l.Split('=')[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
                if (at >= 0)
                {
                    lines[at] = key + "=" + value;
                }
                else
                {
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    lines.Insert(end, key + "=" + value);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_ini));
            File.WriteAllLines(_ini, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// LocalNetWork.GetLoacalIPList keeps the adapters whose registry entry
        /// HKLM\SYSTEM\CurrentControlSet\Control\Network\{4D36E972-...}\&lt;id&gt;\Connection has a
        /// PnpInstanceID starting with "PCI": the loopback adapter gets one, in Mono's registry.
        /// </summary>
        static void RegisterLoopback()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(
                    @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + ni.Id + @"\Connection"))
                {
                    key.SetValue("Name", ni.Name);
                    key.SetValue("PnpInstanceID", @"PCI\LOOPBACK");
                }
            }
        }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        /// <summary>
        /// A raw pseudo-terminal: the card keeps the master, the program opens the slave as its
        /// COM port. The slave stays open here too, so the pty outlives the program's Close.
        /// </summary>
        static string OpenPty()
        {
            const int O_RDWR = 2, O_NOCTTY = 0x100;
            _master = posix_openpt(O_RDWR | O_NOCTTY);
            if (_master < 0 || grantpt(_master) != 0 || unlockpt(_master) != 0)
            {
                throw new IOException("no pseudo-terminal");
            }
            string name = Marshal.PtrToStringAnsi(ptsname(_master));
            int slave = open(name, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            return name;
        }
        #endregion

        #region serial
        /// <summary>
        /// Frames are found by their header (the zeros the program writes around them are
        /// skipped) and checked by their sum; a repeat of the last frame (same command and
        /// sequence: the program did not get the reply) is answered again and logged as a repeat.
        /// </summary>
        static void SerialLoop()
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[4096];
            List<byte> header = new List<byte>(), data = new List<byte>();
            int lastCmd = -1, lastSeq = -1;
            while (true)
            {
                int n = (int)read(_master, chunk, (IntPtr)chunk.Length);
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    buf.Add(chunk[i]);
                }
                while (true)
                {
                    int h = 0;
                    while (h + 1 < buf.Count && !(buf[h] == 0x48 && buf[h + 1] == 0x57))
                    {
                        h++;
                    }
                    buf.RemoveRange(0, h);
                    if (buf.Count < 5 || buf.Count < 6 + buf[4])
                    {
                        break;
                    }
                    byte cmd = buf[2], seq = buf[3];
                    byte[] payload = buf.GetRange(5, buf[4]).ToArray();
                    byte sum = (byte)(cmd + seq + payload.Length);
                    foreach (byte b in payload)
                    {
                        sum += b;
                    }
                    bool good = sum == buf[5 + payload.Length];
                    buf.RemoveRange(0, 6 + payload.Length);
                    if (!good)
                    {
                        Log("serial " + cmd.ToString("X2") + " bad checksum");
                        continue;
                    }
                    if (cmd != lastCmd || seq != lastSeq)
                    {
                        SerialCommand(cmd, payload, header, data);
                    }
                    else
                    {
                        Log("serial " + cmd.ToString("X2") + " repeat");
                    }
                    lastCmd = cmd;
                    lastSeq = seq;
                    if (!_silent)
                    {
                        byte[] reply = SerialReply(cmd, seq);
                        write(_master, reply, (IntPtr)reply.Length);
                    }
                }
            }
        }

        static void SerialCommand(byte cmd, byte[] payload, List<byte> header, List<byte> data)
        {
            string name = "serial " + cmd.ToString("X2") + " ";
            switch (cmd)
            {
                case 0x01: Log(name + "test"); break;
                case 0x11: Log(name + "chip-id"); break;
                case 0x02: header.Clear(); data.Clear(); Log(name + "start-config"); break;
                case 0x03: header.AddRange(payload); break;
                case 0x04: Log(name + "start-program, header " + header.Count + " bytes"); break;
                case 0x05: data.AddRange(payload); break;
                case 0x06: Keep(name, header, data); break;
                case 0x07: Log(name + "time " + Hex(payload) + " " + Time(payload)); break;
                case 0x08: Log(name + "light " + Hex(payload)); break;
                case 0x09: Log(name + "onoff " + Hex(payload)); break;
                case 0x10: Log(name + "timing " + Hex(payload)); break;
                case 0x0A: Log(name + "clear"); break;
                default: Log(name + "unknown " + Hex(payload)); break;
            }
        }

        /// <summary>
        /// cmd|0x80, the same sequence; the test reply carries version(8) + capacity KB (4, LE).
        /// </summary>
        static byte[] SerialReply(byte cmd, byte seq)
        {
            List<byte> data = new List<byte>();
            if (cmd == 0x01 || cmd == 0x11)
            {
                data.AddRange(Encoding.ASCII.GetBytes(_version));
                data.AddRange(BitConverter.GetBytes(_capacity));
            }
            List<byte> reply = new List<byte> { 0x48, 0x57, (byte)(cmd | 0x80), seq, (byte)data.Count };
            reply.AddRange(data);
            byte sum = 0;
            for (int i = 2; i < reply.Count; i++)
            {
                sum += reply[i];
            }
            reply.Add(sum);
            return reply.ToArray();
        }
        #endregion

        #region network
        /// <summary>
        /// Answers to &lt;sender address&gt;:10102 (the program listens there) from the device
        /// address; replies (bit 0x80 of the command) are ignored.
        /// </summary>
        static void NetLoop(Socket udp)
        {
            byte[] buf = new byte[65536];
            byte[] header = new byte[0];
            Dictionary<int, byte[]> packets = new Dictionary<int, byte[]>();
            Dictionary<int, byte[]> firmware = new Dictionary<int, byte[]>();
            int firmwareCount = 0;
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = udp.ReceiveFrom(buf, ref from);
                if (n < 3 || (buf[2] & 0x80) != 0)
                {
                    continue;
                }
                IPAddress src = ((IPEndPoint)from).Address;
                byte cmd = buf[2];
                byte[] payload = new byte[n - 3];
                Array.Copy(buf, 3, payload, 0, payload.Length);
                string name = "net " + cmd.ToString("X2") + " ";
                List<byte> reply = new List<byte> { 0, 0, (byte)(cmd | 0x80) };
                switch (cmd)
                {
                    case 0x46:
                        // 60 bytes: [3..6] requester, [7..14] version, [38..41] address, [42..45]
                        // mask, [46..49] gateway, [50..55] MAC, [56..59] device number
                        Log(name + "search from " + src);
                        reply.AddRange(src.GetAddressBytes());
                        reply.AddRange(Encoding.ASCII.GetBytes(_version));
                        reply.AddRange(new byte[23]);
                        reply.AddRange(_ip.GetAddressBytes());
                        reply.AddRange(new byte[] { 255, 0, 0, 0, 127, 0, 0, 1 });
                        reply.AddRange(Mac);
                        reply.AddRange(new byte[] { 1, 0, 0, 0 });
                        break;
                    case 0x43:
                        header = payload;
                        packets.Clear();
                        Log(name + "header " + header.Length + " bytes");
                        // as a flash erase takes a while; the version is repeated at [7..14]
                        Thread.Sleep(150);
                        reply.AddRange(new byte[] { 0, 0, 0, 0 });
                        reply.AddRange(Encoding.ASCII.GetBytes(_version));
                        break;
                    case 0x44:
                        // [3..6] packet count, [7..10] this packet's index, then its data;
                        // the answer names the next packet wanted, or 0 when all are in
                        int count = BitConverter.ToInt32(payload, 0), index = BitConverter.ToInt32(payload, 4);
                        byte[] data = new byte[payload.Length - 8];
                        Array.Copy(payload, 8, data, 0, data.Length);
                        packets[index] = data;
                        if (index + 1 < count)
                        {
                            reply.Add(1);
                            reply.AddRange(BitConverter.GetBytes(index + 1));
                        }
                        else
                        {
                            reply.Add(0);
                            List<byte> all = new List<byte>();
                            for (int i = 0; i < count; i++)
                            {
                                all.AddRange(packets.ContainsKey(i) ? packets[i] : new byte[0]);
                            }
                            Keep(name, new List<byte>(header), all);
                        }
                        break;
                    case 0x39: Log(name + "onoff " + Hex(payload)); reply.Add(0); break;
                    case 0x3F: Log(name + "clear"); reply.Add(0); break;
                    case 0x37: Log(name + "time " + Hex(payload)); reply.Add(0); break;
                    case 0x38: Log(name + "light " + Hex(payload)); reply.Add(0); break;
                    case 0x3A: Log(name + "timing " + Hex(payload)); reply.Add(0); break;
                    case 0x3B:
                        // upgrade: the program waits for no reply
                        Log(name + "upgrade " + Hex(payload));
                        continue;
                    case 0x22:
                    case 0x23:
                    case 0x24:
                        // [3..8] the card's MAC; 0x22 [9..12] the number of packages, 0x23 [9..12]
                        // this package's number, then its data: the answer names the first
                        // package still missing; 0x24 ends the upgrade
                        if (payload.Length < 6 || Hex(payload).Substring(0, 12) != Hex(Mac))
                        {
                            Log(name + "not this card's MAC " + Hex(payload));
                            continue;
                        }
                        if (cmd == 0x22)
                        {
                            firmwareCount = BitConverter.ToInt32(payload, 6);
                            firmware.Clear();
                            Log(name + "upgrade-start " + firmwareCount + " packages");
                            reply.Add(0);
                        }
                        else if (cmd == 0x23)
                        {
                            byte[] part = new byte[payload.Length - 10];
                            Array.Copy(payload, 10, part, 0, part.Length);
                            firmware[BitConverter.ToInt32(payload, 6)] = part;
                            int next = 0;
                            while (firmware.ContainsKey(next))
                            {
                                next++;
                            }
                            reply.Add(0);
                            reply.AddRange(BitConverter.GetBytes(next));
                        }
                        else
                        {
                            List<byte> file = new List<byte>();
                            for (int i = 0; i < firmwareCount; i++)
                            {
                                file.AddRange(firmware.ContainsKey(i) ? firmware[i] : new byte[0]);
                            }
                            File.WriteAllBytes(Path.Combine(_dir, "firmware.bin"), file.ToArray());
                            Log(name + "upgrade-end, " + firmware.Count + " of " + firmwareCount + " packages, "
                                + file.Count + " bytes kept in firmware.bin");
                            reply.Add(0);
                        }
                        break;
                    case 0x53:
                        Log(name + "set-ip " + Hex(payload));
                        reply.AddRange(src.GetAddressBytes());
                        reply.Add(0);
                        break;
                    default:
                        Log(name + "unknown " + Hex(payload));
                        continue;
                }
                reply[0] = (byte)reply.Count;
                reply[1] = (byte)(reply.Count >> 8);
                if (!_silent)
                {
                    udp.SendTo(reply.ToArray(), new IPEndPoint(src, Port));
                }
            }
        }
        #endregion

        #region record
        static readonly object _logLock = new object();

        static void Log(string line)
        {
            lock (_logLock)
            {
                Console.WriteLine(line);
                File.AppendAllText(Path.Combine(_dir, "card.log"), line + "\n");
            }
        }

        static void Keep(string name, List<byte> header, List<byte> data)
        {
            List<byte> all = new List<byte>(header);
            all.AddRange(data);
            File.WriteAllBytes(Path.Combine(_dir, "upload.bin"), all.ToArray());
            Log(name + "upload " + header.Count + " + " + data.Count + " bytes kept in upload.bin");
        }

        static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// The clock value: seconds since 2000-01-01 00:00 (local), little-endian.
        /// </summary>
        static string Time(byte[] payload)
        {
            return payload.Length == 4
                ? new DateTime(2000, 1, 1).AddSeconds(BitConverter.ToUInt32(payload, 0)).ToString("yyyy-MM-dd HH:mm:ss")
                : "";
        }
        #endregion
    }
}
