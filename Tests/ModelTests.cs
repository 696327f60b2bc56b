/*
 * Tests the program-file model and its helpers. A Screen tree saved with Helper.SaveToFile must
 * read back through GroupNodeHelper into the same tree of nodes, and Clone must copy a node
 * deeply. Further tests cover the key generator, the WinForms tree search in FindTreeNode, and the
 * binary writers in DATA. Tests that touch disk use temp paths and delete them in finally blocks
 * or at the end. Crc16 is a local reference checksum used to verify the CRC bytes DATA writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBMEVAN.info.mode;
using OBMEVAN.info.xml;
using Xunit;

namespace OBMEVAN.Tests
{
    public class ModelTests
    {
        static Screen SampleFile()
        {
            // One screen holding one program with one font area, plus one dynamic area: the
            // smallest tree that reaches every level the reader builds.
            var area = new ScreenProgramAreaFont { name = "zone", AreaID = 1, Items = new List<ScreenProgramAreaFileType>() };
            var program = new ScreenProgramType { name = "P1", ProgramID = 1, Items = new List<ScreenProgramAreaFont> { area } };
            var screen = new ScreenType { ScreenName = "S1", ScreenID = 1, IP = "127.0.0.1", Port = 5005 };
            screen.Items.Add(program);
            screen.DynamicAreas.Add(new ScreenProgramAreaDynamic { AreaID = "Area", Area = 1 });
            var file = new Screen();
            file.Items.Add(screen);
            return file;
        }

        [Fact]
        public void SavedProgramFileReadsBackAsTheSameTree()
        {
            string path = Path.GetTempFileName();
            try
            {
                Helper.SaveToFile(SampleFile(), path);
                // Single asserts that the reader returns exactly one root for the file.
                AbstractTreeNode root = new GroupNodeHelper().ReadFromFile(path).Single();

                var screen = (ScreenNode)root.Children.Single();
                // The reader must link each child back to its parent, not just list it.
                Assert.Same(root, screen.Parent);
                Assert.Equal("S1", screen.DisplayName);
                Assert.Equal("127.0.0.1", ((ScreenType)screen.DataType).IP);
                Assert.Equal("Area", ((ScreenType)screen.DataType).DynamicAreas.Single().AreaID);
                AbstractTreeNode program = screen.Children.Single();
                Assert.Equal("P1", program.DisplayName);
                Assert.Equal("zone", program.Children.Single().DisplayName);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void EmptyProgramFileGivesARootWithNoScreens()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Creates or opens the file in append mode and writes nothing, leaving a file with
                // no screens in it.
                using (new StreamWriter(path, true, System.Text.Encoding.Unicode)) { }
                Assert.Empty(new GroupNodeHelper().ReadFromFile(path).Single().Children);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CloneCopiesTheNodeDeeply()
        {
            var screen = new ScreenNode();
            var program = new ScreenProgramNode();
            screen.AddChildNode(program);
            // A view that listens to the node is not copied with it.
            var view = new TreeView();
            screen.PropertyChanged += (s, e) => view.Text = e.PropertyName;

            // Changing the copy's data must leave the original's default display name intact,
            // which shows the data object was copied and not shared.
            var copy = (ScreenNode)screen.Clone();
            ((ScreenType)copy.DataType).ScreenName = "changed";

            Assert.Equal("屏幕1", screen.DisplayName);
            Assert.Equal(program.DisplayName, copy.Children.Single().DisplayName);
            // The child nodes are distinct objects with equal display names, so children are
            // copied rather than shared.
            Assert.NotSame(screen.Children.Single(), copy.Children.Single());
        }

        [Fact]
        public void GuidTo16StringIsHex()
        {
            // Accepts 1 to 16 lowercase hex digits, so a short value with no leading zeros also
            // passes.
            Assert.Matches("^[0-9a-f]{1,16}$", Classkey.GuidTo16String());
        }

        [Fact]
        public void FindTreeNodeSearchesParentsBeforeChildrenFromTheStart()
        {
            var tree = new TreeView();
            TreeNode a = tree.Nodes.Add("A"), d = tree.Nodes.Add("D");
            // Tree: A with children B and C, then D at the root.
            TreeNode b = a.Nodes.Add("B"), c = a.Nodes.Add("C");
            var seen = new List<string>();
            YBValidTreeNodeDelegate record = n => { seen.Add(n.Text); return false; };

            // Starting at B, the search visits the nodes after it in depth-first order, C then D.
            // It returns false because the predicate never matches.
            Assert.False(new FindTreeNode(tree).FindNextNode(b, record));
            Assert.Equal(new[] { "C", "D" }, seen);

            seen.Clear();
            new FindTreeNode(tree).FindPrevNode(record);
            // With no start node, the backward search visits D, then A, then A's children in
            // reverse, C and B, so each parent comes before its children.
            Assert.Equal(new[] { "D", "A", "C", "B" }, seen);

            Assert.True(new FindTreeNode(tree).FindNextNode(n => n.Text == "C"));

            // "Find next" again on the same finder goes on from the node it found.
            var finder = new FindTreeNode(tree);
            TreeNode found = null;
            // Stores each visited node in found and accepts only nodes without children, so found
            // ends up holding the match.
            YBValidTreeNodeDelegate leaf = n => (found = n).Nodes.Count == 0;
            // From A, the first leaf is B. Passing found back in continues from B to C instead of
            // restarting.
            Assert.True(finder.FindNextNode(a, leaf));
            Assert.Same(b, found);
            Assert.True(finder.FindNextNode(found, leaf));
            Assert.Same(c, found);
        }

        static int Crc16(byte[] data, int start, int count)
        {
            // Reflected polynomial 0xA001 with initial value 0 and no final XOR, which is the
            // CRC-16/ARC variant, over count bytes from start.
            int crc = 0;
            for (int i = start; i < start + count; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) == 1 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }

        static DATA.FontData Font()
        {
            return new DATA.FontData { FontName = new byte[4] { 65, 66, 0, 0 }, FontLen = 10, FontReserved = new byte[10] };
        }

        static DATA.FirmWare Firmware()
        {
            return new DATA.FirmWare { RELType = 1, RELLen = 3, Reserved = new byte[10] };
        }

        [Fact]
        public void ConfFilesCarryLeadBytesLengthAndCrcOfTheBody()
        {
            // Each case pairs a writer's output with its expected body length.
            var cases = new[]
            {
                Tuple.Create(DATA.SaveConf(new List<DATA.FontData> { Font() }, new List<DATA.FirmWare> { Firmware() }), 114),
                Tuple.Create(DATA.SaveConf_Font(new List<DATA.FontData> { Font() }), 94),
                Tuple.Create(DATA.SaveConf_FirmWare(new List<DATA.FirmWare> { Firmware() }), 84),
            };
            foreach (var c in cases)
            {
                byte[] file = c.Item1;
                int body = c.Item2;
                // The expected layout is two lead bytes 00 80, an Int32 holding the body length
                // plus 2, the body from offset 6, and then a UInt16 CRC of the body. For example,
                // the font case with body 94 gives a length field of 96, the CRC at offset 100,
                // and a total of 102 bytes.
                Assert.Equal(new byte[] { 0x00, 0x80 }, file.Take(2));
                Assert.Equal(body + 2, BitConverter.ToInt32(file, 2));
                Assert.Equal(Crc16(file, 6, body), BitConverter.ToUInt16(file, 6 + body));
                Assert.Equal(6 + body + 2, file.Length);   // the CRC takes two bytes
            }
            Assert.Equal(1, DATA.SaveConf_Font(new List<DATA.FontData> { Font() })[6 + 61]);
        }

        [Fact]
        public void FontAndFirmwareDataFiles()
        {
            var font = new DATA.ZK_font
            {
                pZK_FontData = new DATA.ZK_FontData { FontType = 1, FontName = new byte[4], FontLen = 3 },
                pFontData = new byte[] { 7, 8, 9 },
            };
            // The same font is written twice. Each record takes 16 bytes: its data at offsets 11
            // to 13 and a CRC of its first 14 bytes at offset 14. The second record's data
            // therefore starts at 27.
            byte[] fonts = DATA.SaveFont(new List<DATA.ZK_font> { font, font });
            Assert.Equal(new byte[] { 7, 8, 9 }, fonts.Skip(11).Take(3));
            Assert.Equal(Crc16(fonts, 0, 14), BitConverter.ToUInt16(fonts, 14));
            Assert.Equal(new byte[] { 7, 8, 9 }, fonts.Skip(16 + 11).Take(3));

            // Firmware parts are concatenated in list order with nothing added.
            Assert.Equal(new byte[] { 1, 2, 3 }, DATA.SaveFirmWare(new List<byte[]> { new byte[] { 1 }, new byte[] { 2, 3 } }));
        }

        [Fact]
        public void DeleteFolderEmptiesButKeepsTheFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "a.bin"), "x");
            File.WriteAllText(Path.Combine(dir, "b.bin"), "y");
            // A read-only file checks that DeleteFolder removes files with that attribute as well.
            File.SetAttributes(Path.Combine(dir, "b.bin"), FileAttributes.ReadOnly);

            DATA.DeleteFolder(dir);

            Assert.True(Directory.Exists(dir));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            // Directory.Delete without recursion succeeds only on an empty folder, so this line
            // also confirms the folder was emptied.
            Directory.Delete(dir);
        }
    }
}
