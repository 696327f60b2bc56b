/*
 * Drives the card dialogs' click handlers by reflection against a fake card: a loopback
 * TcpListener whose background thread records every line it receives and answers each CON_Check
 * line with the reply field. The constructor points the saved-screen file and
 * GobalData.ScreenBuffer at a temp directory and one screen aimed at that listener, and Dispose
 * stops the listener and restores both. Each test sets controls, clicks a handler, then checks the
 * status text, the command line the card got (through Sent) and the screen reloaded from the saved
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OBMEVAN.info.xml;
using Xunit;

namespace OBMEVAN.Tests
{
    /// <summary>
    /// The dialogs' buttons against a loopback card: it records the command lines it receives and
    /// answers a read-back with the hex line in reply.
    /// </summary>
    [Collection("GobalData")]
    public class CardDialogTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which the constructor reads back from
        /// LocalEndpoint for the test screen.
        /// </summary>
        readonly TcpListener card = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled on the listener thread and read by Sent on the test thread, so both sides lock
        /// it.
        /// </summary>
        readonly List<string> lines = new List<string>();
        /// <summary>
        /// Empty until a read-back test sets it, so a CON_Check sent by any other test gets an
        /// empty line back.
        /// </summary>
        string reply = "";
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string savedFile = Hand.SaveSFile;
        readonly Screen savedBuffer = GobalData.ScreenBuffer;

        public CardDialogTests()
        {
            card.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves connections one after another. After card.Stop in Dispose, the
                    // blocked AcceptTcpClient throws and the empty catch ends the thread.
                    while (true)
                        using (TcpClient c = card.AcceptTcpClient())
                        {
                            var r = new StreamReader(c.GetStream());
                            var w = new StreamWriter(c.GetStream()) { AutoFlush = true };
                            for (string s; (s = r.ReadLine()) != null;)
                            {
                                lock (lines) lines.Add(s);
                                // Only read-back commands get an answer. Every other command line
                                // is just recorded.
                                if (s.StartsWith("CON_Check")) w.WriteLine(reply);
                            }
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            Directory.CreateDirectory(dir);
            Hand.SaveSFile = Path.Combine(dir, "Screen.xml");
            GobalData.ScreenBuffer = new Screen();
            // SendMode 2 is neither 1 nor 4, so ScreenCommand.Run opens a fresh connection per
            // command through Led5kTCP.Client instead of asking Server for a handle.
            GobalData.ScreenBuffer.Items.Add(new ScreenType { ScreenID = 1, SendMode = 2, Net = 1, IP = "127.0.0.1", Port = ((IPEndPoint)card.LocalEndpoint).Port });
            GobalData.index_screen = 0;
        }

        public void Dispose()
        {
            card.Stop();
            Directory.Delete(dir, true);
            Hand.SaveSFile = savedFile;
            GobalData.ScreenBuffer = savedBuffer;
        }

        /// <summary>
        /// Reads a private instance field by name. A renamed field makes GetField return null, so
        /// the test fails with a NullReferenceException.
        /// </summary>
        static T Get<T>(Form f, string field) => (T)f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static string Click(Form f, string handler)
        {
            // Calls the private handler directly with a null sender, so the handler must not
            // depend on who raised the event.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            return Get<ToolStripStatusLabel>(f, "StatusLabel_Tips").Text;
        }

        /// <summary>
        /// Looks the expected text up in the same catalog the dialogs use, so the asserts hold
        /// whatever language is active.
        /// </summary>
        static string Msg(string msgid) => GobalData.allcatalog.GetString(msgid);

        /// <summary>
        /// ASCII bytes as uppercase hex with no separators: "ABC" gives "414243".
        /// </summary>
        static string Hex(string s) => BitConverter.ToString(Encoding.ASCII.GetBytes(s)).Replace("-", "");

        // Takes the first line the card got for this command, waiting for it: the card reads on
        // its own thread.
        string Sent(string command)
        {
            string line = null;
            // A line matches when it equals the command or starts with it plus a space, so a
            // prefix with arguments, such as in the logo test, also works. The matched line is
            // removed, so the next call for the same command waits for the next one. It fails
            // after 2000 ms with the command as the message.
            Assert.True(SpinWait.SpinUntil(() => { lock (lines) return (line = lines.FirstOrDefault(l => l.StartsWith(command + " ") || l == command)) != null && lines.Remove(line); }, 2000), command);
            return line;
        }

        /// <summary>
        /// Reloads the file the dialog wrote, so the asserts check what was saved rather than the
        /// dialog's memory.
        /// </summary>
        static ScreenType Saved() => Helper.Load(Hand.SaveSFile).Items[0];

        [Fact]
        public void BrightSavesAndSendsTheManualLevelAndTheTimedEntries()
        {
            using (var f = new FormBright())
            {
                Get<TrackBar>(f, "trackBar_Bright").Value = 7;
                Assert.EndsWith(Msg("Send brightness adjustment command successfully!"), Click(f, "btn_SetBright_Click"));
                Assert.Equal("SCREEN_SetBrightness 1 7 -", Sent("SCREEN_SetBrightness"));
                Assert.Equal(7, Saved().Bright);

                // Entry 1 from 00:00 at level 3, entry 2 from 12:30 at level 9.
                Get<RadioButton>(f, "rdo_Timer").Checked = true;
                Get<CheckBox[]>(f, "chk_BTrue")[0].Checked = true;
                Get<NumericUpDown[]>(f, "num_Bright")[0].Value = 3;
                Get<CheckBox[]>(f, "chk_BTrue")[1].Checked = true;
                Get<NumericUpDown[]>(f, "num_BTimeH")[1].Value = 12;
                Get<NumericUpDown[]>(f, "num_BTimeS")[1].Value = 30;
                Get<NumericUpDown[]>(f, "num_Bright")[1].Value = 9;
                Click(f, "btn_SetBright_Click");
                // The list holds 48 two-digit levels: indexes 0 to 24 hold 03 and indexes 25 to 47
                // hold 09. Index 25 is 12:30 counted in half hours (12×2+1).
                Assert.Equal("SCREEN_SetBrightness 2 0 " + string.Concat(Enumerable.Range(0, 48).Select(i => i < 25 ? "03" : "09")), Sent("SCREEN_SetBrightness"));
                ScreenType st = Saved();
                // The dialog saves 12:30 as BTimeH2 12 and BTimeS2 1.
                Assert.Equal(new[] { 1, 1, 1, 12, 1, 9 }, new[] { st.AllBright, st.BTrue1, st.BTrue2, st.BTimeH2, st.BTimeS2, st.Bright2 });
            }
        }

        [Fact]
        public void OnOffSavesAndSendsThePeriodsAndCancels()
        {
            using (var f = new FormONOFF())
            {
                Get<CheckBox[]>(f, "chk_TTrue")[1].Checked = true;
                Get<DateTimePicker[]>(f, "dtp_On")[1].Value = DateTime.Today.AddHours(7).AddMinutes(30);
                Get<DateTimePicker[]>(f, "dtp_Off")[1].Value = DateTime.Today.AddHours(22).AddMinutes(5);
                Assert.EndsWith(Msg("The timing command is sent successfully!"), Click(f, "btn_Set_Click"));
                // Only the second entry is checked, with on 7:30 and off 22:05.
                Assert.Equal("SCREEN_TimeTurnOnOff 1 01073022050000000000000000", Sent("SCREEN_TimeTurnOnOff"));
                ScreenType st = Saved();
                Assert.Equal(new[] { 1, 0, 1, 7, 30, 22, 5 }, new[] { st.ONOFF, st.TTrue1, st.TTrue2, st.TonH2, st.TonM2, st.ToffH2, st.ToffM2 });

                Assert.EndsWith(Msg("Cancel the timer light command successfully!"), Click(f, "btn_Cancel_Click"));
                // Only checks that the cancel line arrives. Its arguments are not compared.
                Sent("SCREEN_CancelTimeOnOff");
                Assert.Equal(0, Saved().ONOFF);
            }
        }

        [Fact]
        public void VoiceSavesAndSpeaksTheTextAndAsksForTextWhenEmpty()
        {
            using (var f = new FormVoice(0))
            {
                Get<TextBox>(f, "txt_SoundData").Text = "Hello";
                Get<ComboBox>(f, "cmb_SoundPerson").SelectedIndex = 2;
                Get<NumericUpDown>(f, "num_SoundReplayTimes").Value = 15;
                Get<CheckBox>(f, "chk_StoreFlag").Checked = true;
                Assert.EndsWith(Msg("Set successfully!"), Click(f, "btn_Play_Click"));
                string line = Sent("SCREEN_SendSound");
                Assert.Contains("StoreFlag=1,SoundPerson=2,", line);
                Assert.Contains("SoundReplayTimes=-1,", line);
                // The 5 before the hex matches the five bytes of "Hello".
                Assert.EndsWith(" 5 " + Hex("Hello"), line);
                Assert.Equal("Hello", Saved().SoundData);

                Get<TextBox>(f, "txt_SoundData").Text = "";
                // With empty text, the handler ends on the prompt message instead of the success
                // message.
                Assert.EndsWith(Msg("Please add voice content"), Click(f, "btn_Play_Click"));
            }
        }

        [Fact]
        public void LogoIsCreatedSavedAndSentThenDeleted()
        {
            using (var f = new FormLogo(0))
            {
                Get<TextBox>(f, "txt_Logo").Text = "ABC";
                Assert.EndsWith(Msg("Set successfully!"), Click(f, "btn_SetLogo_Click"));
                // Matched by prefix through the name argument, then checked to end with the file
                // contents in hex.
                Assert.EndsWith(Hex("ABC"), Sent("OFS_SendFileData 1 " + Hex("LOGO")));
                ScreenLOGO logo = Saved().Logos.Single();
                Assert.Equal("LOGO", logo.name);
                Assert.Equal("ABC", logo.Items[0].Items[0].file);

                Assert.EndsWith(Msg("Set successfully!"), Click(f, "btn_DelLogo_Click"));
                Assert.Equal("OFS_DeleteFile 1 " + Hex("LOGO"), Sent("OFS_DeleteFile"));
            }
        }

        [Fact]
        public void FirmwareCheckShowsWhatTheCardReports()
        {
            // Three NUL-terminated ASCII strings in hex. The asserts expect the text boxes to show
            // them without the NULs.
            reply = Hex("F001\0") + Hex("18041700\0") + Hex("2024-01-02 03:04:05\0");
            using (var f = new FormF())
            {
                Assert.EndsWith(Msg("The controller program read back successfully!"), Click(f, "btn_Check_Click"));
                Assert.Equal(new[] { "F001", "18041700", "2024-01-02 03:04:05" },
                    new[] { "txt_Name", "txt_Version", "txt_Time" }.Select(t => Get<TextBox>(f, t).Text));
            }
        }

        [Fact]
        public void FirmwareUpdateSendsTheFileAndActivatesIt()
        {
            string file = Path.Combine(dir, "F002.bin");
            // A 3-byte file, so the progress bar checked below ends at the file's length.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            using (var f = new FormF())
            {
                Get<TextBox>(f, "txt_File").Text = file;
                Assert.EndsWith(Msg("Controller firmware activation successful!"), Click(f, "btn_Update_Click"));
                // The name argument F002 comes from the file name without its extension.
                Assert.Equal("OFS_SendFirmWareData 1 " + Hex("F002") + " 3 010203", Sent("OFS_SendFirmWareData"));
                Assert.Equal("CON_FirmwareActivate " + Hex("F002"), Sent("CON_FirmwareActivate"));
                Assert.Equal(3, Get<ProgressBar>(f, "progressBar1").Value);
            }
        }

        [Fact]
        public void FontCheckListsTheCardsFonts()
        {
            string pad = string.Concat(Enumerable.Repeat("00", 26));
            // A count byte, then each font as its 4 name bytes followed by 26 zero bytes, 30 bytes
            // per font.
            reply = "02" + Hex("E000") + pad + Hex("O001") + pad;
            using (var f = new FormFont(0))
            {
                Assert.EndsWith(Msg("Font information read back successfully!"), Click(f, "btn_Check_Click"));
                Assert.Equal("2", Get<TextBox>(f, "txt_Number").Text);
                Assert.Equal(new[] { "E000", "O001" }, Get<ListBox>(f, "lst_Font").Items.Cast<string>());
            }
        }

        [Fact]
        public void FontDownloadSendsTheFileWithItsNameSizeAndEncoding()
        {
            string file = Path.Combine(dir, "font.DZK");
            // These two bytes appear as AABB at the end of the expected command line.
            File.WriteAllBytes(file, new byte[] { 0xAA, 0xBB });
            using (var f = new FormFont(0))
            {
                Get<TextBox>(f, "txt_File").Text = file;
                Get<TextBox>(f, "txt_FontName").Text = "O000";
                Get<NumericUpDown>(f, "num_Height").Value = 24;
                Get<ComboBox>(f, "cmb_Encode").SelectedIndex = 2;
                Assert.EndsWith(Msg("Controller font loaded successfully!"), Click(f, "btn_Download_Click"));
                Assert.Equal("OFS_SendFontData 1 " + Hex("O000") + " 16 24 2 2 AABB", Sent("OFS_SendFontData"));
            }
        }
    }
}
