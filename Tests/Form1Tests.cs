/*
 * Drives Form1 the way the program starts it, with no window shown. The constructor writes a temp
 * program file of two screens and points settings/read.xml at it. A loopback TcpListener stands in
 * for Screen1's card. Then the form is built and Form1_Load is run by reflection. The helpers
 * reach private fields and handlers by name. Answering and Answer close the modal Mono dialogs
 * that a handler opens, using a UI timer that ticks while the handler blocks. The tests compare
 * the saved file with the tree after adding, deleting, checking, sending, saving as and switching
 * language. Dispose restores every global and file the constructor changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using OBMEVAN.info.xml;
using YBLedAsynColorCard.Language;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// Form1 started the way Program.Main starts it, on a temp program file that settings/read.xml
    /// points at: Screen1 (Program1 [Fonts1], Program3 [Fonts1], Dynamic1), then Hall (ID 5).
    /// Screen1's card is a loopback listener.
    /// </summary>
    [Collection("GobalData")]
    public class Form1Tests : IDisposable
    {
        readonly string readXml = Path.Combine(Application.StartupPath, "settings", "read.xml");
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// read.xml, Hand.SaveSFile and the language globals are touched.
        /// </summary>
        readonly string savedRead, savedSave = Hand.SaveSFile, savedLanguage = GobalData.CurrentLanguage, path = Path.GetTempFileName();
        readonly LanguageTypeEnum savedType = GobalData.languageTypeEnum;
        readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Port 0 lets the system pick a free port, which is read from LocalEndpoint only after
        /// Start.
        /// </summary>
        readonly TcpListener card = new TcpListener(IPAddress.Loopback, 0);
        readonly Form1 form;

        public Form1Tests()
        {
            card.Start();
            string add = Path.Combine(Application.StartupPath, "settings", "Add.xml");
            Screen file = Helper.Load(add);
            file.Items[0].Port = ((IPEndPoint)card.LocalEndpoint).Port;
            ScreenProgramType p3 = Helper.Load(add).Items[0].Items[0];
            p3.ProgramID = 3;
            p3.name = "Program3";
            // Program3's zone is given y 16 and height 16 on a 32-row screen, and a width of 64.
            // The preview test expects Rectangle(0, 16, 64, 16) from this.
            p3.Items[0].AreaY = p3.Items[0].AreaHeight = 16;
            p3.Items[0].AreaWidth = 64;
            file.Items[0].Items.Add(p3);
            // Hall is a third load of the template, so it gets Screen1's programs and dynamic
            // zone. Its ID is 5, but it is the second screen.
            file.Items.Add(Helper.Load(add).Items[0]);
            file.Items[1].ScreenID = 5;
            file.Items[1].ScreenName = "Hall";
            Helper.SaveToFile(file, path);
            savedRead = File.ReadAllText(readXml);
            var doc = new XmlDocument();
            doc.Load(readXml);
            // Body gets the temp path, and Form1 then finds the test screens there.
            doc.SelectSingleNode("/Screenfile/Body").InnerText = path;
            doc.Save(readXml);
            GobalData.languageTypeEnum = LanguageTypeEnum.English;
            form = new Form1();
            // Load runs when the form is shown; it stays hidden here, so the tree gets its window
            // first (Mono raises AfterSelect only then).
            Tree.Handle.ToString();
            // Form1_Load is called by reflection because the form is never shown.
            Click("Form1_Load");
        }

        public void Dispose()
        {
            form.Dispose();
            Get<FPreview>("previewForm").Dispose();
            card.Stop();
            File.WriteAllText(readXml, savedRead);
            Hand.SaveSFile = savedSave;
            GobalData.languageTypeEnum = savedType;
            GobalData.CurrentLanguage = savedLanguage;
            Thread.CurrentThread.CurrentUICulture = savedCulture;
            File.Delete(path);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        T Get<T>(string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Invoke wraps any exception the method throws in a TargetInvocationException.
        /// </summary>
        void Call(string method, params object[] args) =>
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Looks the msgid up in GobalData.allcatalog, so expected texts follow the current
        /// language.
        /// </summary>
        static string T(string msgid) => GobalData.allcatalog.GetString(msgid);

        /// <summary>
        /// Passes a null sender and EventArgs.Empty, which is enough for handlers that read
        /// neither.
        /// </summary>
        void Click(string handler) => Call(handler, null, EventArgs.Empty);

        TreeView Tree => Get<TreeView>("treeView1");

        /// <summary>
        /// The first index picks a root node, and each further index descends one level. For
        /// example, {0, 1, 0} is Screen1, then Program3, then its Fonts1.
        /// </summary>
        TreeNode Node(int[] at) => at.Skip(1).Aggregate(Tree.Nodes[at[0]], (n, i) => n.Nodes[i]);

        /// <summary>
        /// Setting SelectedNode raises AfterSelect, so this runs the form's selection handling. It
        /// gives back the node.
        /// </summary>
        TreeNode Select(params int[] at) => Tree.SelectedNode = Node(at);

        /// <summary>
        /// Read from disk on each use, so assertions see what was saved, not the in-memory buffer.
        /// </summary>
        ScreenType Screen1 => Helper.Load(path).Items[0];

        // Screen1 in the saved file, and in the tree: "Program1[Fonts1] Program3[Fonts1] Dynamic1".
        string Saved()
        {
            ScreenType s = Screen1;
            return string.Join(" ", s.Items.Select(p => p.name + "[" + string.Join(",", p.Items.Select(z => z.name)) + "]").Concat(s.DynamicAreas.Select(d => d.name)));
        }

        /// <summary>
        /// Nodes named "Area" are dynamic zones. OrderBy is stable and puts false before true, so
        /// the programs keep their order and the zones come last, as in Saved.
        /// </summary>
        string Shown() => string.Join(" ", Tree.Nodes[0].Nodes.Cast<TreeNode>().OrderBy(n => n.Name == "Area")
            .Select(n => n.Name == "Area" ? n.Text : n.Text + "[" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(z => z.Text)) + "]"));

        // Runs the handler, passing each form of that Mono type it shows to answer.
        static void Answering(string formType, Action<Form> answer, Action handler)
        {
            // A Forms timer ticks on the UI thread. The modal dialog's message loop keeps pumping
            // while handler() is blocked, so every 50 ms the tick can find and answer the open
            // dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies OpenForms first, because answering a form closes it and changes
                // that collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == formType).ToList())
                    answer(f);
            };
            timer.Start();
            handler();
            timer.Dispose();
        }

        // Runs the handler, answering each message box it shows; gives their texts.
        List<string> Answer(DialogResult answer, Action handler)
        {
            var texts = new List<string>();
            Answering("MessageBoxForm", f =>
            {
                texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                // Setting DialogResult on a form shown modally closes it with that result.
                f.DialogResult = answer;
            }, handler);
            return texts;
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children, which gives the order the
        /// Load test lists.
        /// </summary>
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        [Fact]
        public void LoadBuildsTheTreeWithItsImagesAndSelectsTheFirstScreen()
        {
            // Each entry is Text/Name/ImageIndex/StateImageIndex. A zone has state image -1, with
            // no check box. A dynamic zone is named "Area". State 4 is the checked picture, as the
            // state-image test shows.
            string[] screen = { "Program1/1/1/4", "Fonts1/1/2/-1", "Dynamic1/Area/3/4" };
            Assert.Equal(new[] { "Screen1/1/0/4", screen[0], screen[1], "Program3/3/1/4", screen[1], screen[2], "Hall/5/0/4" }.Concat(screen),
                All(Tree.Nodes).Select(n => n.Text + "/" + n.Name + "/" + n.ImageIndex + "/" + n.StateImageIndex));
            Assert.Same(Tree.Nodes[0], Tree.SelectedNode);
        }

        [Theory]
        [InlineData(new[] { 0 }, 0, 128)]         // a screen shows its first program
        [InlineData(new[] { 0, 1 }, 16, 64)]      // a program shows its own zones
        [InlineData(new[] { 0, 1, 0 }, 16, 64)]   // so does one of its zones
        public void PreviewShowsTheDynamicZoneAndOneProgramsZones(int[] at, int y, int width)
        {
            // The preview must hold the full-size dynamic zone "Area1" and one program's zone "1".
            // A screen node shows Program1 at 0,0 and 128 wide, and Program3 or its zone shows 16
            // rows down and 64 wide.
            Select(at);
            FPreview frm = Get<FPreview>("previewForm");
            Assert.Equal(new[] { "Area1", "1" }, frm.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(new Rectangle(0, 0, 128, 32), frm.Controls["Area1"].Bounds);
            Assert.Equal(new Rectangle(0, y, width, 32 - y), frm.Controls["1"].Bounds);
        }

        [Theory]
        [InlineData("toolStripButton4_Click", new[] { 0, 1, 0 }, "Program1[Fonts1] Program3[Fonts1] Program2[] Dynamic1", "Program2")]
        [InlineData("toolStripButton5_Click", new[] { 0, 1, 0 }, "Program1[Fonts1] Program3[Fonts1,Fonts2] Dynamic1", "Fonts2")]
        [InlineData("toolStripButton6_Click", new[] { 0, 0 }, "Program1[Fonts1] Program3[Fonts1] Dynamic1 Dynamic2", "Dynamic2")]
        public void AddTakesTheSmallestFreeIdSavesAndSelectsTheNewNode(string handler, int[] at, string expected, string added)
        {
            Select(at);
            // The new item gets the smallest unused number. Program1 and Program3 exist, so the
            // new program is Program2. Program3 already has Fonts1, so its new zone is Fonts2.
            Click(handler);
            Assert.Equal(expected, Saved());
            Assert.Equal(expected, Shown());
            Assert.Equal(added, Tree.SelectedNode.Text);
        }

        [Theory]
        [InlineData(new[] { 0, 0, 0 }, "Program1[] Program3[Fonts1] Dynamic1")]
        [InlineData(new[] { 0, 1 }, "Program1[Fonts1] Dynamic1")]
        [InlineData(new[] { 0, 2 }, "Program1[Fonts1] Program3[Fonts1]")]
        public void DeleteRemovesTheItemFromTheFileAndTheTree(int[] at, string expected)
        {
            Select(at);
            // Deleting an ordinary item must show no message box. The No answer is only there if
            // one appears.
            Assert.Empty(Answer(DialogResult.No, () => Click("toolStripButton8_Click")));
            Assert.Equal(expected, Saved());
            Assert.Equal(expected, Shown());
        }

        [Fact]
        public void DeletingTheLastProgramOnlyEmptiesItAfterYes()
        {
            Select(0, 1);
            // After Program3 is deleted, Program1 is the only program left. Deleting it asks
            // first, and Yes empties its zones but keeps its node in the tree.
            Click("toolStripButton8_Click");
            TreeNode last = Select(0, 0);
            Assert.Equal(new[] { T("Display at least one program, whether to empty the program information?") },
                Answer(DialogResult.Yes, () => Click("toolStripButton8_Click")));
            Assert.Equal("Program1[] Dynamic1", Saved());
            Assert.Same(Tree, last.TreeView);
            Assert.Empty(last.Nodes);
        }

        [Theory]
        [InlineData(new[] { 1 })]
        [InlineData(new[] { 1, 0 })]
        [InlineData(new[] { 1, 0, 0 })]
        public void UseResolvesAnyNodeToItsScreen(int[] at)
        {
            // Screen1 is chosen first, so the second call has to change index_screen. Any node
            // under Hall must give index 1, its position, not its ID 5.
            form.SetCurrentScreen(Tree.Nodes[0]);
            form.SetCurrentScreen(Node(at));
            Assert.Equal(1, GobalData.index_screen);
            Assert.Equal("Hall", GobalData.index_screen_name);
        }

        [Theory]
        [InlineData(0, 0, false, 0)]     // Program1's zone and the dynamic zone overlap
        [InlineData(0, 64, false, 1)]    // Program3 checked too: its zone only touches the dynamic zone
        [InlineData(1, 0, true, 0)]      // DisplayMode 1: dynamic zones are not tested
        [InlineData(0, 128, true, 0)]    // touching edges do not overlap
        public void SendRefusesOverlappingZonesOtherwiseSendsToTheCard(int displayMode, int dynamicX, bool sent, int program3Checked)
        {
            // Selecting the screen makes GobalData.ScreenBuffer current. The edits below change
            // only that buffer, not the file. Worked case: the dynamic zone is 128 wide. At x 64
            // it starts where Program3's 64-wide zone ends, so only Program1 overlaps. At x 128 it
            // starts at Program1's right edge, so nothing overlaps.
            Select(0);
            ScreenType st = GobalData.ScreenBuffer.Items[0];
            st.DisplayMode = displayMode;
            st.DynamicAreas[0].AreaX = dynamicX;
            st.Items[1].is_checked = program3Checked;
            List<string> shown = Answer(DialogResult.OK, () => Click("toolStripButton15_Click"));
            // Pending is true only if the form opened a connection to the listener.
            Assert.Equal(sent, card.Pending());
            if (!sent)
            {
                // SendF and SendD name only the programs that overlap, and send nothing.
                Assert.Equal(new[] { "Program1" + T("Regional overlap") }, shown);
                // toolStripButton16 must show the same overlap messages and also connect to
                // nothing.
                Assert.Equal(shown, Answer(DialogResult.OK, () => Click("toolStripButton16_Click")));
                Assert.False(card.Pending());
                return;
            }
            Assert.Empty(shown);
            Assert.Equal("Screen1" + T("The program was successfully sent!"), form.StatusLabel);
            using (TcpClient c = card.AcceptTcpClient())
            {
                // The timeout makes ReadLine fail after two seconds instead of waiting forever if
                // the form sends nothing.
                c.ReceiveTimeout = 2000;
                Assert.StartsWith("OFS_SendFileData 1 50303030 ", new StreamReader(c.GetStream()).ReadLine());
            }
        }

        // Clicks the node's state image (the check picture left of its image).
        void ClickState(TreeNode n)
        {
            // Scans the node's row from x 0 up to the left edge of its bounds, 2 pixels below its
            // top. It takes the first point HitTest reports as the state image. First throws
            // InvalidOperationException if there is no such point.
            Point p = Enumerable.Range(0, n.Bounds.Left).Select(x => new Point(x, n.Bounds.Top + 2))
                .First(at => Tree.HitTest(at).Location == TreeViewHitTestLocations.StateImage);
            Call("treeView1_MouseClick", Tree, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        // Saved ScreenCheck and is_checked of Program1, Program3, Dynamic1; then their state images.
        string Checks()
        {
            // The order is ScreenCheck, then is_checked for Program1, Program3 and Dynamic1, then
            // the screen's state image and each child's.
            ScreenType s = Screen1;
            TreeNode n = Tree.Nodes[0];
            return string.Join(" ", new[] { s.ScreenCheck, s.Items[0].is_checked, s.Items[1].is_checked, s.DynamicAreas[0].is_checked, n.StateImageIndex }
                .Concat(n.Nodes.Cast<TreeNode>().Select(c => c.StateImageIndex)));
        }

        [Fact]
        public void StateImageClicksCheckAndUncheckAndSave()
        {
            TreeNode screen = Tree.Nodes[0];
            ClickState(screen);
            // Everything starts checked, with state 4. One click on the screen sets every flag to
            // 0 and every picture to 5.
            Assert.Equal("0 0 0 0 5 5 5 5", Checks());
            ClickState(screen.Nodes[1]);   // checking a program checks its screen
            Assert.Equal("1 0 1 0 4 5 4 5", Checks());
            ClickState(screen.Nodes[1]);   // unchecking the last checked one unchecks the screen
            Assert.Equal("0 0 0 0 5 5 5 5", Checks());
            ClickState(screen);
            // A second click on the screen checks it and all of its items again.
            Assert.Equal("1 1 1 1 4 4 4 4", Checks());
        }

        [Theory]
        [InlineData("timer1_Tick")]              // a GPRS card came online or went offline
        [InlineData("toolStripButton1_Click")]   // New program file
        public void RebuildingTheTreeSelectsTheScreenSoResizeDeleteAndLanguageWork(string handler)
        {
            // The handlers may rewrite Screen.xml and change Server.list_num, so both are saved
            // here and restored in finally.
            string screenXml = Path.Combine(Application.StartupPath, "ScreenPrograms", "Screen.xml"), saved = File.ReadAllText(screenXml);
            int listNum = Server.list_num;
            try
            {
                // A zone is selected first, so the assert shows the rebuild moved the selection
                // back to the screen root.
                Select(0, 1, 0);
                Server.list_num = -1;
                Answer(DialogResult.OK, () => Click(handler));
                Assert.Same(Tree.Nodes[0], Tree.SelectedNode);

                // The steps below pass if none of them throws with the rebuilt tree's selection.
                typeof(Form1).GetField("formShown", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1);
                Click("Form1_SizeChanged");
                Click("toolStripButton8_Click");
                Call("LanguageMenuItem_Click", Get<ToolStripMenuItem>("japaneseToolStripMenuItem"), EventArgs.Empty);
                Call("LanguageMenuItem_Click", Get<ToolStripMenuItem>("englishToolStripMenuItem"), EventArgs.Empty);
            }
            finally
            {
                File.WriteAllText(screenXml, saved);
                Server.list_num = listNum;
            }
        }

        [Fact]
        public void SaveAsTwiceIntoTheSameFolderCopiesTheZoneFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), text = Path.GetTempFileName();
            File.WriteAllText(text, "Hello");
            // Adds an in-memory file entry to Program1's Fonts1 zone, pointing at a temp file that
            // holds "Hello".
            GobalData.ScreenBuffer.Items[0].Items[0].Items[0].Items.Add(new ScreenProgramAreaFileType { file = text });
            try
            {
                // Mono's folder dialog: its form's owner is the dialog; choose dir and OK.
                Action saveAs = () => Answering("DialogForm", f =>
                {
                    // Mono's folder dialog form keeps the FolderBrowserDialog in its owner field.
                    // The chosen path is written into the dialog's selectedPath field before OK.
                    object dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, dir);
                    f.DialogResult = DialogResult.OK;
                }, () => Click("toolStripButton3_Click"));
                saveAs();
                // The second save-as runs when the entry already points at the copy in dir. The
                // copy must still hold "Hello".
                saveAs();   // the zone's file is already the copy there
                string copy = dir + "\\ONBON_Screen\\Screen1\\Program1\\Fonts1\\" + Path.GetFileName(text);
                Assert.Equal("Hello", File.ReadAllText(copy));
                // The saved screen.xml must point the entry at the copy, not at the temp file.
                Assert.Equal(copy, Helper.Load(dir + "\\ONBON_Screen\\screen.xml").Items[0].Items[0].Items[0].Items[0].file);
            }
            finally
            {
                File.Delete(text);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LanguageMenuRelabelsTheFormAndBack()
        {
            // Reads a toolbar button's label, a menu label and GobalData.CurrentLanguage together,
            // so one assert checks all three after each switch.
            Func<string[]> labels = () => new[] { Get<ToolStripButton>("toolStripButton4").Text, Get<ToolStripMenuItem>("FileToolStripMenuItem").Text, GobalData.CurrentLanguage };
            Call("LanguageMenuItem_Click", Get<ToolStripMenuItem>("japaneseToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal(new[] { "番組", "ファイル", "ja" }, labels());
            Call("LanguageMenuItem_Click", Get<ToolStripMenuItem>("englishToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal(new[] { "Program", "File", "en" }, labels());
        }
    }
}
