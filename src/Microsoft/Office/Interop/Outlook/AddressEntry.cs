/*
 * Declares a COM-imported Outlook address entry interface, matched to Outlook by its GUID, whose
 * one method returns the Exchange user behind the entry.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0006304B-0000-0000-C000-000000000046")]
    public interface AddressEntry {
        
        /// <summary>
        /// The result is marshalled as a COM interface pointer and wrapped as a managed
        /// ExchangeUser object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(64241)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.ExchangeUser GetExchangeUser();
    }
}
