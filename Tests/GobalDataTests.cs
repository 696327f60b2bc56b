/*
 * Tests GobalData's static helpers against the shipped settings files: the screen and area lists,
 * the lookup of a device in Type.xml, the XML attribute readers and the module type. It also tests
 * the stdcall callbacks that the native module calls with a screen index. UseScreen writes an
 * edited template screen to a temp folder and points settings/read.xml and GobalData.ScreenBuffer
 * at it, so the callbacks find screen 0 there. Loopback TcpListeners play the card. Dispose
 * restores read.xml, Hand.SaveSFile, the buffer and the UI culture, and deletes the temp folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using OBMEVAN.info.xml;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// GobalData against the shipped settings files; the native module's callbacks find their
    /// screen in a temp program file that settings/read.xml points at.
    /// </summary>
    [Collection("GobalData")]
    public class GobalDataTests : IDisposable
    {
        readonly string readXml = Path.Combine(Application.StartupPath, "settings", "read.xml");
        /// <summary>
        /// These initializers run before the constructor, so the saved values come from before any
        /// test rewrites them.
        /// </summary>
        readonly string savedRead, savedSave = Hand.SaveSFile, dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Screen savedBuffer = GobalData.ScreenBuffer;
        readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentUICulture;

        public GobalDataTests()
        {
            savedRead = File.ReadAllText(readXml);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            File.WriteAllText(readXml, savedRead);
            Hand.SaveSFile = savedSave;
            GobalData.ScreenBuffer = savedBuffer;
            Thread.CurrentThread.CurrentUICulture = savedCulture;
            Directory.Delete(dir, true);
        }

        // Screen 0 for the callbacks: the Add.xml template's screen, edited, in a temp file.
        ScreenType UseScreen(Action<ScreenType> edit)
        {
            // Loads a new copy of the template, so edits never reach Add.xml itself.
            Screen file = Helper.Load(Path.Combine(Application.StartupPath, "settings", "Add.xml"));
            edit(file.Items[0]);
            string path = Path.Combine(dir, "Screen.xml");
            Helper.SaveToFile(file, path);
            var doc = new XmlDocument();
            doc.Load(readXml);
            doc.SelectSingleNode("/Screenfile/Body").InnerText = path;
            doc.Save(readXml);
            // The file on disk and the in-memory buffer are set together, with index_screen 0, so
            // both views of screen 0 agree.
            GobalData.ScreenBuffer = file;
            GobalData.index_screen = 0;
            return file.Items[0];
        }

        /// <summary>
        /// Gives the ASCII bytes as uppercase hex with no separators, for example "A" becomes "41".
        /// </summary>
        static string Hex(string s) => BitConverter.ToString(Encoding.ASCII.GetBytes(s)).Replace("-", "");

        [Fact]
        public void ScreenListsAreTranslatedAndHaveOneEntryPerDeviceType_AreaListsAreNot()
        {
            // zh-CHS makes the translated ConnectMode entries differ from their msgids.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHS");
            GobalData.n_nScreen n = GobalData.nScreen();
            var area = new GobalData();
            area.ReadAreaLists();

            Assert.Equal(14, n.Controller.Length); // one per card byte of Led5kTCP.Client's cardTypes
            // Every per-type array must line up with Controller, one entry per device type.
            foreach (int[] perType in new[] { n.Hmax, n.Hmin, n.Wmax, n.Wmin, n.WH_list[0], n.WH_list[1], n.WH_list[2] })
                Assert.Equal(n.Controller.Length, perType.Length);
            Assert.Same(n.WH_list[2], n.WH);
            Assert.Equal(GobalData.allcatalog.GetString("Network communication"), n.ConnectMode[2]);
            Assert.NotEqual("Network communication", n.ConnectMode[2]);
            // The area lists stay as English msgids even under zh-CHS.
            Assert.Equal(10, area.nList.Count);
            Assert.Equal("Static", area.nList[0][0]);
            Assert.Equal("Automatic loop display", area.nList[4][0]);
        }

        [Fact]
        public void DeviceIndexPicksTheChildOfTheTypeRoot()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "settings", "Type.xml"));
            int types = GobalData.nScreen().Controller.Length;

            // The count of types comes from Controller. Index types - 1 is the last valid child,
            // one past it gives null, and a null document gives null.
            Assert.NotNull(GobalData.Get_DeviceFromDeviceIndex(doc, types - 1));
            Assert.Null(GobalData.Get_DeviceFromDeviceIndex(doc, types));
            Assert.Null(GobalData.Get_DeviceFromDeviceIndex(null, 0));
        }

        [Fact]
        public void OnInitXmlReachesTheNativeModuleAndLoadsTheDeviceList()
        {
            // Cleared first, so a non-null device afterwards shows that OnInitXml loaded the list.
            GobalData.g_device_list_xml = null;
            GobalData.OnInitXml(IntPtr.Zero);
            Assert.NotNull(GobalData.Get_DeviceFromDeviceIndex(GobalData.g_device_list_xml, 0));
        }

        // WH 65536 and Wmax 2048 for every type: WH / colour planes / height, unless above Wmax.
        [Theory]
        [InlineData(0, 64, 1024)]
        [InlineData(1, 64, 512)]
        [InlineData(2, 64, 341)]
        [InlineData(0, 16, 2048)]
        public void ScreenInfoLimitsTheWidthByColourAndHeight(int color, int height, int maxWidth)
        {
            // Worked numbers: colour 0 is 1 plane, 65536 / 64 = 1024. Colour 1 is 2 planes, 65536
            // / 2 / 64 = 512. Colour 2 is 3 planes, 21845 / 64 = 341 after integer division. At
            // height 16, 65536 / 16 = 4096 is above 2048, so the width is capped at 2048.
            UseScreen(s => { s.Color = color; s.h = height; });
            // data starts at 1 so the assert can show that the callback wrote 0.
            int w = 0, h = 0, mw = 0, mh = 0, module = 0, data = 1;
            GobalData.stdcall_GetScreenInfo_TW(0, ref w, ref h, ref mw, ref mh, ref module, ref data);
            Assert.Equal(new[] { 128, height, maxWidth, 256, color, 0 }, new[] { w, h, mw, mh, module, data });
        }

        [Fact]
        public void SendDataSplitsTheCommandIntoGroupAndCode()
        {
            var card = new TcpListener(IPAddress.Loopback, 0);
            card.Start();
            // SpinUntil waits up to five seconds for the connection CreateClient opens.
            uint hand = Led5kSDK.CreateClient(Encoding.ASCII.GetBytes("127.0.0.1"), (uint)((IPEndPoint)card.LocalEndpoint).Port, Led5kSDK.bx_5k_card_type.BX_Any, 2, 0, null);
            Assert.True(SpinWait.SpinUntil(card.Pending, 5000));
            using (TcpClient c = card.AcceptTcpClient())
            {
                // The payload is copied to unmanaged memory and freed right after the call.
                IntPtr p = Marshal.AllocHGlobal(3);
                Marshal.Copy(new byte[] { 1, 2, 3 }, 0, p, 3);
                int result = 0;
                // The expected line shows the split. (0x71234 >> 8) & 0xFF is 0x12, which is 18,
                // and 0x71234 & 0xFF is 0x34, which is 52. The 7 above them is dropped.
                int ret = GobalData.stdcall_SendData_TW((int)hand, 0x71234, p, 3, 0, ref result);
                Marshal.FreeHGlobal(p);
                c.ReceiveTimeout = 2000;

                Assert.Equal("SendBuff 18 52 3 010203", new StreamReader(c.GetStream()).ReadLine());
                Assert.Equal(0, ret);
                Assert.Equal(11, result);
            }
            Led5kSDK.Destroy(hand);
            card.Stop();
        }

        // The card answers the firmware read-back: name (5 bytes), version (9), time (20).
        [Theory]
        [InlineData("18041700", 0xFE)]
        [InlineData("18041600", 0xFF)]
        public async Task CreateClientConnectsReadsTheFirmwareAndCloseClientDisconnects(string version, int scanMode)
        {
            var card = new TcpListener(IPAddress.Loopback, 0);
            card.Start();
            UseScreen(s => { s.IP = "127.0.0.1"; s.Port = ((IPEndPoint)card.LocalEndpoint).Port; });
            // CreateClient blocks until the card replies, so it runs on another task while the
            // test answers as the card.
            Task<int> create = Task.Run(() =>
            {
                int len = 0, result = 0, scan = 0;
                int h = GobalData.stdcall_CreateClient_TW(0, 0, 0, ref len, ref result, ref scan);
                Assert.Equal(512, len);
                Assert.Equal(scanMode, scan);
                return h;
            });
            Assert.True(SpinWait.SpinUntil(card.Pending, 5000));
            using (TcpClient c = card.AcceptTcpClient())
            {
                c.ReceiveTimeout = 2000;
                var reader = new StreamReader(c.GetStream());
                Assert.Equal("CON_CheckCurrentFirmware", reader.ReadLine());
                // The reply is a 5-character name, then the 8-digit version with a NUL (9 bytes),
                // then 40 hex zeros (20 bytes of time). The two versions in the data give
                // different scan results.
                new StreamWriter(c.GetStream()) { AutoFlush = true }.WriteLine(Hex("NAME0" + version + "\0") + new string('0', 40));
                int hand = await create;

                Assert.NotEqual(0, hand);
                Assert.Equal(0, GobalData.stdcall_CloseClient_TW(0, hand, 0));
                // A null line means the connection was closed after CloseClient.
                Assert.Null(reader.ReadLine());
            }
            card.Stop();
        }

        [Theory]
        [InlineData(2)] // network, nothing listening
        [InlineData(1)] // GPRS, server not running
        public void CreateClientGivesZeroWithoutACard(int sendMode)
        {
            // Starting and stopping a listener gives a port that nothing listens on.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            UseScreen(s => { s.SendMode = sendMode; s.Port = port; s.GprsID = "G1"; });
            int len = 0, result = 0, scan = 0;

            // With no card, CreateClient is expected to give handle 0 and scan 0xFF. CloseClient
            // for screen 5 gives 1.
            Assert.Equal(0, GobalData.stdcall_CreateClient_TW(0, 0, 0, ref len, ref result, ref scan));
            Assert.Equal(0xFF, scan);
            Assert.Equal(1, GobalData.stdcall_CloseClient_TW(5, 0, 0)); // no such screen
        }

        [Fact]
        public void AttributeReadersWriteTheirDefaultBack()
        {
            XmlElement e = new XmlDocument().CreateElement("device");
            e.SetAttribute("Present", "5");

            // When an attribute is missing, its reader returns the default and writes it onto the
            // element. The Boolean is stored as "True", and the element's existing values are
            // kept.
            Assert.Equal(5, GobalData.GetXMLAttributeValue(e, "Present", 7));
            Assert.Equal(7, GobalData.GetXMLAttributeValue(e, "Width", 7));
            Assert.True(GobalData.GetXMLAttributeValue(e, "On", true));
            Assert.Equal("x", GobalData.GetXMLAttributeValue(e, "Name", "x"));
            Assert.Equal(new[] { "5", "7", "True", "x" }, new[] { "Present", "Width", "On", "Name" }.Select(e.GetAttribute));
            // The node reader also returns the default, but it adds no child element.
            Assert.Equal(3, GobalData.GetXMLNodeValue(e, "missing", 3));
            Assert.False(e.HasChildNodes);
        }

        [Theory]
        [InlineData(0, 0, 2)]
        [InlineData(1, 0, 2)]
        [InlineData(2, 0, 0)]
        [InlineData(2, 0xFF, 2)]
        [InlineData(3, 0, 2)]
        public void ModuleTypeIsBlackOnlyForRealColourWithADisplayMode(int color, int displayMode, int module)
        {
            // Only colour 2 with display mode 0 gives module 0. The other rows in the data give 2.
            Assert.Equal(module, GobalData.Get_XSer_ModuleType(color, displayMode));
        }
    }
}
