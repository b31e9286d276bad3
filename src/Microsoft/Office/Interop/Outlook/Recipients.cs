/*
 * Declares Outlook's embedded Recipients collection only as enumerable. Each recipient that
 * foreach yields is passed to AddAddress.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0006303B-0000-0000-C000-000000000046")]
    public interface Recipients : global::System.Collections.IEnumerable {
    }
}
