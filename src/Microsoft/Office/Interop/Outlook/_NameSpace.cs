/*
 * Declares the COM-imported Outlook namespace interface, giving the collection of top-level
 * folders and a lookup of one folder by its entry ID. A value read from MAPIFolder.EntryID can be
 * passed to GetFolderFromID to reach that folder again.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063002-0000-0000-C000-000000000046")]
    public interface _NameSpace {
        
        Microsoft.Office.Interop.Outlook.Folders Folders {
            [global::System.Runtime.InteropServices.DispIdAttribute(8451)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// EntryIDStore is marked Optional and marshalled as a VARIANT, so callers may omit it and
        /// leave the store unspecified.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8456)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetFolderFromID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string EntryIDFolder, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object EntryIDStore);
    }
}
