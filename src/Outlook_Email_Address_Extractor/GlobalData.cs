using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Outlook_Email_Address_Extractor
{
    class GlobalData
    {
        internal static bool IsBusy = false;
        internal static bool FilterApply = false;
        internal static bool StopRequested = false;
        internal static bool ExitRequested = false;
        /// <summary>
        /// Name of the subkey under HKCU\software that holds the licence record.
        /// </summary>
        internal static string RegistryKeyName = "MOLEMLEXT";
        /// <summary>
        /// Stored encrypted in the record. A stored value that differs from this resets the record
        /// to trial.
        /// </summary>
        internal static string ProductCode = "EMLEXTMOL";
        internal static string GroupID = "2";
        internal static string Version = "v2.6";
                
        internal static bool IsRegister = false;
        internal static bool evaluateOn = false;

        /// <summary>
        /// These are empty until GetRegistration runs, and they hold the cleaned, reversed serials.
        /// </summary>
        internal static string HDmain = "";
        internal static string PRCmain = "";
        internal static string MCmain = "";
    }

    /// <summary>
    ///  Windows Registry Key
    /// </summary>
    class REGKEYS
    {
        /// <summary>
        /// Initialize Keys
        /// </summary>
        internal static void INITIALIZEKEYS()
        {
            // system main info
            pcmain = EncryptDecrypt.Encryptor("pcmain");// hard drive
            prcmain = EncryptDecrypt.Encryptor("prcmain");// processor
            mcmain = EncryptDecrypt.Encryptor("mcmain");
            // serial number and other info
            scode = EncryptDecrypt.Encryptor("scode");// software serial number
            apptypecode = EncryptDecrypt.Encryptor("apptypecode");// Application type i.e. automatic or manual
            appf = EncryptDecrypt.Encryptor("appf");// register date
            appt = EncryptDecrypt.Encryptor("appt");// renew date
            prdct = EncryptDecrypt.Encryptor("prdct");// product type

        }
        internal static string pcmain = "";// hard drive
        internal static string prcmain = "";// processor
        internal static string mcmain = "";

        internal static string scode = "";// software serial number

        internal static string apptypecode = "";// Application type i.e. automatic or manual

        internal static string appf = "";// register date

        internal static string appt = "";// renew date
        internal static string prdct = "";// product type
    }
}
