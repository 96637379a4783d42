namespace Anywhere_Zenritro_for_Outlook
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        protected Microsoft.Office.Interop.Outlook.Application App = null;

        public Form1(Microsoft.Office.Interop.Outlook.Application _app)
        {
            App = _app;
        }
    }
}
