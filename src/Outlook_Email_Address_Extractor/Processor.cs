/*
 * Returns the ProcessorId of the first processor reported by WMI's Win32_Processor, upper-cased,
 * or an empty string if none is listed or the query inside the try fails.
 */
using System;
using System.Management;

namespace Outlook_Email_Address_Extractor
{
    class Processor
    {
        internal static string SerialNumber
        {
            get
            {

                string serialNumber = "";

                ManagementObjectSearcher mosSerial = new ManagementObjectSearcher("Select ProcessorId FROM WIN32_Processor");

                ManagementObjectCollection moc = mosSerial.Get();

				try
				{
	                mosSerial = new ManagementObjectSearcher("Select ProcessorId FROM WIN32_Processor");
					
	                moc = mosSerial.Get();

	                // Only the first processor's ID is taken, and any others are ignored.
	                foreach (ManagementObject aInfo in moc)
	                {
	                    serialNumber = aInfo["ProcessorId"].ToString();
	                    break;
	                }
				}
				catch
				{
					// A failed query returns the empty default instead of throwing.
					return serialNumber;
				}
                finally
                {
                    mosSerial = null;
                    moc = null;
                }
				
                return serialNumber.ToUpper();
            }
        }
    }
}
