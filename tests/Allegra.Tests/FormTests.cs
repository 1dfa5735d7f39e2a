/*
 * Checks two forms against their resources and layout: the About box's title, version, company,
 * description, logo and icon, and the script editor's line-number labels, which follow the text
 * and mark the caret line in red.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Allegra.UControls;
using Xunit;

namespace Allegra.Tests
{
    public class FormTests
    {
        [Fact]
        public void About_ShowsTheAssemblyAttributesAndResources()
        {
            using (frmAbout about = new frmAbout())
            {
                Assert.Equal("About Allegra", about.Text);
                // The expected values come from the test build's assembly attributes.
                Assert.Equal("Version 1.0.0.0", about.Controls.Find("labelVersion", true)[0].Text);
                Assert.Equal("Vendor", about.Controls.Find("lbCompany", true)[0].Text);
                Assert.Equal(about.AssemblyDescription, about.Controls.Find("lbProductDescription", true)[0].Text);
                Assert.NotEqual("", about.AssemblyDescription);
                // Find with true searches nested containers; index 0 throws if the name is
                // missing.
                PictureBox logo = (PictureBox)about.Controls.Find("picLogo", true)[0];
                Assert.Equal(new Size(200, 81), logo.Image.Size);
                Assert.Equal(new Size(16, 16), about.Icon.Size);
            }
        }

        [Fact]
        public void ScriptEditor_NumbersTheLinesAndMarksTheCaretLine()
        {
            using (Form form = new Form())
            {
                ucScriptEditor editor = new ucScriptEditor();
                editor.Dock = DockStyle.Fill;
                form.Controls.Add(editor);
                form.Show();
                // The labels are taken once, so the test expects the same label objects to be
                // updated rather than replaced.
                Label[] labels = editor.Controls.Find("pnLineNum", false)[0].Controls.Cast<Label>().ToArray();

                // DoEvents lets the shown editor update its labels before they are checked.
                Application.DoEvents();
                Assert.True(labels[0].Visible);
                Assert.Equal("1", labels[0].Text);
                Assert.Equal(Color.Red, labels[0].ForeColor);

                editor.RTB.Text = "one\ntwo\nthree";
                // The caret goes to the start of the second line, so the second label turns red
                // and the third stays black; the fourth is hidden because there are only three
                // lines.
                editor.RTB.SelectionStart = editor.RTB.GetFirstCharIndexFromLine(1);
                Application.DoEvents();
                Assert.Equal(new[] { "1", "2", "3" }, labels.Take(3).Select(l => l.Text));
                Assert.True(labels.Take(3).All(l => l.Visible));
                Assert.False(labels[3].Visible);
                Assert.Equal(Color.Red, labels[1].ForeColor);
                Assert.Equal(Color.Black, labels[2].ForeColor);
            }
        }
    }
}
