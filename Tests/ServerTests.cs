/*
 * Runs the server through one SetServer form, invoking its private handlers by reflection and
 * reading its private controls. The constructor backs up settings/Srever.xml. Dispose stops a
 * server that is still running, then restores that file and Server.ServerIP and ServerPort,
 * because editing the form's fields writes through to both.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// The GPRS/4G server through SetServer's buttons, with loopback TcpClients as the cards.
    /// </summary>
    [Collection("Server")]
    public class ServerTests : IDisposable
    {
        readonly string srever = Path.Combine(Application.StartupPath, "settings", "Srever.xml");
        /// <summary>
        /// Captured by field initializers before any test changes the statics.
        /// </summary>
        readonly string savedFile, savedIP = Server.ServerIP;
        readonly uint savedPort = Server.ServerPort;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh form.
        /// </summary>
        readonly SetServer form = new SetServer();

        public ServerTests()
        {
            savedFile = File.ReadAllText(srever);
        }

        public void Dispose()
        {
            // Covers a test that failed while the server was running.
            if (Server.running)
                Click("btn_StopServer_Click");
            form.Dispose();
            File.WriteAllText(srever, savedFile);
            Server.ServerIP = savedIP;
            Server.ServerPort = savedPort;
        }

        T Get<T>(string field) => (T)typeof(SetServer).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        string Click(string handler)
        {
            typeof(SetServer).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Returns the status text so tests can compare each handler's outcome.
            return Get<ToolStripStatusLabel>("StatusLabel_Tips").Text;
        }

        /// <summary>
        /// Returns a port the OS handed out and then released.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ACardOnlineGetsAHandleThatCommandsReachUntilItCloses()
        {
            int port = FreePort();
            Get<NumericUpDown>("num_ServerPort").Value = port;
            Assert.Equal(GobalData.allcatalog.GetString("Set successfully!"), Click("btn_StartServer_Click"));
            Assert.True(Server.running);

            using (var card = new TcpClient("127.0.0.1", port))
            {
                card.ReceiveTimeout = 2000;
                // The card's first line is its ID, under which the server registers it.
                new StreamWriter(card.GetStream()) { AutoFlush = true }.WriteLine("CARD1");
                // Registration is awaited for up to 2 seconds instead of assumed to be immediate.
                Assert.True(SpinWait.SpinUntil(() => Server.ID_list.Contains("CARD1"), 2000));
                uint hand = Server.ref_hand("CARD1");

                Assert.NotEqual(0u, hand);
                Assert.EndsWith(GobalData.allcatalog.GetString("Send the ping command successfully!"), Led5kTCP.Ping(hand));
                // The ping reaches the card as a CON_PING line.
                Assert.Equal("CON_PING", new StreamReader(card.GetStream()).ReadLine());
                Assert.Equal(0u, Server.ref_hand("CARD2"));
            }
            // Disposing the client drops its ID from ID_list.
            Assert.True(SpinWait.SpinUntil(() => Server.ID_list.Count == 0, 2000));
            Assert.Equal(0u, Server.ref_hand("CARD1"));

            Click("btn_StopServer_Click");
            Assert.False(Server.running);
            // After a stop, nothing listens on the port, so connecting throws.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }

        [Fact]
        public void StartFailsWhenThePortIsTaken()
        {
            var taken = new TcpListener(IPAddress.Loopback, 0);
            taken.Start();
            Get<NumericUpDown>("num_ServerPort").Value = ((IPEndPoint)taken.LocalEndpoint).Port;

            // The port is already bound, so the start fails, the server stays off, and the start
            // button stays enabled.
            Assert.Equal(GobalData.allcatalog.GetString("Setup failed!"), Click("btn_StartServer_Click"));
            Assert.False(Server.running);
            Assert.True(Get<Button>("btn_StartServer").Enabled);
            taken.Stop();
        }

        [Fact]
        public void AddressAndPortAreSavedToSreverXml()
        {
            // No button is clicked: changing the controls alone saves both values.
            Get<TextBox>("txt_ServerIP").Text = "localhost";
            Get<NumericUpDown>("num_ServerPort").Value = 9000;

            XDocument saved = XDocument.Load(srever);
            Assert.Equal("localhost", saved.Root.Element("ServerIP").Value);
            Assert.Equal("9000", saved.Root.Element("ServerPort").Value);
            Assert.Equal("localhost", Server.ServerIP);
            Assert.Equal(9000u, Server.ServerPort);
        }
    }
}
