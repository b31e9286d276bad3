namespace Outlook_Email_Address_Extractor
{
    partial class Trial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTrial = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.btnContinueTrial = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTrial
            // 
            this.lblTrial.Location = new System.Drawing.Point(12, 12);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new System.Drawing.Size(376, 40);
            this.lblTrial.TabIndex = 0;
            this.lblTrial.Text = "This is the trial version of Outlook Email Address Extractor. Enter your activation code to activate it, or continue the trial.";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 66);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(85, 13);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Activation code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(110, 63);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(278, 20);
            this.txtCode.TabIndex = 2;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(12, 100);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(120, 28);
            this.btnActivate.TabIndex = 3;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Location = new System.Drawing.Point(140, 100);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(120, 28);
            this.btnBuyNow.TabIndex = 4;
            this.btnBuyNow.Text = "Buy Now";
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // btnContinueTrial
            // 
            this.btnContinueTrial.Location = new System.Drawing.Point(268, 100);
            this.btnContinueTrial.Name = "btnContinueTrial";
            this.btnContinueTrial.Size = new System.Drawing.Size(120, 28);
            this.btnContinueTrial.TabIndex = 5;
            this.btnContinueTrial.Text = "Continue Trial";
            this.btnContinueTrial.Click += new System.EventHandler(this.btnContinueTrial_Click);
            // 
            // Trial
            // 
            this.AcceptButton = this.btnActivate;
            this.ClientSize = new System.Drawing.Size(400, 142);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.btnContinueTrial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Trial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outlook Email Address Extractor - Trial Version " + GlobalData.Version;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTrial;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnBuyNow;
        private System.Windows.Forms.Button btnContinueTrial;
    }
}
