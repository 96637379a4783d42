namespace Anywhere_Zenritro_for_Outlook
{
    /// <summary>
    /// Created with the other forms and never shown.
    /// </summary>
    public partial class NotifyIcon : System.Windows.Forms.Form
    {
        protected Microsoft.Office.Interop.Outlook.Application App = null;

        public NotifyIcon(Microsoft.Office.Interop.Outlook.Application _app)
        {
            App = _app;
        }
    }
}
