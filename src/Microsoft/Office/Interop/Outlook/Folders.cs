/*
 * Declares Outlook's embedded Folders collection only as enumerable. AddFolders walks it
 * recursively with foreach to fill the folder tree.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063040-0000-0000-C000-000000000046")]
    public interface Folders : global::System.Collections.IEnumerable {
    }
}
