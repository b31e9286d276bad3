/*
 * Runs the start-up licence check against the current user's registry. Each test deletes the
 * product key, then calls CheckforRegistered and ActivateNow, and reads the stored values back
 * through decryption to see what the check wrote. Parallel runs are switched off because every
 * test shares that single key.
 */
using System;
using Microsoft.Win32;
using Outlook_Email_Address_Extractor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The licence rules that the start rests on, through PrerequisiteClass as Program.Main calls it.
    /// Each test starts from no record.
    /// </summary>
    public class LicenceTests
    {
        public LicenceTests()
        {
            REGKEYS.INITIALIZEKEYS();
            // Passing false means a missing key is not an error, so the first run on a clean
            // machine starts here too.
            Registry.CurrentUser.DeleteSubKeyTree(@"software\" + GlobalData.RegistryKeyName, false);
        }

        /// <summary>
        /// The key must already exist, or key is null and this throws, so callers run
        /// CheckforRegistered first.
        /// </summary>
        internal static string Stored(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"software\" + GlobalData.RegistryKeyName))
                return EncryptDecrypt.Decryptor((string)key.GetValue(name));
        }

        /// <summary>
        /// Values are encrypted as the program stores them, so the check reads them as its own.
        /// </summary>
        private static void Store(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"software\" + GlobalData.RegistryKeyName, true))
                key.SetValue(name, EncryptDecrypt.Encryptor(value));
        }

        /// <summary>
        /// For example, days 365 and endsInDays 30 give a start 335 days ago and an end 30 days
        /// ahead, both written as yyyy-MM-dd.
        /// </summary>
        private static bool ActivatedFor(int days, int endsInDays)
        {
            DateTime end = DateTime.Today.AddDays(endsInDays);
            PrerequisiteClass.ActivateNow("CODE-1", end.AddDays(-days).ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"));
            return PrerequisiteClass.CheckforRegistered();
        }

        [Fact]
        public void FirstRunWritesTrialRecord()
        {
            Assert.False(PrerequisiteClass.CheckforRegistered());
            Assert.Equal(GetRegType.MOLtriType.ToString(), Stored(REGKEYS.apptypecode));
            Assert.Equal(GlobalData.ProductCode, Stored(REGKEYS.prdct));
            Assert.Equal(GlobalData.HDmain, Stored(REGKEYS.pcmain));
        }

        [Fact]
        public void OnlyAPeriodOf365DaysNotEndedIsRegistered()
        {
            // This writes the trial record, so the key exists before activation.
            PrerequisiteClass.CheckforRegistered();
            Assert.True(ActivatedFor(365, 0));
            Assert.True(ActivatedFor(365, 30));
            // A 364-day period fails, and the asserts below show the record going back to trial
            // with an empty code.
            Assert.False(ActivatedFor(364, 30));
            Assert.Equal(GetRegType.MOLtriType.ToString(), Stored(REGKEYS.apptypecode));
            Assert.Equal("", Stored(REGKEYS.scode));
            // A period that ended yesterday is no longer registered.
            Assert.False(ActivatedFor(365, -1));
        }

        [Fact]
        public void ForeignRecordIsResetToTrial()
        {
            PrerequisiteClass.CheckforRegistered();
            ActivatedFor(365, 10);
            Store(REGKEYS.prdct, "OTHERPRODUCT");
            Assert.False(PrerequisiteClass.CheckforRegistered());
            Assert.Equal(GlobalData.ProductCode, Stored(REGKEYS.prdct));

            // One serial that still matches the machine keeps the activation.
            ActivatedFor(365, 10);
            Store(REGKEYS.pcmain, "OTHERDISK");
            Store(REGKEYS.prcmain, "OTHERCPU");
            Assert.True(PrerequisiteClass.CheckforRegistered());
            // The mismatching processor serial is rewritten to this machine's value.
            Assert.Equal(GlobalData.PRCmain, Stored(REGKEYS.prcmain));

            Store(REGKEYS.pcmain, "OTHERDISK");
            Store(REGKEYS.prcmain, "OTHERCPU");
            Store(REGKEYS.mcmain, "OTHERMODEL");
            // With all three serials foreign, the record is reset and the model serial rewritten.
            Assert.False(PrerequisiteClass.CheckforRegistered());
            Assert.Equal(GlobalData.MCmain, Stored(REGKEYS.mcmain));
        }
    }
}
