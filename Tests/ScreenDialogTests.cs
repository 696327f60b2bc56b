/*
 * Drives the screen dialogs without showing them: private controls are read and private click
 * handlers are invoked through reflection. Each test then checks what the handler saved to the
 * screen file, left in GobalData, or wrote to the status label. Each test starts with an empty
 * GobalData.ScreenBuffer and index_screen 0, and Hand.SaveSFile points at a temp file that Dispose
 * restores and deletes. Form2's card commands are checked against a loopback TcpListener that
 * records the first line it receives.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using OBMEVAN.info.xml;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, and these tests replace the static
    /// GobalData and Hand state, so they must stay serial.
    /// </summary>
    [Collection("GobalData")]
    public class ScreenDialogTests : IDisposable
    {
        readonly string file = Path.GetTempFileName();
        readonly string savedFile = Hand.SaveSFile;

        public ScreenDialogTests()
        {
            Hand.SaveSFile = file;
            // Every test relies on starting with no screens unless it adds them itself.
            GobalData.ScreenBuffer = new Screen();
            GobalData.index_screen = 0;
        }

        public void Dispose()
        {
            Hand.SaveSFile = savedFile;
            File.Delete(file);
        }

        // A screen as the Add.xml template gives it.
        static ScreenType Template(int id, string name)
        {
            // Reloads Add.xml from the output folder on each call, so every screen returned is a
            // separate object.
            ScreenType st = Screen.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", "Add.xml")).Items[0];
            st.ScreenID = id;
            st.ScreenName = name;
            return st;
        }

        static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, so a renamed designer field fails the
            // test here with a NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            // Passes a null sender; an exception inside the handler surfaces wrapped in a
            // TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static string Status(Form form)
        {
            return Get<ToolStripStatusLabel>(form, "StatusLabel_Tips").Text;
        }

        [Fact]
        public void AddScreenAddsTheTemplateScreenWithTheNextFreeId()
        {
            // IDs 1 and 3 leave a gap: the expected ID 2 shows the lowest unused ID is taken, not
            // max+1, which would be 4.
            GobalData.ScreenBuffer.Items.Add(Template(1, "A"));
            GobalData.ScreenBuffer.Items.Add(Template(3, "C"));
            using (var form = new AddScreen())
            {
                Get<TextBox>(form, "txt_Name").Text = "Hall";
                Get<ComboBox>(form, "cmb_Controller").SelectedIndex = 1;
                Get<ComboBox>(form, "cmb_Mode").SelectedIndex = 0;
                NumericUpDown w = Get<NumericUpDown>(form, "num_W"), h = Get<NumericUpDown>(form, "num_H");
                h.Value = h.Minimum;
                w.Value = w.Minimum;
                Click(form, "btn_OK_Click");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Reads back from disk, so this checks what was saved; Single fails unless exactly
                // one screen is named Hall.
                ScreenType added = Screen.LoadFromFile(file).Items.Single(s => s.ScreenName == "Hall");
                Assert.Equal(2, added.ScreenID);
                Assert.Equal(1, added.DeviceType);
                Assert.Equal(0, added.SendMode);
                Assert.Equal((int)w.Value, added.w);
                Assert.Equal((int)h.Value, added.h);
                // A new screen holds exactly one program, with no zones and no dynamic areas.
                Assert.Equal("Program1", added.Items.Single().name);
                Assert.Empty(added.Items[0].Items);
                Assert.Empty(added.DynamicAreas);
                // The buffer grows from 2 to 3 screens.
                Assert.Equal(3, GobalData.ScreenBuffer.Items.Count);
            }
        }

        [Fact]
        public void AddScreenRefusesAnEmptyName()
        {
            using (var form = new AddScreen())
            {
                // Nothing is typed, so the name box is still empty when OK is clicked.
                Click(form, "btn_OK_Click");
                Assert.Equal(GobalData.allcatalog.GetString("Screen name cannot be empty"), Status(form));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Empty(GobalData.ScreenBuffer.Items);
            }
        }

        /// <summary>
        /// The right password is accepted whatever the flag is; a wrong one keeps the dialog open.
        /// </summary>
        [Theory]
        [InlineData("888", true, DialogResult.OK)]
        [InlineData("888", false, DialogResult.OK)]
        [InlineData("887", false, DialogResult.None)]
        public void FormVerificationAcceptsOnlyThePassword(string password, bool flag, DialogResult expected)
        {
            try
            {
                using (var form = new FormVerification(flag))
                {
                    Get<TextBox>(form, "txt_Password").Text = password;
                    Click(form, "btn_OK_Click");
                    Assert.Equal(expected, form.DialogResult);
                    // The flag reaches Led5kTCP.Client through GobalData.Pwd only when the password is right.
                    Assert.Equal(expected == DialogResult.OK ? flag : true, GobalData.Pwd);
                    // On success the label keeps its untranslated prompt; on failure it shows the
                    // localized error.
                    Assert.Equal(expected == DialogResult.OK ? "Please input a password" : GobalData.allcatalog.GetString("Password error, please retype"),
                        Get<Label>(form, "label1").Text);
                }
            }
            finally
            {
                // Restores Pwd even when an assertion fails, since the wrong-password case expects
                // true and later tests share the static.
                GobalData.Pwd = true;
            }
        }

        [Fact]
        public void Form2EditsTheSelectedScreenAndSavesIt()
        {
            GobalData.ScreenBuffer.Items.Add(Template(1, "A"));
            GobalData.ScreenBuffer.Items.Add(Template(2, "B"));
            GobalData.index_screen = 1;
            using (var form = new Form2())
            {
                Assert.Equal("B", Get<TextBox>(form, "txt_Name").Text);
                Get<TextBox>(form, "txt_Name").Text = "Gate";
                Get<ComboBox>(form, "cmb_Mode").SelectedIndex = 3;
                Get<TextBox>(form, "txt_WiFiIP").Text = "127.0.0.2";
                Get<ComboBox>(form, "cmb_Baud").SelectedIndex = 1;
                // Closing writes the fields back to the selected screen and saves the file.
                Click(form, "btn_Close_Click");
            }
            Screen saved = Screen.LoadFromFile(file);
            Assert.Equal(new[] { "A", "Gate" }, saved.Items.Select(s => s.ScreenName));
            Assert.Equal(3, saved.Items[1].SendMode);
            Assert.Equal("127.0.0.2", saved.Items[1].WiFiIP);
            // Baud index 1 is stored as 2, so Buad is not the raw list index.
            Assert.Equal(2, saved.Items[1].Buad);
            Assert.Equal("Gate", GobalData.ScreenBuffer.Items[1].ScreenName);
        }

        [Theory]
        [InlineData("btn_Write_Click", "OFS_SendScreenData", "Set screen reference successfully!")]
        [InlineData("btn_Read_Click", "CON_ReadScreen", "Screen parameter read back successfully!")]
        [InlineData("btn_IP_Click", "BX5MK_SetIPAddress", "Set successfully!")]
        [InlineData("btn_MAC_Click", "BX5MK_SetMACAddress 30302D31", "Set successfully!")]
        public void Form2CommandsReachTheCardAndShowTheResult(string handler, string command, string result)
        {
            var card = new TcpListener(IPAddress.Loopback, 0);
            card.Start();
            try
            {
                ScreenType st = Template(1, "A");
                st.SendMode = 2;
                st.Net = 1;
                st.IP = "127.0.0.1";
                st.Port = ((IPEndPoint)card.LocalEndpoint).Port;
                GobalData.ScreenBuffer.Items.Add(st);
                // Accepts one connection, keeps the first line, replies 0102, then waits for one
                // more line before closing.
                Task<string> line = Task.Run(() =>
                {
                    using (TcpClient client = card.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream());
                        string first = reader.ReadLine();
                        new StreamWriter(client.GetStream()) { AutoFlush = true }.WriteLine("0102");
                        reader.ReadLine();
                        return first;
                    }
                });
                using (var form = new Form2())
                {
                    // Saved to the screen before the command: the status starts with the new name.
                    Get<TextBox>(form, "txt_Name").Text = "Hall";
                    Get<TextBox>(form, "txt_MAC").Text = "00-1";
                    Click(form, handler);
                    // The IP is stripped so the check does not depend on where the address appears
                    // in the status.
                    Assert.Equal("Hall" + GobalData.allcatalog.GetString(result), Status(form).Replace("127.0.0.1", ""));
                }
                // Fails if no command line arrives within 3 seconds.
                Assert.True(line.Wait(3000));
                Assert.StartsWith(command, line.Result);
            }
            finally
            {
                // Releases the port even when an assertion fails.
                card.Stop();
            }
        }

        [Fact]
        public void Form2ShowsTheFailureWhenNoCardAnswers()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            ScreenType st = Template(1, "A");
            st.Net = 1;
            st.IP = "127.0.0.1";
            st.Port = ((IPEndPoint)free.LocalEndpoint).Port;
            // The port is released before use, so nothing listens there and the connection is
            // refused.
            free.Stop();
            GobalData.ScreenBuffer.Items.Add(st);
            using (var form = new Form2())
            {
                Click(form, "btn_Write_Click");
                // StartsWith, because error details may follow the message.
                Assert.StartsWith("A" + GobalData.allcatalog.GetString("Failed to set screen reference information!"), Status(form));
            }
        }

        [Theory]
        [InlineData(65535)]
        [InlineData(0)]
        public void Form2HoldsTheSizeToTheControllerLimits(int size)
        {
            ScreenType st = Template(1, "A");
            st.w = st.h = size;
            GobalData.ScreenBuffer.Items.Add(st);
            // Limits are indexed by device type, and the area budget by colour as well.
            GobalData.n_nScreen nS = GobalData.nScreen();
            int d = st.DeviceType;
            using (var form = new Form2())
            {
                Click(form, "btn_Close_Click");
            }
            ScreenType saved = Screen.LoadFromFile(file).Items[0];
            // 65535 is clamped to the maximums and 0 is raised to the minimums. The width also
            // stays within the area budget divided by the saved height: for example, a budget of
            // 8192 with h clamped to 32 allows at most 256.
            Assert.Equal(size > 0 ? nS.Hmax[d] : nS.Hmin[d], saved.h);
            Assert.Equal(size > 0 ? Math.Min(nS.Wmax[d], nS.WH_list[st.Color][d] / saved.h) : nS.Wmin[d], saved.w);
        }

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            using (var form = new About())
            {
                // The label must be the product name and version joined by one space.
                Assert.Equal("LedshowZK 1.0.0.0", Get<Label>(form, "lbl_Product").Text);
            }
        }
    }
}
