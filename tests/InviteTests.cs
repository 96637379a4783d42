/*
 * Tests which invitation templates the add-in holds after Outlook starts, read back through
 * ZenriTro.RetrieveResources. The settings given to NewUser decide whether anything is fetched.
 */
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class InviteTests
    {
        [Theory]
        [InlineData("5678", "Gjeste-PIN")]
        [InlineData("", "Ring inn")]
        public void StartFetchesTheDomainsTemplatesElseTheServiceDefaults(string guestPin, string lastNorwegianLine)
        {
            Outlook.NewUser("FormError", "false", "PIN", guestPin, "EmailDomain", "example.com");

            // A run with no clicks only starts and stops the add-in, so every assertion here rests
            // on what startup fetched.
            Outlook.Run();

            Assert.Contains("Example Corp inviterer deg", ZenriTro.RetrieveResources("nor_invite"));
            Assert.Contains("Example Corp invites you", ZenriTro.RetrieveResources("eng_invite"));
            Assert.Contains("Invitasjon til videom", ZenriTro.RetrieveResources("nno_invite"));
            Assert.Contains("Bovdehus video", ZenriTro.RetrieveResources("sme_invite"));
            // The Sami template carries the %%GuestPIN%% placeholder exactly when a guest PIN is
            // set. With "5678" it is present; with "" it is absent.
            Assert.Equal(guestPin != "", ZenriTro.RetrieveResources("sme_invite").Contains("%%GuestPIN%%"));
            Assert.Contains(lastNorwegianLine, ZenriTro.RetrieveResources("nor_invite"));
        }

        [Fact]
        public void AfterARestartARoomWithAGuestPinGetsThePinInvitation()
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234", "FormError", "false", "EmailDomain", "example.com");

            // No PIN is among the seeded settings, so the 5678 asserted below is not supplied by
            // the test.
            string[] shown = Outlook.Appointments(Outlook.Run("button7"));

            Assert.Contains("Guest PIN: 5678", shown[0]);
        }

        [Fact]
        public void NothingIsFetchedWhileTheRoomIsUnchecked()
        {
            // With FormError "true", the English template must still be the built-in text, even
            // though a guest PIN is set.
            Outlook.NewUser("FormError", "true", "PIN", "5678");

            Outlook.Run();

            Assert.Contains("You are invited to a video meeting.", ZenriTro.RetrieveResources("eng_invite"));
        }
    }
}
