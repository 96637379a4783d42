/*
 * Shows an update dialog that checks for a newer build and can download and start its installer.
 * On first display it localizes the labels by the stored language and fetches version JSON using
 * the stored meeting URI and host pin. It records the latest release and beta versions and URLs on
 * ZenriTro, then compares the chosen one with the running assembly version and shows the update
 * button only when the remote version is newer. Clicking update downloads setup.exe asynchronously
 * into the application base directory, and completion launches it and closes every open form. The
 * static StateDownloading flag links these steps: clearing it stops progress updates and keeps a
 * finished download from being run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Reflection;
using System.IO;
using System.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace Anywhere_Zenritro_for_Outlook
{
    public partial class GetUpdatedSWForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every instance of the form and the WebClient callbacks read the same value;
        /// true only while a download is meant to be acted on.
        /// </summary>
        private static bool _StateDownloading;
        public static bool StateDownloading
        {
            get
            {
                return _StateDownloading;
            }
            set
            {
                _StateDownloading = value;
            }
        }
        protected Microsoft.Office.Interop.Outlook.Application App = null;
        /// <summary>
        /// Lets CloseForm hand itself to Control.Invoke when it must run on another thread.
        /// </summary>
        private delegate void CloseMethod(Form form);
        /// <summary>
        /// Iterates over the snapshot from OpenForms, so forms leaving Application.OpenForms as
        /// they close do not disturb the loop.
        /// </summary>
        public static void CloseAllForms()
        {
            foreach (Form f in OpenForms)
                CloseForm(f);
        }
        /// <summary>
        /// Returns an empty array, not null, when no forms are open.
        /// </summary>
        public static System.Windows.Forms.Form[] OpenForms
        {
            get
            {   // Copy the collection in case it is modified by .Close(), etc.
                System.Windows.Forms.Form[] frmCopy = null;
                int formCount = System.Windows.Forms.Application.OpenForms.Count;
                frmCopy = new System.Windows.Forms.Form[formCount];
                if (formCount > 0)
                {
                    int i = 0;
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                        frmCopy[i++] = f;
                }
                return frmCopy;
            }
        }
        /// <summary>
        /// WinForms controls must be closed on the thread that created them, so off-thread calls
        /// re-enter this method through Invoke; forms already disposed are skipped.
        /// </summary>
        static void CloseForm(Form form)
        {
            if (!form.IsDisposed)
            {
                if (form.InvokeRequired)
                {
                    CloseMethod cm = new CloseMethod(CloseForm);
                    form.Invoke(cm, new object[] {form});
                }
                else
                {
                    form.Close();
                }
            }
        }
        public GetUpdatedSWForm(Microsoft.Office.Interop.Outlook.Application _app)
        {
            this.InitializeComponent();
            App = _app;
            // The setup runs in Shown, which fires only the first time the form is displayed.
            this.Shown += GetUpdatedSWForm_Shown;
        }
        private void GetUpdatedSWForm_Shown(object sender, EventArgs e)
        {
            // Defaults the language so the resource keys built below have a prefix, e.g. "ENG"
            // lowered plus "_buttonCancel" gives "eng_buttonCancel".
            if (appConfig.GetUserKey("Language") == "")
            {
                appConfig.UpdateUserKey("Language", "ENG");
            }
            this.CurentVersionlabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_CurentVersionlabel");
            this.UpdatedVersionlabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_UpdatedVersionlabel");
            this.UpdateSWNowbutton.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_UpdateSWNowbutton");
            this.VersionAvailablelabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_VersionAvailablelabel_Current");
            this.buttonCancel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_buttonCancel");
            #region Get SW version
            // get json from configured VMR URI
            string vmrDetails = ThisAddIn.GetVMRDetails(appConfig.GetUserKey("MeetingURI"), appConfig.GetUserKey("Host_PIN"));

            // check the response for errors
            if (!(vmrDetails.Contains("Exception")) && !(vmrDetails.Equals("{\"error\":\"Meeting URI or host pin is incorrect\"}")) && (vmrDetails != null))
            {
                // Parse or shape errors are swallowed; the ZenriTro version fields then keep their
                // earlier values, which may be null.
                try
                {
                    // parse json
                    dynamic jsonResponse = JObject.Parse(vmrDetails);
                    // iterate through latestversion array
                    foreach (var item in jsonResponse.latestversion)
                    {
                        // get Latest version
                        if (item["version"] != null)
                        {
                            // An entry with a "version" field sets the release pair; a later entry
                            // of the same kind overwrites an earlier one, so the last one in the
                            // array wins.
                            ZenriTro.latestVersionURL = (string)item["url"];
                            ZenriTro.latestVersion = (string)item["version"];
                        }
                        else
                        {
                            // Entries without "version" count as beta only if they carry
                            // "betaversion"; other entries are ignored.
                            if (item["betaversion"] != null)
                            {
                                ZenriTro.latestBETAVersionURL = (string)item["url"];
                                ZenriTro.latestBETAVersion = (string)item["betaversion"];
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            #endregion
            // Both start as the running version, so with no remote version CompareTo returns 0 and
            // the dialog reports being up to date.
            string curentversion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Version newVersion = new Version(curentversion);
            Version currentVersion = new Version(curentversion);
            // Only the exact string "true" selects the beta channel; a missing or differently
            // written setting selects the release channel.
            if (ConfigurationManager.AppSettings["AllowBETAVersion"] == "true")
            {
                if (ZenriTro.latestBETAVersion != null)
                {
                    label4.Text = ZenriTro.latestBETAVersion;
                    newVersion = new Version(ZenriTro.latestBETAVersion);
                }
            }
            else
            {
                if (ZenriTro.latestVersion != null)
                {
                    label4.Text = ZenriTro.latestVersion;
                    newVersion = new Version(ZenriTro.latestVersion);
                }
            }
            StateDownloading = false;
            progressBar1.Visible = false;
            label6.Visible = false;
            int result = currentVersion.CompareTo(newVersion);
            if (result > 0)
            {
                //the current version is newer
                this.VersionAvailablelabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_VersionAvailablelabel_Current");
                this.UpdatedVersionlabel.Visible = false;
                this.label4.Visible = false;
                this.UpdateSWNowbutton.Visible = false;

            }
            else if (result < 0)
            {
                //there is a newer version
                this.VersionAvailablelabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_VersionAvailablelabel_New");
                this.UpdatedVersionlabel.Visible = true;
                this.label4.Visible = true;
                this.UpdateSWNowbutton.Visible = true;

            }
            else
            {
                //there is not a newer version
                this.VersionAvailablelabel.Text = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_VersionAvailablelabel_Current");
                this.UpdatedVersionlabel.Visible = false;
                this.label4.Visible = false;
                this.UpdateSWNowbutton.Visible = false;
            }
            // label3 always shows the running assembly version.
            this.label3.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// The channel is chosen again from the config setting at click time; if that channel has
        /// no URL, setupUri stays null and the click does nothing.
        /// </summary>
        private void buttonUpdateSWNow_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            Uri setupUri = null;
            if (ConfigurationManager.AppSettings["AllowBETAVersion"] == "true")
            {
                //beta versions are allowed
                if (ZenriTro.latestBETAVersionURL != null)
                {
                    label4.Text = ZenriTro.latestBETAVersion;
                    setupUri = new Uri(ZenriTro.latestBETAVersionURL);
                }
            }
            else
            {
                //beta versions NOT are allowed
                if (ZenriTro.latestVersionURL != null)
                {
                    label4.Text = ZenriTro.latestVersion;
                    setupUri = new Uri(ZenriTro.latestVersionURL);
                }
            }
            label3.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (setupUri != null)
            {
                // The installer is always saved as setup.exe in the application base directory,
                // replacing any earlier copy.
                string setupPath = System.AppDomain.CurrentDomain.BaseDirectory + "setup.exe";
                try
                {
                    progressBar1.Visible = true;
                    label6.Visible = true;
                    // Set before the download starts so progress events are applied and the
                    // completion handler will launch the installer.
                    StateDownloading = true;
                    if (File.Exists(setupPath))
                    {
                        File.Delete(setupPath);
                    }
                    WebClient req = new WebClient();
                    // Returns at once; progress and completion arrive through the two handlers,
                    // and the message box below is shown while the transfer continues.
                    req.DownloadFileAsync(setupUri, setupPath);
                    req.DownloadProgressChanged += client_DownloadProgressChanged;
                    req.DownloadFileCompleted += wc_DownloadFileCompleted;
                    MessageBox.Show("please restart outlook to use the new version of Anywhere ZenriTro");
                }
                catch (Exception ex)
                {
                    // Only errors raised while starting the download reach here; transfer failures
                    // arrive as e.Error in wc_DownloadFileCompleted.
                    StateDownloading = false;
                    MessageBox.Show(ex.Message);
                }

            }
        }
        /// <summary>
        /// Updates are posted to the UI thread with BeginInvoke, and events are ignored once
        /// StateDownloading is false.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            if (StateDownloading)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    double bytesReceived = e.BytesReceived;
                    double totalBytes = e.TotalBytesToReceive;
                    // For example, 2,500,000 of 10,000,000 bytes gives 25; the bar is left
                    // unchanged when the total is zero or negative.
                    double fPercentage = (bytesReceived / totalBytes) * 100;
                    label6.Text = e.BytesReceived.ToString() + " / " + e.TotalBytesToReceive.ToString();
                    if (totalBytes > 0)
                    {
                        progressBar1.Value = (int)Math.Truncate(fPercentage);
                    }
                }));
            }
        }
        /// <summary>
        /// Disposes the WebClient that raised the event before acting on the outcome.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            // The installer runs only if the download succeeded and no cancel cleared the flag; a
            // cancelled download leaves setup.exe on disk but does not run it.
            if (e.Error == null)
            {
                //run setup.exe
                if (StateDownloading)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(System.AppDomain.CurrentDomain.BaseDirectory + "setup.exe");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    // Closes every open form of the application, this dialog included, even if
                    // starting setup.exe failed.
                    CloseAllForms();
                }
            }
            else
            {
                MessageBox.Show("Unable to download exe, please check your connection", "Download failed!");
            }
            // Cleared on every path so later progress events are ignored.
            StateDownloading = false;
        }
        /// <summary>
        /// Clearing the flag turns pending progress events into no-ops and keeps the completion
        /// handler from starting setup.exe; then all open forms close.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            StateDownloading = false;
            label6.Text = "";
            CloseAllForms();
        }
    }
}
