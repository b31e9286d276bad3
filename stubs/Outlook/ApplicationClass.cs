// Stand-in for Microsoft Outlook, which cannot run here. Its mailbox is the folder that the
// environment variable OUTLOOK_STORE names: each subfolder is a top-level Outlook folder, their
// subfolders are child folders, and each *.eml file in a folder is a mail item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class ApplicationClass : Application
    {
        private readonly string store;

        public ApplicationClass()
        {
            store = Environment.GetEnvironmentVariable("OUTLOOK_STORE");
            if (string.IsNullOrEmpty(store) || !Directory.Exists(store))
                throw new COMException("OUTLOOK_STORE names no mailbox folder.", unchecked((int)0x80040154));
        }

        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI")
                throw new COMException("Only the MAPI namespace is served.", unchecked((int)0x80070057));
            return new StoreNameSpace(Path.GetFullPath(store));
        }
    }

    class StoreNameSpace : NameSpace
    {
        private readonly string root;

        internal StoreNameSpace(string root)
        {
            this.root = root;
        }

        public Folders Folders
        {
            get { return new StoreFolders(root); }
        }

        /// <summary>
        /// In this stub EntryIDStore is ignored and entry IDs are folder paths. Outlook uses
        /// hexadecimal entry IDs and takes the store from EntryIDStore, or the default store when
        /// it is missing.
        /// </summary>
        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            string path = Path.GetFullPath(EntryIDFolder);
            if (!path.StartsWith(root + Path.DirectorySeparatorChar) || !Directory.Exists(path))
                throw new COMException("The folder could not be found.", unchecked((int)0x8004010F));
            return new StoreFolder(path);
        }
    }

    class StoreFolders : Folders
    {
        private readonly string path;

        internal StoreFolders(string path)
        {
            this.path = path;
        }

        public IEnumerator GetEnumerator()
        {
            return Directory.GetDirectories(path).OrderBy(d => d, StringComparer.Ordinal).Select(d => new StoreFolder(d)).GetEnumerator();
        }
    }

    class StoreFolder : MAPIFolder
    {
        private readonly string path;

        internal StoreFolder(string path)
        {
            this.path = path;
        }

        public string EntryID { get { return path; } }
        public Folders Folders { get { return new StoreFolders(path); } }
        public Items Items { get { return new StoreItems(path); } }

        public string Name
        {
            get { return Path.GetFileName(path); }
            // Setting Name throws in this stub, unlike Outlook, where it renames the folder.
            set { throw new NotSupportedException(); }
        }
    }

    class StoreItems : Items
    {
        private readonly string path;

        internal StoreItems(string path)
        {
            this.path = path;
        }

        public IEnumerator GetEnumerator()
        {
            // Only *.eml files become items, and each is a mail, so MainForm's non-mail skip is
            // never taken here. Outlook folders also hold other item types.
            return Directory.GetFiles(path, "*.eml").OrderBy(f => f, StringComparer.Ordinal).Select(f => new StoreMail(f)).GetEnumerator();
        }
    }

    class StoreMail : MailItem
    {
        private readonly List<StoreRecipient> recipients = new List<StoreRecipient>();
        private readonly StoreRecipient sender;

        internal StoreMail(string file)
        {
            // The header ends at the first empty line; a line that starts with white space folds into the one before.
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string last = null;
            foreach (string line in File.ReadLines(file).TakeWhile(l => l != ""))
            {
                int colon = line.IndexOf(':');
                if ((line[0] == ' ' || line[0] == '\t') && last != null)
                    headers[last] += " " + line.Trim();
                else if (colon > 0)
                {
                    last = line.Substring(0, colon).Trim();
                    string value = line.Substring(colon + 1).Trim();
                    headers[last] = headers.ContainsKey(last) ? headers[last] + ", " + value : value;
                }
            }
            sender = Addresses(headers, "From").FirstOrDefault() ?? new StoreRecipient("", "");
            foreach (string field in new[] { "To", "Cc", "Bcc" })
                recipients.AddRange(Addresses(headers, field));
        }

        /// Outlook shows an address that has no display name by the address itself.
        private static IEnumerable<StoreRecipient> Addresses(Dictionary<string, string> headers, string field)
        {
            string list;
            if (!headers.TryGetValue(field, out list) || list == "")
                return new StoreRecipient[0];
            MailAddressCollection parsed = new MailAddressCollection();
            try
            {
                parsed.Add(list);
            }
            catch (FormatException)
            {
                // One malformed address does not lose the others that a plain comma parts from it.
                parsed.Clear();
                foreach (string part in list.Split(','))
                {
                    try { parsed.Add(part); } catch (FormatException) { }
                }
            }
            return parsed.Select(a => new StoreRecipient(a.DisplayName == "" ? a.Address : a.DisplayName, a.Address)).ToList();
        }

        public Recipients Recipients { get { return new StoreRecipients(recipients); } }
        public string SenderName { get { return sender.Name; } }
        public string SenderEmailAddress { get { return sender.Address; } }
    }

    class StoreRecipients : Recipients
    {
        private readonly List<StoreRecipient> recipients;

        internal StoreRecipients(List<StoreRecipient> recipients)
        {
            this.recipients = recipients;
        }

        public IEnumerator GetEnumerator()
        {
            return recipients.GetEnumerator();
        }
    }

    /// An SMTP entry, its own AddressEntry.
    class StoreRecipient : Recipient, AddressEntry
    {
        internal StoreRecipient(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; private set; }
        public string Address { get; private set; }

        public AddressEntry AddressEntry
        {
            get { return this; }
            // Setting AddressEntry throws in this stub. Outlook allows it to be set.
            set { throw new NotSupportedException(); }
        }

        /// This stand-in holds SMTP entries only.
        public ExchangeUser GetExchangeUser()
        {
            return null;
        }
    }
}
