/*
 * Drives the check-for-updates and update-notice flows through Outlook.Run. Each test gives a
 * fresh user a meeting URI and a host PIN, and the versions offered differ between the anna.berg
 * and project users. Outlook.CopyOfOutlook sets the beta channel and returns the folder that
 * receives the download.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class UpdateTests
    {
        [Fact]
        public void CheckForUpdatesOffersTheNewerVersionAndDownloadsIt()
        {
            Outlook.NewUser("MeetingURI", "project@vmr.example.com", "Host_PIN", "4321");
            // Passing "false" keeps the beta channel off. The returned folder is where Update now
            // must place setup.exe.
            string folder = Outlook.CopyOfOutlook("false");

            string shown = Outlook.Run("CheckForUpdatesButton", "UpdateSWNowbutton");

            Assert.Contains("Label label3: 1.0.0.0", shown);
            Assert.Contains("Label label4: 1.2.0.0", shown);
            Assert.Contains("Label VersionAvailablelabel: A new version is available", shown);
            // The download must match, byte for byte, the setup.exe in the MeetingService build
            // output.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Outlook.Build("MeetingService"), "setup.exe")), File.ReadAllBytes(Path.Combine(folder, "setup.exe")));
        }

        [Theory]
        [InlineData("false", "You have the latest version", false)]
        [InlineData("true", "A new version is available", true)]
        public void TheChannelDecidesWhetherANewerVersionIsOffered(string allowBetaVersion, string availability, bool offered)
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234");
            Outlook.CopyOfOutlook(allowBetaVersion);

            string shown = Outlook.Run("CheckForUpdatesButton");

            Assert.Contains("Label VersionAvailablelabel: " + availability, shown);
            Assert.Equal(offered, shown.Contains("Label label4: 1.1.0.0"));
            Assert.Equal(offered, shown.Contains("Button UpdateSWNowbutton: Update now"));
        }

        [Fact]
        public void ANewerVersionIsAnnouncedOnce()
        {
            Outlook.NewUser("MeetingURI", "project@vmr.example.com", "Host_PIN", "4321", "AutoUpdate", "true");

            // The button is pressed twice. The notice form must appear only once while both
            // appointments are still made, because the announced version is stored in
            // UpdateMessageForVersion.
            string shown = Outlook.Run("splitButtonNewMeeting1", "splitButtonNewMeeting1");

            Assert.Single(Regex.Matches(shown, "Form GetUpdatedSWForm: "));
            Assert.Equal(2, Outlook.Appointments(shown).Length);
            Assert.Equal("1.2.0.0", appConfig.GetUserKey("UpdateMessageForVersion"));
        }

        [Theory]
        [InlineData("anna.berg@vmr.example.com", "1234", "true")]
        [InlineData("project@vmr.example.com", "4321", "false")]
        public void NoNoticeWithoutANewerVersionOrAutoUpdate(string meetingUri, string hostPin, string autoUpdate)
        {
            // The first case has AutoUpdate on but no newer stable version for this user. The
            // second has a newer version but AutoUpdate off.
            Outlook.NewUser("MeetingURI", meetingUri, "Host_PIN", hostPin, "AutoUpdate", autoUpdate);

            string shown = Outlook.Run("splitButtonNewMeeting1");

            Assert.DoesNotContain("Form GetUpdatedSWForm", shown);
            Assert.Single(Outlook.Appointments(shown));
        }
    }
}
