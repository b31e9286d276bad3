/*
 * Holds one disk drive's model, interface type and serial number, which HardDrive fills in while
 * matching drives to physical media.
 */
using System;
using System.Management;

namespace Outlook_Email_Address_Extractor
{
    class SystemFixIDs
    {
        #region Private Data Members

        private string model;
        private string type;
        private string serialNo;

        #endregion

        #region Public Properties

        internal string Model
        {
            get { return model; }
            set { model = value; }
        }
        /// <summary>
        /// Holds the upper-cased interface type, which HardDrive compares against "IDE".
        /// </summary>
        internal string Type
        {
            get { return type; }
            set { type = value; }
        }
        internal string SerialNo
        {
            get { return serialNo; }
            set { serialNo = value; }
        }

        #endregion
    }
}
