/*
 * Declares the COM-imported Outlook application interface with its one method, GetNamespace, the
 * step from the application object to a NameSpace object.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063001-0000-0000-C000-000000000046")]
    public interface _Application {
        
        /// <summary>
        /// The Type argument is passed in as a BSTR and names which namespace Outlook should
        /// return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(272)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.NameSpace GetNamespace([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);
    }
}
