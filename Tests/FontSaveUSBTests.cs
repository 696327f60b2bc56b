using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// FontSaveUSB with a font file listed in FontFile/Font.xml and a temp folder as the drive.
    /// </summary>
    [Collection("FontFile")]
    public class FontSaveUSBTests : IDisposable
    {
        readonly string fontXml = Path.Combine(Application.StartupPath, "FontFile", "Font.xml");
        readonly string font = Path.Combine(Application.StartupPath, "FontFile", "test16.bin");
        readonly string savedXml, drive = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly byte[] bytes = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
        readonly FontSaveUSB form = new FontSaveUSB();

        public FontSaveUSBTests()
        {
            savedXml = File.ReadAllText(fontXml);
            File.WriteAllText(fontXml, "<Font_file><font><flag>0</flag><file>FontFile\\test16.bin</file><name>E000</name>"
                + "<width>16</width><height>16</height><code>AscII</code></font></Font_file>");
            File.WriteAllBytes(font, bytes);
            Directory.CreateDirectory(drive);
            Call("FontSaveUSB_Load");
        }

        public void Dispose()
        {
            form.Dispose();
            File.WriteAllText(fontXml, savedXml);
            File.Delete(font);
            Directory.Delete(drive, true);
        }

        void Call(string handler) =>
            typeof(FontSaveUSB).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        // Runs the handler and closes the message box it shows (Mono's MessageBoxForm), giving
        // its text.
        string Message(string handler)
        {
            string text = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    timer.Stop();
                    f.Close();
                }
            };
            timer.Start();
            Call(handler);
            timer.Dispose();
            return text;
        }

        [Fact]
        public void SaveWritesConfAndDataIntoOnbonbxOnTheDrive()
        {
            var drives = (ComboBox)typeof(FontSaveUSB).GetField("cmb_directory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            drives.Items.Add(drive);   // a mount point as Mono lists it, with no trailing separator
            drives.SelectedIndex = 0;
            // The user picks the encoding in the grid (Mono formats an unset combo cell as "", not
            // as the NullValue Load gives it).
            ((DataGridView)typeof(FontSaveUSB).GetField("dataGV_Font", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Rows[0].Cells[5].Value = "GB2312";

            Assert.Equal(GobalData.allcatalog.GetString("Save successful"), Message("btn_SaveFont_Click"));
            byte[] conf = File.ReadAllBytes(Path.Combine(drive, "onbonbx", "conf.bin"));
            byte[] data = File.ReadAllBytes(Path.Combine(drive, "onbonbx", "data.bin"));
            Assert.Equal(DATA.SaveConf_Font(DATA.FontDatalist), conf);
            Assert.Equal(DATA.SaveFont(DATA.FontFile), data);
            // conf: 00 80, length, 61 zero bytes, count 1, then the font's record: name, length 114.
            Assert.Equal(1, conf[67]);
            Assert.Equal("E000", Encoding.ASCII.GetString(conf, 68, 4));
            Assert.Equal(bytes.Length + 14, BitConverter.ToInt32(conf, 72));
            // data: type 4, name, length, 16x16 header, the font bytes, then its encoding (GB2312: 1).
            Assert.Equal(new byte[] { 4, (byte)'E', (byte)'0', (byte)'0', (byte)'0' }, data.Take(5));
            Assert.Equal(bytes, data.Skip(11).Take(bytes.Length));
            Assert.Equal(1, data[11 + bytes.Length]);
        }

        [Fact]
        public void SaveWithoutADriveAsksForOne()
        {
            Assert.Equal(GobalData.allcatalog.GetString("Please select usb!"), Message("btn_SaveFont_Click"));
            Assert.False(Directory.Exists(Path.Combine(drive, "onbonbx")));
        }
    }
}
