/*
 * Keeps a per-user licence record under the current user's software registry key, with every value
 * name and value passed through EncryptDecrypt, and reports whether the stored type is the
 * registered one. GetRegistration first derives three machine identifiers into GlobalData.
 * CheckRegistry then compares those identifiers, the stored product code, the type and the date
 * range against the record; it rewrites the record to the trial type when a check fails and
 * creates it when it is absent. CheckforRegistered runs that check and reads the type back, and
 * ActivateNow writes a registered record with the dates it is given. REGKEYS.INITIALIZEKEYS must
 * fill the value names before any of these run, and all of them share the static User handle.
 */
using System;
using System.Linq;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Outlook_Email_Address_Extractor
{
    // CHECK PRODUCT ARGUMENT
    class PrerequisiteClass
    {
        /// <summary>
        /// CheckRegistry, CheckforRegistered and ActivateNow each reassign and close this handle,
        /// so one call must finish before another begins. It ends up on the software key or the
        /// product key, not on the hive root.
        /// </summary>
        private static RegistryKey User = null;
        /// <summary>
        /// Holds each raw identifier in turn while GetRegistration filters it.
        /// </summary>
        private static string SystemID = "";
        /// CHECK CREDIENTIALS
        internal static bool CheckRegistry()
        {
            // Refreshes GlobalData.HDmain, PRCmain and MCmain, so the comparisons and writes below
            // use this machine's current identifiers.
            GetRegistration();
            RegistryKey MyReg = null;
            try
            {
                User = Registry.CurrentUser;
                // Opened writable because every branch below may call SetValue. If this returns
                // null, the next OpenSubKey throws and control lands in the catch.
                MyReg = User.OpenSubKey("software", true);
                // User now holds the software key. It is the parent for opening the product key
                // and for CreateNewRegistry, and it is the handle that finally closes.
                User = MyReg;
                MyReg = User.OpenSubKey(GlobalData.RegistryKeyName, true);
                if (MyReg == null)
                {
                    MyReg = User;
                    // CreateNewRegistry replaces MyReg with the new product key through ref, so
                    // finally closes that key rather than the software key.
                    CreateNewRegistry(ref MyReg);
                }
                else
                {
                    // match product ids if not then  reset credientials
                    if (EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.prdct, ""))) != GlobalData.ProductCode)
                    {
                        // A record carrying another product code becomes a fresh trial record, and
                        // the checks below still run against it.
                        ResetProductRegistry(MyReg);
                    }
                    // match if activation key match with system id then reset credientials
                    if (EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.pcmain, ""))) != GlobalData.HDmain &&
                        EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.prcmain, ""))) != GlobalData.PRCmain &&
                        EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.mcmain, ""))) != GlobalData.MCmain)
                    {
                        // The record is reset only when all three stored identifiers differ from
                        // the current ones. If at least one matches, the else branch overwrites
                        // all three with current values, so a single changed component is
                        // absorbed.
                        ResetProductRegistry(MyReg);
                    }
                    else
                    {
                        // save lsit
                        MyReg.SetValue(REGKEYS.pcmain, EncryptDecrypt.Encryptor(GlobalData.HDmain));
                        MyReg.SetValue(REGKEYS.prcmain, EncryptDecrypt.Encryptor(GlobalData.PRCmain));
                        MyReg.SetValue(REGKEYS.mcmain, EncryptDecrypt.Encryptor(GlobalData.MCmain));
                    }
                    // validate application date table
                    if (MyReg.GetValue(REGKEYS.scode) == null || MyReg.GetValue(REGKEYS.apptypecode) == null ||
                        EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.scode, ""))) == "" ||
                        EncryptDecrypt.Decryptor(MyReg.GetValue(REGKEYS.apptypecode).ToString()) != GetRegType.MOLregType.ToString())
                    {
                        // After this test the stored type is either the registered type with a
                        // non-empty scode or the trial type written by the reset. The block below
                        // therefore only examines registered records.
                        ResetProductRegistry(MyReg);
                    }

                    if (EncryptDecrypt.Decryptor(MyReg.GetValue(REGKEYS.apptypecode).ToString()) == GetRegType.MOLregType.ToString())
                    {
                        // Both dates default to today. A missing or unparsable date leaves the
                        // span at 0 days, and the test at the end then demotes the record.
                        DateTime fromDate = DateTime.Today;
                        DateTime toDate = DateTime.Today;
                        string tempText = "";
                        // A missing or empty start date demotes the record to trial at once. The
                        // end date is still parsed below, but the type is already trial.
                        if (MyReg.GetValue(REGKEYS.appf) == null || EncryptDecrypt.Decryptor(MyReg.GetValue(REGKEYS.appf, "").ToString()) == "")
                        {
                            MyReg.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(""));
                            MyReg.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLtriType.ToString()));
                            MyReg.Flush();
                        }
                        else
                        {
                            // A decrypted string that Convert.ToDateTime cannot parse is ignored,
                            // which leaves fromDate at today.
                            try
                            {
                                tempText = EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.appf)));
                                fromDate = Convert.ToDateTime(tempText);
                            }
                            catch
                            {
                            }
                        }
                        // The same rule as for the start date applies: a missing or empty end date
                        // demotes the record to trial.
                        if (MyReg.GetValue(REGKEYS.appt) == null || EncryptDecrypt.Decryptor(MyReg.GetValue(REGKEYS.appt, "").ToString()) == "")
                        {
                            MyReg.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(""));
                            MyReg.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLtriType.ToString()));
                            MyReg.Flush();
                        }
                        else
                        {
                            try
                            {
                                tempText = EncryptDecrypt.Decryptor(Convert.ToString(MyReg.GetValue(REGKEYS.appt)));
                                toDate = Convert.ToDateTime(tempText);
                            }
                            catch
                            {
                            }
                        }
                        // currDay is today at midnight, produced by formatting as yyyy-MM-dd and
                        // parsing back. This is the same format that ResetProductRegistry and
                        // CreateNewRegistry store.
                        tempText = DateTime.Today.ToString("yyyy-MM-dd");
                        DateTime currDay = Convert.ToDateTime(tempText);
                        int fromDay = 0, CurrDateDiff = 0;
                        try
                        {
                            // fromDay is the length of the licence and CurrDateDiff is the number
                            // of days left. TimeSpan.Days drops partial days.
                            TimeSpan span = toDate.Subtract(fromDate);
                            fromDay = span.Days;
                            span = toDate.Subtract(currDay);
                            CurrDateDiff = span.Days;
                        }
                        catch
                        {
                        }
                        // A registered record stays valid only if its range is exactly 365 days
                        // and today is not past the end. With the end 365 days after the start and
                        // 10 days after today, fromDay is 365 and CurrDateDiff is 10, so nothing
                        // changes. One day past the end, CurrDateDiff is -1 and the record becomes
                        // trial.
                        if (fromDay != 365 || CurrDateDiff < 0)
                        {
                            MyReg.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(""));
                            MyReg.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLtriType.ToString()));
                        }
                    }
                    // Persists every SetValue made on this path, including those made by
                    // ResetProductRegistry.
                    MyReg.Flush();
                }
            }
            catch
            {
                // Any failure above ends here, such as a missing software key or a denied write. A
                // fresh record is created beneath whichever key User last held, and then false is
                // returned.
                MyReg = User;
                CreateNewRegistry(ref MyReg);
                MessageBox.Show("Administrator permission required to update software information OR critical error occured, Please re-start the software and use Licence Activation SerialCode.", "Admin Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                // Runs on both the return-true path and the catch's return false, so both handles
                // are released either way.
                if (MyReg != null)
                    MyReg.Close();
                if (User != null)
                    User.Close();
            }
            // True only means the record could be read and rewritten. Whether it is registered is
            // read separately by CheckforRegistered.
            return true;
        }
        /// COPY CHANGES TO NEW VALIDATION TABLE
        private static void CopyRegistry(RegistryKey source, ref RegistryKey destination, RegistryKey destinationBasekey)
        {
            // copy base values
            String[] valueNames = source.GetValueNames();
            // A null destination gets a newly created product key under destinationBasekey.
            // Otherwise the passed handle is replaced by a writable reopen of that key by name.
            if (destination == null)
            {
                destination = destinationBasekey.CreateSubKey(GlobalData.RegistryKeyName);
            }
            else
            {
                destination = destinationBasekey.OpenSubKey(GlobalData.RegistryKeyName, true);
            }
            foreach (string name in valueNames)
            {
                // Each source value is converted to a string and encrypted before it is written,
                // so non-string values are stored as their string form.
                destination.SetValue(name, EncryptDecrypt.Encryptor(Convert.ToString(source.GetValue(name))));
            }
            destination.Flush();
            valueNames = null;

        }
        /// RESET PRODUCT CREDIENTIAL
        private static void ResetProductRegistry(RegistryKey User_temp)
        {
            // Writes a trial record bound to the current identifiers and product code, with the
            // start and end dates both set to today.
            try
            {
                User_temp.SetValue(REGKEYS.pcmain, EncryptDecrypt.Encryptor(GlobalData.HDmain));
                User_temp.SetValue(REGKEYS.prcmain, EncryptDecrypt.Encryptor(GlobalData.PRCmain));
                User_temp.SetValue(REGKEYS.mcmain, EncryptDecrypt.Encryptor(GlobalData.MCmain));
                User_temp.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(""));
                User_temp.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLtriType.ToString()));
                User_temp.SetValue(REGKEYS.prdct, EncryptDecrypt.Encryptor(GlobalData.ProductCode));
                String tempText = DateTime.Today.ToString("yyyy-MM-dd");
                User_temp.SetValue(REGKEYS.appf, EncryptDecrypt.Encryptor(tempText));
                User_temp.SetValue(REGKEYS.appt, EncryptDecrypt.Encryptor(tempText));

            }
            finally
            {
                // Flush runs in finally, so values written before a failing SetValue are persisted
                // while the exception still reaches CheckRegistry's catch.
                User_temp.Flush();
            }

        }
        /// CREATE NEW CREDENTIAL TABLE
        private static void CreateNewRegistry(ref RegistryKey User_temp)
        {
            try
            {
                String tempText = DateTime.Today.ToString("yyyy-MM-dd");
                // CreateSubKey opens the key if it already exists, so this also works from
                // CheckRegistry's catch when a record is present. The caller's reference now
                // points at the product key.
                User_temp = User_temp.CreateSubKey(GlobalData.RegistryKeyName);
                User_temp.SetValue(REGKEYS.pcmain, EncryptDecrypt.Encryptor(GlobalData.HDmain));
                User_temp.SetValue(REGKEYS.prcmain, EncryptDecrypt.Encryptor(GlobalData.PRCmain));
                User_temp.SetValue(REGKEYS.mcmain, EncryptDecrypt.Encryptor(GlobalData.MCmain));
                User_temp.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(""));
                User_temp.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLtriType.ToString()));
                User_temp.SetValue(REGKEYS.appf, EncryptDecrypt.Encryptor(tempText));
                User_temp.SetValue(REGKEYS.appt, EncryptDecrypt.Encryptor(tempText));
                User_temp.SetValue(REGKEYS.prdct, EncryptDecrypt.Encryptor(GlobalData.ProductCode));

            }
            finally
            {
                User_temp.Flush();
            }

        }
        /// TO CHECK IS PRODUCT IS REGISTERED FOR LICENSE KEY
        internal static bool CheckforRegistered()
        {
            // Because CheckRegistry runs first, an expired, mismatched or malformed record has
            // already been demoted to trial before the type is read.
            if (CheckRegistry() == false) { return false; }
            try
            {
                User = Registry.CurrentUser;
                // CheckRegistry closed its handles, so the product key is reopened here by its
                // full path under the current user.
                User = User.OpenSubKey("software" + "\\" + GlobalData.RegistryKeyName, true);
                string enc = EncryptDecrypt.Decryptor(User.GetValue(REGKEYS.apptypecode, "").ToString());
                // Only the registered type counts; any other stored type returns false.
                if (enc == GetRegType.MOLregType.ToString())
                {
                    return true;
                }
                return false;
            }
            finally
            {
                if (User != null)
                    User.Close();
            }


        }
        /// ACTIVATE PRODUCT
        internal static bool ActivateNow(string actCode, string from, string to)
        {
            // Expects the product key to exist already, as it does after CheckRegistry has run.
            // For the next CheckRegistry to keep the record registered, to must be exactly 365
            // days after from.
            try
            {
                User = Registry.CurrentUser;
                User = User.OpenSubKey(@"software", true);
                User = User.OpenSubKey(GlobalData.RegistryKeyName, true);
                User.SetValue(REGKEYS.pcmain, EncryptDecrypt.Encryptor(GlobalData.HDmain));
                User.SetValue(REGKEYS.prcmain, EncryptDecrypt.Encryptor(GlobalData.PRCmain));
                User.SetValue(REGKEYS.mcmain, EncryptDecrypt.Encryptor(GlobalData.MCmain));
                User.SetValue(REGKEYS.scode, EncryptDecrypt.Encryptor(actCode));
                User.SetValue(REGKEYS.apptypecode, EncryptDecrypt.Encryptor(GetRegType.MOLregType.ToString()));
                User.SetValue(REGKEYS.appf, EncryptDecrypt.Encryptor(from));
                User.SetValue(REGKEYS.appt, EncryptDecrypt.Encryptor(to));
                User.SetValue(REGKEYS.prdct, EncryptDecrypt.Encryptor(GlobalData.ProductCode));
                User.Flush();
                // Setting this flag lets Program continue to the main form once ShowRegistration
                // returns.
                GlobalData.IsRegister = true;
            }
            catch
            {
                MessageBox.Show("Administrator permissions required for update software information.", "Access Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                if (User != null)
                    User.Close();
            }
            return true;
        }
        /// GET SYSTEM SERIAL NUMBERS
        internal static void GetRegistration()
        {

            // Serial numbers are trimmed and uppercased before filtering, so differences in case
            // do not change the result.
            GlobalData.HDmain = HardDrive.SerialNumber.Trim().ToUpper();
            GlobalData.PRCmain = Processor.SerialNumber.Trim().ToUpper();
            GlobalData.MCmain = HardDrive.ModelSerial.Trim().ToUpper();

            // Each identifier keeps only the characters found in ReplaceChars, in order, and is
            // then reversed. For example, "ab-12" becomes "AB-12", filters to "AB12" and is stored
            // as "21BA".
            string mm = new string(ReplaceChars);
            string y = "";
            SystemID = GlobalData.HDmain;
            for (int i = 0; i < SystemID.Length; i++)
            {
                if (mm.IndexOf(SystemID.Substring(i, 1)) >= 0)
                {
                    y = y + SystemID.Substring(i, 1);
                }
            }

            char[] charArray = y.ToCharArray();
            Array.Reverse(charArray);
            GlobalData.HDmain = new string(charArray);
            SystemID = GlobalData.MCmain;
            y = "";
            for (int i = 0; i < SystemID.Length; i++)
            {
                if (mm.IndexOf(SystemID.Substring(i, 1)) >= 0)
                {
                    y = y + SystemID.Substring(i, 1);
                }
            }
            charArray = y.ToCharArray();
            Array.Reverse(charArray);
            GlobalData.MCmain = new string(charArray);
            SystemID = GlobalData.PRCmain;
            y = "";
            for (int i = 0; i < SystemID.Length; i++)
            {
                if (mm.IndexOf(SystemID.Substring(i, 1)) >= 0)
                {
                    y = y + SystemID.Substring(i, 1);
                }
            }
            charArray = y.ToCharArray();
            Array.Reverse(charArray);
            GlobalData.PRCmain = new string(charArray);


            // When exactly two identifiers come out empty, both are filled from the remaining one
            // through ReverseString. With one or all three empty, the values stay as filtered.
            if (GlobalData.HDmain == "" && GlobalData.PRCmain == "")
            {
                GlobalData.HDmain = ReverseString(GlobalData.MCmain);
                GlobalData.PRCmain = ReverseString(GlobalData.MCmain);
            }
            else if (GlobalData.HDmain == "" && GlobalData.MCmain == "")
            {
                GlobalData.HDmain = ReverseString(GlobalData.PRCmain);
                GlobalData.MCmain = ReverseString(GlobalData.PRCmain);
            }
            else if (GlobalData.PRCmain == "" && GlobalData.MCmain == "")
            {
                GlobalData.PRCmain = ReverseString(GlobalData.HDmain);
                GlobalData.MCmain = ReverseString(GlobalData.HDmain);
            }
        }

        /// Reverse String
        private static string ReverseString(string str)
        {
            // Despite the name, this encodes the string rather than reversing it. Odd positions in
            // the first half are swapped with their mirror position; even positions are then
            // written as the lowercase hex of the character code, and odd positions as the
            // character itself. For "ABCD", mid is 2 and position 1 swaps with 3, giving "ADCB";
            // the output is "41", "D", "43", "B", which is "41D43B".
            var charArray = str.ToCharArray();
            int mid = (int)Math.Floor((double)charArray.Length / 2);
            str = "";

            for (int i = 0; i < charArray.Length; i++)
            {
                if (i % 2 != 0 && i < mid)
                {
                    char temp = charArray[i];
                    // i is at least 1 here, so Length - i is at most Length - 1 and stays in
                    // range.
                    charArray[i] = charArray[charArray.Length - i];
                    charArray[charArray.Length - i] = temp;
                }
                if (i % 2 == 0)
                {
                    str += Convert.ToInt32(charArray[i]).ToString("x");
                }
                else
                {
                    str = str + charArray[i];
                }
            }
            return str;
        }
        /// EVALUTING
        internal static void ShowRegistration()
        {
            // The dialog is modal; Program reads GlobalData.IsRegister and evaluateOn only after
            // it closes.
            Trial dlg = new Trial();
            dlg.ShowInTaskbar = false;
            dlg.ShowDialog();
            dlg.Dispose();
        }
        /// <summary>
        /// These are the characters the filter in GetRegistration accepts; any character not listed
        /// is dropped from an identifier.
        /// </summary>
        private static char[] ReplaceChars = new char[] {
                    'G', 'B', '5', 'T', 'R', 'W', '3', 'Q', 'M', '9',
                    'A', 'Z', 'F', '4', 'X', 'C', '2', 'V', 'J', 'S',
                    '6', 'N', 'Y', 'U', 'D', '7', 'H', 'L', 'P', 'E',
                    'O', 'I', 'K', '1', '8', '0'
                };
    }
}
