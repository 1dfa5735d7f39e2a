using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Allegra.UClass;

namespace Allegra
{
    public partial class frmMain : Form
    {
        private AppSettings m_Settings = new AppSettings();
        private SerialPort m_Port;

        public frmMain()
        {
            InitializeComponent();

            if (File.Exists(Program.g_SettingFilename))
            {
                using (var reader = new StreamReader(Program.g_SettingFilename))
                {
                    m_Settings = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(reader);
                }
            }

            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbPort.Text = ConnHelper.Instance.GetConnectionParam(m_Settings.ConnectionString, "Port");
            cbBaud.Text = ConnHelper.Instance.GetConnectionParam(m_Settings.ConnectionString, "Baud");
            lbStatus.Text = ConnHelper.Instance.GetConnectionStringInShortType(m_Settings.ConnectionString);

            // Bound after the saved values are shown, so showing them does not write them back.
            cbPort.TextChanged += cbPort_TextChanged;
            cbBaud.TextChanged += cbBaud_TextChanged;
        }

        private void UpdateConnectionParam(string paramName, string paramValue)
        {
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
            if (m_Port != null)
            {
                ClosePort();
                return;
            }

            try
            {
                ConnParams cp = new ConnParams();
                cp.ConnType = ConnectionType.COM;
                cp.SetParam(m_Settings.ConnectionString);
                SerialPort port = new SerialPort(cp.GetParam("Port"), Utilities.GetIntValue(cp.GetParam("Baud")));
                port.Open();
                m_Port = port;
                miConnect.Text = "&Disconnect";
                lbStatus.Text = ConnHelper.Instance.GetConnectionStringInShortType(m_Settings.ConnectionString);
            }
            catch (Exception ex)
            {
                lbStatus.Text = "Connect error: " + ex.Message;
            }
        }

        private void ClosePort()
        {
            if (m_Port != null)
            {
                m_Port.Close();
                m_Port = null;
            }
            miConnect.Text = "&Connect";
        }

        private void miUSBDevices_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (USBDeviceInfo usb in USBDevice.ScanUSBDevices())
            {
                sb.AppendLine(string.Format("{0} ({1})", usb.Description, usb.DeviceID));
            }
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
            ClosePort();
            using (var writer = new StreamWriter(Program.g_SettingFilename))
            {
                new XmlSerializer(typeof(AppSettings)).Serialize(writer, m_Settings);
            }
        }
    }
}
