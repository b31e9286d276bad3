/*
 * Declares Outlook's embedded NameSpace interface. MainForm gets one from GetNamespace("MAPI") and
 * reopens checked folders through it by entry ID.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063002-0000-0000-C000-000000000046")]
    public interface NameSpace : Microsoft.Office.Interop.Outlook._NameSpace {
    }
}
