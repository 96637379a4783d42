/*
 * Tests the appointments made by the new-meeting buttons. It covers room, times, status, reminder
 * and invitation language, and it also covers the calendar selection, a room without a guest PIN,
 * and an unreadable per-user template file. Times are read back from the printed appointments with
 * Time.
 */
using System;
using System.IO;
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class NewMeetingTests
    {
        /// <summary>
        /// Reads the 16 characters after "field: ", which fit the "yyyy-MM-dd HH:mm" format the
        /// appointment printout uses. For example, "  Start: 2026-12-15 09:00" gives 2026-12-15
        /// 09:00.
        /// </summary>
        static DateTime Time(string appointment, string field)
        {
            int at = appointment.IndexOf(field + ": ") + field.Length + 2;
            return DateTime.Parse(appointment.Substring(at, 16));
        }

        [Fact]
        public void NewMeetingShowsTheRoomsInvitationInTheChosenLanguage()
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234");

            // Two clicks give two appointments: the first in English and the second in Norwegian.
            // The stored PIN ends as 5678 although it was not seeded, and that same value appears
            // in the join address.
            string[] shown = Outlook.Appointments(Outlook.Run("splitButtonNewMeeting1", "button9"));

            Assert.Equal(2, shown.Length);
            Assert.Contains("Location: Video anna.berg@vmr.example.com", shown[0]);
            Assert.Equal(TimeSpan.FromHours(1), Time(shown[0], "End") - Time(shown[0], "Start"));
            Assert.Contains("Meeting status: olMeeting", shown[0]);
            Assert.Contains("Busy status: olBusy", shown[0]);
            Assert.Contains("Reminder: 15 minutes", shown[0]);
            Assert.Contains("You are invited to a video meeting.", shown[0]);
            Assert.Contains("Join from a video system: anna.berg**5678@vmr.example.com", shown[0]);
            Assert.Contains("https://join.vmr.example.com/webapp/?conference=anna.berg@vmr.example.com", shown[0]);
            Assert.Contains("Meeting ID: 1001", shown[0]);
            Assert.Contains("Sweden\t+46 8 500 010 01", shown[0]);
            Assert.Contains("Du er invitert til et videomøte.", shown[1]);
            Assert.Contains("Sverige\t+46 8 500 010 01", shown[1]);
            Assert.Equal("5678", appConfig.GetUserKey("PIN"));
            Assert.Equal("false", appConfig.GetUserKey("FormError"));
        }

        [Fact]
        public void CalendarNewMeetingTakesTheSelectedRange()
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234");

            // The first three arguments are not control clicks. The asserted start and end equal
            // the two times given after "-calendar", and each time is passed as one quoted
            // argument.
            string[] shown = Outlook.Appointments(Outlook.Run("-calendar", "2026-12-15 09:00", "2026-12-15 10:30", "button2", "splitButtonNewMeeting2"));

            Assert.Equal(new DateTime(2026, 12, 15, 9, 0, 0), Time(shown[0], "Start"));
            Assert.Equal(new DateTime(2026, 12, 15, 10, 30, 0), Time(shown[0], "End"));
            Assert.Contains("Du är inbjuden till ett videomöte.", shown[0]);
            Assert.Contains("You are invited to a video meeting.", shown[1]);
        }

        [Fact]
        public void RoomWithoutGuestPinGetsTheNoPinInvitation()
        {
            // PIN is seeded as 5678 but must end empty, with no "**" segment in the join address
            // and no guest PIN line.
            Outlook.NewUser("MeetingURI", "project@vmr.example.com", "Host_PIN", "4321", "FormError", "false", "PIN", "5678");

            string[] shown = Outlook.Appointments(Outlook.Run("splitButtonNewMeeting3"));

            Assert.Contains("Example Corp invites you to a video meeting.", shown[0]);
            Assert.Contains("Join from a video system: project@vmr.example.com", shown[0]);
            Assert.DoesNotContain("**", shown[0]);
            Assert.DoesNotContain("Guest PIN", shown[0]);
            Assert.Equal("", appConfig.GetUserKey("PIN"));
        }

        [Fact]
        public void UnreadableTemplatesFallBackToTheBuiltInInvitation()
        {
            Outlook.NewUser("MeetingURI", "anna.berg@vmr.example.com", "Host_PIN", "1234");
            // A file that is not a resx is written at the per-user template path before the run.
            // The appointment must still carry the Finnish built-in text and meeting ID.
            Directory.CreateDirectory(Path.GetDirectoryName(Outlook.PerUserResx));
            File.WriteAllText(Outlook.PerUserResx, "not a resx");

            string[] shown = Outlook.Appointments(Outlook.Run("button13"));

            Assert.Contains("Sinut on kutsuttu videokokoukseen.", shown[0]);
            Assert.Contains("Kokoustunnus: 1001", shown[0]);
        }
    }
}
