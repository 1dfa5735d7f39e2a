using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Allegra.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly string m_SettingFile = Path.Combine(Path.GetTempPath(), "allegra-" + Guid.NewGuid().ToString("N") + ".xml");

        public MainFormTests()
        {
            Program.g_SettingFilename = m_SettingFile;
        }

        public void Dispose()
        {
            File.Delete(m_SettingFile);
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-down menus, so they are
        // walked here.
        internal static T Item<T>(Form form, string name) where T : ToolStripItem
        {
            return form.Controls.OfType<ToolStrip>().SelectMany(ts => AllItems(ts.Items)).OfType<T>().First(i => i.Name == name);
        }

        private static System.Collections.Generic.IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(
                i is ToolStripMenuItem ? AllItems(((ToolStripMenuItem)i).DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        internal static frmMain OpenForm(string port, string baud)
        {
            frmMain form = new frmMain();
            form.Show();
            Item<ToolStripComboBox>(form, "cbPort").Text = port;
            if (baud != null)
                Item<ToolStripComboBox>(form, "cbBaud").Text = baud;
            return form;
        }

        [Fact]
        public void Settings_AreWrittenOnCloseAndReadBack()
        {
            OpenForm("/tmp/ttyV0", "19200").Close();
            Assert.True(File.Exists(m_SettingFile));

            using (frmMain form = new frmMain())
            {
                Assert.Equal("/tmp/ttyV0", Item<ToolStripComboBox>(form, "cbPort").Text);
                Assert.Equal("19200", Item<ToolStripComboBox>(form, "cbBaud").Text);
                Assert.Equal("/tmp/ttyV0, 19200", Item<ToolStripItem>(form, "lbStatus").Text);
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
    }
}
