using System;

namespace Anywhere_Zenritro_for_Outlook
{
    /// <summary>
    /// Shown when the meeting service refuses the meeting URI or host PIN, so that the user can
    /// correct them.
    /// </summary>
    public partial class Form2 : System.Windows.Forms.Form
    {
        protected Microsoft.Office.Interop.Outlook.Application App = null;

        public Form2(Microsoft.Office.Interop.Outlook.Application _app)
        {
            this.InitializeComponent();
            App = _app;
            this.Shown += Form2_Shown;
        }

        private void Form2_Shown(object sender, EventArgs e)
        {
            Form1.SetTexts(this);
            this.textBoxMeetingURI.Text = appConfig.GetUserKey("MeetingURI");
            this.textBoxPIN.Text = appConfig.GetUserKey("Host_PIN");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Form1.SaveRoom(this.textBoxMeetingURI.Text, this.textBoxPIN.Text);
            if (appConfig.GetUserKey("FormError") == "false")
            {
                this.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
