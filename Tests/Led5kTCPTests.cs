/*
 * Tests the Led5kTCP command layer against a fake controller on a loopback port. Each test builds
 * a ScreenType aimed at the fake card's port, opens a handle with Led5kTCP.Client, runs one
 * command, and then checks two things: that the returned message ends with the catalog
 * translation, and that the text line the card received matches a wildcard pattern through Like.
 * Card accepts connections on background threads and queues every received line in a blocking
 * collection. It answers the check and read-screen requests, so the read-back commands get a
 * reply. Zone and program text goes through one temp file per test instance, deleted in Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// xUnit creates a new instance of this class for each test case, so every test gets its own
    /// textFile, and Dispose deletes it afterwards.
    /// </summary>
    public class Led5kTCPTests : IDisposable
    {
        /// <summary>
        /// Stands in for the card at 127.0.0.1: records each line it gets and answers read-backs
        /// with a hex line.
        /// </summary>
        sealed class Card : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port. Port reads the chosen one back, which only
            /// works after Start has run in the constructor.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Filled by the Serve threads and drained by Next. The blocking collection lets Next
            /// wait for a line with a timeout instead of polling.
            /// </summary>
            readonly BlockingCollection<string> lines = new BlockingCollection<string>();
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            public Card()
            {
                listener.Start();
                // The accept loop runs until Dispose stops the listener. AcceptTcpClient then
                // throws, and the empty catch ends the thread. Background threads do not keep the
                // test process alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            TcpClient c = listener.AcceptTcpClient();
                            // One thread per connection, so a client that stays connected does not
                            // stop the next connection from being accepted.
                            new Thread(() => Serve(c)) { IsBackground = true }.Start();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            void Serve(TcpClient c)
            {
                try
                {
                    var r = new StreamReader(c.GetStream());
                    var w = new StreamWriter(c.GetStream()) { AutoFlush = true };
                    // Reads until the client closes the stream and ReadLine returns null. The line
                    // is queued in the for's iterator, after the body has written any reply, so
                    // the "00" answer goes out before Next can see the line. Lines other than the
                    // two read-back prefixes get no reply.
                    for (string s; (s = r.ReadLine()) != null; lines.Add(s))
                        if (s.StartsWith("CON_Check") || s.StartsWith("CON_ReadScreen"))
                            w.WriteLine("00");
                }
                catch (Exception) { }
                // Reached both after a normal end of stream and after an I/O error, so the socket
                // is released either way.
                c.Close();
            }

            /// <summary>
            /// Returns the oldest line not yet taken, waiting up to wait milliseconds, or null when
            /// none arrives. Like shows that null as "(no line)".
            /// </summary>
            public string Next(int wait) { string s; return lines.TryTake(out s, wait) ? s : null; }

            /// <summary>
            /// Only stops accepting; connections already being served end when their clients close.
            /// </summary>
            public void Dispose() { listener.Stop(); }
        }

        readonly string textFile = Path.GetTempFileName();

        public void Dispose() { File.Delete(textFile); }

        /// <summary>
        /// Both the network and the WiFi address point at the card, so whichever address the chosen
        /// link uses reaches it. The 64 by 32 size shows up in the SendScreenParameters row.
        /// </summary>
        static ScreenType NewScreen(int port)
        {
            return new ScreenType { ScreenID = 1, SendMode = 2, Net = 1, IP = "127.0.0.1", Port = port, WiFiIP = "127.0.0.1", WiFiPort = port, Com = "COM3", Buad = 1, w = 64, h = 32 };
        }

        /// <summary>
        /// Looks up the message in the translation catalog, so the expected texts match whatever
        /// language the catalog is loaded with.
        /// </summary>
        static string T(string msgid) { return GobalData.allcatalog.GetString(msgid); }

        static void Like(string pattern, string line)
        {
            // Regex.Escape turns each * into \*, which is then replaced by .*, and the pattern is
            // anchored at both ends. For example, "CON_SytemClockCorrect *" matches any line that
            // starts with "CON_SytemClockCorrect " and nothing else. A null line becomes "(no
            // line)", so the failure message shows text instead of throwing.
            Assert.Matches("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", line ?? "(no line)");
        }

        // Connects to a loopback card, runs the command, and gives its result and the line the card got.
        static string Send(Func<ScreenType, uint, string> command, out string line, int wait = 2000)
        {
            // Disposing the card stops its listener after the command. The finally releases the
            // handle even when the command or the wait throws.
            using (var card = new Card())
            {
                ScreenType st = NewScreen(card.Port);
                uint h = 0;
                // The connection result is ignored here. On failure h stays 0, and the command's
                // own failure message then fails the EndsWith check in the caller.
                Led5kTCP.Client(st, ref h);
                try
                {
                    string result = command(st, h);
                    // Only the first line the card queued is compared, so a command is expected to
                    // produce exactly one line.
                    line = card.Next(wait);
                    return result;
                }
                finally
                {
                    Led5kTCP.Destroy(h);
                }
            }
        }

        /// <summary>
        /// Every call overwrites the same temp file, so when a test adds both a zone and a program,
        /// both end up pointing at the text written last.
        /// </summary>
        string Text(string text) { File.WriteAllText(textFile, text); return textFile; }

        void Zone(ScreenType st, string text)
        {
            // A checked dynamic area at x 16, 64 by 16, whose only item is the text file.
            st.DynamicAreas.Add(new ScreenProgramAreaDynamic { is_checked = 1, Area = 1, AreaX = 16, AreaWidth = 64, AreaHeight = 16, Items = { new ScreenProgramAreaFileType { file = Text(text) } } });
        }

        ScreenProgramType Program(ScreenType st, int id, string text)
        {
            // play_week 0x7F sets the low seven bits, one per weekday; PanelTests shows that
            // unchecking Monday leaves 126.
            var program = new ScreenProgramType { is_checked = 1, ProgramID = id, ProgramWeek = 1, play_week = 0x7F, PlayTimes = 1 };
            program.Items.Add(new ScreenProgramAreaFont { AreaX = 16, AreaWidth = 64, AreaHeight = 16, Items = { new ScreenProgramAreaFileType { file = Text(text) } } });
            st.Items.Add(program);
            return program;
        }

        Func<ScreenType, uint, string> Command(string name)
        {
            // buf, ok and msg exist only to be passed by ref from the lambdas below; their values
            // after the call are never checked.
            byte[] buf = new byte[8];
            bool ok = false;
            string msg = "";
            switch (name)
            {
                // A method group works here because SendScreenParameters already has the
                // (ScreenType, uint) shape the delegate needs.
                case "SendScreenParameters": return Led5kTCP.SendScreenParameters;
                case "OnOff1": return (st, h) => Led5kTCP.OnOff(h, 1);
                case "OnOff2": return (st, h) => Led5kTCP.OnOff(h, 2);
                case "Ping": return (st, h) => Led5kTCP.Ping(h);
                case "Time": return (st, h) => Led5kTCP.Time(h);
                case "Format": return (st, h) => Led5kTCP.Format(h);
                case "Bright": return (st, h) => { st.Bright = 7; return Led5kTCP.Bright(st, h); };
                // Worked example: with the row's note placing 07:30 in slot 15, the expected
                // payload has 48 slots. Slots 0 to 14 are level 3 (the wrap), slots 15 to 39 are
                // level 10 from Bright1, and slots 40 to 47 are level 3 again, slot 40 being 20:00
                // from BTimeH2.
                case "BrightTable": return (st, h) => { st.AllBright = st.BTrue1 = st.BTrue2 = st.BTimeS1 = 1; st.BTimeH1 = 7; st.Bright1 = 10; st.BTimeH2 = 20; st.Bright2 = 3; return Led5kTCP.Bright(st, h); };
                case "Font": return (st, h) => Led5kTCP.Font(h, new byte[] { 0x46, 0x31 }, 16, 16, new byte[] { 1, 2, 3 }, 3, 1, null);
                case "ReadFont": return (st, h) => Led5kTCP.ReadFont(h, ref buf, ref ok);
                // The expected payload carries the times as 07 30 22 05. Minutes 30 appear as byte
                // 0x30 rather than 0x1E, matching the BCD conversion that Byte2bcd checks.
                case "TimeTurnOnOff": return (st, h) => { st.ONOFF = st.TTrue1 = 1; st.TonH1 = 7; st.TonM1 = 30; st.ToffH1 = 22; st.ToffM1 = 5; return Led5kTCP.TimeTurnOnOff(st, h); };
                // The same method on an untouched screen, where ONOFF is unset, makes the card
                // receive the cancel line instead.
                case "TimeTurnOnOffCancel": return Led5kTCP.TimeTurnOnOff;
                // An 87-byte zero buffer: the row expects the length 87 and data starting with 00.
                case "Scan": return (st, h) => Led5kTCP.Scan(h, new byte[87], 3);
                case "ReadScreen": return (st, h) => Led5kTCP.ReadScreen(h, new byte[16], 0, st);
                case "SendFirmWare": return (st, h) => Led5kTCP.SendFirmWare(h, new byte[] { 0x46, 0x57 }, new byte[] { 9, 8 }, 2, null, ref ok);
                case "CheckCurrentFirmware": return (st, h) => Led5kTCP.CheckCurrentFirmware(h, new byte[5], new byte[9], new byte[20]);
                case "FirmwareActivate": return (st, h) => Led5kTCP.FirmwareActivate(h, new byte[] { 0x46, 0x57 });
                case "SendDynamic": return (st, h) => { Zone(st, "Hi"); return Led5kTCP.SendDynamic(st, h); };
                case "SendProgram":
                    return (st, h) =>
                    {
                        // Program ID 12 with both the timed and the dated limits set; the header
                        // layout is spelled out in the comment on the SendProgram row.
                        ScreenProgramType p = Program(st, 12, "中文");
                        p.ProgramTime = 1; p.TimeON = "08:30:00"; p.TimeOFF = "22:15:00";
                        p.ProgramYear = 1; p.YearON = "2024/01/31"; p.YearOFF = "2025/12/01";
                        return Led5kTCP.SendProgram(st, h);
                    };
                case "SendLOGO": return (st, h) => { st.Logos.Add(new ScreenLOGO { name = "LOGO", Items = { new ScreenProgramAreaDynamic { Items = { new ScreenProgramAreaFileType { file = "logo.bmp" } } } } }); return Led5kTCP.SendLOGO(st, h); };
                case "DelLOGO": return (st, h) => Led5kTCP.DelLOGO(h);
                case "Delete_dynamic": return (st, h) => Led5kTCP.Delete_dynamic(h);
                // ToString lets the non-string result fit the delegate; the row expects "0".
                case "Lock_Program": return (st, h) => Led5kTCP.Lock_Program(h, 1, 12).ToString();
                case "SetFontInformation": return (st, h) => Led5kTCP.SetFontInformation(h, new byte[] { 1, 2 });
                case "CheckCurrentCustomer": return (st, h) => Led5kTCP.CheckCurrentCustomer(h, ref msg);
                case "Sound": return (st, h) => { st.SoundDataMode = 1; st.SoundData = "中"; return Led5kTCP.Sound(st, h); };
                case "SetIPAddress": return (st, h) => { st.SubnetMask = "M"; st.Gateway = "G"; st.ServerIP = "S"; st.ServerPort = 7; st.ServerAccessPassword = "K"; st.HeartBeatInterval = 9; st.NetID = "N"; return Led5kTCP.SetIPAddress(st, h); };
                case "SetMACAddress": return (st, h) => Led5kTCP.SetMACAddress(h, new byte[] { 0, 1, 2, 3, 4, 5 });
            }
            // A misspelled name in InlineData fails loudly here instead of running the wrong
            // command.
            throw new ArgumentException(name);
        }

        [Theory]
        [InlineData("SendScreenParameters", "OFS_SendScreenData 1 43303030 1 1 64 32 1 0 0 0 0 0 0 5 0 0", "Set screen reference successfully!")]
        [InlineData("OnOff1", "SCREEN_ForceOnOff 1", "Forced boot success!")]
        [InlineData("OnOff2", "SCREEN_ForceOnOff 2", "Forced shutdown successful!")]
        [InlineData("Ping", "CON_PING", "Send the ping command successfully!")]
        [InlineData("Time", "CON_SytemClockCorrect *", "Correction time successful!")]
        [InlineData("Format", "OFS_Formatting", "Send format command successfully!")]
        [InlineData("Bright", "SCREEN_SetBrightness 1 7 -", "Send brightness adjustment command successfully!")]
        // Slots before the first start (07:30 = slot 15) take the last entry's level: the day wraps.
        [InlineData("BrightTable", "SCREEN_SetBrightness 2 0 030303030303030303030303030303" + "0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A0A" + "0303030303030303", "Send brightness adjustment command successfully!")]
        [InlineData("Font", "OFS_SendFontData 1 4631 16 16 1 3 010203", "Controller font loaded successfully!")]
        [InlineData("ReadFont", "CON_CheckCurrentFont", "Font information read back successfully!")]
        [InlineData("TimeTurnOnOff", "SCREEN_TimeTurnOnOff 1 01073022050000000000000000", "The timing command is sent successfully!")]
        [InlineData("TimeTurnOnOffCancel", "SCREEN_CancelTimeOnOff", "Cancel the timer light command successfully!")]
        [InlineData("Scan", "OFS_SendScanData 1 53303030 87 00*", "Controller scan settings successfully!")]
        [InlineData("ReadScreen", "CON_ReadScreen", "Screen parameter read back successfully!")]
        [InlineData("SendFirmWare", "OFS_SendFirmWareData 1 4657 2 0908", "Controller firmware loading successfully!")]
        [InlineData("CheckCurrentFirmware", "CON_CheckCurrentFirmware", "The controller program read back successfully!")]
        [InlineData("FirmwareActivate", "CON_FirmwareActivate 4657", "Controller firmware activation successful!")]
        [InlineData("SendDynamic", "SCREEN_SendDynamicArea AreaType=0,AreaX=2,AreaY=0,AreaWidth=8,AreaHeight=16,DynamicAreaLoc=0,*,DataLen=2 2 4869", "Dynamic zone send successfully!")]
        // Header: overwrite, week, timed, BCD 08:30:00-22:15:00, dated, BCD 2024-01-31..2025-12-01, display type, times, areas.
        [InlineData("SendProgram", "OFS_SendFileData 1 50303131 51 017F01083000221500002024013120251201000101*D6D0CEC4", "The program was successfully sent!")]
        [InlineData("SendLOGO", "OFS_SendFileData 1 4C4F474F *6C6F676F2E626D70", "Set successfully!")]
        [InlineData("DelLOGO", "OFS_DeleteFile 1 4C4F474F", "Set successfully!")]
        [InlineData("Delete_dynamic", "SCREEN_DelDynamicArea 255", "Set successfully!")]
        [InlineData("Lock_Program", "SCREEN_LockProgram 1 1 50303131", "0")]
        [InlineData("SetFontInformation", "OFS_SetFontInformation 1 0102", "Set successfully!")]
        [InlineData("CheckCurrentCustomer", "CON_CheckCurrentCustomer", "Set successfully!")]
        [InlineData("Sound", "SCREEN_SendSound *SoundDataMode=1,SoundReplayTimes=0,*SoundDataLen=2 2 D6D0", "Set successfully!")]
        [InlineData("SetIPAddress", "BX5MK_SetIPAddress 2 3132372E302E302E31 4D 47 * 0 53 7 4B 9 4E", "Set successfully!")]
        [InlineData("SetMACAddress", "BX5MK_SetMACAddress 000102030405", "Set successfully!")]
        public void CommandReachesTheCardAndSucceeds(string command, string line, string message)
        {
            string got;
            // EndsWith rather than Equal, because results can carry a prefix before the message,
            // such as the screen name PanelTests sees.
            Assert.EndsWith(T(message), Send(Command(command), out got));
            Like(line, got);
        }

        [Theory]
        [InlineData(2, 1, true, true)]    // network, manual address
        [InlineData(3, 0, true, true)]    // WiFi
        [InlineData(3, 0, false, true)]
        [InlineData(4, 0, true, true)]    // 4G DTU: the WiFi address, as without the password
        [InlineData(2, 0, true, false)]   // network, automatic address: broadcast, nothing opened here
        [InlineData(0, 0, true, false)]   // serial: retries the three baud rates, no port here
        [InlineData(0, 0, false, false)]
        public void ClientConnectsByTheScreensLink(int sendMode, int net, bool pwd, bool connects)
        {
            using (var card = new Card())
            {
                ScreenType st = NewScreen(card.Port);
                st.SendMode = sendMode;
                st.Net = net;
                uint h = 0;
                try
                {
                    // GobalData.Pwd is shared static state. It is set just before Client and put
                    // back to true in the finally, so later tests see that value.
                    GobalData.Pwd = pwd;
                    string result = Led5kTCP.Client(st, ref h);
                    Assert.EndsWith(T(connects ? "Connection controller successful!" : "Connection controller failed!"), result);
                    // A handle is nonzero exactly when the connection succeeded, and zero on every
                    // failing row.
                    Assert.Equal(connects, h != 0);
                }
                finally
                {
                    GobalData.Pwd = true;
                    Led5kTCP.Destroy(h);
                }
            }
        }

        [Fact]
        public void NothingListeningFailsAndACommandOnHandleZeroGivesTheError()
        {
            // Starting and stopping a listener on port 0 yields a port that was free a moment ago,
            // with nothing listening on it any more.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // h starts at 1 so the next assertion proves that Client writes 0 into it on failure.
            uint h = 1;
            Assert.EndsWith(T("Connection controller failed!"), Led5kTCP.Client(NewScreen(port), ref h));
            Assert.Equal(0u, h);
            Assert.EndsWith(T("Send the ping command failed!") + T("Invalid handle") + ":21", Led5kTCP.Ping(h));
        }

        [Theory]
        [InlineData("中A", "D6D041")]
        [InlineData("", "2020")]
        [InlineData("A\\nB", "415C6E42")]
        [InlineData("\\FK001", "5C464B303031")]   // a bare FK code: GBK, like the other codes
        [InlineData("\\FK001AB\\nC", "5C464B303031" + "00410042" + "5C6E" + "0043")]
        [InlineData("\\FK001AB\\FE001C\\C1D", "5C464B303031" + "00410042" + "5C464530303143" + "5C433144")]
        [InlineData("￦￦FE001A", "5C464530303141")]
        public void SendDynamicEncodesEscapeCodes(string text, string hex)
        {
            string line;
            Send((st, h) => { Zone(st, text); return Led5kTCP.SendDynamic(st, h); }, out line);
            // The length field must equal hex.Length / 2. For example, "D6D041" is six hex digits,
            // so 3 bytes. After a \FK code, the rows expect each following plain character to take
            // two bytes, such as 00410042 for AB where the first row sends one byte per character.
            Like("SCREEN_SendDynamicArea * " + hex.Length / 2 + " " + hex, line);
        }

        [Fact]
        public void SendProgramNamesProgramsPAndSendsItsDisplayTypeAndGbkText()
        {
            string line;
            // ProgramTime and ProgramYear are left unset, so the time and date fields in the
            // expected line are all zeros.
            Send((st, h) => { ScreenProgramType p = Program(st, 10, "中文"); p.DisplayType = 1; p.PlayTimes = 5; return Led5kTCP.SendProgram(st, h); }, out line);
            // ID 10 is P009, ID 12 P011 (above). Time play: display type 1, for 5 seconds.
            Like("OFS_SendFileData 1 50303039 51 017F00000000000000010000000000000000010501*D6D0CEC4", line);
        }

        [Theory]
        [InlineData(0, 15, "SoundDataMode=0,SoundReplayTimes=-1,*D6D0")]
        [InlineData(2, 3, "SoundDataMode=2,SoundReplayTimes=3,*A4A4")]
        [InlineData(3, 0, "SoundDataMode=3,*2D4E")]
        [InlineData(4, 0, null)]
        public void SoundEncodesByDataMode(int mode, int replay, string fields)
        {
            string line;
            // When no line is expected, the wait drops to 300 ms, since Next is bound to time out.
            string result = Send((st, h) => { st.SoundDataMode = mode; st.SoundReplayTimes = replay; st.SoundData = "中"; return Led5kTCP.Sound(st, h); }, out line, fields == null ? 300 : 2000);
            if (fields == null)
            {
                // Data mode 4 is rejected before anything is sent, so the card receives no line.
                Assert.EndsWith(T("Please add voice content"), result);
                Assert.Null(line);
            }
            else
                Like("SCREEN_SendSound *" + fields, line);
        }

        [Fact]
        public void Byte2bcd()
        {
            // Each decimal digit goes into its own nibble: 12 becomes 0x12, and 59 becomes 0x59.
            Assert.Equal(0x12, Led5kProgram.byte2bcd(12));
            Assert.Equal(0x59, Led5kProgram.byte2bcd(59));
        }
    }
}
