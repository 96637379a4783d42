/*
 * Checks that the ribbon follows the Language setting. A fresh user sees English labels and gets
 * ENG and the domain example.com stored, and after the key is changed to NOR the next run shows
 * Norwegian labels.
 */
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class StartTests
    {
        [Fact]
        public void RibbonLoadsInTheUsersLanguageAndTheDomainIsStored()
        {
            Outlook.NewUser();

            string shown = Outlook.Run();

            Assert.Contains("SplitButton splitButtonNewMeeting1: New Meeting", shown);
            Assert.Contains("Button CheckForUpdatesButton: Check for updates", shown);
            Assert.Equal("ENG", appConfig.GetUserKey("Language"));
            Assert.Equal("example.com", appConfig.GetUserKey("EmailDomain"));

            // Changing the stored key is enough, because each Run reads the setting again.
            appConfig.UpdateUserKey("Language", "NOR");
            shown = Outlook.Run();

            Assert.Contains("SplitButton splitButtonNewMeeting2: Nytt møte", shown);
            Assert.Contains("Button buttonSetting: Innstillinger", shown);
        }
    }
}
