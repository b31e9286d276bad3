/*
 * Writes a temporary mailbox tree of .eml files and points OUTLOOK_STORE at it. It then clears the
 * licence key and opens MainForm in trial mode. Each test drives the folder tree, extract button,
 * filter, help menu or CSV save as a user would. Extract ticks folders by name and returns the
 * list view rows as "name <address>". Dispose closes the form and deletes the store.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Outlook_Email_Address_Extractor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window as Program.Main creates it in trial mode, on a mailbox that the test writes.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A Guid name keeps each test's store apart.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "mailbox-" + Guid.NewGuid().ToString("N"));
        private readonly MainForm form;

        public MainFormTests()
        {
            // The tab starts a folded continuation of the To header, and the quoted name holds a
            // comma that must not split the address.
            Mail("Inbox", "1.eml", "From: Ann <ann@alpha.com>", "To: bob@beta.org,", "\t\"Smith, Carl\" <carl@alpha.com>");
            // These repeat earlier addresses in other case; the expected results list each address
            // once, in its first form.
            Mail(@"Inbox/Projects", "2.eml", "From: ANN@ALPHA.COM", "Cc: Dora <dora@beta.org>", "Bcc: Bob <BOB@beta.org>");
            Mail("Sent", "3.eml", "From: eve@gamma.net", "To: ann@alpha.com");
            File.WriteAllText(Path.Combine(store, "Inbox", "notes.txt"), "From: nobody@else.org\r\n");
            // This is set before MainForm is built, because the tree is already filled when the
            // tests start.
            Environment.SetEnvironmentVariable("OUTLOOK_STORE", store);

            REGKEYS.INITIALIZEKEYS();
            Registry.CurrentUser.DeleteSubKeyTree(@"software\" + GlobalData.RegistryKeyName, false);
            GlobalData.IsRegister = PrerequisiteClass.CheckforRegistered();
            GlobalData.evaluateOn = true;
            form = new MainForm();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(store, true);
        }

        private void Mail(string folder, string name, params string[] headers)
        {
            Directory.CreateDirectory(Path.Combine(store, folder));
            // The body's To line comes after the blank line and never appears in the results, so
            // only headers are read.
            File.WriteAllText(Path.Combine(store, folder, name), string.Join("\r\n", headers) + "\r\nSubject: test\r\n\r\nTo: body@not.header\r\n");
        }

        private string[] Extract(params string[] folders)
        {
            // Only top-level nodes and their direct children are visited, which covers this
            // two-level tree.
            foreach (TreeNode node in form.treeFolders.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())))
                node.Checked = folders.Contains(node.Text);
            form.btnExtract.PerformClick();
            return form.lvAddresses.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " <" + i.SubItems[1].Text + ">").ToArray();
        }

        [Fact]
        public void TreeListsTheFolders()
        {
            Assert.Equal(new[] { "Inbox", "Sent" }, form.treeFolders.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode child = form.treeFolders.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Projects", child.Text);
            // The node's Tag holds the folder's full path.
            Assert.Equal(Path.Combine(store, "Inbox", "Projects"), child.Tag);
        }

        [Fact]
        public void ExtractListsEachAddressOfTheCheckedFoldersOnce()
        {
            // Rows follow first appearance: the Inbox mail comes first, then Projects.
            Assert.Equal(new[] { "Ann <ann@alpha.com>", "bob@beta.org <bob@beta.org>", "Smith, Carl <carl@alpha.com>", "Dora <dora@beta.org>" },
                Extract("Inbox", "Projects"));
            Assert.Equal("Email addresses found: 4", form.lblCount.Text);
            Assert.False(GlobalData.IsBusy);
        }

        [Fact]
        public void FilterKeepsOnlyMatchingAddresses()
        {
            form.chkFilter.Checked = true;
            form.txtFilter.Text = "ALPHA";
            // The filter ignores case, so "ALPHA" keeps only the alpha.com addresses.
            Assert.Equal(new[] { "Ann <ann@alpha.com>", "Smith, Carl <carl@alpha.com>" }, Extract("Inbox", "Projects", "Sent"));
        }

        [Fact]
        public void HelpWithoutABrowserShowsTheErrorAndGoesOn()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // With PATH pointing at the store, no browser can be found, so opening help fails.
            Environment.SetEnvironmentVariable("PATH", store);
            try
            {
                form.helpMenuItem.PerformClick();
                Form box = null;
                for (int i = 0; i < 100 && box == null; i++, Thread.Sleep(100))
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "File could not be opened.");
                Assert.NotNull(box);
                box.Invoke((Action)box.Close);
            }
            finally
            {
                // Restoring PATH in finally keeps later tests on the real PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void SaveWritesCsv()
        {
            Extract("Inbox");
            string file = Path.Combine(store, "out.csv");
            form.SaveList(file);
            // Every field is quoted, so "Smith, Carl" stays one field.
            Assert.Equal(new[] { "\"Name\",\"Email Address\"", "\"Ann\",\"ann@alpha.com\"", "\"bob@beta.org\",\"bob@beta.org\"", "\"Smith, Carl\",\"carl@alpha.com\"" },
                File.ReadAllLines(file));
        }
    }
}
