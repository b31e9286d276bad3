/*
 * Declares the COM-imported Outlook recipient interface, giving a recipient's address string,
 * display name and address entry. The AddressEntry property leads on to
 * AddressEntry.GetExchangeUser, so code can go from a recipient to its Exchange user.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063045-0000-0000-C000-000000000046")]
    public interface Recipient {
        
        /// <summary>
        /// Read-only; the BSTR from Outlook is marshalled into a managed string.
        /// </summary>
        string Address {
            [global::System.Runtime.InteropServices.DispIdAttribute(12291)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-write: both accessors use dispatch identifier 121, and the setter passes the entry
        /// in as an interface pointer.
        /// </summary>
        Microsoft.Office.Interop.Outlook.AddressEntry AddressEntry {
            [global::System.Runtime.InteropServices.DispIdAttribute(121)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(121)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Uses the same dispatch identifier 12289 as MAPIFolder.Name, but here only a getter is
        /// declared.
        /// </summary>
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(12289)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
