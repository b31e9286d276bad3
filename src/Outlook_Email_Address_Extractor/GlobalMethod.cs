using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace Outlook_Email_Address_Extractor
{
    class GlobalMethod
    {
        internal static string helpUrl = "https://vendor.example/outlook-email-extractor.html";
        internal static string buyUrl = "https://vendor.example/outlook-email-extractor-buy.html";
        internal static string GoogleUrl = "https://www.google.com/search?q=outlook+email+extractor+vendor";

        /// <summary>
        /// Open Url in Browser
        /// </summary>
        /// <param name="url">Web Url</param>
        internal static void StartURL(string url)
        {
            // Opens the URL on a separate thread so a slow browser launch does not block the UI.
            try
            {
                new Thread(() =>
                {
                    try
                    {
                        Process.Start(url);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "File could not be opened.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }).Start();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "File could not be opened.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
