/*
 * Drives the WinForms editor panels against a real program file and the shared
 * GobalData.ScreenBuffer, reaching their private controls and handlers through reflection. Most
 * tests change a control and then check the same value twice: once in Buffer (memory) and once in
 * Saved, a fresh load of the file, so both the in-memory update and the save are covered. The
 * constructor rewrites the application's settings/read.xml, and Dispose restores its text,
 * Hand.SaveSFile and the UI culture, then deletes the temp folder. The Collection attribute keeps
 * these tests from running in parallel with other tests in the "ProgramFile" collection that share
 * that file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using OBMEVAN.info.mode;
using OBMEVAN.info.xml;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// The editor panels on a temp program file made from settings/Add.xml and loaded through
    /// settings/read.xml the way Form1 loads it; the tree nodes are built as Form1.RebuildTree builds them.
    /// </summary>
    [Collection("ProgramFile")]
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// The application's own settings file, edited in place. savedRead holds its original text
        /// for Dispose.
        /// </summary>
        readonly string readXml = Path.Combine(Application.StartupPath, "settings", "read.xml");
        /// <summary>
        /// Hand.SaveSFile is captured here and restored in Dispose, so any change made while a test
        /// runs is undone.
        /// </summary>
        readonly string savedRead, savedSave = Hand.SaveSFile, dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentUICulture;
        readonly FPreview frm = new FPreview();
        /// <summary>
        /// Screen, then program, then zone, plus a dynamic-area node under the screen, linked in
        /// the constructor the same way the editor's tree is.
        /// </summary>
        readonly TreeNode screenNode = new TreeNode("Screen1") { Name = "1" }, programNode = new TreeNode("Program1") { Name = "1" },
            zoneNode = new TreeNode("Fonts1") { Name = "1" }, areaNode = new TreeNode("Dynamic1") { Name = "Area" };
        readonly string path;

        public PanelTests()
        {
            // English, so the texts compared below, such as "Move left", match; single tests
            // switch to another culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Directory.CreateDirectory(dir);
            path = Path.Combine(dir, "Screen.xml");
            Screen file = Helper.Load(Path.Combine(Application.StartupPath, "settings", "Add.xml"));
            // Fixing the play window to 10:00 to 12:00 is what makes the 13:00 start in
            // ProgramRefuses... fall after the end.
            file.Items[0].Items[0].TimeON = "10:00:00";
            file.Items[0].Items[0].TimeOFF = "12:00:00";
            Helper.SaveToFile(file, path);
            savedRead = File.ReadAllText(readXml);
            var doc = new XmlDocument();
            doc.Load(readXml);
            // Pointing Body at the temp file makes GobalData.ReadXml load it instead of the
            // configured one.
            doc.SelectSingleNode("/Screenfile/Body").InnerText = path;
            doc.Save(readXml);
            // The buffer is static and shared, so it is emptied and refilled from the freshly read
            // screen nodes for each test.
            GobalData.ScreenBuffer.Items.Clear();
            foreach (ScreenNode node in GobalData.ReadXml().Single().Children)
                GobalData.ScreenBuffer.Items.Add(node.Obj);
            programNode.Nodes.Add(zoneNode);
            screenNode.Nodes.AddRange(new[] { programNode, areaNode });
            // The panels edit these preview controls by name; the zone tests read their Width and
            // Left back.
            frm.Controls.Add(new Panel { Name = "1" });
            frm.Controls.Add(new Panel { Name = "Area1" });
        }

        public void Dispose()
        {
            File.WriteAllText(readXml, savedRead);
            Hand.SaveSFile = savedSave;
            Thread.CurrentThread.CurrentUICulture = savedCulture;
            Directory.Delete(dir, true);
        }

        static T Get<T>(object o, string field)
        {
            // Private instance members only. A misspelled name makes GetField or GetMethod return
            // null, and the call then throws a NullReferenceException.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static string T(string msgid) { return GobalData.allcatalog.GetString(msgid); }

        ScreenType Buffer { get { return GobalData.ScreenBuffer.Items[0]; } }
        /// <summary>
        /// Reloads the file on every access, so it always shows what the panel last wrote.
        /// </summary>
        ScreenType Saved { get { return Helper.Load(path).Items[0]; } }

        [Theory]
        [InlineData(2, "en", "Network communication", "IP Address: 127.0.0.1")]
        [InlineData(4, "en", "4G communication", "Server IP Address: 127.0.0.1")]
        [InlineData(2, "ja", "インターネット通信", "IPアドレス: 127.0.0.1")]
        [InlineData(2, "vi", "Mạng lưới liên lạc", "mặt nạ mạng con: 255.255.255.0")]   // each label on its own field
        public void ScreenSummaryShowsControllerSizeAndTheModesFields(int mode, string culture, string first, string field)
        {
            Buffer.SendMode = mode;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            var panel = new UCscreen();
            panel.UC_Screen(screenNode);

            // The controller label is the controller name indexed by the screen's DeviceType.
            Assert.Equal(GobalData.nScreen().Controller[Buffer.DeviceType], Get<Label>(panel, "labelController").Text);
            Assert.Equal("128*32", Get<Label>(panel, "labelSize").Text);
            Assert.Equal(path, Get<Label>(panel, "labelFile").Text);
            string shown = Get<Label>(panel, "labelMode").Text;
            // The mode name must be the first line of the summary, with the mode's fields
            // following on later lines.
            Assert.StartsWith(first + Environment.NewLine, shown);
            Assert.Contains(field, shown);
        }

        [Fact]
        public void ProgramWeekDaysAreNamedInTheLanguage()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("vi");
            var panel = new UCprogram();
            // Localize applies the catalog to the panel's controls in the current culture, here
            // Vietnamese.
            GNU.Gettext.WinForms.Localizer.Localize(panel, GobalData.allcatalog, new GNU.Gettext.WinForms.ObjectPropertiesStore());
            Assert.Equal(new[] { "Thứ 2.", "Thứ 3", "Thứ 4", "Thứ 5", "Thứ 6", "Thứ 7", "Chủ nhật" },
                new[] { "checkMon", "checkTues", "checkWed", "checkThur", "checkFri", "checkSat", "checkSun" }.Select(n => Get<CheckBox>(panel, n).Text));
        }

        [Fact]
        public void ProgramEditsLandInTheBufferAndTheFile()
        {
            var panel = new UCprogram();
            // The preview is attached before binding, so edits can reach the preview form.
            panel.SetPreview(frm);
            panel.UC_program(programNode);
            var name = Get<TextBox>(panel, "textName");
            Assert.Equal("Program1", name.Text);

            name.Text = "News";
            Get<RadioButton>(panel, "radioTime").Checked = true;
            Get<NumericUpDown>(panel, "numSeconds").Value = 30;
            Get<CheckBox>(panel, "checkWeek").Checked = true;
            Get<CheckBox>(panel, "checkMon").Checked = false;

            foreach (ScreenProgramType p in new[] { Buffer.Items[0], Saved.Items[0] })
            {
                Assert.Equal("News", p.name);
                Assert.Equal(1, p.DisplayType);
                Assert.Equal(30, p.PlayTimes);
                Assert.Equal(1, p.ProgramWeek);
                // 126 is binary 1111110: the low bit is cleared after Monday is unchecked.
                Assert.Equal(126, p.play_week);
            }
            // The tree node's text follows the new name.
            Assert.Equal("News", programNode.Text);
        }

        [Theory]
        [InlineData("textName", "", "The program name must not be empty")]
        [InlineData("dateStart", "2100-01-01", "The start time of the program can not be greater than the end time")]
        [InlineData("timeStart", "13:00:00", "The playing time of the program can not be greater than the end time")]
        public void ProgramRefusesAnEmptyNameAndAStartAfterItsEnd(string field, string value, string msgid)
        {
            var panel = new UCprogram();
            panel.UC_program(programNode);
            Control c = Get<Control>(panel, field);
            // A DateTimePicker is set through Value, parsed with the invariant culture so the date
            // format does not depend on the test culture.
            if (c is DateTimePicker)
                ((DateTimePicker)c).Value = DateTime.Parse(value, CultureInfo.InvariantCulture);
            else
                c.Text = value;

            Assert.Equal(T(msgid), Get<Label>(panel, "labelTips").Text);
            // The name box is put back to the saved name after the refusal.
            Assert.Equal("Program1", Get<TextBox>(panel, "textName").Text);
            foreach (ScreenProgramType p in new[] { Buffer.Items[0], Saved.Items[0] })
                Assert.Equal(new[] { "Program1", "2020/01/01", "10:00:00" }, new[] { p.name, p.YearON, p.TimeON });
        }

        [Fact]
        public void LockReachesTheCardAndAFailedConnectionIsShown()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Points the screen at this listener, which accepts but never answers.
            Buffer.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var panel = new UCprogram();
            panel.UC_program(programNode);
            Call(panel, "buttonLock_Click", null, EventArgs.Empty);
            // Pending proves the click opened a connection before the line is read.
            Assert.True(listener.Pending());
            using (TcpClient card = listener.AcceptTcpClient())
            {
                // Keeps ReadLine from blocking forever if the lock line never comes.
                card.ReceiveTimeout = 2000;
                Assert.Equal("SCREEN_LockProgram 1 1 50303030", new StreamReader(card.GetStream()).ReadLine());
            }
            // The tip is the screen name followed by the success text.
            Assert.Equal("Screen1" + T("Set successfully!"), Get<Label>(panel, "labelTips").Text);

            listener.Stop();
            // With the listener stopped, the connection fails, and the tip adds the invalid-handle
            // error that Led5kTCPTests also expects for handle 0.
            Call(panel, "buttonUnlock_Click", null, EventArgs.Empty);
            Assert.Equal("Screen1" + T("Setup failed!") + T("Invalid handle") + ":21", Get<Label>(panel, "labelTips").Text);
        }

        [Fact]
        public void ProgramPanelEditsADynamicZoneThroughTheZoneEditor()
        {
            var panel = new UCprogram();
            panel.SetPreview(frm);
            // Binding a dynamic-area node makes the program panel hand editing to its embedded
            // zone editor.
            panel.UC_program(areaNode);
            var zone = Get<UCfontarea>(panel, "uCfontarea1");
            Assert.Equal("Dynamic1", Get<TextBox>(zone, "textName").Text);

            Get<NumericUpDown>(zone, "numX").Value = 8;
            Get<ComboBox>(zone, "comboRun").SelectedIndex = 2;

            // X 8 and the third run entry (index 2) land as AreaX 8 and Run 2 both in memory and
            // in the file.
            Assert.Equal(new[] { 8, 2 }, new[] { Buffer.DynamicAreas[0].AreaX, Buffer.DynamicAreas[0].Run });
            Assert.Equal(new[] { 8, 2 }, new[] { Saved.DynamicAreas[0].AreaX, Saved.DynamicAreas[0].Run });
            // The preview control for the area moves to the new X.
            Assert.Equal(8, frm.Controls["Area1"].Left);
        }

        [Fact]
        public void ZoneEditorEditsFieldsAndTextFiles()
        {
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
            File.WriteAllText(a, "first");
            File.WriteAllText(b, "second");
            var panel = new UCfontarea();
            panel.SetPreview(frm);
            panel.UC_fontarea(zoneNode);
            Assert.Equal("Fonts1", Get<TextBox>(panel, "textName").Text);
            Assert.Equal("Move left", Get<ComboBox>(panel, "comboDisplayMode").Items[2]);

            Get<TextBox>(panel, "textName").Text = "Title";
            Get<NumericUpDown>(panel, "numWidth").Value = 40;
            Get<ComboBox>(panel, "comboSoundPerson").SelectedIndex = 3;
            var times = Get<ComboBox>(panel, "comboTimes");
            // The combo starts on the times value saved in the file.
            Assert.Equal("1", times.Text);   // the saved times="1"
            times.SelectedItem = "4";
            Assert.Equal("Title", zoneNode.Text);
            foreach (ScreenProgramAreaFont z in new[] { Buffer.Items[0].Items[0], Saved.Items[0].Items[0] })
                Assert.Equal(new object[] { "Title", 40, 3, 4 }, new object[] { z.name, z.AreaWidth, z.SoundPerson, z.times });
            // The preview control for the zone takes the new width.
            Assert.Equal(40, frm.Controls["1"].Width);

            var list = Get<ListBox>(panel, "listFiles");
            // Casting the array to object passes it as the single argument; without the cast,
            // params would spread its two paths into two arguments.
            Call(panel, "AddFiles", (object)new[] { a, b });
            Call(panel, "button_up_Click", null, EventArgs.Empty);
            // Moving up and then down flips the file order to b, a and back to a, b, and each
            // change is saved.
            Assert.Equal(new[] { b, a }, Saved.Items[0].Items[0].Items.Select(f => f.file));
            Call(panel, "button_down_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { a, b }, Saved.Items[0].Items[0].Items.Select(f => f.file));
            list.SelectedIndex = 0;
            // Deleting the first entry, a, leaves only b in memory, on disk and in the list.
            Call(panel, "button_delete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { b }, Buffer.Items[0].Items[0].Items.Select(f => f.file));
            Assert.Equal(new[] { b }, Saved.Items[0].Items[0].Items.Select(f => f.file));
            // The list shows file names only, not full paths.
            Assert.Equal(new object[] { "b.txt" }, list.Items.Cast<object>());
        }

        [Fact]
        public void AfterBound0NothingIsWrittenAndTheNextBindRefillsTheListsInTheCurrentLanguage()
        {
            var panel = new UCprogram();
            panel.SetPreview(frm);
            panel.UC_program(areaNode);
            var zone = Get<UCfontarea>(panel, "uCfontarea1");

            // With Bound at 0, the panel writes nothing, so clearing the name leaves the buffer
            // untouched.
            panel.Bound = 0;
            Get<TextBox>(zone, "textName").Text = "";
            Assert.Equal("Dynamic1", Buffer.DynamicAreas[0].name);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            panel.UC_program(areaNode);

            Assert.Equal(T("Static"), Get<ComboBox>(zone, "comboDisplayMode").Items[0]);
            // Makes sure the Japanese catalog really translates "Static", otherwise the check
            // above would pass with untranslated items.
            Assert.NotEqual("Static", T("Static"));
            // Rebinding reloads the name from the buffer, so the empty edit made while unbound is
            // gone.
            Assert.Equal("Dynamic1", Get<TextBox>(zone, "textName").Text);
        }
    }
}
