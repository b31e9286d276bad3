/*
 * Names three registration type values, numbered 0 to 2 in order.
 */
namespace Outlook_Email_Address_Extractor
{
    enum GetRegType
    {
        MOLtriType,
        MOLregType,
        MOLexpType
    }
}
