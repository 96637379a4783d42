using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class FormsTests
    {
        [Fact]
        public void SettingsStoreTheRoomAndRelabelTheRibbon()
        {
            Outlook.NewUser("AutoUpdate", "true");

            // The save happens before the new-meeting click, so the appointment asserted below
            // already uses the new room and the Norwegian invitation.
            string shown = Outlook.Run("buttonSetting", "comboBoxLanguage=NOR", "textBoxMeetingURI=project@vmr.example.com", "textBoxPIN=4321", "checkBoxAutoUpdate=false", "buttonSave", "splitButtonNewMeeting1");

            Assert.Contains("Label labelMeetingURI: Meeting URI:", shown);
            Assert.Contains("CheckBox checkBoxAutoUpdate: Update automatically", shown);
            Assert.Contains("Location: Video project@vmr.example.com", Outlook.Appointments(shown)[0]);
            Assert.Contains("Bli med fra et videosystem: project@vmr.example.com", Outlook.Appointments(shown)[0]);
            // Only the text after the last "Ribbon ZenriTro" heading is searched, so the check
            // covers the ribbon as printed after the save rather than the English one printed at
            // load.
            Assert.Contains("SplitButton splitButtonNewMeeting1: Nytt møte", shown.Substring(shown.LastIndexOf("Ribbon ZenriTro")));
            Assert.Equal("NOR", appConfig.GetUserKey("Language"));
            Assert.Equal("4321", appConfig.GetUserKey("Host_PIN"));
            Assert.Equal("false", appConfig.GetUserKey("AutoUpdate"));
            Assert.Equal("false", appConfig.GetUserKey("FormError"));

            // This run ends with Cancel, so the typed PIN 1 and language SWE must not reach the
            // stored keys. The form opens in Norwegian and shows the stored 4321, taken from the
            // earlier save.
            shown = Outlook.Run("buttonSetting", "textBoxPIN=1", "comboBoxLanguage=SWE", "buttonCancel");

            Assert.Contains("Label labelPIN: Verts-PIN:", shown);
            Assert.Contains("TextBox textBoxPIN: 4321", shown);
            Assert.Contains("Label labelMeetingIDValue: 1002", shown);
            Assert.Equal("4321", appConfig.GetUserKey("Host_PIN"));
            Assert.Equal("NOR", appConfig.GetUserKey("Language"));
        }

        [Fact]
        public void AWrongHostPinIsCorrectedInTheErrorForm()
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234");

            // The first save uses PIN 9 and the second uses 1234. Form2 is printed with
            // textBoxPIN=1234, and only one of the two new-meeting clicks yields an appointment.
            string shown = Outlook.Run("buttonSetting", "textBoxPIN=9", "buttonSave", "splitButtonNewMeeting1", "buttonSetting", "textBoxPIN=1234", "buttonSave", "splitButtonNewMeeting1");

            Assert.Contains("Form Form2: textBoxPIN=1234", shown);
            Assert.Single(Outlook.Appointments(shown));
            Assert.Equal("false", appConfig.GetUserKey("FormError"));

            // The stored PIN is overwritten directly between runs, so the next run starts with a
            // wrong host PIN. It must show the error label and display no appointment.
            appConfig.UpdateUserKey("Host_PIN", "9");
            shown = Outlook.Run("button7");

            Assert.Contains("Label labelError: Meeting URI or host pin is incorrect", shown);
            Assert.Empty(Outlook.Appointments(shown));
        }
    }
}
