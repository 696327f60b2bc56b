// Stands in for the controller card vendor's SDK: it talks to whatever listens at the screen's IP/port (a card, or a test's loopback listener).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace OBMEVAN
{
    /// <summary>
    /// Handles are nonzero numbers (0: no connection). A command on a live handle writes one line:
    /// its name, its arguments (byte arrays in hex, structs as Field=value lists), and returns 0;
    /// read-back commands then read one reply line of hex bytes into the caller's buffers.
    /// Nonzero results are error codes, 1 = "Command Group Error" … 25 = "unknown error".
    /// </summary>
    public class Led5kSDK
    {
        /// <summary>
        /// Only BX_Any is defined in this stub, while the vendor's enum also lists the individual
        /// card models.
        /// </summary>
        public enum bx_5k_card_type : byte { BX_Any = 0xFE }
        public enum bx_5k_ScreenDisplayMode : byte { }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct bx_5k_area_header
        {
            public byte AreaType;
            public ushort AreaX, AreaY, AreaWidth, AreaHeight;
            public byte DynamicAreaLoc, Lines_sizes, RunMode, Timeout, Reserved1, Reserved2, Reserved3;
            public byte SingleLine, NewLine, DisplayMode, ExitMode, Speed, StayTime;
            public int DataLen;
        }

        public struct bx_5k_sound
        {
            public byte StoreFlag, SoundPerson, SoundVolum, SoundSpeed, SoundDataMode;
            public int SoundReplayTimes, SoundReplayDelay, SoundReservedParaLen, SoundDataLen;
        }

        public delegate void CallBackLedOnline(uint dwHand, string pid);
        public delegate void CallBackLedClose(uint dwHand, string pid);

        static readonly string[] errors = { "Command Group Error", "Command Not Found", "The Controller is busy now",
            "Out of the Memory Volume", "CRC16 Checksum Error", "File Not Exist", "Flash Access Error", "File Download Error",
            "Filename Error", "File type Error", "File CRC16 Error", "Font Library Not Exist", "Firmware Type Error",
            "Date Time format error", "File Exist for File overwrite", "File block number error", "Communication failure",
            "The protocol data is incorrect", "Communication timeout", "Communication disconnection", "Invalid handle",
            "Parameter error", "need to repeat the last packet", "Invalid file", "unknown error" };
        const int ERR_FAILURE = 17, ERR_PROTOCOL = 18, ERR_TIMEOUT = 19, ERR_DISCONNECT = 20, ERR_HANDLE = 21;

        class Link
        {
            public TcpClient Tcp;
            public StreamWriter Out;
            public BlockingCollection<string> In = new BlockingCollection<string>();
            public int Timeout = 5000;
            public bool Gprs;
            public Thread Reader;
        }
        static readonly Dictionary<uint, Link> links = new Dictionary<uint, Link>();
        static uint last;
        static TcpListener gprs;

        /// <summary>
        /// The body is empty in this stub, so the version bytes are ignored; the vendor's InitSdk
        /// passes them on to initialize its native library.
        /// </summary>
        public static void InitSdk(byte minorVer, byte majorVer)
        {
        }

        public static string GetError(int err)
        {
            return GobalData.allcatalog.GetString(errors[err >= 1 && err <= errors.Length ? err - 1 : errors.Length - 1]);
        }

        /// <summary>
        /// The card type, display mode and network ID are ignored in this stub, and the wait of
        /// tmout seconds covers only the TCP connect, whereas the vendor SDK uses those arguments
        /// when it builds its protocol frames.
        /// </summary>
        public static uint CreateClient(byte[] ip, uint port, bx_5k_card_type cardType, int tmout, bx_5k_ScreenDisplayMode mode, byte[] netId)
        {
            TcpClient tcp = new TcpClient();
            try
            {
                if (tcp.ConnectAsync(Encoding.ASCII.GetString(ip), (int)port).Wait(tmout * 1000))
                    return Open(tcp, null, null);
            }
            catch (Exception)
            {
            }
            tcp.Close();
            return 0;
        }

        // No serial port and no broadcast on this machine.
        public static uint CreateComClient(byte comPort, uint baudRate, bx_5k_card_type cardType, bx_5k_ScreenDisplayMode mode, ushort screenId)
        {
            // Every call gives 0 (no connection) in this stub, whatever the port and rate, where
            // the vendor SDK opens a client on that serial port.
            return 0;
        }

        public static uint CreateBroadCast(byte[] ip, uint port, bx_5k_card_type cardType, byte[] netId, byte netIdLen, bx_5k_ScreenDisplayMode mode)
        {
            // Every call gives 0 in this stub, where the vendor SDK sets up a client that reaches
            // cards by broadcast.
            return 0;
        }

        public static void SetTimeout(uint dwHand, int seconds)
        {
            lock (links)
                if (links.ContainsKey(dwHand))
                    links[dwHand].Timeout = seconds * 1000;
        }

        public static void Destroy(uint dwHand)
        {
            Link l;
            lock (links)
            {
                if (!links.TryGetValue(dwHand, out l))
                    return;
                links.Remove(dwHand);
            }
            l.Tcp.Close();
        }

        // Registers the connection; a reader thread queues its lines (for GPRS, the first is the card's ID).
        static uint Open(TcpClient tcp, CallBackLedOnline online, CallBackLedClose close)
        {
            Link l = new Link { Tcp = tcp, Out = new StreamWriter(tcp.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\n" }, Gprs = online != null };
            uint h;
            lock (links)
                links[h = ++last] = l;
            l.Reader = new Thread(() =>
            {
                string id = null;
                try
                {
                    StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.ASCII);
                    if (online != null && (id = reader.ReadLine()) != null)
                        online(h, id);
                    for (string s; (s = reader.ReadLine()) != null;)
                        l.In.Add(s);
                }
                catch (Exception)
                {
                }
                l.In.CompleteAdding();
                Destroy(h);
                if (id != null)
                    close(h, id);
            }) { IsBackground = true };
            l.Reader.Start();
            return h;
        }

        /// <summary>
        /// Each command goes out as one text line rather than the vendor SDK's binary frames, so 0
        /// here means only that the line was written, not that a card took and acknowledged the
        /// command.
        /// </summary>
        static int Cmd(uint dwHand, string name, params object[] args)
        {
            Link l;
            lock (links)
                if (!links.TryGetValue(dwHand, out l))
                    return ERR_HANDLE;
            string line = name + string.Concat(args.Select(a => " " + (a == null ? "-" : a is byte[] ? BitConverter.ToString((byte[])a).Replace("-", "")
                : a is ValueType && !a.GetType().IsPrimitive ? string.Join(",", a.GetType().GetFields().Select(f => f.Name + "=" + f.GetValue(a))) : a.ToString())));
            try
            {
                l.Out.WriteLine(line);
                return 0;
            }
            catch (Exception)
            {
                return ERR_FAILURE;
            }
        }

        // Cmd, then one reply line of hex bytes filling bufs one after another; len = bytes placed.
        static int Ask(uint dwHand, ref ushort len, string name, object[] args, params byte[][] bufs)
        {
            int err = Cmd(dwHand, name, args);
            if (err != 0)
                return err;
            Link l;
            lock (links)
                if (!links.TryGetValue(dwHand, out l))
                    return ERR_DISCONNECT;
            string s;
            if (!l.In.TryTake(out s, l.Timeout))
                return l.In.IsCompleted ? ERR_DISCONNECT : ERR_TIMEOUT;
            byte[] r;
            try
            {
                s = s.Replace(" ", "");
                r = Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();
            }
            catch (FormatException)
            {
                return ERR_PROTOCOL;
            }
            int n = 0;
            foreach (byte[] b in bufs)
            {
                int c = Math.Max(0, Math.Min(b.Length, r.Length - n));
                Array.Copy(r, n, b, 0, c);
                n += c;
            }
            len = (ushort)n;
            return 0;
        }

        public static int CON_PING(uint dwHand) { return Cmd(dwHand, "CON_PING"); }
        public static int CON_SytemClockCorrect(uint dwHand) { return Cmd(dwHand, "CON_SytemClockCorrect", DateTime.Now.ToString("yyyyMMddHHmmss")); }
        public static int OFS_Formatting(uint dwHand) { return Cmd(dwHand, "OFS_Formatting"); }
        public static int SCREEN_ForceOnOff(uint dwHand, byte onOff) { return Cmd(dwHand, "SCREEN_ForceOnOff", onOff); }
        public static int SCREEN_CancelTimeOnOff(uint dwHand) { return Cmd(dwHand, "SCREEN_CancelTimeOnOff"); }
        public static int SCREEN_TimeTurnOnOff(uint dwHand, byte[] data, int groups) { return Cmd(dwHand, "SCREEN_TimeTurnOnOff", groups, data); }
        public static int SCREEN_SetBrightness(uint dwHand, byte mode, byte bright, byte[] table) { return Cmd(dwHand, "SCREEN_SetBrightness", mode, bright, table); }
        public static int SCREEN_DelDynamicArea(uint dwHand, byte areaId) { return Cmd(dwHand, "SCREEN_DelDynamicArea", areaId); }
        public static int SCREEN_LockProgram(uint dwHand, byte lockFlag, byte storeMode, byte[] name) { return Cmd(dwHand, "SCREEN_LockProgram", lockFlag, storeMode, name); }
        public static int SCREEN_SendSound(uint dwHand, bx_5k_sound sound, int dataLen, byte[] data) { return Cmd(dwHand, "SCREEN_SendSound", sound, dataLen, data); }
        public static int CON_FirmwareActivate(uint dwHand, byte[] name) { return Cmd(dwHand, "CON_FirmwareActivate", name); }
        public static int OFS_DeleteFile(uint dwHand, ushort fileNum, byte[] names) { return Cmd(dwHand, "OFS_DeleteFile", fileNum, names); }
        public static int OFS_SetFontInformation(uint dwHand, byte overwrite, byte[] info) { return Cmd(dwHand, "OFS_SetFontInformation", overwrite, info); }
        public static int OFS_SendScanData(uint dwHand, byte overwrite, byte[] name, byte[] data, int dataLen) { return Cmd(dwHand, "OFS_SendScanData", overwrite, name, dataLen, data); }
        public static int OFS_SendFileData(uint dwHand, byte overwrite, byte[] name, byte[] data, int dataLen) { return Cmd(dwHand, "OFS_SendFileData", overwrite, name, dataLen, data); }
        public static int BX5MK_SetMACAddress(uint dwHand, byte[] mac) { return Cmd(dwHand, "BX5MK_SetMACAddress", mac); }
        public static int SendBuff(uint dwHand, byte cmdGroup, byte cmd, byte[] data, ushort dataLen) { return Cmd(dwHand, "SendBuff", cmdGroup, cmd, dataLen, data); }

        public static int OFS_SendScreenData(uint dwHand, byte overwrite, byte[] name, ushort screenId, byte baud, ushort w, ushort h, byte color,
            byte mirror, byte oe, byte da, byte rowOrder, byte freq, byte oeAngle, byte speed, byte language, byte pixelMode)
        {
            return Cmd(dwHand, "OFS_SendScreenData", overwrite, name, screenId, baud, w, h, color, mirror, oe, da, rowOrder, freq, oeAngle, speed, language, pixelMode);
        }

        public static int BX5MK_SetIPAddress(uint dwHand, byte mode, byte[] ip, byte[] mask, byte[] gateway, ushort port, byte serverMode,
            byte[] serverIp, ushort serverPort, byte[] serverKey, ushort heartBeat, byte[] netId)
        {
            return Cmd(dwHand, "BX5MK_SetIPAddress", mode, ip, mask, gateway, port, serverMode, serverIp, serverPort, serverKey, heartBeat, netId);
        }

        public static int SCREEN_SendDynamicArea(uint dwHand, bx_5k_area_header header, ushort textLen, byte[] text)
        {
            return Cmd(dwHand, "SCREEN_SendDynamicArea", header, textLen, text);
        }

        public static int SCREEN_SendSoundDynamicArea(uint dwHand, bx_5k_area_header header, ushort textLen, byte[] text, byte soundMode,
            byte cntAndPerson, byte volume, byte speed, int soundLen, byte[] sound)
        {
            return Cmd(dwHand, "SCREEN_SendSoundDynamicArea", header, textLen, text, soundMode, cntAndPerson, volume, speed, soundLen, sound);
        }

        /// <summary>
        /// The progress callback is called once, with the full length, after the single line is
        /// written, instead of step by step as data is sent.
        /// </summary>
        internal static int OFS_SendFontData(uint dwHand, byte overwrite, byte[] name, byte width, byte height, byte[] data, int dataLen, byte encode, Led5kTCP.CloseFunc progress)
        {
            int err = Cmd(dwHand, "OFS_SendFontData", overwrite, name, width, height, encode, dataLen, data);
            if (err == 0 && progress != null)
                progress(dataLen, dataLen);
            return err;
        }

        /// <summary>
        /// As with the font data, progress is reported once at the end, with the full length.
        /// </summary>
        internal static int OFS_SendFirmWareData(uint dwHand, byte overwrite, byte[] name, byte[] data, int dataLen, Led5kTCP.CloseFunc progress)
        {
            int err = Cmd(dwHand, "OFS_SendFirmWareData", overwrite, name, dataLen, data);
            if (err == 0 && progress != null)
                progress(dataLen, dataLen);
            return err;
        }

        public static int CON_CheckCurrentFirmware(uint dwHand, byte[] name, byte[] version, byte[] datetime)
        {
            ushort len = 0;
            return Ask(dwHand, ref len, "CON_CheckCurrentFirmware", new object[0], name, version, datetime);
        }

        public static int CON_ReadScreen(uint dwHand, byte[] status, ref ushort len) { return Ask(dwHand, ref len, "CON_ReadScreen", new object[0], status); }
        public static int CON_CheckCurrentFont(uint dwHand, byte[] status, ref ushort len) { return Ask(dwHand, ref len, "CON_CheckCurrentFont", new object[0], status); }
        public static int CON_CheckCurrentCustomer(uint dwHand, byte[] msg, ref ushort len) { return Ask(dwHand, ref len, "CON_CheckCurrentCustomer", new object[0], msg); }

        public static int SendAndRecvBuff(uint dwHand, byte cmdGroup, byte cmd, byte[] data, ushort dataLen, byte[] recv, ref short recvLen)
        {
            ushort len = 0;
            int err = Ask(dwHand, ref len, "SendAndRecvBuff", new object[] { cmdGroup, cmd, dataLen, data }, recv);
            recvLen = (short)len;
            return err;
        }

        /// <summary>
        /// Listens on the port; a card that connects and sends its ID as its first line gets a
        /// handle, reported through callBack; its closing through callBackLedClose.
        /// </summary>
        public static bool StartGprsServer(uint port, CallBackLedOnline callBack, CallBackLedClose callBackLedClose)
        {
            TcpListener server = new TcpListener(IPAddress.Any, (int)port);
            try
            {
                server.Start();
            }
            catch (SocketException)
            {
                return false;
            }
            gprs = server;
            new Thread(() =>
            {
                try
                {
                    while (true)
                        Open(server.AcceptTcpClient(), callBack, callBackLedClose);
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return true;
        }

        public static void CloseGprsServer()
        {
            if (gprs != null)
                gprs.Stop();
            gprs = null;
            List<Link> cards;
            lock (links)
                cards = links.Values.Where(l => l.Gprs).ToList();
            // The close callbacks have run when this returns, before the caller clears its lists.
            cards.ForEach(c => { c.Tcp.Close(); c.Reader.Join(2000); });
        }
    }
}
