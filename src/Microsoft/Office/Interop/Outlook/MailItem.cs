/*
 * Declares Outlook's embedded MailItem interface with only the three read-only properties the
 * extractor uses: the sender's name, the sender's address and the recipient list. Each getter is
 * bound by a dispatch ID and marshals a COM string or interface.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063034-0000-0000-C000-000000000046")]
    public interface MailItem {
        
        Microsoft.Office.Interop.Outlook.Recipients Recipients {
            [global::System.Runtime.InteropServices.DispIdAttribute(63508)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        string SenderName {
            [global::System.Runtime.InteropServices.DispIdAttribute(3098)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// AddAddress drops a value here that has no '@'. The sender is passed with no address
        /// entry, so there is nothing to resolve it through.
        /// </summary>
        string SenderEmailAddress {
            [global::System.Runtime.InteropServices.DispIdAttribute(3103)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
