/*
 * Main window of a serial terminal: it loads settings from an XML file, lets the user pick a port
 * and baud, opens a SerialPort, sends single commands from the bottom box or a whole script from
 * the editor, and shows received bytes that a timer polls. Port and baud edits go into one
 * connection string in the settings object through ConnHelper, which also builds the short status
 * text. m_Port is non-null only while connected, and the receive timer runs only during that span.
 * Settings are written back to the same file when the window closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Allegra.UClass;

namespace Allegra
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Defaults apply when no settings file exists; the constructor replaces this object with
        /// the deserialized one, and every handler below writes into whichever object it then
        /// holds.
        /// </summary>
        private AppSettings m_Settings = new AppSettings();
        /// <summary>
        /// Null means disconnected; it is set only after Open succeeds and cleared by ClosePort.
        /// </summary>
        private SerialPort m_Port;
        /// <summary>
        /// Holds every command sent from the command box, in send order.
        /// </summary>
        private HistoryElement m_History = new HistoryElement { eleId = 0, eleHistory = new List<string>() };
        /// <summary>
        /// Undo points for the script editor, newest on top; RTB_KeyDown both fills and pops it.
        /// </summary>
        private Stack<TextEditUndoPoint> m_UndoPoints = new Stack<TextEditUndoPoint>();

        public frmMain()
        {
            InitializeComponent();

            // Read before the controls are filled so they show saved values; with no file the
            // defaults stay.
            if (File.Exists(Program.g_SettingFilename))
            {
                using (var reader = new StreamReader(Program.g_SettingFilename))
                {
                    m_Settings = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(reader);
                }
            }

            // The combo box keeps any text, so a saved port name shows even if it is not in this
            // list.
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbPort.Text = ConnHelper.Instance.GetConnectionParam(m_Settings.ConnectionString, "Port");
            cbBaud.Text = ConnHelper.Instance.GetConnectionParam(m_Settings.ConnectionString, "Baud");
            lbStatus.Text = ConnHelper.Instance.GetConnectionStringInShortType(m_Settings.ConnectionString);
            tbWaitMs.Text = m_Settings.SendScriptWaitingMs.ToString();
            // Under Mono a ToolStripTextBox whose text is set after it joins the tool bar keeps a
            // box one pixel wide until it is given a width again.
            tbWaitMs.TextBox.Width = 60;
            miSendWithoutWait.Checked = m_Settings.IsSendScriptWithoutWait;
            scriptEditor.RTB.KeyDown += RTB_KeyDown;

            // Bound after the saved values are shown, so showing them does not write them back.
            cbPort.TextChanged += cbPort_TextChanged;
            cbBaud.TextChanged += cbBaud_TextChanged;
        }

        private void UpdateConnectionParam(string paramName, string paramValue)
        {
            // The stored string and the status label both follow each edit, so the status shows
            // what Connect will use, for example "/tmp/ttyV0, 19200".
            m_Settings.ConnectionString = ConnHelper.Instance.UpdateConnectionParam(m_Settings.ConnectionString, paramName, paramValue);
            lbStatus.Text = ConnHelper.Instance.GetConnectionStringInShortType(m_Settings.ConnectionString);
        }

        private void cbPort_TextChanged(object sender, EventArgs e)
        {
            UpdateConnectionParam("Port", cbPort.Text);
        }

        private void cbBaud_TextChanged(object sender, EventArgs e)
        {
            UpdateConnectionParam("Baud", cbBaud.Text);
        }

        private void miConnect_Click(object sender, EventArgs e)
        {
            // The one menu item both connects and disconnects, chosen by whether a port is open.
            if (m_Port != null)
            {
                ClosePort();
                return;
            }

            try
            {
                ConnParams cp = new ConnParams();
                cp.ConnType = ConnectionType.COM;
                // Port and baud are read from the stored connection string, not from the combo
                // boxes, so they count only once the TextChanged handlers have stored them.
                cp.SetParam(m_Settings.ConnectionString);
                SerialPort port = new SerialPort(cp.GetParam("Port"), Utilities.GetIntValue(cp.GetParam("Baud")));
                port.Open();
                // Assigned only after Open returns, so a failure leaves m_Port null and the item
                // still reading Connect.
                m_Port = port;
                // Started after m_Port is set because each tick reads from it.
                tmrReceive.Start();
                miConnect.Text = "&Disconnect";
                lbStatus.Text = ConnHelper.Instance.GetConnectionStringInShortType(m_Settings.ConnectionString);
            }
            catch (Exception ex)
            {
                // A failure in building the port or opening it ends here and only changes the
                // status text.
                lbStatus.Text = "Connect error: " + ex.Message;
            }
        }

        private void ClosePort()
        {
            if (m_Port != null)
            {
                // Stopped before the port is nulled so no later tick reads a null m_Port.
                tmrReceive.Stop();
                m_Port.Close();
                m_Port = null;
            }
            // Reset even when no port was open, as when the form closes while disconnected.
            miConnect.Text = "&Connect";
        }

        private void tbWaitMs_TextChanged(object sender, EventArgs e)
        {
            m_Settings.SendScriptWaitingMs = Utilities.GetIntValue(tbWaitMs.Text);
        }

        private void miSendWithoutWait_CheckedChanged(object sender, EventArgs e)
        {
            m_Settings.IsSendScriptWithoutWait = miSendWithoutWait.Checked;
        }

        /// <summary>
        /// Each non-blank line is one SendData: "delay [ms]" waits, any other line is written to
        /// the port. The window stays responsive, but the editor takes no keys while it runs.
        /// </summary>
        private async void miSendScript_Click(object sender, EventArgs e)
        {
            if (m_Port == null)
            {
                lbStatus.Text = "Not connected";
                return;
            }

            // The whole script is parsed before anything is sent. Words split on spaces and tabs,
            // and blank lines are dropped. Example: " DELAY 300" gives ["DELAY","300"], a 300 ms
            // delay; "delayed 5" is data, because only the whole first word is compared.
            List<SendData> script = new List<SendData>();
            foreach (string line in scriptEditor.RTB.Lines)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                SendData data = new SendData();
                // A data line is sent as typed, leading whitespace included, not as its split
                // words.
                if (words[0].Equals("delay", StringComparison.OrdinalIgnoreCase))
                {
                    data.IsDelay = true;
                    // Words after the second are ignored.
                    if (words.Length > 1)
                        data.DelayMs = Utilities.GetIntValue(words[1]);
                }
                else
                    data.Data = line;
                script.Add(data);
            }

            // Set before the first await so the editor is masked from the moment the handler
            // yields; the finally clears it even when a write throws.
            Program.g_KeyDownMaskEvent = true;
            try
            {
                foreach (SendData data in script)
                {
                    if (data.IsDelay)
                    {
                        // Task.Delay resumes on the UI thread, so the window keeps handling
                        // messages between lines.
                        await Task.Delay(data.DelayMs);
                        continue;
                    }
                    // WriteLine appends the port's NewLine, "\n" by default.
                    m_Port.WriteLine(data.Data);
                    // The set wait follows each data line but never a delay line. Example: "a",
                    // "delay 300", "b" with a 100 ms wait gives write a, wait 100, wait 300, write
                    // b, wait 100.
                    if (!m_Settings.IsSendScriptWithoutWait)
                        await Task.Delay(m_Settings.SendScriptWaitingMs);
                }
            }
            finally
            {
                Program.g_KeyDownMaskEvent = false;
            }
        }

        /// <summary>
        /// Polls the port (Mono never raises DataReceived) and shows what came as one line: hex,
        /// then one character a byte.
        /// </summary>
        private void tmrReceive_Tick(object sender, EventArgs e)
        {
            // Runs every 100 ms as set in the designer; whatever arrived since the last tick
            // becomes one line, so one message may be split across lines.
            byte[] data = new byte[m_Port.BytesToRead];
            if (data.Length == 0)
                return;
            // Only the count Read returns is shown, which may be fewer bytes than were asked for.
            int count = m_Port.Read(data, 0, data.Length);

            List<string> hex = new List<string>();
            StringBuilder chars = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                hex.Add(data[i].ToString("X2"));
                // The Substitution check is read for each byte, so toggling it changes only chunks
                // that arrive afterwards.
                chars.Append(miSubstitution.Checked ? Utilities.GetChar_Substitution(data[i]) : Utilities.GetChar_PlainText(data[i]));
            }
            // Hex and characters are separated by two spaces: bytes 0x5B 0x5A give "5B 5A  "
            // followed by their two characters.
            rtxtReceive.AppendText(string.Join(" ", hex) + "  " + chars + Environment.NewLine);
        }

        private void cbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Enter is suppressed even when not connected, so it never reaches the box as a key
            // press.
            e.SuppressKeyPress = true;
            if (m_Port == null)
            {
                lbStatus.Text = "Not connected";
                return;
            }

            string command = cbCommand.Text;
            m_Port.WriteLine(command);
            m_History.eleHistory.Add(command);
            // Newest first; a repeated command is added again, not moved.
            cbCommand.Items.Insert(0, command);
            cbCommand.Text = string.Empty;
        }

        /// <summary>
        /// Ctrl+Z puts back the last undo point; any other key first records one. No key reaches
        /// the editor while a script is being sent.
        /// </summary>
        private void RTB_KeyDown(object sender, KeyEventArgs e)
        {
            RichTextBox rtb = scriptEditor.RTB;
            // While a script is sending, every key is swallowed, Ctrl+Z included, so the undo
            // stack does not change.
            if (Program.g_KeyDownMaskEvent)
            {
                e.SuppressKeyPress = true;
                return;
            }

            if (e.Control && e.KeyCode == Keys.Z)
            {
                e.SuppressKeyPress = true;
                // On an empty stack Ctrl+Z is still swallowed and the text stays as it is.
                if (m_UndoPoints.Count == 0)
                    return;
                // The point is removed as it is restored, so the next Ctrl+Z goes one step further
                // back.
                TextEditUndoPoint point = m_UndoPoints.Pop();
                rtb.Text = point.Text;
                rtb.SelectionStart = point.CusorPosition;
                return;
            }
            // Ctrl alone edits nothing; a point for it would leave the Ctrl+Z that follows nothing
            // to undo.
            if (e.KeyCode == Keys.ControlKey)
                return;

            // KeyDown runs before the key edits the text, so the point holds the text before this
            // key. A point is pushed only when the text differs from the top one, so keys that
            // change nothing add no duplicates. Example: with "ab", X pushes "ab"; once the text
            // is "aXb", Y pushes "aXb".
            if (m_UndoPoints.Count == 0 || m_UndoPoints.Peek().Text != rtb.Text)
                m_UndoPoints.Push(new TextEditUndoPoint { Text = rtb.Text, CusorPosition = rtb.SelectionStart });
        }

        private void miUSBDevices_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // One line per device, "Description (DeviceID)"; with no devices the message is empty.
            foreach (USBDeviceInfo usb in USBDevice.ScanUSBDevices())
            {
                sb.AppendLine(string.Format("{0} ({1})", usb.Description, usb.DeviceID));
            }
            // The caption is the menu text without its mnemonic ampersand.
            MessageBox.Show(this, sb.ToString(), miUSBDevices.Text.Replace("&", ""));
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            using (frmAbout about = new frmAbout())
            {
                about.ShowDialog(this);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed first; the settings file is then overwritten on every close.
            ClosePort();
            using (var writer = new StreamWriter(Program.g_SettingFilename))
            {
                new XmlSerializer(typeof(AppSettings)).Serialize(writer, m_Settings);
            }
        }
    }
}
