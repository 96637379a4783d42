using System;
using System.Windows.Forms;

namespace Anywhere_Zenritro_for_Outlook
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        protected Microsoft.Office.Interop.Outlook.Application App = null;

        public Form1(Microsoft.Office.Interop.Outlook.Application _app)
        {
            this.InitializeComponent();
            App = _app;
            this.Shown += Form1_Shown;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            SetTexts(this);
            this.toolTip1.SetToolTip(this.comboBoxLanguage, ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_comboBoxLanguage"));
            this.comboBoxLanguage.SelectedItem = appConfig.GetUserKey("Language");
            this.textBoxMeetingURI.Text = appConfig.GetUserKey("MeetingURI");
            this.textBoxPIN.Text = appConfig.GetUserKey("Host_PIN");
            this.labelMeetingIDValue.Text = appConfig.GetUserKey("MeetingID");
            this.labelWebRTCURLValue.Text = appConfig.GetUserKey("WebRTCURL");
            this.checkBoxAutoUpdate.Checked = appConfig.GetUserKey("AutoUpdate") == "true";
        }

        /// <summary>
        /// Each control of the form whose name has a text in the per-user resx, in the user's
        /// language, shows that text.
        /// </summary>
        internal static void SetTexts(Form form)
        {
            foreach (Control control in form.Controls)
            {
                string text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + control.Name);
                if (text != null)
                {
                    control.Text = text;
                }
            }
        }

        /// <summary>
        /// Stores the meeting URI and host PIN and asks the meeting service for the room. FormError
        /// keeps the answer; without an answer it stays as it was.
        /// </summary>
        internal static void SaveRoom(string meetingUri, string hostPin)
        {
            appConfig.UpdateUserKey("MeetingURI", meetingUri);
            appConfig.UpdateUserKey("Host_PIN", hostPin);
            string RESTresult = ThisAddIn.GetVMRDetails(meetingUri, hostPin);
            if (!RESTresult.Contains("Exception"))
            {
                appConfig.UpdateUserKey("FormError", RESTresult == "{\"error\":\"Meeting URI or host pin is incorrect\"}" ? "true" : "false");
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string language = (string)this.comboBoxLanguage.SelectedItem;
            appConfig.UpdateUserKey("Language", language);
            appConfig.UpdateUserKey("AutoUpdate", this.checkBoxAutoUpdate.Checked ? "true" : "false");
            SaveRoom(this.textBoxMeetingURI.Text, this.textBoxPIN.Text);

            ZenriTro ribbon = Globals.Ribbons.ZenriTro;
            ribbon.splitButtonNewMeeting1Label = ZenriTro.RetrieveResources(language.ToLower() + "_splitButtonNewMeeting1");
            ribbon.splitButtonNewMeeting2Label = ZenriTro.RetrieveResources(language.ToLower() + "_splitButtonNewMeeting2");
            ribbon.splitButtonNewMeeting3Label = ZenriTro.RetrieveResources(language.ToLower() + "_splitButtonNewMeeting3");
            ribbon.buttonSettingLabel = ZenriTro.RetrieveResources(language.ToLower() + "_buttonSetting");
            ribbon.CheckForUpdatesButtonLabel = ZenriTro.RetrieveResources(language.ToLower() + "_CheckForUpdatesButton");
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
