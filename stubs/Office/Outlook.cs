// Stand-in for Microsoft.Office.Interop.Outlook: only the members the add-in calls. Every new
// Application() reaches the one running session, as with COM; the Outlook stand-in sets its user
// and view. Display shows an item by printing it.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1 }
    public enum OlMeetingStatus { olNonMeeting = 0, olMeeting = 1 }
    public enum OlBusyStatus { olFree = 0, olTentative = 1, olBusy = 2, olOutOfOffice = 3 }
    public enum OlViewType { olTableView = 0, olCardView = 1, olCalendarView = 2 }

    public class Recipient
    {
        public string Address { get; set; }
    }

    public class NameSpace
    {
        public Recipient CurrentUser { get; } = new Recipient();
    }

    public class View
    {
        public OlViewType ViewType { get; protected set; } = OlViewType.olTableView;
    }

    public class CalendarView : View
    {
        public CalendarView(DateTime selectedStartTime, DateTime selectedEndTime)
        {
            ViewType = OlViewType.olCalendarView;
            SelectedStartTime = selectedStartTime;
            SelectedEndTime = selectedEndTime;
        }

        public DateTime SelectedStartTime { get; private set; }
        public DateTime SelectedEndTime { get; private set; }
    }

    public class Explorer
    {
        public object CurrentView { get; set; } = new View();
    }

    public class AppointmentItem
    {
        public byte[] RTFBody { get; set; } = System.Text.Encoding.UTF8.GetBytes(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Calibri;}}\pard\f0\par}");
        public OlMeetingStatus MeetingStatus { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public OlBusyStatus BusyStatus { get; set; }

        /// <summary>
        /// Display prints the appointment's fields and the plain text of its RTF body to the
        /// console and ignores modal. Outlook instead opens the item in an inspector window.
        /// </summary>
        public void Display(object modal)
        {
            string body;
            using (RichTextBox rtf = new RichTextBox())
            {
                rtf.Rtf = System.Text.Encoding.UTF8.GetString(RTFBody);
                body = rtf.Text;
            }
            Console.WriteLine("Appointment");
            Console.WriteLine("  Location: " + Location);
            Console.WriteLine("  Start: " + Start.ToString("yyyy-MM-dd HH:mm"));
            Console.WriteLine("  End: " + End.ToString("yyyy-MM-dd HH:mm"));
            Console.WriteLine("  Meeting status: " + MeetingStatus);
            Console.WriteLine("  Busy status: " + BusyStatus);
            Console.WriteLine("  Reminder: " + (ReminderSet ? ReminderMinutesBeforeStart + " minutes" : "none"));
            Console.WriteLine("  Body:");
            Console.WriteLine(body);
            Console.WriteLine("End of appointment");
        }
    }

    public class Application
    {
        /// <summary>The running Outlook's session and explorer, set by the Outlook stand-in.</summary>
        public static readonly NameSpace RunningSession = new NameSpace();
        public static readonly Explorer RunningExplorer = new Explorer();

        public NameSpace Session { get { return RunningSession; } }

        public Explorer ActiveExplorer()
        {
            return RunningExplorer;
        }

        public object CreateItem(OlItemType itemType)
        {
            // The item type is ignored, so every call gives an AppointmentItem. Outlook returns an
            // item of the requested type, for example a MailItem for olMailItem.
            return new AppointmentItem();
        }
    }
}
