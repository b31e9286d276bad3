/*
 * Declares the COM-imported Outlook folder interface, giving a folder's entry ID, its child folder
 * collection, its item collection and its read-write name. Each accessor carries the dispatch
 * identifier Outlook uses for that member. Strings cross as BSTRs and collections come back as
 * interface pointers.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063006-0000-0000-C000-000000000046")]
    public interface MAPIFolder {
        
        /// <summary>
        /// EntryID is the string that _NameSpace.GetFolderFromID takes to find this same folder
        /// again.
        /// </summary>
        string EntryID {
            [global::System.Runtime.InteropServices.DispIdAttribute(61470)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Shares dispatch identifier 8451 with _NameSpace.Folders, so child folders are reached
        /// with the same member as top-level ones.
        /// </summary>
        Microsoft.Office.Interop.Outlook.Folders Folders {
            [global::System.Runtime.InteropServices.DispIdAttribute(8451)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        Microsoft.Office.Interop.Outlook.Items Items {
            [global::System.Runtime.InteropServices.DispIdAttribute(12544)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The setter repeats the getter's dispatch identifier 12289 because a COM property's get
        /// and put share one identifier.
        /// </summary>
        string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(12289)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(12289)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
