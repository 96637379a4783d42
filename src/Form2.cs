namespace Anywhere_Zenritro_for_Outlook
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        protected Microsoft.Office.Interop.Outlook.Application App = null;

        public Form2(Microsoft.Office.Interop.Outlook.Application _app)
        {
            App = _app;
        }
    }
}
