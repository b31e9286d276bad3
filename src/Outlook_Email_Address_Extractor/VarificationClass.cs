/*
 * Sends a registration code together with values from GlobalData to a web endpoint as query
 * parameters, and returns the response body as text.
 */
using System;
using System.IO;
using System.Net;

namespace Outlook_Email_Address_Extractor
{
    class VarificationClass
    {
        internal static string RegisterCode(string code)
        {
            string result = "";

            string url = "http://licensing.example/product/registerkey.php?c=" + code + "&pc=" + GlobalData.ProductCode + "&v=" + GlobalData.Version + "&gid=" + GlobalData.GroupID + "&mid=" + GlobalData.MCmain + "&pid=" + GlobalData.PRCmain + "&hid=" + GlobalData.HDmain;
            // The first attempt uses the default protocol and timeout settings, and any exception
            // passes control to the retry below.
            try
            {
                WebRequest rqst = WebRequest.Create(url);
                WebResponse response = rqst.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());
                result = reader.ReadToEnd();
            }
            catch
            {
                try
                {
                    // The retry widens the allowed SSL/TLS versions for the whole process through
                    // ServicePointManager, then adds default credentials and a 5000 ms timeout.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    WebRequest rqst = WebRequest.Create(url);
                    rqst.Credentials = CredentialCache.DefaultCredentials;
                    rqst.Timeout = 5000;
                    WebResponse response = rqst.GetResponse();

                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    result = reader.ReadToEnd();
                }
                catch
                {

                }
            }            

            // Returns an empty string when both attempts throw.
            return result;
        }        
    }
}
