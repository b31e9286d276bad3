/*
 * Declares Outlook's embedded Application COM interface. Its CoClass attribute makes new
 * Application() construct ApplicationClass, which MainForm_Load uses to reach Outlook.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00063001-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(Microsoft.Office.Interop.Outlook.ApplicationClass))]
    public interface Application : Microsoft.Office.Interop.Outlook._Application {
    }
}
