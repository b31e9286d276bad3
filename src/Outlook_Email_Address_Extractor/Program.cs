using System;
using System.Windows.Forms;

namespace Outlook_Email_Address_Extractor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // initialize keys
            REGKEYS.INITIALIZEKEYS();
            
            // call for registration if not activated 
            GlobalData.IsRegister = PrerequisiteClass.CheckforRegistered();
            if (!GlobalData.IsRegister)
            {
                PrerequisiteClass.ShowRegistration();
                if (!GlobalData.IsRegister && !GlobalData.evaluateOn)
                    return;
            }

            new MainForm().Show();
            // The message loop is not tied to the form, so closing it does not end the process
            // unless Application.Exit is called.
            Application.Run();
        }
    }
}
