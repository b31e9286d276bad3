/*
 * Shows the Outlook folder tree with check boxes, collects the distinct sender and recipient
 * addresses of the mails in the checked folders into a list view, and saves that list as CSV.
 * MainForm_Load reaches Outlook through the MAPI namespace and stores each folder's EntryID in its
 * tree node's Tag. btnExtract_Click later gathers those IDs and reopens each folder with
 * GetFolderFromID. Extraction runs on the UI thread and pumps messages with Application.DoEvents,
 * so Stop and window closing can set the GlobalData flags the loop polls. The address set and the
 * list view are cleared together at each run and must stay in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Outlook_Email_Address_Extractor
{
    /// <summary>
    /// Lists the Outlook folders and extracts the e-mail addresses of the mails in the checked ones.
    /// </summary>
    partial class MainForm : Form
    {
        /// <summary>
        /// Null when Load failed before the tree was filled. The tree is then empty, so Extract
        /// stops at the no-folder message before using it.
        /// </summary>
        private Outlook.NameSpace outlookNameSpace;
        /// <summary>
        /// The addresses listed so far, whatever their case.
        /// </summary>
        private HashSet<string> listedAddresses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Throws when Outlook cannot be started. The catch below still lets the form open,
                // with an empty tree.
                Outlook.Application outlookApp = new Outlook.Application();
                outlookNameSpace = outlookApp.GetNamespace("MAPI");
                AddFolders(treeFolders.Nodes, outlookNameSpace.Folders);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Microsoft Outlook could not be started: " + ex.Message, "Outlook", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Depth-first: each folder's node is added before its subfolders, so the tree mirrors the
        /// mailbox hierarchy. Recursion ends at folders that have no subfolders.
        /// </summary>
        private void AddFolders(TreeNodeCollection nodes, Outlook.Folders folders)
        {
            foreach (Outlook.MAPIFolder folder in folders)
            {
                TreeNode node = nodes.Add(folder.Name);
                // Only the EntryID is kept. Extract reopens the folder from it through
                // GetFolderFromID.
                node.Tag = folder.EntryID;
                AddFolders(node.Nodes, folder.Folders);
            }
        }

        /// <summary>
        /// Collects checked nodes in the same depth-first order. A checked parent does not include
        /// its children, so each subfolder must be checked itself. Checking both a parent and its
        /// child yields both IDs, and each folder is scanned once.
        /// </summary>
        private void CheckedFolders(TreeNodeCollection nodes, List<string> entryIds)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    entryIds.Add((string)node.Tag);
                CheckedFolders(node.Nodes, entryIds);
            }
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            // Guards against re-entry: DoEvents in the loop below lets this click handler run
            // again while an extraction is in progress.
            if (GlobalData.IsBusy)
                return;
            List<string> entryIds = new List<string>();
            CheckedFolders(treeFolders.Nodes, entryIds);
            if (entryIds.Count == 0)
            {
                MessageBox.Show("Please select at least one folder.", "Extract", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // AddAddress reads this flag. It keeps the value set here for the whole run, even if
            // the box is changed during extraction.
            GlobalData.FilterApply = chkFilter.Checked;
            // Trimmed, so "   " counts as empty and is rejected when the filter is on. With the
            // filter off, the text is not used for matching.
            string filter = txtFilter.Text.Trim();
            if (GlobalData.FilterApply && filter == "")
            {
                MessageBox.Show("Please enter the text that the addresses must contain.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The flags are set only after every check passes, so a rejected click leaves no run
            // marked busy.
            GlobalData.IsBusy = true;
            GlobalData.StopRequested = false;
            // The set must be cleared with the list. Otherwise addresses from the previous run
            // would count as duplicates and never be shown again.
            lvAddresses.Items.Clear();
            listedAddresses.Clear();
            lblCount.Text = "Email addresses found: 0";
            try
            {
                foreach (string entryId in entryIds)
                {
                    // Type.Missing leaves the store ID out. A folder that cannot be found makes
                    // this throw, which ends the whole run through the catch below.
                    Outlook.MAPIFolder folder = outlookNameSpace.GetFolderFromID(entryId, Type.Missing);
                    foreach (object item in folder.Items)
                    {
                        // Pumps queued UI messages once per item so Stop and window closing can
                        // take effect. Returning here still runs the finally block.
                        Application.DoEvents();
                        if (GlobalData.StopRequested)
                            return;
                        // Items that are not mails give null from the cast and are skipped.
                        Outlook.MailItem mail = item as Outlook.MailItem;
                        if (mail == null)
                            continue;
                        // The sender has no address entry, so a sender address without '@' cannot
                        // be resolved and is dropped.
                        AddAddress(mail.SenderName, mail.SenderEmailAddress, null, filter);
                        foreach (Outlook.Recipient recipient in mail.Recipients)
                            AddAddress(recipient.Name, recipient.Address, recipient.AddressEntry, filter);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error stops the run at that point. Addresses found so far stay listed.
                MessageBox.Show(ex.Message, "Extract", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                GlobalData.IsBusy = false;
                // Set by FormClosing when the user chose to stop and exit during a run. Close runs
                // here after IsBusy is cleared, so FormClosing lets it through.
                if (GlobalData.ExitRequested)
                    Close();
            }
        }

        /// <summary>
        /// Lists an address once. One without '@' is an Exchange entry, listed by its primary SMTP address.
        /// </summary>
        private void AddAddress(string name, string address, Outlook.AddressEntry entry, string filter)
        {
            // An address that is null or lacks '@' is replaced by its Exchange user's
            // PrimarySmtpAddress. If entry is null, has no Exchange user, or that user has no SMTP
            // address, nothing is listed.
            if (address == null || address.IndexOf('@') < 0)
            {
                Outlook.ExchangeUser user = entry == null ? null : entry.GetExchangeUser();
                if (user == null || user.PrimarySmtpAddress == null)
                    return;
                address = user.PrimarySmtpAddress;
            }
            if (GlobalData.FilterApply && address.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0)
                return;
            if (!listedAddresses.Add(address))
                return;
            lvAddresses.Items.Add(new ListViewItem(new string[] { name, address }));
            lblCount.Text = "Email addresses found: " + lvAddresses.Items.Count;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The loop in btnExtract_Click sees it at the next item, right
            // after DoEvents.
            GlobalData.StopRequested = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lvAddresses.Items.Count == 0)
            {
                MessageBox.Show("There are no email addresses to save.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV files (*.csv)|*.csv";
                dlg.FileName = "EmailAddresses.csv";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // Errors while writing, such as a locked or read-only file, are shown in the
                    // message below rather than escaping the handler.
                    SaveList(dlg.FileName);
                    MessageBox.Show("The email addresses are saved.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "File could not be saved.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the listed addresses as CSV, every field quoted.
        /// </summary>
        internal void SaveList(string fileName)
        {
            // Creates or overwrites the file. StreamWriter with only a path writes UTF-8.
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine("\"Name\",\"Email Address\"");
                // Quotes inside a field are doubled, so the name Bob "B" Smith is written as "Bob
                // ""B"" Smith".
                foreach (ListViewItem item in lvAddresses.Items)
                    writer.WriteLine("\"" + item.SubItems[0].Text.Replace("\"", "\"\"") + "\",\"" + item.SubItems[1].Text.Replace("\"", "\"\"") + "\"");
            }
        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            GlobalMethod.StartURL(GlobalMethod.helpUrl);
        }

        private void searchOnlineMenuItem_Click(object sender, EventArgs e)
        {
            GlobalMethod.StartURL(GlobalMethod.GoogleUrl);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!GlobalData.IsBusy)
                return;
            // The running extraction ends first; it closes the window when it stops.
            e.Cancel = true;
            // On No nothing changes, and the run goes on with the window still open.
            if (MessageBox.Show("Extraction is running. Do you want to stop it and exit?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GlobalData.ExitRequested = true;
                GlobalData.StopRequested = true;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Program.Main runs the message loop without a form, so it ends only here.
            Application.Exit();
        }
    }
}
