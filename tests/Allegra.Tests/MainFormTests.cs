/*
 * Drives frmMain through its controls: each test gets its own temporary settings file through
 * Program.g_SettingFilename, opens the form, sets port and baud, then clicks menu items or raises
 * key events. Tests that talk to a device open /tmp/ttyV0 through the form and read or write
 * /tmp/ttyV1, expecting bytes written at one end to appear at the other. The receive timer and a
 * script's awaited delays move only while messages are pumped, which PumpUntil does.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Allegra.UClass;
using Xunit;

namespace Allegra.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A new name per test instance; xUnit makes one instance per test, so no test reads
        /// another's settings.
        /// </summary>
        private readonly string m_SettingFile = Path.Combine(Path.GetTempPath(), "allegra-" + Guid.NewGuid().ToString("N") + ".xml");

        public MainFormTests()
        {
            Program.g_SettingFilename = m_SettingFile;
        }

        public void Dispose()
        {
            // Removes the file written when a form closed; File.Delete does nothing when the file
            // does not exist.
            File.Delete(m_SettingFile);
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-down menus, so they are
        // walked here.
        internal static T Item<T>(Form form, string name) where T : ToolStripItem
        {
            // Looks only at ToolStrip controls on the form, MenuStrip and StatusStrip included,
            // and throws if no item has the name.
            return form.Controls.OfType<ToolStrip>().SelectMany(ts => AllItems(ts.Items)).OfType<T>().First(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            // Depth-first: each item comes before the items of its drop-down.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(
                i is ToolStripMenuItem ? AllItems(((ToolStripMenuItem)i).DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        internal static frmMain OpenForm(string port, string baud)
        {
            frmMain form = new frmMain();
            // The values are set after the constructor has bound TextChanged, so they reach the
            // settings connection string.
            form.Show();
            Item<ToolStripComboBox>(form, "cbPort").Text = port;
            // A null baud leaves the box and the connection string as the constructor set them.
            if (baud != null)
                Item<ToolStripComboBox>(form, "cbBaud").Text = baud;
            return form;
        }

        [Fact]
        public void Settings_AreWrittenOnCloseAndReadBack()
        {
            frmMain first = OpenForm("/tmp/ttyV0", "19200");
            Item<ToolStripTextBox>(first, "tbWaitMs").Text = "250";
            Item<ToolStripItem>(first, "miSendWithoutWait").PerformClick();
            // Close raises FormClosing, which writes the settings file; the second form reads it
            // in its constructor.
            first.Close();
            Assert.True(File.Exists(m_SettingFile));

            using (frmMain form = new frmMain())
            {
                Assert.Equal("/tmp/ttyV0", Item<ToolStripComboBox>(form, "cbPort").Text);
                Assert.Equal("19200", Item<ToolStripComboBox>(form, "cbBaud").Text);
                Assert.Equal("/tmp/ttyV0, 19200", Item<ToolStripItem>(form, "lbStatus").Text);
                Assert.Equal("250", Item<ToolStripTextBox>(form, "tbWaitMs").Text);
                Assert.True(Item<ToolStripMenuItem>(form, "miSendWithoutWait").Checked);
            }
        }

        [Fact]
        public void Connect_OpensThePortAndDisconnectClosesIt()
        {
            using (frmMain form = OpenForm("/tmp/ttyV0", "9600"))
            {
                ToolStripItem connect = Item<ToolStripItem>(form, "miConnect");
                connect.PerformClick();
                Assert.Equal("&Disconnect", connect.Text);
                Assert.Equal("/tmp/ttyV0, 9600", Item<ToolStripItem>(form, "lbStatus").Text);
                connect.PerformClick();
                Assert.Equal("&Connect", connect.Text);
            }
        }

        [Fact]
        public void Connect_WithoutBaudShowsTheErrorAndStaysClosed()
        {
            using (frmMain form = OpenForm("/tmp/ttyV0", null))
            {
                ToolStripItem connect = Item<ToolStripItem>(form, "miConnect");
                connect.PerformClick();
                Assert.StartsWith("Connect error: ", Item<ToolStripItem>(form, "lbStatus").Text);
                Assert.Equal("&Connect", connect.Text);
            }
        }
    
        internal static T Control<T>(Form form, string name) where T : Control
        {
            // Searches nested controls and throws if none has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        internal static frmMain Connect()
        {
            frmMain form = OpenForm("/tmp/ttyV0", "9600");
            Item<ToolStripItem>(form, "miConnect").PerformClick();
            Assert.Equal("&Disconnect", Item<ToolStripItem>(form, "miConnect").Text);
            return form;
        }

        // Raises a control's KeyDown as a key press would, and tells whether it was suppressed.
        internal static bool PressKey(Control control, Keys keys)
        {
            KeyEventArgs e = new KeyEventArgs(keys);
            // OnKeyDown is protected, so it is called by reflection; it runs the KeyDown handlers
            // at once, and they set SuppressKeyPress.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            return e.SuppressKeyPress;
        }

        internal static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Gives up after 5 seconds without failing, leaving the asserts that follow to report
            // it. Pumping lets timer ticks and await continuations on the UI thread run.
            while (!done() && sw.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Reads the given number of lines from the device's end (/tmp/ttyV1) in the background,
        // noting when each line came.
        private static List<Tuple<string, long>> ReadDeviceLines(FileStream device, Stopwatch clock, int count)
        {
            var lines = new List<Tuple<string, long>>();
            // The list is returned at once and filled by the background task, so callers lock it
            // before reading. A '\n' ends a line and is not kept; the loop stops after count lines
            // or at end of stream.
            Task.Run(() =>
            {
                StringBuilder line = new StringBuilder();
                int b;
                while (lines.Count < count && (b = device.ReadByte()) >= 0)
                {
                    if (b != '\n')
                    {
                        line.Append((char)b);
                        continue;
                    }
                    lock (lines)
                        lines.Add(Tuple.Create(line.ToString(), clock.ElapsedMilliseconds));
                    line.Clear();
                }
            });
            return lines;
        }

        private static FileStream OpenDevice()
        {
            // A one-byte buffer, so bytes are written to and read from the device almost at once.
            return new FileStream("/tmp/ttyV1", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        [Fact]
        public void SendScript_WritesTheLinesInOrderWithTheDelay()
        {
            using (FileStream device = OpenDevice())
            using (frmMain form = Connect())
            {
                Stopwatch clock = Stopwatch.StartNew();
                var lines = ReadDeviceLines(device, clock, 2);
                // The blank line is skipped and " DELAY 300" is a 300 ms delay, so exactly two
                // lines are written.
                Control<Allegra.UControls.ucScriptEditor>(form, "scriptEditor").RTB.Text = "first\n\n DELAY 300\nsecond";
                Item<ToolStripItem>(form, "miSendScript").PerformClick();
                // The handler has returned at an await that is still pending, at the latest the
                // 300 ms delay, with keys still masked.
                Assert.True(Program.g_KeyDownMaskEvent);
                PumpUntil(() => { lock (lines) return lines.Count >= 2 && !Program.g_KeyDownMaskEvent; });

                Assert.Equal(new[] { "first", "second" }, lines.Select(l => l.Item1));
                // The gap between the two writes includes the 300 ms delay, plus the set wait
                // unless sending without wait.
                Assert.True(lines[1].Item2 - lines[0].Item2 >= 300);
                Assert.False(Program.g_KeyDownMaskEvent);
            }
        }

        [Fact]
        public void SendScript_NotConnectedSendsNothing()
        {
            using (frmMain form = OpenForm("/tmp/ttyV0", "9600"))
            {
                Item<ToolStripItem>(form, "miSendScript").PerformClick();
                Assert.Equal("Not connected", Item<ToolStripItem>(form, "lbStatus").Text);
                // When not connected the handler returns before masking.
                Assert.False(Program.g_KeyDownMaskEvent);
            }
        }

        [Fact]
        public void Receive_ShowsHexAndPlainOrSubstitutedCharacters()
        {
            using (FileStream device = OpenDevice())
            using (frmMain form = Connect())
            {
                RichTextBox receive = Control<RichTextBox>(form, "rtxtReceive");
                device.Write(new byte[] { 0x5B, 0x5A }, 0, 2);
                device.Flush();
                PumpUntil(() => receive.Lines.Length > 1);
                Assert.Equal("5B 5A  .Z", receive.Lines[0]);

                // Toggling Substitution changes only how later chunks are shown, so the same bytes
                // are sent again.
                Item<ToolStripItem>(form, "miSubstitution").PerformClick();
                device.Write(new byte[] { 0x5B, 0x5A }, 0, 2);
                device.Flush();
                PumpUntil(() => receive.Lines.Length > 2);
                Assert.Equal("5B 5A  hi", receive.Lines[1]);
            }
        }

        [Fact]
        public void CommandLine_SendsTheTextAndKeepsItInTheHistory()
        {
            using (FileStream device = OpenDevice())
            using (frmMain form = Connect())
            {
                var lines = ReadDeviceLines(device, Stopwatch.StartNew(), 1);
                ComboBox command = Control<ComboBox>(form, "cbCommand");
                command.Text = "status";
                // Enter is suppressed by the handler, which also writes the text to the port.
                Assert.True(PressKey(command, Keys.Enter));
                PumpUntil(() => { lock (lines) return lines.Count >= 1; });

                Assert.Equal("status", lines.Single().Item1);
                Assert.Equal("", command.Text);
                Assert.Equal("status", command.Items[0]);
                // m_History is private, so it is read by reflection.
                HistoryElement history = (HistoryElement)typeof(frmMain).GetField("m_History", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(new[] { "status" }, history.eleHistory);
            }
        }

        [Fact]
        public void Undo_RestoresEachEarlierTextAndCaret_AndKeysAreMaskedWhileSending()
        {
            using (frmMain form = OpenForm("/tmp/ttyV0", "9600"))
            {
                RichTextBox rtb = Control<Allegra.UControls.ucScriptEditor>(form, "scriptEditor").RTB;
                // Setting Text raises no KeyDown, so each edit is preceded by a key press that
                // records a point, as typing would: X records ("ab", 1) and Y records ("aXb", 2).
                rtb.Text = "ab";
                rtb.SelectionStart = 1;
                Assert.False(PressKey(rtb, Keys.X));
                rtb.Text = "aXb";
                rtb.SelectionStart = 2;
                PressKey(rtb, Keys.Y);
                rtb.Text = "aXYb";

                // A lone Ctrl press before Ctrl+Z must add no point, or the undo would restore
                // "aXYb" itself and nothing would seem to change.
                PressKey(rtb, Keys.ControlKey | Keys.Control);
                Assert.True(PressKey(rtb, Keys.Control | Keys.Z));
                Assert.Equal("aXb", rtb.Text);
                Assert.Equal(2, rtb.SelectionStart);
                PressKey(rtb, Keys.ControlKey | Keys.Control);
                Assert.True(PressKey(rtb, Keys.Control | Keys.Z));
                Assert.Equal("ab", rtb.Text);
                Assert.Equal(1, rtb.SelectionStart);
                // The stack is now empty: the key is still suppressed and the text stays "ab".
                Assert.True(PressKey(rtb, Keys.Control | Keys.Z));
                Assert.Equal("ab", rtb.Text);

                // Masking is set by hand, as a running script sets it, and cleared in finally so
                // later tests see it off.
                Program.g_KeyDownMaskEvent = true;
                try
                {
                    Assert.True(PressKey(rtb, Keys.A));
                }
                finally
                {
                    Program.g_KeyDownMaskEvent = false;
                }
            }
        }
    }
}
