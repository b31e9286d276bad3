/*
 * Declares Outlook's embedded ExchangeUser interface with only the member this program reads. That
 * member is the primary SMTP address, which AddAddress lists in place of an address that has no
 * '@'.
 */
namespace Microsoft.Office.Interop.Outlook
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("000630C9-0000-0000-C000-000000000046")]
    public interface ExchangeUser {
        
        string PrimarySmtpAddress {
            [global::System.Runtime.InteropServices.DispIdAttribute(14846)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
