/*
 * Connects to an LED controller through Led5kSDK and sends it screen settings, brightness, on/off
 * schedules, fonts, firmware, programs, dynamic areas and voice. Client opens a serial, broadcast
 * or fixed-address network link and writes the SDK handle back through m_dwCurHand. Most other
 * methods take that handle, set an SDK timeout, make one SDK call or a short series of them, and
 * treat a result of 0 as success. They then return a localized message that starts with
 * GobalData.index_screen_name; on failure the SDK's error text and the numeric code are appended.
 * The handle is released by Destroy, which ReadScreen also calls on its own. SendDynamic,
 * SendProgram, SendLOGO and Sound build their SDK headers and buffers in static fields at the end
 * of the class, so those calls share state and must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Threading;
using System.Globalization;
using System.Text;

namespace OBMEVAN
{
    /// <summary>
    /// A class of static methods only: it keeps no instance state, and the static fields at its end
    /// carry headers and buffers between the steps of one call.
    /// </summary>
    class Led5kTCP
    {
        /// <summary>
        /// Picks the link from st.SendMode: 0 serial, 2 Ethernet (Net 0 broadcast, Net 1 fixed IP
        /// and port), 3 or 4 the WiFi IP and port. GobalData.Pwd picks whether the first link
        /// carries the card type from cardTypes and st.ScreenID, or BX_Any with screen id 0xFFFE.
        /// Any path that leaves dwPort at 0 yields the failure message; this includes SendMode 1, a
        /// SendMode outside 0 to 4, and a Net value other than 0 or 1.
        /// </summary>
        static public string Client(ScreenType st, ref uint m_dwCurHand)//连接操作
        {
            // Fourteen card-type codes, cast to Led5kSDK.bx_5k_card_type wherever a specific card
            // type is passed below; the position is taken from st.DeviceType.
            byte[] cardTypes = new byte[14] { 0x51, 0x58, 0x54, 0x53, 0x5C, 0xFE, 0x61, 0x62, 0x63, 0x64, 0x65, 0x66 , 0x67 ,0x68};
            // DeviceType indexes cardTypes, so it must lie in 0..13 or the lookup throws
            // IndexOutOfRangeException.
            int deviceType = st.DeviceType;
            // Converted before any branch runs, so a ScreenID that does not fit in 0..65535 throws
            // here, even on the paths that then pass 0xFFFE instead.
            UInt16 ScreenId = Convert.ToUInt16(st.ScreenID);
            uint dwPort = 0;
            // With Pwd set, each link created below, including the serial retries, carries the
            // specific card type. Serial links also carry the converted ScreenId.
            if (GobalData.Pwd)
            {
                if (st.SendMode == 0)    //表示串口
                {
                    // Everything after the first three characters of st.Com is read as the port
                    // number, so "COM7" gives 7. A tail that is not a number, or one above 255,
                    // makes Convert.ToByte throw.
                    byte ComPort = Convert.ToByte(st.Com.Substring(3));
                    // Buad 1, 2 and 3 select 9600, 57600 and 460800 and Buad 4 to 6 select 0. Any
                    // other Buad puts baudIndex outside the array, and the lookup throws
                    // IndexOutOfRangeException.
                    uint[] baudRate = new uint[6] { 9600, 57600, 460800, 0, 0, 0 };
                    int baudIndex = st.Buad - 1;
                    // The first link uses the rate the user chose; the loop below pings it and
                    // tries the other rates only if the ping fails.
                    dwPort = Led5kSDK.CreateComClient(ComPort, baudRate[baudIndex],
                       (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode, ScreenId);
                    // A timeout of 1, lower than the 5 most commands here use, applies to the
                    // probe pings that follow.
                    Led5kSDK.SetTimeout(dwPort, 1);
                    int j = 0;

                    // Each failed ping moves j through the three real rates, skipping the chosen
                    // one, which was tried first. With Buad 2, the 57600 link fails, j 0 rebuilds
                    // at 9600 and j becomes 1. If that ping fails, j 1 equals baudIndex, so the
                    // 9600 link is pinged again. If that fails too, j 2 rebuilds at 460800, j
                    // reaches 3 and the loop ends without pinging that last link. A successful
                    // ping at any step leaves that link in dwPort.
                    while (Led5kSDK.CON_PING(dwPort) != 0)
                    {
                        if (j != baudIndex)
                        {
                            // The previous link is destroyed before dwPort is overwritten, so no
                            // handle from an earlier attempt is left open by this loop.
                            Led5kSDK.Destroy(dwPort);
                            dwPort = Led5kSDK.CreateComClient(ComPort, baudRate[j],
                                (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode, ScreenId);
                        }
                        j++;
                        if (j > 2)
                            break;
                    }
                }
                else if (st.SendMode == 1)    //表示USB
                {
                }
                else if (st.SendMode == 2)    //表示以太网
                {

                    if (st.Net == 0)   //表示自动获取
                    {
                        byte[] sip = Encoding.ASCII.GetBytes("255.255.255.255");

                        uint port = 5007;

                        // The network ID passed with the broadcast is a one-byte zero array with a
                        // stated length of 0.
                        byte netIdLen = 0;
                        byte[] pNetID = new byte[1];
                        dwPort = Led5kSDK.CreateBroadCast(sip, port, (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), pNetID, netIdLen, (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode);

                    }
                    else if (st.Net == 1) //表示手动获取
                    {
                        // The IP string is passed as its ASCII bytes, and st.Port must convert to
                        // a uint or Convert.ToUInt32 throws.
                        byte[] ipBytes = Encoding.ASCII.GetBytes(st.IP);
                        uint port = Convert.ToUInt32(st.Port);
                        // The fourth argument 2 and the null last argument are the same for every
                        // address-based link this method creates.
                        dwPort = Led5kSDK.CreateClient(ipBytes, port, (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), 2,
                                                                (Led5kSDK.bx_5k_ScreenDisplayMode)(st.DisplayMode), null);

                    }
                }
                else if (st.SendMode == 3 || st.SendMode == 4)    //表示以太网   自动获取
                {
                    // Modes 3 and 4 create the same kind of address-based link as Net 1, but read
                    // the address and port from WiFiIP and WiFiPort.
                    byte[] ip = Encoding.ASCII.GetBytes(st.WiFiIP);
                    uint Port = Convert.ToUInt32(st.WiFiPort);
                    dwPort = Led5kSDK.CreateClient(ip, Port, (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), 2,
                        (Led5kSDK.bx_5k_ScreenDisplayMode)(st.DisplayMode), null);
                }
            }
            else
            {
                // The serial path without Pwd uses the same Com and Buad parsing, so it throws for
                // the same inputs.
                if (st.SendMode == 0)    //表示串口
                {
                    byte ComPort = Convert.ToByte(st.Com.Substring(3));
                    uint[] baudRate = new uint[6] { 9600, 57600, 460800, 0, 0, 0 };
                    int baudIndex = st.Buad - 1;
                    dwPort = Led5kSDK.CreateComClient(ComPort, baudRate[baudIndex],
                        Led5kSDK.bx_5k_card_type.BX_Any, (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode, 0xFFFE);
                    Led5kSDK.SetTimeout(dwPort, 1);
                    int j = 0;
                    // The same probe loop as in the Pwd branch: at most three more pings, and the
                    // last rebuilt link is kept whether or not it answered.
                    while (Led5kSDK.CON_PING(dwPort) != 0)
                    {
                        if (j != baudIndex)
                        {
                            Led5kSDK.Destroy(dwPort);
                            dwPort = Led5kSDK.CreateComClient(ComPort, baudRate[j],
                                (Led5kSDK.bx_5k_card_type)(cardTypes[deviceType]), (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode, ScreenId);
                        }
                        j++;
                        if (j > 2)
                            break;
                    }
                }
                else if (st.SendMode == 1)    //表示USB
                {
                }
                else if (st.SendMode == 2)    //表示以太网
                {

                    if (st.Net == 0)   //表示自动获取
                    {
                        byte[] sip = Encoding.ASCII.GetBytes("255.255.255.255");
                        uint port = 5007;
                        byte netIdLen = 0;
                        byte[] pNetID = new byte[1];
                        // A timeout of 1 is set on the broadcast link only in this branch; the Pwd
                        // broadcast link has no SetTimeout call in this method.
                        dwPort = Led5kSDK.CreateBroadCast(sip, port, Led5kSDK.bx_5k_card_type.BX_Any, pNetID, netIdLen, (Led5kSDK.bx_5k_ScreenDisplayMode)st.DisplayMode);
                        Led5kSDK.SetTimeout(dwPort, 1);
                    }
                    else if (st.Net == 1) //表示手动获取
                    {
                        byte[] ipBytes = Encoding.ASCII.GetBytes(st.IP);
                        uint port = Convert.ToUInt32(st.Port);
                        dwPort = Led5kSDK.CreateClient(ipBytes, port, Led5kSDK.bx_5k_card_type.BX_Any, 2,
                            (Led5kSDK.bx_5k_ScreenDisplayMode)(st.DisplayMode), null);
                    }
                }
                else if (st.SendMode == 3 || st.SendMode == 4)    //表示以太网   自动获取
                {
                    byte[] ip = Encoding.ASCII.GetBytes(st.WiFiIP);
                    uint Port = Convert.ToUInt32(st.WiFiPort);
                    dwPort = Led5kSDK.CreateClient(ip, Port, Led5kSDK.bx_5k_card_type.BX_Any, 2,
                        (Led5kSDK.bx_5k_ScreenDisplayMode)(st.DisplayMode), null);
                }
            }
            // The handle is written back before it is checked, so a failed connection hands the
            // caller 0 along with the failure message.
            m_dwCurHand = dwPort;
            string str = "";
            if (dwPort == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Connection controller failed!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Connection controller successful!");
            }
            return str;
        }
        /// <summary>
        /// Writes the screen configuration file "C000" with OFS_SendScreenData, using the handle
        /// from Client and a timeout of 5. Width and height are cast to UInt16 and the other
        /// settings to byte. In the default unchecked context, out-of-range values wrap instead of
        /// throwing: w 70000 is sent as 4464.
        /// </summary>
        static public string SendScreenParameters(ScreenType st, UInt32 m_dwCurHand) //设置参数
        {
            // 通过句柄来设置参数
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            // The file name is sent as the bytes of "C000" in Encoding.Default; this method adds
            // no terminator.
            byte[] fileName = Encoding.Default.GetBytes("C000");

            UInt16 ScreenId = Convert.ToUInt16(st.ScreenID);
            // BaudRate starts as the raw Buad index (1 to 3), not as a rate. SendMode 4 or Buad 3
            // replaces it with 7, so Buad 2 over a plain network link sends 2, while Buad 3 sends
            // 7 on any link.
            byte BaudRate = (byte)st.Buad;
            if (st.SendMode == 4)
                BaudRate = 7;
            if (st.Buad == 3)
                BaudRate = 7;
            // Color 0, 1 and 2 give masks 1, 3 and 7, each adding the next low bit. Any other
            // Color keeps the default 1.
            byte colorMask = 1;
            if (st.Color == 0) colorMask = 1;
            else if (st.Color == 1) colorMask = 3;
            else if (st.Color == 2) colorMask = 7;
            // The local speed is a transfer-speed setting chosen by link type: serial 2, mode
            // 1 gives 30, and everything else 5. It is separate from st.PixelMode, which is passed
            // as the last argument.
            byte speed = 5;  //彩灯 下载程序速度计划
            if (st.SendMode == 0)
                speed = 2;
            else if (st.SendMode == 1)
                speed = 30;
            // OEAngle is doubled before the byte cast, so 45 is sent as 90, while 128 or more
            // wraps past 255.
            int result = Led5kSDK.OFS_SendScreenData(m_dwCurHand, 1, fileName, ScreenId, BaudRate,
            (UInt16)st.w, (UInt16)st.h, colorMask, (byte)st.MirrorMode, (byte)st.DataOE, (byte)st.DataDA, (byte)st.RowOrder, (byte)st.FreqPar,
            (byte)(st.OEAngle * 2), speed, (byte)st.Languge, (byte)st.PixelMode);
            string str = "";
            // Like every message builder here, the failure text appends Led5kSDK.GetError for the
            // code, then a colon and the code itself.
            if (result != 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Failed to set screen reference information!") + Led5kSDK.GetError(result) + ":" + result;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set screen reference successfully!");
            }
            return str;
        }
        /// <summary>
        /// Pass the value that Client wrote to m_dwCurHand. ReadScreen calls this itself, so after
        /// ReadScreen returns the handle must not be reused.
        /// </summary>
        static public void Destroy(UInt32 m_dwCurHand)//断开连接
        {
            Led5kSDK.Destroy(m_dwCurHand);
        }
        /// <summary>
        /// Sends all network settings from st in one BX5MK_SetIPAddress call with a timeout of 5.
        /// The strings are converted with Encoding.Default, and Port, ServerPort and
        /// HeartBeatInterval are cast to UInt16. Both messages include st.IP after the screen name.
        /// </summary>
        static public string SetIPAddress(ScreenType st, UInt32 m_dwCurHand)
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            byte[] cs_ip = Encoding.Default.GetBytes(st.IP);
            byte[] cs_mask = Encoding.Default.GetBytes(st.SubnetMask);
            byte[] cs_gateway = Encoding.Default.GetBytes(st.Gateway);
            byte[] Server_IP = Encoding.Default.GetBytes(st.ServerIP);
            byte[] Server_key = Encoding.Default.GetBytes(st.ServerAccessPassword);
            byte[] Net_ID = Encoding.Default.GetBytes(st.NetID);
            // The constants 2 and 0 are passed unchanged in every call; only the st values vary.
            int result = Led5kSDK.BX5MK_SetIPAddress(m_dwCurHand, 2, cs_ip, cs_mask, cs_gateway, (UInt16)st.Port, 0, Server_IP,
               (UInt16)st.ServerPort, Server_key, (UInt16)st.HeartBeatInterval, Net_ID);
            string str;
            if (result == 0)
            {
                str = GobalData.index_screen_name + st.IP + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + st.IP + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            return str;
        }
        /// <summary>
        /// onOff selects the direction and is passed unchanged to the SDK: 1 reports a forced
        /// power-on and any other value reports a power-off. The power-off messages carry no
        /// screen-name prefix.
        /// </summary>
        static public string OnOff(UInt32 m_dwCurHand, int onOff)//设置强制开关屏
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            // The cast keeps only the low eight bits, so onOff 257 sends 1 to the SDK. The message
            // test below compares the full int, so that call is reported as a power-off.
            int result = Led5kSDK.SCREEN_ForceOnOff(m_dwCurHand, (byte)onOff);
            string str = "";
            if (onOff == 1)
            {
                if (result != 0)
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Forced boot failed!") + Led5kSDK.GetError(result) + ":" + result;
                }
                else
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Forced boot success!");
                }
            }
            else
            {
                if (result != 0)
                {
                    str = GobalData.allcatalog.GetString("Forced shutdown failed!") + Led5kSDK.GetError(result) + ":" + result;
                }
                else
                {
                    str = GobalData.allcatalog.GetString("Forced shutdown successful!");
                }

            }
            return str;
        }
        /// <summary>
        /// A single CON_PING with a timeout of 5. Unlike the probe loop in Client, it never retries
        /// or rebuilds the link.
        /// </summary>
        public static string Ping(UInt32 m_dwCurHand)//Ping命令
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int result = Led5kSDK.CON_PING(m_dwCurHand);
            string str = "";
            if (result != 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send the ping command failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send the ping command successfully!");
            }
            return str;
        }
        /// <summary>
        /// Only the handle is passed to CON_SytemClockCorrect; this method supplies no time value
        /// of its own.
        /// </summary>
        public static string Time(UInt32 m_dwCurHand)//时钟矫正
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int result = Led5kSDK.CON_SytemClockCorrect(m_dwCurHand);
            string str = "";
            if (result != 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Correction time failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Correction time successful!");
            }
            return str;
        }

        /// <summary>
        /// Sends OFS_Formatting with a timeout of 5 and reports the result in the same way as the
        /// other single-call wrappers.
        /// </summary>
        public static string Format(UInt32 m_dwCurHand)//磁盘格式化
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int result = Led5kSDK.OFS_Formatting(m_dwCurHand);
            string str = "";
            if (result != 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send format command failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send format command successfully!");
            }
            return str;
        }
        /// <summary>
        /// AllBright 0 sends one fixed level, st.Bright, with mode 1. AllBright 1 builds a 48-slot
        /// table of levels and sends it with mode 2. Any other AllBright sends nothing, and because
        /// result starts at 0 it still returns the success message.
        /// </summary>
        static public string Bright(ScreenType st, UInt32 m_dwCurHand)//亮度调节
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            string str = "";
            int result = 0;
            if (st.AllBright == 0)
            {
                result = Led5kSDK.SCREEN_SetBrightness(m_dwCurHand, 1, (byte)st.Bright, null);

            }
            else if (st.AllBright == 1)
            {

                // One level per slot, slots 0 to 47, filled by the loop below and sent whole.
                byte[] pData = new byte[48];
                List<int[]> entries = new List<int[]>();
                // Each entry pairs a start slot with a level. The slot is BTimeH*2 + BTimeS, so
                // BTimeH 7 with BTimeS 1 starts at slot 15.
                int[] a = new int[2] { st.BTimeH1 * 2 + st.BTimeS1, st.Bright1 };
                int[] b = new int[2] { st.BTimeH2 * 2 + st.BTimeS2, st.Bright2 };
                int[] c = new int[2] { st.BTimeH3 * 2 + st.BTimeS3, st.Bright3 };
                int[] d = new int[2] { st.BTimeH4 * 2 + st.BTimeS4, st.Bright4 };
                // Only entries whose BTrue flag is 1 join the list, so the list holds zero to four
                // entries.
                if (st.BTrue1 == 1)
                    entries.Add(a);
                if (st.BTrue2 == 1)
                    entries.Add(b);
                if (st.BTrue3 == 1)
                    entries.Add(c);
                if (st.BTrue4 == 1)
                    entries.Add(d);
                // After sorting by start slot, entries[n] runs from its own start up to the start
                // of entries[n+1]. If two entries share a start slot, the range between them is
                // empty and only one of them gets any slots.
                entries.Sort(
                    delegate(int[] first, int[] second)
                    {
                        return first[0].CompareTo(second[0]);
                    }
                );
                // The branch is chosen by the flags in the order 1 to 4, not by how many entries
                // were added. With BTrue1, 2 and 3 set and 4 clear, three entries are used. With
                // BTrue1 and 3 set and 2 clear, every slot gets Bright1. With BTrue1 clear, every
                // slot gets st.Bright whatever the other flags are.
                for (int i = 0; i < 48; i++)
                {
                    if (st.BTrue1 == 1)
                    {
                        if (st.BTrue2 == 1)
                        {
                            if (st.BTrue3 == 1)
                            {
                                if (st.BTrue4 == 1)
                                {
                                    // Slots before the earliest start match none of the ranges, so
                                    // they fall to the last else and take the latest entry's
                                    // level, carrying it round from the end of the table.
                                    if (i >= entries[0][0] && i < entries[1][0])
                                        pData[i] = (byte)entries[0][1];
                                    else if (i >= entries[1][0] && i < entries[2][0])
                                        pData[i] = (byte)entries[1][1];
                                    else if (i >= entries[2][0] && i < entries[3][0])
                                        pData[i] = (byte)entries[2][1];
                                    else
                                        pData[i] = (byte)entries[3][1];
                                }
                                else
                                {
                                    if (i >= entries[0][0] && i < entries[1][0])
                                        pData[i] = (byte)entries[0][1];
                                    else if (i >= entries[1][0] && i < entries[2][0])
                                        pData[i] = (byte)entries[1][1];
                                    else
                                        pData[i] = (byte)entries[2][1];
                                }
                            }
                            else
                            {
                                // With two entries, slot 12 at level 10 and slot 36 at level 3,
                                // slots 0 to 11 get 3, slots 12 to 35 get 10, and slots 36 to 47
                                // get 3.
                                if (i >= entries[0][0] && i < entries[1][0])
                                    pData[i] = (byte)entries[0][1];
                                else
                                    pData[i] = (byte)entries[1][1];
                            }
                        }
                        else
                        {
                            // Only the first entry is enabled, or the second is clear, so Bright1
                            // fills all 48 slots whatever its start slot is.
                            pData[i] = (byte)st.Bright1;
                        }
                    }
                    else
                    {
                        pData[i] = (byte)st.Bright;
                    }
                }

                // Mode 2 carries the table in pData, and the single-level argument is 0.
                result = Led5kSDK.SCREEN_SetBrightness(m_dwCurHand, 2, 0, pData);
            }
            if (result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send brightness adjustment command successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Send brightness adjustment command failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            return str;
        }
        //字库操作

        static public string Font(UInt32 m_dwCurHand, byte[] FileName, byte FontWidth, byte FontHeight,
                                    byte[] data, int LibData_len, byte FontEncode, Led5kTCP.CloseFunc call)//写字库
        {

            // Font data gets a timeout of 30, the longest here. The caller's callback is passed to
            // OFS_SendFontData and receives a total and a sent length.
            Led5kSDK.SetTimeout(m_dwCurHand, 30);
            int res = Led5kSDK.OFS_SendFontData(m_dwCurHand, 1, FileName, FontWidth, FontHeight, data, LibData_len, FontEncode, call);
            string str = "";
            if (res != 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The controller font load failed!") + Led5kSDK.GetError(res) + ":" + res;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller font loaded successfully!");
            }
            return str;
        }
        /// <summary>
        /// On success, success is true and fontStatus is filled by the SDK. The returned length is
        /// discarded, so callers must size fontStatus in advance.
        /// </summary>
        static public string ReadFont(UInt32 m_dwCurHand, ref byte[] fontStatus, ref Boolean success)//读回字库信息
        {
            // FontStatusLen receives the length from the SDK, but only the filled fontStatus array
            // and the success flag reach the caller.
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            ushort FontStatusLen = 0;
            int Result = Led5kSDK.CON_CheckCurrentFont(m_dwCurHand, fontStatus, ref FontStatusLen);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Font information read back successfully!");
                success = true;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Character library information read failed!") + Led5kSDK.GetError(Result) + ":" + Result;
                success = false;
            }
            return str;
        }
        /// <summary>
        /// ONOFF 1 sends up to three timed on/off periods with SCREEN_TimeTurnOnOff. Any other
        /// ONOFF value cancels timed on/off instead.
        /// </summary>
        static public string TimeTurnOnOff(ScreenType st, UInt32 m_dwCurHand)//定时开关屏
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            string str = "";
            int result = 0;
            if (st.ONOFF == 1)
            {
                // Four bytes per enabled period: on hour, on minute, off hour and off minute, each
                // passed through Led5kProgram.byte2bcd. Disabled periods are skipped, and k
                // advances only for enabled ones, so the enabled periods are packed with no gaps.
                byte[] buf = new byte[12];
                int k = 0;
                if (st.TTrue1 == 1)
                {
                    buf[k] = Led5kProgram.byte2bcd((byte)st.TonH1);
                    buf[k + 1] = Led5kProgram.byte2bcd((byte)st.TonM1);
                    buf[k + 2] = Led5kProgram.byte2bcd((byte)st.ToffH1);
                    buf[k + 3] = Led5kProgram.byte2bcd((byte)st.ToffM1);
                    k = k + 4;
                }
                if (st.TTrue2 == 1)
                {
                    buf[k] = Led5kProgram.byte2bcd((byte)st.TonH2);
                    buf[k + 1] = Led5kProgram.byte2bcd((byte)st.TonM2);
                    buf[k + 2] = Led5kProgram.byte2bcd((byte)st.ToffH2);
                    buf[k + 3] = Led5kProgram.byte2bcd((byte)st.ToffM2);
                    k = k + 4;
                }
                if (st.TTrue3 == 1)
                {
                    buf[k] = Led5kProgram.byte2bcd((byte)st.TonH3);
                    buf[k + 1] = Led5kProgram.byte2bcd((byte)st.TonM3);
                    buf[k + 2] = Led5kProgram.byte2bcd((byte)st.ToffH3);
                    buf[k + 3] = Led5kProgram.byte2bcd((byte)st.ToffM3);
                    k = k + 4;
                }
                // data is a count byte followed by the packed periods. With TTrue1 and TTrue3 set,
                // k is 8: data[0] is 2, data[1..4] hold period 1, data[5..8] hold period 3, and
                // the rest stay 0. With no period enabled, the count and k/4 are both 0.
                byte[] data = new byte[13];
                for (int i = 0; i < 13; i++)
                {
                    data[i] = 0;
                }
                data[0] = Convert.ToByte(k / 4);
                for (int i = 0; i < k; i++)
                {
                    data[i + 1] = buf[i];
                }
                // The period count goes both into data[0] and into the last argument.
                result = Led5kSDK.SCREEN_TimeTurnOnOff(m_dwCurHand, data, k / 4);
                if (result == 0)
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The timing command is sent successfully!");
                }
                else
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The timing command is sent failed!") + Led5kSDK.GetError(result) + ":" + result;
                }
            }
            else
            {
                result = Led5kSDK.SCREEN_CancelTimeOnOff(m_dwCurHand);
                if (result == 0)
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Cancel the timer light command successfully!");
                }
                else
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Cancel the timer light command failed!") + Led5kSDK.GetError(result) + ":" + result;
                }
            }
            return str;
        }
        /// <summary>
        /// Writes the scan configuration file "S000" from ScanData in one OFS_SendScanData call
        /// with a timeout of 10.
        /// </summary>
        static public string Scan(UInt32 m_dwCurHand, byte[] ScanData, int ScandataLen)//扫描参数设置
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 10);
            byte[] fileName = Encoding.Default.GetBytes("S000");
            int Result = Led5kSDK.OFS_SendScanData(m_dwCurHand, 1, fileName, ScanData, 87);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller scan settings successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The controller scan settings failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        /// <summary>
        /// Reads the screen status into the caller's ScreenStatus array and then destroys the
        /// handle, whether the read succeeded or failed. A caller that wants to send anything
        /// afterwards must call Client again. ScreenStatus must already be large enough for what
        /// the SDK writes.
        /// </summary>
        static public string ReadScreen(UInt32 m_dwCurHand, byte[] ScreenStatus, int statusLength, ScreenType st)//读回参数设置
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            ushort ScreenStatusLen = 0;
            int Result = Led5kSDK.CON_ReadScreen( m_dwCurHand, ScreenStatus, ref  ScreenStatusLen);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Screen parameter read back successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Screen parameter failed to read back!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            // Runs on both paths, before the message is returned.
            Destroy(m_dwCurHand);
            return str;
        }

        /// <summary>
        /// 错误码为0时加载固件程序正常
        /// </summary>
        /// <param name="m_dwCurHand"></param>
        /// <param name="pFileName">传进一个只读的数组</param>
        /// <param name="FirmWareData"></param>
        /// <param name="FirmWareDataLen"></param>
        /// <param name="pCloseFunc"></param>
        /// <param name="success">加载是否成功:true成功，false失败</param>
        /// <returns>加载结果信息</returns>
        static public string SendFirmWare(UInt32 m_dwCurHand, byte[] pFileName, 
            byte[] FirmWareData, int FirmWareDataLen, Led5kTCP.CloseFunc pCloseFunc, ref Boolean success)//固件加载
        {
            // Firmware transfer has a 20-second timeout. success says whether the SDK accepted the
            // upload.
            Led5kSDK.SetTimeout(m_dwCurHand, 20);

            // The caller's pCloseFunc is passed through to the SDK in the same way Font passes its
            // callback.
            int Result = Led5kSDK.OFS_SendFirmWareData(m_dwCurHand, 1, pFileName, FirmWareData, FirmWareDataLen, pCloseFunc);
            
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller firmware loading successfully!");
                success = true;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller firmware loading failed!") + Led5kSDK.GetError(Result) + ":" + Result;
                success = false;
            }   
            return str;
        }
        /// <summary>
        /// name, version and datetime are caller-provided buffers filled by
        /// CON_CheckCurrentFirmware; this method neither sizes them nor reads them back.
        /// </summary>
        static public string CheckCurrentFirmware(UInt32 m_dwCurHand, byte[] name, byte[] version, byte[] datetime)//读回卡的程序
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int Result = Led5kSDK.CON_CheckCurrentFirmware(m_dwCurHand, name, version, datetime);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The controller program read back successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The controller program read back failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        /// <summary>
        /// Activates the firmware file named by pFileName with a timeout of 20. It reports the
        /// outcome through the static err_ok, not a ref parameter as SendFirmWare does, so callers
        /// read err_ok after this returns.
        /// </summary>
        static public string FirmwareActivate(UInt32 m_dwCurHand, byte[] pFileName)//固件程序激活
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 20);
            int Result = Led5kSDK.CON_FirmwareActivate(m_dwCurHand, pFileName);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller firmware activation successful!");
                err_ok = true;
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Controller firmware activation failed!") + Led5kSDK.GetError(Result) + ":" + Result;
                err_ok = false;
            }
            return str;
        }

        //动态区操作
        static public string SendDynamic(ScreenType st, UInt32 m_dwCurHand)//发送动态区数据
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 10);

            string str = "";

            for (int k = 0; k < st.DynamicAreas.Count; k++)
            {
                if (st.DynamicAreas[k].is_checked == 1)//判断是否勾选
                {
                    bx_5k.AreaType = 0;
                    // DeviceType 6 to 11 keep X and width as given with the top bit 0x8000 set.
                    // Other types send them divided by 8, dropping the remainder, so X 20 becomes
                    // 2 and width 100 becomes 12.
                    if (st.DeviceType == 6 || st.DeviceType == 7 || st.DeviceType == 8 || st.DeviceType == 9 || st.DeviceType == 10 || st.DeviceType == 11)
                    {
                        bx_area.AreaX = (ushort)(st.DynamicAreas[k].AreaX | 0x8000);
                        bx_area.AreaWidth = (ushort)(st.DynamicAreas[k].AreaWidth | 0x8000);
                    }
                    else
                    {
                        bx_area.AreaX = (ushort)(st.DynamicAreas[k].AreaX / 8);
                        bx_area.AreaWidth = (ushort)(st.DynamicAreas[k].AreaWidth / 8);
                    }
                    bx_area.AreaY = (ushort)st.DynamicAreas[k].AreaY;
                    bx_area.AreaHeight = (ushort)st.DynamicAreas[k].AreaHeight;

                    bx_area.SingleLine = (byte)st.DynamicAreas[k].SingleLine;
                    bx_area.NewLine = (byte)st.DynamicAreas[k].NewLine;
                    bx_area.Lines_sizes = (byte)st.DynamicAreas[k].Lines_sizes;
                    bx_area.Reserved1 = 0;
                    bx_area.Reserved2 = 0;
                    bx_area.Reserved3 = 0;
                    bx_area.DisplayMode = (byte)st.DynamicAreas[k].DisplayMode;
                    // Area is counted from 1 in the settings and from 0 in the header, so Area 1
                    // becomes location 0. In the unchecked byte cast, Area 0 becomes 255.
                    bx_area.DynamicAreaLoc = (byte)(st.DynamicAreas[k].Area - 1);
                    bx_area.RunMode = (byte)st.DynamicAreas[k].Run;
                    bx_area.Timeout = (byte)st.DynamicAreas[k].Timeout;
                    bx_area.ExitMode = 0;
                    bx_area.Speed = (byte)st.DynamicAreas[k].Speed;
                    bx_area.StayTime = (byte)st.DynamicAreas[k].StayTime;

                    string text = "";
                    for (int i = 0; i < st.DynamicAreas[k].Items.Count; i++)//获取文本内容
                    {
                        // File.ReadAllText reads each item file in full and throws if a file
                        // cannot be read. The texts of the files are joined with no separator.
                        text += File.ReadAllText(st.DynamicAreas[k].Items[i].file);
                    }
                    // Two spaces replace an empty text, so the area always carries at least two
                    // bytes.
                    if (text == "")
                    {
                        text = "  ";
                    }
                    // Turns each occurrence of ￦￦F into a backslash followed by F, so the split
                    // below treats it as a code.
                    text = text.Replace("￦￦F", "\\F");
                    List<byte[]> arr = new List<byte[]>();
                    int Count = 0;
                    // Splitting on the backslash drops it. Piece 0 is the text before the first
                    // backslash, and each later piece is a code with any text that follows it, so
                    // "Hi\C1Go" gives "Hi" and "C1Go".
                    string[] sArray = text.Split(new char[] { '\\' });

                    // fk is 1 after an FK code and 0 after FE, FO, WF or WC. It starts at 0 for
                    // each area and decides how the text after C, D, B, T and n codes is encoded.
                    int fk = 0;
                    //先拆开Text中所有数据，拆成以“\”为首的字节数据，并转换为GB2312或Unicode编码,再添加到数组中
                    //然后再将所有数据合并，总长度为数组没有填充空格，填充后长度不变
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        // Pieces after the first that have two or more characters are classified
                        // by their leading letters. Shorter ones go to the else-if near the end of
                        // this loop.
                        if (i > 0 && sArray[i].Length > 1)
                        {
                            if (sArray[i].Substring(0, 2).Equals("FK"))   //判断是否为全屏换行
                            {
                                fk = 1;
                                // An FK piece longer than five characters is a five-character code
                                // plus text. "FK123AB" is sent as 0x5C and "FK123" in GBK, then
                                // "AB" as 00 41 00 42. A shorter FK piece is all code.
                                if (sArray[i].Length > 5)
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i].Substring(0, 5));
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    // 0x5C is the backslash byte that Split removed; it is put
                                    // back in front of every piece after the first.
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                    string remainder0 = sArray[i].Remove(0, 5);//截取后面的文字


                                    byte[] CodeONs2 = Encoding.Unicode.GetBytes(remainder0);
                                    // Encoding.Unicode gives little-endian UTF-16, and swapping
                                    // each byte pair makes it big-endian, so "A" (41 00) goes out
                                    // as 00 41. A trailing odd byte cannot occur, because UTF-16
                                    // output always has an even length.
                                    for (int j = 0; j < CodeONs2.Length / 2; j++)
                                    {
                                        byte o = CodeONs2[j * 2];
                                        CodeONs2[j * 2] = CodeONs2[j * 2 + 1];
                                        CodeONs2[j * 2 + 1] = o;
                                    }
                                    arr.Add(CodeONs2);
                                    Count += CodeONs2.Length;
                                }
                                else
                                {
                                    // When the FK piece has five characters or fewer, it is only
                                    // the code, sent in GBK like the other codes.
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                }
                            }

                            else if (sArray[i].Substring(0, 2).Equals("FE") || sArray[i].Substring(0, 2).Equals("FO") || sArray[i].Substring(0, 2).Equals("WF") || sArray[i].Substring(0, 2).Equals("WC"))
                            {
                                // These four codes switch fk back to 0 and are sent whole, code
                                // and following text alike, in GBK after 0x5C.
                                fk = 0;
                                byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                                byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                CodeONs1[0] = 0x5C;
                                for (int l = 0; l < CodeONs.Length; l++)
                                {
                                    CodeONs1[l + 1] = CodeONs[l];
                                }
                                arr.Add(CodeONs1);
                                Count += CodeONs1.Length;
                            }

                            else if (sArray[i].Substring(0, 1).Equals("C") || sArray[i].Substring(0, 1).Equals("D") || sArray[i].Substring(0, 1).Equals("B") || sArray[i].Substring(0, 1).Equals("T"))
                            {
                                // While fk is 1, a piece starting with C, D, B or T is split after
                                // two characters. The code goes in GBK and the rest in big-endian
                                // UTF-16, so "C1AB" gives 5C 43 31 and then 00 41 00 42. While fk
                                // is 0, the whole piece is GBK.
                                if (fk == 1)
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i].Substring(0, 2));
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;

                                    string remainder = sArray[i].Remove(0, 2);//截取后面的文字                            
                                    byte[] CodeONs2 = Encoding.Unicode.GetBytes(remainder);
                                    for (int j = 0; j < CodeONs2.Length / 2; j++)
                                    {
                                        byte o = CodeONs2[j * 2];
                                        CodeONs2[j * 2] = CodeONs2[j * 2 + 1];
                                        CodeONs2[j * 2 + 1] = o;
                                    }
                                    arr.Add(CodeONs2);
                                    Count += CodeONs2.Length;
                                }
                                else
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                }
                            }

                            else if (sArray[i].Substring(0, 1).Equals("n"))
                            {
                                // Same split as for C, D, B and T, but the code is one character,
                                // so "nAB" gives 5C 6E and then 00 41 00 42.
                                if (fk == 1)
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i].Substring(0, 1));
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;

                                    string remainder = sArray[i].Remove(0, 1);//截取后面的文字                            
                                    byte[] CodeONs2 = Encoding.Unicode.GetBytes(remainder);
                                    for (int j = 0; j < CodeONs2.Length / 2; j++)
                                    {
                                        byte o = CodeONs2[j * 2];
                                        CodeONs2[j * 2] = CodeONs2[j * 2 + 1];
                                        CodeONs2[j * 2 + 1] = o;
                                    }
                                    arr.Add(CodeONs2);
                                    Count += CodeONs2.Length;
                                }
                                else
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                }
                            }

                            else
                            {
                                // Any other piece is sent as 0x5C plus the whole piece in GBK,
                                // whether fk is 0 or 1.
                                if (fk == 1)
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);

                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                }
                                else
                                {
                                    byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                                    byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                                    CodeONs1[0] = 0x5C;
                                    for (int l = 0; l < CodeONs.Length; l++)
                                    {
                                        CodeONs1[l + 1] = CodeONs[l];
                                    }
                                    arr.Add(CodeONs1);
                                    Count += CodeONs1.Length;
                                }
                            }
                        }
                        else if (i > 0)
                        {
                            // A later piece of zero or one character is sent as 0x5C plus that
                            // character. The empty piece between two adjacent backslashes yields
                            // 0x5C alone.
                            byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                            byte[] CodeONs1 = new byte[CodeONs.Length + 1];
                            CodeONs1[0] = 0x5C;
                            for (int l = 0; l < CodeONs.Length; l++)
                            {
                                CodeONs1[l + 1] = CodeONs[l];
                            }
                            arr.Add(CodeONs1);
                            Count += CodeONs1.Length;
                        }
                        else
                        {
                            // Piece 0 has no code in front of it, so it gets no 0x5C prefix; a
                            // text with no backslash is sent as plain GBK.
                            byte[] CodeONs = Encoding.GetEncoding("GBK").GetBytes(sArray[i]);
                            arr.Add(CodeONs);
                            Count += CodeONs.Length;
                        }
                    }
                    // Count is the sum of every chunk's length, so the copy loop fills AreaText
                    // exactly. AreaText is a static field and is replaced for every checked area.
                    AreaText = new byte[Count];
                    int Count2 = 0;

                    // The chunks are copied in the order they were added, each starting where the
                    // previous one ended; for chunk 0 that offset is 0.
                    for (int i = 0; i < arr.Count; i++)
                    {
                        if (i >0)
                        {
                            for (int j = 0; j < arr[i].Length; j++)
                            {
                                AreaText[Count2 + j] = arr[i][j];
                            }
                            Count2 = Count2 + arr[i].Length;
                        }
                        else
                        {
                            for (int j = 0; j < arr[i].Length; j++)
                            {
                                AreaText[j] = arr[i][j];
                            }
                            Count2 = Count2 + arr[i].Length;
                        }
                    }




                    // DataLen is the encoded byte count here. It is cast to ushort when passed, so
                    // an area text over 65535 bytes wraps.
                    bx_area.DataLen = AreaText.Length;

                    int result = 0;
                    bool soundSent = false;
                    // Voice is sent only for DeviceType 4, 9, 10 or 11 with SoundCheck 1. In every
                    // other case soundSent stays false and the plain call below sends the area.
                    if (st.DeviceType == 4 || st.DeviceType == 9 || st.DeviceType == 10 || st.DeviceType == 11)
                    {
                        if (st.DynamicAreas[k].SoundCheck == 1)
                        {
                            byte bMode = (byte)st.DynamicAreas[k].SoundMode;//语音模式
                            // times takes the high nibble and SoundPerson the low one, each masked
                            // to four bits, so times 2 and person 3 give 0x23; a value of 16 or
                            // more loses its upper bits.
                            byte CntAndSoundPerson = (byte)((((byte)st.DynamicAreas[k].times & 0xF) << 4) | ((byte)st.DynamicAreas[k].SoundPerson & 0xF));
                            byte Volume = (byte)st.DynamicAreas[k].SoundVolume;//语音音量
                            byte Speed = (byte)st.DynamicAreas[k].SoundSpeed;//语音播放速度
                            byte[] Data_Voice;
                            // SoundMode 2 speaks SoundText encoded with Encoding.Default. Any
                            // other mode speaks the same bytes shown in the area, so GBK and
                            // big-endian UTF-16 parts are both passed as voice data.
                            if (st.DynamicAreas[k].SoundMode == 2)//语音+文本模式
                            {
                                Data_Voice = Encoding.Default.GetBytes(st.DynamicAreas[k].SoundText);
                            }
                            else
                                Data_Voice = AreaText;//这里传进区域文本
                            int bDataLen2 = Data_Voice.Length;//文本数据实际长度
                            // The area text and its ushort length come first, then the voice
                            // settings, then the voice bytes with their own int length.
                            result = Led5kSDK.SCREEN_SendSoundDynamicArea(m_dwCurHand, bx_area, (ushort)bx_area.DataLen, AreaText, bMode, CntAndSoundPerson, Volume,
                                Speed, bDataLen2, Data_Voice);//发送动态区语音
                            soundSent = true;
                        }
                    }
                    if (!soundSent)
                        result = Led5kSDK.SCREEN_SendDynamicArea(m_dwCurHand, bx_area, (ushort)bx_area.DataLen, AreaText);//发送动态区数据


                    if (result == 0)
                    {
                        str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Dynamic zone send successfully!");
                    }
                    else
                    {
                        str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Dynamic zone send failed!") + Led5kSDK.GetError(result) + ":" + result;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Builds a Led5kProgram for each checked program from its schedule and areas and sends it
        /// with Led5kProgram.SendProgram, using a timeout of 10. As in SendDynamic, str holds only
        /// the last checked program's message, or an empty string when none is checked.
        /// </summary>
        static public string SendProgram(ScreenType st, UInt32 m_dwCurHand)//发送节目数据
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 10);
            string str = "";

            for (int i = 0; i < st.Items.Count; i++)
            {
                // A Led5kProgram is created on every pass, but only checked items fill and send
                // theirs.
                Led5kProgram m_Program = new Led5kProgram();
                if (st.Items[i].is_checked == 1)
                {
                    // AreaNum is the item's area count; the loop further down adds exactly that
                    // many areas.
                    m_Program.AreaNum = (byte)st.Items[i].Items.Count;//设置区域数量
                    m_Program.overwrite = true;

                    // The name is "P" plus ProgramID-1 padded to three digits: ID 1 becomes P000,
                    // ID 12 becomes P011 and ID 101 P100.
                    if (st.Items[i].ProgramID > 10 && st.Items[i].ProgramID <= 100)
                    {
                        m_Program.name = "P0" + (st.Items[i].ProgramID - 1);   //设置节目名字
                    }
                    else if (st.Items[i].ProgramID > 100)
                    {
                        m_Program.name = "P" + (st.Items[i].ProgramID - 1);   //设置节目名字
                    }
                    else
                    {
                        m_Program.name = "P00" + (st.Items[i].ProgramID - 1);   //设置节目名字
                    }

                    //设置播放星期
                    if (st.Items[i].ProgramWeek == 1)//1表示按星期，0表示不按星期
                    {
                        // ProgramWeek 1 sends the item's play_week, and any other value sends 1.
                        m_Program.ProgramWeek = st.Items[i].play_week;
                    }
                    else
                    {
                        m_Program.ProgramWeek = 1;
                    }

                    //设置时间
                    if (st.Items[i].ProgramTime == 0)
                    {
                        // ProgramTime 0 sends no time window and leaves the start and end time
                        // fields unset here.
                        m_Program.IsPlayOnTime = false;//设置为不定时
                    }
                    else
                    {
                        m_Program.IsPlayOnTime = true;//设置为定时
                        // TimeON and TimeOFF must match HH:mm:ss exactly, or ParseExact throws
                        // FormatException. In this format the ':' stands for the current culture's
                        // time separator.
                        DateTime startTime = DateTime.ParseExact(st.Items[i].TimeON, "HH:mm:ss", CultureInfo.CurrentCulture);//时间
                        DateTime endTime = DateTime.ParseExact(st.Items[i].TimeOFF, "HH:mm:ss", CultureInfo.CurrentCulture);//时间
                        m_Program.StartHour = (byte)startTime.Hour;//设置开始时间
                        m_Program.StartMinute = (byte)startTime.Minute;
                        m_Program.StartSecond = (byte)startTime.Second;

                        m_Program.EndHour = (byte)endTime.Hour;//设置结束时间
                        m_Program.EndMinute = (byte)endTime.Minute;
                        m_Program.EndSecond = (byte)endTime.Second;
                    }

                    //设置日期
                    if (st.Items[i].ProgramYear == 0)
                    {
                        // ProgramYear 0 sends no date range and leaves the date fields unset here.
                        m_Program.IsValidAlways = true;//设置为不定日期
                    }
                    else
                    {
                        m_Program.IsValidAlways = false;//设置为定日期
                        // YearON and YearOFF must match yyyy/MM/dd. The '/' in this format stands
                        // for the current culture's date separator, so on a culture that uses '-',
                        // "2020-01-31" parses and "2020/01/31" throws.
                        DateTime startTime = DateTime.ParseExact(st.Items[i].YearON, "yyyy/MM/dd", CultureInfo.CurrentCulture);//日期                        
                        DateTime endTime = DateTime.ParseExact(st.Items[i].YearOFF, "yyyy/MM/dd", CultureInfo.CurrentCulture);//日期

                        m_Program.StartYear = (ushort)startTime.Year;
                        m_Program.StartMonth = (byte)startTime.Month;
                        m_Program.StartDay = (byte)startTime.Day;

                        m_Program.EndYear = (ushort)endTime.Year;
                        m_Program.EndMonth = (byte)endTime.Month;
                        m_Program.EndDay = (byte)endTime.Day;
                    }

                    if (st.Items[i].DisplayType == 0)
                    {
                        m_Program.DisplayType = 0;
                        m_Program.PlayTimes = (byte)(st.Items[i].PlayTimes);//设置播放次数   
                    }
                    else
                    {
                        m_Program.DisplayType = (byte)(st.Items[i].DisplayType);
                        m_Program.PlayTimes = (byte)(st.Items[i].PlayTimes);//设置播放次数   
                    }

                    // Each area header is built in the static bx_5k and then assigned as the
                    // header of a new Led5kstaticArea added to the program's list.
                    for (int k = 0; k < st.Items[i].Items.Count; k++)
                    {
                        bx_5k.AreaType = 0;
                        // Same coordinate rule as SendDynamic: DeviceType 6 to 11 keep X and width
                        // with 0x8000 set, and other types divide them by 8.
                        if (st.DeviceType == 6 || st.DeviceType == 7 || st.DeviceType == 8 || st.DeviceType == 9 || st.DeviceType == 10 || st.DeviceType == 11)
                        {
                            bx_5k.AreaX = (ushort)(st.Items[i].Items[k].AreaX | 0x8000);
                            bx_5k.AreaWidth = (ushort)(st.Items[i].Items[k].AreaWidth | 0x8000);
                        }
                        else
                        {
                            bx_5k.AreaX = (ushort)(st.Items[i].Items[k].AreaX / 8);
                            bx_5k.AreaWidth = (ushort)(st.Items[i].Items[k].AreaWidth / 8);
                        }
                        bx_5k.AreaY = (ushort)st.Items[i].Items[k].AreaY;
                        bx_5k.AreaHeight = (ushort)st.Items[i].Items[k].AreaHeight;

                        bx_5k.SingleLine = (byte)st.Items[i].Items[k].SingleLine;
                        bx_5k.NewLine = (byte)st.Items[i].Items[k].NewLine;
                        bx_5k.Lines_sizes = (byte)st.Items[i].Items[k].Lines_sizes;
                        bx_5k.Reserved1 = 0;
                        bx_5k.Reserved2 = 0;
                        bx_5k.Reserved3 = 0;
                        bx_5k.DisplayMode = (byte)st.Items[i].Items[k].DisplayMode;
                        // Program areas use DynamicAreaLoc 255 with RunMode and Timeout 0, while
                        // SendDynamic takes these three from the area's settings.
                        bx_5k.DynamicAreaLoc = 255;
                        bx_5k.RunMode = 0;
                        bx_5k.Timeout = 0;
                        bx_5k.ExitMode = 0;
                        bx_5k.Speed = (byte)st.Items[i].Items[k].Speed;
                        bx_5k.StayTime = (byte)st.Items[i].Items[k].StayTime;

                        string text = "";
                        for (int j = 0; j < st.Items[i].Items[k].Items.Count; j++)
                        {

                            // Reads each item file in full and joins the texts, just as
                            // SendDynamic does, and throws if a file cannot be read.
                            text += File.ReadAllText(st.Items[i].Items[k].Items[j].file);
                        }
                        if (text == "")
                        {
                            text = "  ";
                        }
                        // Unlike SendDynamic, the area keeps the text as a string, and DataLen is
                        // its character count: 2 for the two-space fallback.
                        bx_5k.DataLen = text.Length;
                        Led5kstaticArea staticArea = new Led5kstaticArea();
                        staticArea.header = bx_5k;
                        staticArea.text = text;
                        m_Program.m_arealist.Add(staticArea);
                    }

                    // The SDK result from Led5kProgram.SendProgram picks the message for this
                    // program.
                    int result = m_Program.SendProgram(m_dwCurHand);
                    if (result == 0)
                    {
                        str = GobalData.index_screen_name + GobalData.allcatalog.GetString("The program was successfully sent!");
                    }
                    else
                    {
                        str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Program delivery failed!") + Led5kSDK.GetError(result) + ":" + result;
                    }
                    // The 300 ms pause runs only after a checked program is sent, including the
                    // last one.
                    Thread.Sleep(300);
                }
            }
            return str;
        }
        /// <summary>
        /// Builds a one-area program from the first entry of Logos and always plays it without
        /// time or date limits.
        /// </summary>
        static public string SendLOGO(ScreenType st, UInt32 m_dwCurHand)//发送LOGO
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            string str = "";
            Led5kProgram m_Program = new Led5kProgram();
            // Only Logos[0] and its first area are used; Logos[0], its first item and that item's
            // first entry must exist, or the indexers throw.
            m_Program.AreaNum = (byte)st.Logos[0].Items.Count;
            m_Program.name = st.Logos[0].name;
            m_Program.overwrite = true;
            m_Program.ProgramWeek = st.Logos[0].play_week;//设置播放星期
            m_Program.IsPlayOnTime = false;
            m_Program.IsValidAlways = true;
            m_Program.DisplayType = (byte)st.Logos[0].DisplayType;
            m_Program.PlayTimes = (byte)st.Logos[0].PlayTimes;

            // Same header layout and coordinate rule as SendProgram, but RunMode and Timeout come
            // from the logo area's settings.
            bx_5k.AreaType = 0;
            if (st.DeviceType == 6 || st.DeviceType == 7 || st.DeviceType == 8 || st.DeviceType == 9 || st.DeviceType == 10 || st.DeviceType == 11)
            {
                bx_5k.AreaX = (ushort)(st.Logos[0].Items[0].AreaX | 0x8000);
                bx_5k.AreaWidth = (ushort)(st.Logos[0].Items[0].AreaWidth | 0x8000);
            }
            else
            {
                bx_5k.AreaX = (ushort)(st.Logos[0].Items[0].AreaX / 8);
                bx_5k.AreaWidth = (ushort)(st.Logos[0].Items[0].AreaWidth / 8);
            }
            bx_5k.AreaY = (ushort)st.Logos[0].Items[0].AreaY;
            bx_5k.AreaHeight = (ushort)st.Logos[0].Items[0].AreaHeight;

            bx_5k.SingleLine = (byte)st.Logos[0].Items[0].SingleLine;
            bx_5k.NewLine = (byte)st.Logos[0].Items[0].NewLine;
            bx_5k.Lines_sizes = (byte)st.Logos[0].Items[0].Lines_sizes;
            bx_5k.Reserved1 = 0;
            bx_5k.Reserved2 = 0;
            bx_5k.Reserved3 = 0;
            bx_5k.DisplayMode = (byte)st.Logos[0].Items[0].DisplayMode;
            bx_5k.DynamicAreaLoc = 255;
            bx_5k.RunMode = (byte)st.Logos[0].Items[0].Run;
            bx_5k.Timeout = (byte)st.Logos[0].Items[0].Timeout;
            bx_5k.ExitMode = 0;
            bx_5k.Speed = (byte)st.Logos[0].Items[0].Speed;
            bx_5k.StayTime = (byte)st.Logos[0].Items[0].StayTime;

            // The area text is the file field's own string, not the contents of that file as in
            // SendProgram. An empty value becomes two spaces, and DataLen counts its characters.
            string text = st.Logos[0].Items[0].Items[0].file;
            if (text == "")
            {
                text = "  ";
            }
            bx_5k.DataLen = text.Length;
            Led5kstaticArea staticArea = new Led5kstaticArea();
            staticArea.header = bx_5k;
            staticArea.text = text;
            m_Program.m_arealist.Add(staticArea);
            int result = m_Program.SendProgram(m_dwCurHand);
            if (result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(result) + ":" + result;
            }
            return str;
        }

        /// <summary>
        /// Deletes the controller file named "LOGO" in one OFS_DeleteFile call with a timeout of 5,
        /// reporting with the generic set messages.
        /// </summary>
        static public string DelLOGO(UInt32 m_dwCurHand)//删除LOGO
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            byte[] cs_name = Encoding.Default.GetBytes("LOGO");
            int Result = Led5kSDK.OFS_DeleteFile(m_dwCurHand, 1, cs_name);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        /// <summary>
        /// Asks the SDK to delete the dynamic areas with one SCREEN_DelDynamicArea call, given 0xff
        /// as its area argument, and reports with the generic set messages.
        /// </summary>
        static public string Delete_dynamic(UInt32 m_dwCurHand)//删除动态区域
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int Result = Led5kSDK.SCREEN_DelDynamicArea(m_dwCurHand, 0xff);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }

        /// <summary>
        /// Builds the same P### name as SendProgram, so ID 1 maps to P000. Returns the raw SDK
        /// result rather than a message.
        /// </summary>
        static public int Lock_Program(UInt32 m_dwCurHand, int lockFlag, int programId)//节目锁
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            string programName = "";
            if (programId > 10 && programId <= 100)
            {
                programName = "P0" + (programId - 1);   //设置节目名字
            }
            else if (programId > 100)
            {
                programName = "P" + (programId - 1);   //设置节目名字
            }
            else
            {
                programName = "P00" + (programId - 1);   //设置节目名字
            }

            byte[] cs_name = Encoding.Default.GetBytes(programName);
            // lockFlag is cast to byte before it is sent, and the name is passed as its
            // Encoding.Default bytes.
            return Led5kSDK.SCREEN_LockProgram(m_dwCurHand, (byte)lockFlag, 1, cs_name);
        }
        /// <summary>
        /// ScreenStatus is sent unchanged as the font setting data with OFS_SetFontInformation; its
        /// length is not checked here.
        /// </summary>
        static public string SetFontInformation(UInt32 m_dwCurHand, byte[] ScreenStatus)//设置播放时的编码格式
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int Result = Led5kSDK.OFS_SetFontInformation(m_dwCurHand, 1, ScreenStatus);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        /// <summary>
        /// Reads the customer data into a 16-byte buffer, which Encoding.Unicode always turns into
        /// eight characters. Unwritten zero bytes become '\0' characters in ClientMsg, and
        /// ClientMsg is set even when the call fails.
        /// </summary>
        static public string CheckCurrentCustomer(uint m_dwCurHand, ref string ClientMsg)  //查询客户信息  
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            byte[] ClientMsgBuf = new byte[16];
            for (int i = 0; i < ClientMsgBuf.Length; i++)
            {
                ClientMsgBuf[i] = 0;
            }
            ushort ClientMsglen = 0;
            int Result = Led5kSDK.CON_CheckCurrentCustomer(m_dwCurHand, ClientMsgBuf, ref ClientMsglen);
            ClientMsg = Encoding.Unicode.GetString(ClientMsgBuf);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        //语音专区
        static public string Sound(ScreenType st, UInt32 m_dwCurHand)//朗读语音
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            string str = "";
            byte[] data = new byte[0];
            // 0 is GB2312, 1 is GBK, 2 is Big5 and 3 is little-endian UTF-16. Any other mode
            // leaves data empty, so nothing is sent and the add-content message is returned, as
            // for an empty SoundData.
            switch (st.SoundDataMode)
            {
                case 0:
                    data = Encoding.GetEncoding("GB2312").GetBytes(st.SoundData);
                    break;
                case 1:
                    data = Encoding.GetEncoding("GBK").GetBytes(st.SoundData);
                    break;
                case 2:
                    data = Encoding.GetEncoding("Big5").GetBytes(st.SoundData);
                    break;
                case 3:
                    data = Encoding.Unicode.GetBytes(st.SoundData);
                    break;
            }
            sound.StoreFlag = (byte)st.StoreFlag;
            sound.SoundPerson = (byte)st.SoundPerson;
            sound.SoundVolum = (byte)st.SoundVolum;
            sound.SoundSpeed = (byte)st.SoundSpeed;
            sound.SoundDataMode = (byte)st.SoundDataMode;
            // A replay count of 15 is sent as -1; every other count is copied unchanged.
            if (st.SoundReplayTimes == 15)
            {
                sound.SoundReplayTimes = -1;
            }
            else
            {
                sound.SoundReplayTimes = st.SoundReplayTimes;
            }

            sound.SoundReplayDelay = st.SoundReplayDelay;
            sound.SoundReservedParaLen = 0;
            // SoundDataLen and the length argument both carry the encoded byte count, so four
            // common Chinese characters in GBK give 8.
            sound.SoundDataLen = data.Length;
            if (data.Length > 0)
            {
                int result = Led5kSDK.SCREEN_SendSound(m_dwCurHand, sound, data.Length, data);
                if (result == 0)
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
                }
                else
                {
                    str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(result) + ":" + result;
                }
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Please add voice content");
            }
            return str;
        }  
        //WiFi
        static public string SetMACAddress(UInt32 m_dwCurHand, byte[] MAC)
        {
            Led5kSDK.SetTimeout(m_dwCurHand, 5);
            int Result = Led5kSDK.BX5MK_SetMACAddress(m_dwCurHand, MAC);
            string str = "";
            if (Result == 0)
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Set successfully!");
            }
            else
            {
                str = GobalData.index_screen_name + GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(Result) + ":" + Result;
            }
            return str;
        }
        /// <summary>
        /// Set only by FirmwareActivate: true after a successful activation and false after a
        /// failed one. It keeps its value across calls until the next activation.
        /// </summary>
        public static bool err_ok = false;
        /// <summary>
        /// Callback type that Font and SendFirmWare hand to the SDK; it receives a total and a sent
        /// length.
        /// </summary>
        public delegate void CloseFunc(Int32 total, Int32 sendlen);
        /// <summary>
        /// Encoded text of the dynamic area being sent. SendDynamic replaces it for every checked
        /// area, and it still holds the last one afterwards.
        /// </summary>
        public static byte[] AreaText;
        /// <summary>
        /// Header that SendDynamic refills for each checked dynamic area before sending it.
        /// </summary>
        public static Led5kSDK.bx_5k_area_header bx_area;
        /// <summary>
        /// Header that SendProgram fills for each area and SendLOGO for its single area, before it
        /// is stored in a Led5kstaticArea.
        /// </summary>
        public static Led5kSDK.bx_5k_area_header bx_5k;
        /// <summary>
        /// Voice settings that Sound fills just before SCREEN_SendSound; they persist until the
        /// next call to Sound.
        /// </summary>
        public static Led5kSDK.bx_5k_sound sound;
    }

}
