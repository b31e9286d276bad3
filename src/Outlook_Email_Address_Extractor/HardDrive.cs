/*
 * Reads the serial number of the first IDE hard drive through WMI and returns it upper-cased, or
 * an empty string when none is found or the query fails. It first lists every Win32_DiskDrive as a
 * SystemFixIDs holding its model and interface type. It then walks Win32_PhysicalMedia and pairs
 * each entry with that list by position. On a match it also stores the drive's model, upper-cased,
 * in the static ModelSerial field, so read SerialNumber before ModelSerial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Outlook_Email_Address_Extractor
{
    class HardDrive
    {
        #region Private Data Members

        /// <summary>
        /// Shared scratch reference that both loops in SerialNumber reuse; it is overwritten on
        /// every iteration.
        /// </summary>
        private static SystemFixIDs hd;
        /// <summary>
        /// Set only when SerialNumber finds an IDE drive; a later read that finds none leaves the
        /// earlier value in place.
        /// </summary>
        internal static string ModelSerial = "";

        #endregion

        #region Public Properties

        internal static string SerialNumber
        {
            get
            {
                string reslt = "";

                List<SystemFixIDs> AllHardDrivesFromComputer = new List<SystemFixIDs>();

                ManagementObjectSearcher searcher;

                ManagementObjectCollection aHDSerialNumber = null;

                try
                {
                    searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

                    aHDSerialNumber = searcher.Get();

                    foreach (ManagementObject aHardDrive in aHDSerialNumber)
                    {
                        hd = new SystemFixIDs();

                        hd.Model = aHardDrive["Model"].ToString();

                        hd.Type = aHardDrive["InterfaceType"].ToString().ToUpper();

                        AllHardDrivesFromComputer.Add(hd);
                    }

                    // Get the Physical media section of WMI. This allows the program the get the serial number of the Hard Drive.
                    searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                    aHDSerialNumber = searcher.Get();

                    // Position in AllHardDrivesFromComputer, so the nth physical-media entry is
                    // treated as the nth disk drive.
                    int i = 0;

                    foreach (ManagementObject aHardDrive in aHDSerialNumber)
                    {
                        // Stops when there are more media entries than listed drives, so the index
                        // never runs past the list.
                        if (AllHardDrivesFromComputer.Count <= i)
                            break;

                        hd = AllHardDrivesFromComputer[i];

                        // Only IDE drives with a serial qualify; e.g. if drive 0 is SCSI and drive
                        // 1 is IDE with a serial, the second media entry's serial is returned.
                        if (hd.Type == "IDE" && aHardDrive["SerialNumber"] != null)
                        {
                            reslt = aHardDrive["SerialNumber"].ToString();
                            ModelSerial = hd.Model.ToUpper();
                            break; // Get out of the foreach loop after we have the first serial number of the Hard Drive.
                        }
                        i++;
                    }


                }
                catch
                {
                    // Returns whatever was found before the failure, without upper-casing it.
                    return reslt;
                }
                finally
                {
                    aHDSerialNumber = null;
                }

                return reslt.ToUpper();
            }
        }

        #endregion

    }
}
