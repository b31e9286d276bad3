/*
 * Activation dialog. Activate sends the trimmed code through VarificationClass.RegisterCode; on a
 * three-part reply starting with "valid", it passes the code and both dates to
 * PrerequisiteClass.ActivateNow. Continue Trial sets the evaluation flag and closes.
 */
using System;
using System.Windows.Forms;

namespace Outlook_Email_Address_Extractor
{
    /// <summary>
    /// Registration dialog shown at start while the copy is not activated.
    /// </summary>
    partial class Trial : Form
    {
        public Trial()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("Please enter the activation code.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The server answers "valid|start date|end date" for a code it accepts.
            string[] reply = VarificationClass.RegisterCode(code).Trim().Split('|');
            // Any other reply, such as one with fewer parts or a first part other than "valid",
            // shows the error. A valid reply whose activation returns false shows nothing and
            // leaves the dialog open.
            if (reply.Length == 3 && reply[0] == "valid")
            {
                if (PrerequisiteClass.ActivateNow(code, reply[1], reply[2]))
                {
                    MessageBox.Show("The software is activated.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
            }
            else
            {
                MessageBox.Show("The activation code could not be verified. Please check the code and your internet connection.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            GlobalMethod.StartURL(GlobalMethod.buyUrl);
        }

        private void btnContinueTrial_Click(object sender, EventArgs e)
        {
            // This flag is set only on this path. Closing after a successful activation leaves it
            // unchanged.
            GlobalData.evaluateOn = true;
            Close();
        }
    }
}
