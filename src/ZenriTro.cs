/*
 * Adds "new video meeting" buttons to Outlook: one group on a ribbon tab of its own, and one group
 * each inside the built-in Calendar and Mail tabs. Each group has a split button whose items pick
 * one of seven invite languages. Every click ends in AddAppointment. It asks the room service for
 * the room's details through ThisAddIn.GetVMRDetails and stores the PINs, meeting id, web URL,
 * dial-in list and alias as user keys through appConfig. When the guest-PIN state changes it
 * refreshes the invite templates with DownloadInvites. It then fills a template in
 * CreateInviteText and opens a prefilled appointment. Templates, button labels and country names
 * live in a per-user .resx file that is read and written through RetrieveResources and
 * AddOrUpdateResource, while static fields carry per-session state between calls.
 */
using Outlook = Microsoft.Office.Interop.Outlook;
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Tools.Ribbon;
using Anywhere_Zenritro_for_Outlook.Properties;

namespace Anywhere_Zenritro_for_Outlook
{
    public partial class ZenriTro : RibbonBase
    {
        /// <summary>
        /// Base address for template downloads, taken from the "DownloadUrl" app setting. When that
        /// key is absent, the built-in address is used. DownloadInvites appends paths such as
        /// "/invite/&lt;domain&gt;_eng_v2.rtf" to it.
        /// </summary>
        public static string DownloadUrl = ConfigurationManager.AppSettings["DownloadUrl"] ?? "https://invites.videomeeting.example";
        /// <summary>
        /// Holds the user's e-mail address. Ribbon1_Load reads it only when the EmailDomain user
        /// key is still empty, and takes the part after the '@' from it.
        /// </summary>
        private static string _UserEmail;
        /// <summary>
        /// Records whether the last room lookup returned an empty guest PIN. It starts false.
        /// AddAppointment compares each new lookup with it, and re-downloads the templates only
        /// when the state flips.
        /// </summary>
        private static bool _NoGuestPin;
        /// <summary>
        /// Set from the "latestversion" array of the room lookup. The property setter below may
        /// show the update dialog as a side effect.
        /// </summary>
        private static string _latestVersion;
        private static string _latestVersionURL;
        private static string _pluginLanguage;
        /// <summary>
        /// Beta counterpart of the version fields. Its setter uses the same once-per-version rule,
        /// gated by AllowBETAVersion being "true".
        /// </summary>
        private static string _latestBETAVersion;
        private static string _latestBETAVersionURL;
        /// <summary>
        /// Copy of the EmailDomain user key. DownloadInvites refreshes it on each call before it
        /// builds the domain-specific file names.
        /// </summary>
        private static string _emailDomain;
        /// <summary>
        /// RTF fragment of translated dial-in lines. AddAppointment rebuilds it from the
        /// DialinNumbers key before each invite, and CreateInviteText puts it in place of
        /// %%DialinNumbers%%.
        /// </summary>
        private static string _rtfDialinNumbers;
        private static string _strDialinNumbers;
        /// <summary>
        /// Per-language download markers: null means no template for that language has been stored
        /// in this session, and "OK" means one has. DownloadInvites skips every language whose
        /// marker is set, and AddAppointment clears all seven to force a fresh download.
        /// </summary>
        private static string _webInviteNOR;
        private static string _webInviteNNO;
        private static string _webInviteSWE;
        private static string _webInviteFIN;
        private static string _webInviteDAN;
        private static string _webInviteSME;
        private static string _webInviteENG;

        internal RibbonTab tab1;
        internal RibbonGroup group1;
        internal RibbonMenu menu1;
        internal RibbonSeparator separator1;
        internal RibbonGroup AAZenriTroTabCalenderGroup1;
        /// <summary>
        /// These two tabs are mapped onto Outlook's own Calendar and Mail tabs by OfficeId in
        /// InitializeComponent, so their groups appear inside those tabs rather than as new ones.
        /// </summary>
        private RibbonTab TabCalendar;
        private RibbonTab TabMail;
        internal RibbonGroup group3;
        internal RibbonMenu menu2;


        /// <summary>
        /// Plain static accessor. Nothing here validates the value, and a null reaches the
        /// Regex.Match call in Ribbon1_Load.
        /// </summary>
        public static string UserEmail
        {
            get { return _UserEmail; }
            set
            {
                _UserEmail = value;
            }
        }

        public static bool NoGuestPin
        {
            get { return _NoGuestPin; }
            set
            {
                _NoGuestPin = value;
            }
        }

        /// <summary>
        /// Besides storing the value, the setter may prompt for an update. This happens only when
        /// AllowBETAVersion is exactly "false" and AutoUpdate is "true". If AllowBETAVersion is
        /// missing, neither this setter nor the beta one ever prompts. A string that Version cannot
        /// parse, or a null, makes the Version constructor throw out of the setter into
        /// AddAppointment.
        /// </summary>
        public static string latestVersion
        {
            get { return _latestVersion; }
            set
            {
                _latestVersion = value;

                if (ConfigurationManager.AppSettings["AllowBETAVersion"] == "false" && appConfig.GetUserKey("AutoUpdate") == "true")
                {
                    // The running add-in's assembly version is the baseline for the comparison.
                    // Going through ToString and back gives a plain Version object.
                    Version currentVersion = new Version(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    Version newVersion = new Version(_latestVersion);
                    //Check if newVersion not is the same as UpdateMessageForVersion
                    if (newVersion.ToString() != appConfig.GetUserKey("UpdateMessageForVersion"))
                    {
                        int result = currentVersion.CompareTo(newVersion);
                        if (result <= 0)
                        {
                            if (result < 0)
                            {
                                // The version is recorded before the modal dialog opens. Later
                                // lookups that report the same string then fail the inequality
                                // check above, so the user is asked only once per version.
                                appConfig.UpdateUserKey("UpdateMessageForVersion", _latestVersion);
                                ShowForm(4);
                            }
                        }
                    }
                }                
            }
        }

        public static string latestVersionURL
        {
            get { return _latestVersionURL; }
            set
            {
                _latestVersionURL = value;

            }
        }
        public static string pluginLanguage
        {
            get { return _pluginLanguage; }
            set
            {
                _pluginLanguage = value;

            }
        }
        /// <summary>
        /// Mirror of latestVersion for beta builds. It is gated by AllowBETAVersion "true" instead
        /// of "false". It shares the UpdateMessageForVersion key, so a stable and a beta prompt for
        /// the same version string suppress each other.
        /// </summary>
        public static string latestBETAVersion
        {
            get { return _latestBETAVersion; }
            set
            {
                _latestBETAVersion = value;

                if (ConfigurationManager.AppSettings["AllowBETAVersion"] == "true" && appConfig.GetUserKey("AutoUpdate") == "true")
                {
                    Version currentVersion = new Version(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    Version newVersion = new Version(_latestBETAVersion);
                    //Check if newVersion not is the same as UpdateMessageForVersion
                    if (newVersion.ToString() != appConfig.GetUserKey("UpdateMessageForVersion"))
                    {
                        int result = currentVersion.CompareTo(newVersion);
                        if (result <= 0)
                        {
                            if (result < 0)
                            {
                                appConfig.UpdateUserKey("UpdateMessageForVersion", _latestBETAVersion);
                                ShowForm(4);
                            }
                        }
                    }
                }
            }
        }

        public static string latestBETAVersionURL
        {
            get { return _latestBETAVersionURL; }
            set
            {
                _latestBETAVersionURL = value;

            }
        }

        public static string emailDomain
        {
            get { return _emailDomain; }
            set
            {
                _emailDomain = value;

            }
        }

        public static string rtfDialinNumbers
        {
            get { return _rtfDialinNumbers; }
            set
            {
                _rtfDialinNumbers = value;

            }
        }

        public static string strDialinNumbers
        {
            get { return _strDialinNumbers; }
            set
            {
                _strDialinNumbers = value;

            }
        }

        /// <summary>
        /// Marker accessors. DownloadInvites sets them after each successful store, and
        /// AddAppointment resets them to null.
        /// </summary>
        public static string webInviteNOR
        {
            get { return _webInviteNOR; }
            set
            {
                _webInviteNOR = value;

            }
        }

        public static string webInviteNNO
        {
            get { return _webInviteNNO; }
            set
            {
                _webInviteNNO = value;

            }
        }

        public static string webInviteSWE
        {
            get { return _webInviteSWE; }
            set
            {
                _webInviteSWE = value;

            }
        }
        public static string webInviteFIN
        {
            get { return _webInviteFIN; }
            set
            {
                _webInviteFIN = value;

            }
        }
        public static string webInviteDAN
        {
            get { return _webInviteDAN; }
            set
            {
                _webInviteDAN = value;

            }
        }
        public static string webInviteSME
        {
            get { return _webInviteSME; }
            set
            {
                _webInviteSME = value;

            }
        }
        public static string webInviteENG
        {
            get { return _webInviteENG; }
            set
            {
                _webInviteENG = value;

            }
        }

        /// <summary>
        /// These label accessors let code outside this class relabel the designer's split buttons
        /// and the two utility buttons after the ribbon is built.
        /// </summary>
        public string splitButtonNewMeeting1Label
        {
            get { return this.splitButtonNewMeeting1.Label; }
            set { this.splitButtonNewMeeting1.Label = value; }
        }

        public string splitButtonNewMeeting2Label
        {
            get { return this.splitButtonNewMeeting2.Label; }
            set { this.splitButtonNewMeeting2.Label = value; }
        }

        public string splitButtonNewMeeting3Label
        {
            get { return this.splitButtonNewMeeting3.Label; }
            set { this.splitButtonNewMeeting3.Label = value; }
        }

        public string CheckForUpdatesButtonLabel
        {
            get { return this.CheckForUpdatesButton.Label; }
            set { this.CheckForUpdatesButton.Label = value; }
        }

        public string buttonSettingLabel
        {
            get { return this.buttonSetting.Label; }
            set { this.buttonSetting.Label = value; }
        }



        private void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }

        private void DownloadInformation(string url)
        {
            WebClient wc = new System.Net.WebClient();
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
            wc.DownloadStringAsync(new Uri(url));

        }

        /// <summary>
        /// Downloads an RTF invite template for each of the seven languages and stores it in the
        /// .resx under "&lt;lang&gt;_invite". First it tries domain-specific files, for example
        /// DownloadUrl + "/invite/example.org_nopin_eng_v2.rtf" when there is no guest PIN, or
        /// "/invite/example.org_eng_v2.rtf" when there is one. Any exception in that pass jumps to
        /// the catch. The catch retries every language still marked null with the generic default
        /// file.
        /// </summary>
        public static void DownloadInvites(string args)
        {
            //hent invitasjon via driftsnavnet
            try
            {
                // The domain comes from the EmailDomain user key, which Ribbon1_Load derives from
                // the user's address. It is the first part of every domain-specific file name
                // below.
                emailDomain = appConfig.GetUserKey("EmailDomain");

                // Nothing is downloaded unless FormError is "false". The invite files
                // need a working room configuration to be useful.
                if (appConfig.GetUserKey("FormError") == "false")
                {
                    // AddAppointment writes the guest PIN into the PIN key before it calls here.
                    // An empty PIN selects the "_nopin_" file names.
                    if (appConfig.GetUserKey("PIN") == "")
                    {
                        

                        // A language that was already stored in this session is skipped. Only a
                        // reset marker causes a new download.
                        if (webInviteNOR == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                // DownloadString throws on a missing file or a network error. The
                                // languages after it in this pass are then not tried, and control
                                // moves to the default-file fallback. The marker is set only after
                                // the store succeeds, so a language that failed stays null for the
                                // fallback.
                                ZenriTro.AddOrUpdateResource("nor_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_nor_v2.rtf"));
                                webInviteNOR = "OK";
                            }
                        }

                        if (webInviteENG == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("eng_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_eng_v2.rtf"));
                                webInviteENG = "OK";
                            }
                        }

                        if (webInviteNNO == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("nno_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_nno_v2.rtf"));
                                webInviteNNO = "OK";
                            }
                        }

                        if (webInviteSWE == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("swe_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_swe_v2.rtf"));
                                webInviteSWE = "OK";
                            }
                        }

                        if (webInviteFIN == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("fin_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_fin_v2.rtf"));
                                webInviteFIN = "OK";
                            }
                        }

                        if (webInviteDAN == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("dan_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_dan_v2.rtf"));
                                webInviteDAN = "OK";
                            }
                        }

                        if (webInviteSME == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("sme_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nopin_sme_v2.rtf"));
                                webInviteSME = "OK";
                            }
                        }
                    }
                    else
                    {
                       

                        // Same seven languages and order as the no-PIN branch, but with file names
                        // without "_nopin_".
                        if (webInviteNOR == null)
                        {

                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("nor_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nor_v2.rtf"));
                                webInviteNOR = "OK";
                            }
                        }

                        if (webInviteENG == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("eng_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_eng_v2.rtf"));
                                webInviteENG = "OK";
                            }
                        }

                        if (webInviteNNO == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("nno_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_nno_v2.rtf"));
                                webInviteNNO = "OK";
                            }
                        }

                        if (webInviteSWE == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("swe_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_swe_v2.rtf"));
                                webInviteSWE = "OK";
                            }
                        }

                        if (webInviteFIN == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("fin_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_fin_v2.rtf"));
                                webInviteFIN = "OK";
                            }
                        }

                        if (webInviteDAN == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("dan_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_dan_v2.rtf"));
                                webInviteDAN = "OK";
                            }
                        }

                        if (webInviteSME == null)
                        {
                            using (WebClient client = new System.Net.WebClient())
                            {
                                ZenriTro.AddOrUpdateResource("sme_invite", client.DownloadString(DownloadUrl + "/invite/" + emailDomain + "_sme_v2.rtf"));
                                webInviteSME = "OK";
                            }
                        }
                    }
                }

               

            }
            catch
            {
                // The fallback repeats the FormError and PIN checks because the exception may have
                // come from anywhere in the first pass. Languages stored before the failure keep
                // their domain-specific template, because their markers are already "OK".
                if (appConfig.GetUserKey("FormError") == "false")
                {
                    if (appConfig.GetUserKey("PIN") == "")
                    {
                        if (webInviteNOR == null)
                        {
                            // Each default download has its own try. One missing default file does
                            // not stop the other languages, and a language that fails here keeps a
                            // null marker, so the next DownloadInvites call retries it.
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    // Default files carry the language first and no domain, for
                                    // example "/invite/nor_nopin_default_v2.rtf".
                                    ZenriTro.AddOrUpdateResource("nor_invite", client.DownloadString(DownloadUrl + "/invite/nor_nopin_default_v2.rtf"));
                                    webInviteNOR = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteENG == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("eng_invite", client.DownloadString(DownloadUrl + "/invite/eng_nopin_default_v2.rtf"));
                                    webInviteENG = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteNNO == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("nno_invite", client.DownloadString(DownloadUrl + "/invite/nno_nopin_default_v2.rtf"));
                                    webInviteNNO = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteSWE == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("swe_invite", client.DownloadString(DownloadUrl + "/invite/swe_nopin_default_v2.rtf"));
                                    webInviteSWE = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteFIN == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("fin_invite", client.DownloadString(DownloadUrl + "/invite/fin_nopin_default_v2.rtf"));
                                    webInviteFIN = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteDAN == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("dan_invite", client.DownloadString(DownloadUrl + "/invite/dan_nopin_default_v2.rtf"));
                                    webInviteDAN = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteSME == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("sme_invite", client.DownloadString(DownloadUrl + "/invite/sme_nopin_default_v2.rtf"));
                                    webInviteSME = "OK";
                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }
                    }
                    else
                    {
                        // PIN-branch defaults, named like "/invite/nor_default_v2.rtf".
                        if (webInviteNOR == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("nor_invite", client.DownloadString(DownloadUrl + "/invite/nor_default_v2.rtf"));
                                    webInviteNOR = "OK";
                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteENG == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("eng_invite", client.DownloadString(DownloadUrl + "/invite/eng_default_v2.rtf"));
                                    webInviteENG = "OK";
                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteNNO == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("nno_invite", client.DownloadString(DownloadUrl + "/invite/nno_default_v2.rtf"));
                                    webInviteNNO = "OK";
                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteSWE == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("swe_invite", client.DownloadString(DownloadUrl + "/invite/swe_default_v2.rtf"));
                                    webInviteSWE = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteFIN == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("fin_invite", client.DownloadString(DownloadUrl + "/invite/fin_default_v2.rtf"));
                                    webInviteFIN = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteDAN == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("dan_invite", client.DownloadString(DownloadUrl + "/invite/dan_default_v2.rtf"));
                                    webInviteDAN = "OK";

                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }

                        if (webInviteSME == null)
                        {
                            try
                            {
                                using (WebClient client = new System.Net.WebClient())
                                {
                                    ZenriTro.AddOrUpdateResource("sme_invite", client.DownloadString(DownloadUrl + "/invite/sme_default_v2.rtf"));
                                    webInviteSME = "OK";
                                }

                            }
                            catch
                            {
                                // Do nothing
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs when the ribbon loads. It makes sure a language is stored, relabels the controls in
        /// that language, and derives the e-mail domain once.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // The default "ENG" is written before the labels are read, so on first use the lookups
            // below use "eng_" keys.
            if (appConfig.GetUserKey("Language") == "")
            {
                appConfig.UpdateUserKey("Language", "ENG");
            }

            //Set labels
            this.splitButtonNewMeeting1.Label = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + "splitButtonNewMeeting1");
            // Label keys are the lower-cased language plus the control name, for example
            // "swe_splitButtonNewMeeting2". RetrieveResources gives null when the .resx file or
            // the key is missing, and the label then gets null.
            this.splitButtonNewMeeting2.Label = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + "splitButtonNewMeeting2");
            this.splitButtonNewMeeting3.Label = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + "splitButtonNewMeeting3");
            this.buttonSetting.Label = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + "buttonSetting");
            this.CheckForUpdatesButton.Label = ZenriTro.RetrieveResources(appConfig.GetUserKey("Language").ToLower() + "_" + "CheckForUpdatesButton");

            try
            {
                // The domain is derived only while the key is empty. A stored domain is kept even
                // if UserEmail later changes.
                if (appConfig.GetUserKey("EmailDomain") == "")
                {

                    Regex regex = new Regex(@"([A-Za-z0-9].*)@(.*)", RegexOptions.IgnoreCase);
                    // Regex.Match throws ArgumentNullException when UserEmail is null. The catch
                    // below then shows the exception text in a message box instead of failing the
                    // ribbon load.
                    Match match = regex.Match(ZenriTro.UserEmail);
                    if (match.Success)
                    {
                        string domainKey = match.Groups[2].Value;
                        appConfig.UpdateUserKey("EmailDomain", domainKey);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(("ups" + ex));
            }

        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The ribbon factory from Globals has to be passed to the base class before
        /// InitializeComponent uses this.Factory to create the controls.
        /// </summary>
        public ZenriTro()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard dispose pattern: the designer's component container is released only on an
        /// explicit dispose, and then the base ribbon is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs. The custom tab shows split button 1 with settings and update buttons.
        /// TabCalendar and TabMail are Office tabs identified by OfficeId, so their groups are
        /// inserted into Outlook's own tabs after GroupCalendarNew and GroupMailNew. Clicking the
        /// top of split buttons 1 and 3 creates a meeting starting now, while split button 2 uses
        /// the calendar selection. The seven menu items under each split button pass fixed language
        /// codes. The plain buttonNewMeeting1-3 are created hidden. RibbonType lists the Outlook
        /// windows that load this ribbon, and Load is wired to Ribbon1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.splitButtonNewMeeting1 = this.Factory.CreateRibbonSplitButton();
            this.button7 = this.Factory.CreateRibbonButton();
            this.button8 = this.Factory.CreateRibbonButton();
            this.button9 = this.Factory.CreateRibbonButton();
            this.button19 = this.Factory.CreateRibbonButton();
            this.button10 = this.Factory.CreateRibbonButton();
            this.button13 = this.Factory.CreateRibbonButton();
            this.button14 = this.Factory.CreateRibbonButton();
            this.buttonNewMeeting1 = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.buttonSetting = this.Factory.CreateRibbonButton();
            this.CheckForUpdatesButton = this.Factory.CreateRibbonButton();
            this.TabCalendar = this.Factory.CreateRibbonTab();
            this.AAZenriTroTabCalenderGroup1 = this.Factory.CreateRibbonGroup();
            this.buttonNewMeeting2 = this.Factory.CreateRibbonButton();
            this.splitButtonNewMeeting2 = this.Factory.CreateRibbonSplitButton();
            this.button1 = this.Factory.CreateRibbonButton();
            this.button2 = this.Factory.CreateRibbonButton();
            this.button3 = this.Factory.CreateRibbonButton();
            this.button21 = this.Factory.CreateRibbonButton();
            this.button11 = this.Factory.CreateRibbonButton();
            this.button15 = this.Factory.CreateRibbonButton();
            this.button16 = this.Factory.CreateRibbonButton();
            this.TabMail = this.Factory.CreateRibbonTab();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.buttonNewMeeting3 = this.Factory.CreateRibbonButton();
            this.splitButtonNewMeeting3 = this.Factory.CreateRibbonSplitButton();
            this.button4 = this.Factory.CreateRibbonButton();
            this.button5 = this.Factory.CreateRibbonButton();
            this.button6 = this.Factory.CreateRibbonButton();
            this.button20 = this.Factory.CreateRibbonButton();
            this.button12 = this.Factory.CreateRibbonButton();
            this.button17 = this.Factory.CreateRibbonButton();
            this.button18 = this.Factory.CreateRibbonButton();
            this.menu1 = this.Factory.CreateRibbonMenu();
            this.menu2 = this.Factory.CreateRibbonMenu();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.TabCalendar.SuspendLayout();
            this.AAZenriTroTabCalenderGroup1.SuspendLayout();
            this.TabMail.SuspendLayout();
            this.group3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "ZenriTro";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.splitButtonNewMeeting1);
            this.group1.Items.Add(this.buttonNewMeeting1);
            this.group1.Items.Add(this.separator1);
            this.group1.Items.Add(this.buttonSetting);
            this.group1.Items.Add(this.CheckForUpdatesButton);
            this.group1.Label = "ZenriTro";
            this.group1.Name = "group1";
            // 
            // splitButtonNewMeeting1
            // 
            this.splitButtonNewMeeting1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.splitButtonNewMeeting1.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.splitButtonNewMeeting1.Items.Add(this.button7);
            this.splitButtonNewMeeting1.Items.Add(this.button8);
            this.splitButtonNewMeeting1.Items.Add(this.button9);
            this.splitButtonNewMeeting1.Items.Add(this.button19);
            this.splitButtonNewMeeting1.Items.Add(this.button10);
            this.splitButtonNewMeeting1.Items.Add(this.button13);
            this.splitButtonNewMeeting1.Items.Add(this.button14);
            this.splitButtonNewMeeting1.Label = "New Meeting";
            this.splitButtonNewMeeting1.Name = "splitButtonNewMeeting1";
            this.splitButtonNewMeeting1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNewMeeting_Click);
            // 
            // button7
            // 
            this.button7.Label = "English";
            this.button7.Name = "button7";
            this.button7.ShowImage = true;
            this.button7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ENGbuttonNewMeeting_Click);
            // 
            // button8
            // 
            this.button8.Label = "Svenska";
            this.button8.Name = "button8";
            this.button8.ShowImage = true;
            this.button8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SWEbuttonNewMeeting_Click);
            // 
            // button9
            // 
            this.button9.Label = "Norsk (Bokmål)";
            this.button9.Name = "button9";
            this.button9.ShowImage = true;
            this.button9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NORbuttonNewMeeting_Click);
            // 
            // button19
            // 
            this.button19.Label = "Norsk (Nynorsk)";
            this.button19.Name = "button19";
            this.button19.ShowImage = true;
            this.button19.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NNObuttonNewMeeting_Click);
            // 
            // button10
            // 
            this.button10.Label = "Dansk";
            this.button10.Name = "button10";
            this.button10.ShowImage = true;
            this.button10.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DENbuttonNewMeeting_Click);
            // 
            // button13
            // 
            this.button13.Label = "Suomi";
            this.button13.Name = "button13";
            this.button13.ShowImage = true;
            this.button13.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FINbuttonNewMeeting_Click);
            // 
            // button14
            // 
            this.button14.Label = "Davvisámegiella";
            this.button14.Name = "button14";
            this.button14.ShowImage = true;
            this.button14.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SAMbuttonNewMeeting_Click);
            // 
            // buttonNewMeeting1
            // 
            this.buttonNewMeeting1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonNewMeeting1.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.buttonNewMeeting1.Label = "New Meeting";
            this.buttonNewMeeting1.Name = "buttonNewMeeting1";
            this.buttonNewMeeting1.ShowImage = true;
            this.buttonNewMeeting1.Visible = false;
            this.buttonNewMeeting1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNewMeeting_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // buttonSetting
            // 
            this.buttonSetting.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.settings64x64;
            this.buttonSetting.Label = "Settings";
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.ShowImage = true;
            this.buttonSetting.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.settingbutton_Click);
            // 
            // CheckForUpdatesButton
            // 
            this.CheckForUpdatesButton.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.update;
            this.CheckForUpdatesButton.Label = "Check for updates";
            this.CheckForUpdatesButton.Name = "CheckForUpdatesButton";
            this.CheckForUpdatesButton.ShowImage = true;
            this.CheckForUpdatesButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button22_Click);
            // 
            // TabCalendar
            // 
            this.TabCalendar.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.TabCalendar.ControlId.OfficeId = "TabCalendar";
            this.TabCalendar.Groups.Add(this.AAZenriTroTabCalenderGroup1);
            this.TabCalendar.Label = "TabCalendar";
            this.TabCalendar.Name = "TabCalendar";
            this.TabCalendar.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupCalendarNew");
            // 
            // AAZenriTroTabCalenderGroup1
            // 
            this.AAZenriTroTabCalenderGroup1.Items.Add(this.buttonNewMeeting2);
            this.AAZenriTroTabCalenderGroup1.Items.Add(this.splitButtonNewMeeting2);
            this.AAZenriTroTabCalenderGroup1.Label = "ZenriTro";
            this.AAZenriTroTabCalenderGroup1.Name = "AAZenriTroTabCalenderGroup1";
            this.AAZenriTroTabCalenderGroup1.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupCalendarNew");
            // 
            // buttonNewMeeting2
            // 
            this.buttonNewMeeting2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonNewMeeting2.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.buttonNewMeeting2.Label = "New Meeting";
            this.buttonNewMeeting2.Name = "buttonNewMeeting2";
            this.buttonNewMeeting2.ShowImage = true;
            this.buttonNewMeeting2.Visible = false;
            this.buttonNewMeeting2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonTabCalendar_Click);
            // 
            // splitButtonNewMeeting2
            // 
            this.splitButtonNewMeeting2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.splitButtonNewMeeting2.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.splitButtonNewMeeting2.Items.Add(this.button1);
            this.splitButtonNewMeeting2.Items.Add(this.button2);
            this.splitButtonNewMeeting2.Items.Add(this.button3);
            this.splitButtonNewMeeting2.Items.Add(this.button21);
            this.splitButtonNewMeeting2.Items.Add(this.button11);
            this.splitButtonNewMeeting2.Items.Add(this.button15);
            this.splitButtonNewMeeting2.Items.Add(this.button16);
            this.splitButtonNewMeeting2.Label = "New Meeting";
            this.splitButtonNewMeeting2.Name = "splitButtonNewMeeting2";
            this.splitButtonNewMeeting2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonTabCalendar_Click);
            // 
            // button1
            // 
            this.button1.Label = "English";
            this.button1.Name = "button1";
            this.button1.ShowImage = true;
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ENGbuttonTabCalendar_Click);
            // 
            // button2
            // 
            this.button2.Label = "Svenska";
            this.button2.Name = "button2";
            this.button2.ShowImage = true;
            this.button2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SWEbuttonTabCalendar_Click);
            // 
            // button3
            // 
            this.button3.Label = "Norsk (Bokmål)";
            this.button3.Name = "button3";
            this.button3.ShowImage = true;
            this.button3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NORbuttonTabCalendar_Click);
            // 
            // button21
            // 
            this.button21.Label = "Norsk (Nynorsk)";
            this.button21.Name = "button21";
            this.button21.ShowImage = true;
            this.button21.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NNObuttonTabCalendar_Click);
            // 
            // button11
            // 
            this.button11.Label = "Dansk";
            this.button11.Name = "button11";
            this.button11.ShowImage = true;
            this.button11.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DENbuttonTabCalendar_Click);
            // 
            // button15
            // 
            this.button15.Label = "Suomi";
            this.button15.Name = "button15";
            this.button15.ShowImage = true;
            this.button15.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FINbuttonTabCalendar_Click);
            // 
            // button16
            // 
            this.button16.Label = "Davvisámegiella";
            this.button16.Name = "button16";
            this.button16.ShowImage = true;
            this.button16.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SAMbuttonTabCalendar_Click);
            // 
            // TabMail
            // 
            this.TabMail.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.TabMail.ControlId.OfficeId = "TabMail";
            this.TabMail.Groups.Add(this.group3);
            this.TabMail.Label = "TabMail";
            this.TabMail.Name = "TabMail";
            this.TabMail.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupMailNew");
            // 
            // group3
            // 
            this.group3.Items.Add(this.buttonNewMeeting3);
            this.group3.Items.Add(this.splitButtonNewMeeting3);
            this.group3.Label = "ZenriTro";
            this.group3.Name = "group3";
            this.group3.Position = this.Factory.RibbonPosition.AfterOfficeId("GroupMailNew");
            // 
            // buttonNewMeeting3
            // 
            this.buttonNewMeeting3.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonNewMeeting3.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.buttonNewMeeting3.Label = "New Meeting";
            this.buttonNewMeeting3.Name = "buttonNewMeeting3";
            this.buttonNewMeeting3.ShowImage = true;
            this.buttonNewMeeting3.Visible = false;
            this.buttonNewMeeting3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNewMeeting_Click);
            // 
            // splitButtonNewMeeting3
            // 
            this.splitButtonNewMeeting3.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.splitButtonNewMeeting3.Image = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.confrence64x64;
            this.splitButtonNewMeeting3.Items.Add(this.button4);
            this.splitButtonNewMeeting3.Items.Add(this.button5);
            this.splitButtonNewMeeting3.Items.Add(this.button6);
            this.splitButtonNewMeeting3.Items.Add(this.button20);
            this.splitButtonNewMeeting3.Items.Add(this.button12);
            this.splitButtonNewMeeting3.Items.Add(this.button17);
            this.splitButtonNewMeeting3.Items.Add(this.button18);
            this.splitButtonNewMeeting3.Label = "New Meeting";
            this.splitButtonNewMeeting3.Name = "splitButtonNewMeeting3";
            this.splitButtonNewMeeting3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNewMeeting_Click);
            // 
            // button4
            // 
            this.button4.Label = "English";
            this.button4.Name = "button4";
            this.button4.ShowImage = true;
            this.button4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ENGbuttonNewMeeting_Click);
            // 
            // button5
            // 
            this.button5.Label = "Svenska";
            this.button5.Name = "button5";
            this.button5.ShowImage = true;
            this.button5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SWEbuttonNewMeeting_Click);
            // 
            // button6
            // 
            this.button6.Label = "Norsk (Bokmål)";
            this.button6.Name = "button6";
            this.button6.ShowImage = true;
            this.button6.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NORbuttonNewMeeting_Click);
            // 
            // button20
            // 
            this.button20.Label = "Norsk (Nynorsk)";
            this.button20.Name = "button20";
            this.button20.ShowImage = true;
            this.button20.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NNObuttonNewMeeting_Click);
            // 
            // button12
            // 
            this.button12.Label = "Dansk";
            this.button12.Name = "button12";
            this.button12.ShowImage = true;
            this.button12.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DENbuttonNewMeeting_Click);
            // 
            // button17
            // 
            this.button17.Label = "Suomi";
            this.button17.Name = "button17";
            this.button17.ShowImage = true;
            this.button17.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FINbuttonNewMeeting_Click);
            // 
            // button18
            // 
            this.button18.Label = "Davvisámegiella";
            this.button18.Name = "button18";
            this.button18.ShowImage = true;
            this.button18.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SAMbuttonNewMeeting_Click);
            // 
            // menu1
            // 
            this.menu1.Label = "New Anywhere Meeting";
            this.menu1.Name = "menu1";
            this.menu1.ShowImage = true;
            // 
            // menu2
            // 
            this.menu2.Label = "menu2";
            this.menu2.Name = "menu2";
            // 
            // ZenriTro
            // 
            this.Name = "ZenriTro";
            // 
            // ZenriTro.OfficeMenu
            // 
            this.OfficeMenu.Items.Add(this.menu1);
            this.RibbonType = "Microsoft.Outlook.Appointment, Microsoft.Outlook.Contact, Microsoft.Outlook.DistributionList, Microsoft.Outlook.Explorer, Microsoft.Outlook.Mail.Read, Microsoft.Outlook.MeetingRequest.Send";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.TabCalendar);
            this.Tabs.Add(this.TabMail);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.TabCalendar.ResumeLayout(false);
            this.TabCalendar.PerformLayout();
            this.AAZenriTroTabCalenderGroup1.ResumeLayout(false);
            this.AAZenriTroTabCalenderGroup1.PerformLayout();
            this.TabMail.ResumeLayout(false);
            this.TabMail.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.ResumeLayout(false);
        }






        #region Anywhere Zenritro for Outlook richtextbox resource

        /// <summary>
        /// Rewrites the whole .resx file to insert or replace one string entry. All entries are
        /// read into a list first and the reader is closed, then a writer regenerates the file from
        /// the list. The reader runs first, so the file and its folder must already exist. The same
        /// path literal appears in three places here, so a change must update all three.
        /// </summary>
        public static void AddOrUpdateResource(string key, string value)
        {
            var resources = new List<DictionaryEntry>();
            using (var reader = new ResXResourceReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atea AS\Anywhere Zenritro for Outlook\Anywhere Zenritro for Outlook.resx"))
            {
                resources = reader.Cast<DictionaryEntry>().ToList();
                // DictionaryEntry is a struct, so FirstOrDefault gives a default entry with null
                // Key and Value when the key is absent. That is why both fields are tested for
                // null.
                var existingResource = resources.Where(r => r.Key.ToString() == key).FirstOrDefault();
                if (existingResource.Key == null && existingResource.Value == null)
                {
                    resources.Add(new DictionaryEntry { Key = key, Value = value });
                }
                else
                {
                    // A new entry is built because the found entry is a copy. Remove matches it by
                    // Key and Value, and the updated entry goes to the end of the list. Updating
                    // "a" in [a, b, c] writes the file as [b, c, a].
                    var newResource = new DictionaryEntry { Key = existingResource.Key, Value = value };
                    resources.Remove(existingResource);
                    resources.Add(newResource);
                }

            }

            using (var writer = new ResXResourceWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atea AS\Anywhere Zenritro for Outlook\Anywhere Zenritro for Outlook.resx"))
            {
                // Each value is written back through ToString. Every resource in the file is
                // therefore stored as a string after the first call.
                resources.ForEach(r => writer.AddResource(r.Key.ToString(), r.Value.ToString()));
                writer.Generate();
            }
        }

        /// <summary>
        /// Opens the .resx file anew on every call and returns the string for key. It returns null
        /// both for an absent key and for any failure, such as a missing file or a value that is
        /// not a string. Callers treat null as "use the built-in default".
        /// </summary>
        public static string RetrieveResources(string key)
        {
            try
            {
                using (ResXResourceSet resxSet = new ResXResourceSet(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atea AS\Anywhere Zenritro for Outlook\Anywhere Zenritro for Outlook.resx"))
                {
                    return resxSet.GetString(key);
                }
            }


            catch (Exception)
            {

                return null;
            }
        }


        #endregion 

        /// <summary>
        /// Shows Form2 while FormError is "true". Otherwise it creates a meeting starting now in
        /// the stored language, because the empty language means "use the Language key".
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            if (appConfig.GetUserKey("FormError") == "true")
            {
                ShowForm(2);
            }
            else

            {
                AddAppointment(System.DateTime.Now, System.DateTime.Now, "");
            }
        }

       
        /// <summary>
        /// Settings open Form1 only when there is no stored error state. Otherwise Form2 is shown
        /// instead.
        /// </summary>
        private void settingbutton_Click(object sender, RibbonControlEventArgs e)
        {
            if (appConfig.GetUserKey("FormError") == "true")
            {

                ShowForm(2);
            }
            else

            {
                ShowForm(1);
            }
            
        }


        /// <summary>
        /// The dialogs are created lazily once and reused. They are static, so every ribbon
        /// instance shares the same dialog objects.
        /// </summary>
        private static Form1 form1 = null;
        private static Form2 form2 = null;
        private static GetUpdatedSWForm getUpdatedSWForm = null;
        private static NotifyIcon form3 = null;


        /// <summary>
        /// On the first call, all four dialogs are constructed, whichever one is asked for. Code 1
        /// is Form1, 2 is Form2, 3 is form3 and 4 is the update dialog. Any other number shows
        /// nothing. ShowDialog is modal, and a form closed after ShowDialog is hidden rather than
        /// disposed, so the same instance can be shown again.
        /// </summary>
        private static void ShowForm(int form)
        {
            //Check if form is null, initialize it
            if (form1 == null)
            {
                form1 = new Form1(Globals.ThisAddIn.Application);
            }
            if (form2 == null)
            {
                form2 = new Form2(Globals.ThisAddIn.Application);
            }
            if (form3 == null)
            {
                form3 = new NotifyIcon(Globals.ThisAddIn.Application);
            }
            if (getUpdatedSWForm == null)
            {
                getUpdatedSWForm = new GetUpdatedSWForm(Globals.ThisAddIn.Application);
            }
            if (form == 1)
            {
                form1.ShowDialog();
            }
            if (form == 2)
            {
                form2.ShowDialog();
            }
            if (form == 3)
            {
                form3.ShowDialog();
            }
            if (form == 4)
            {
                getUpdatedSWForm.ShowDialog();
            }
        }


        /// <summary>
        /// Creates and opens a prefilled video-meeting appointment. An empty language falls back to
        /// the stored Language key. The room is looked up with the stored MeetingURI and Host_PIN.
        /// A successful lookup refreshes every related user key. A result containing "Exception"
        /// skips the refresh and builds the meeting from the previously stored keys. The specific
        /// error JSON shows Form2 and stops.
        /// </summary>
        public void AddAppointment(DateTime calDateStart, DateTime calDateEnd, string calLanguage)
        {
            if (calLanguage == "")
            {
                calLanguage = appConfig.GetUserKey("Language");
            }
            string RESTresult = ThisAddIn.GetVMRDetails(appConfig.GetUserKey("MeetingURI"), appConfig.GetUserKey("Host_PIN"));

            // The exact error string is compared literally, so any other error text from the
            // server is parsed as if it were room data.
            if (!RESTresult.Contains("Exception"))
            {
                if (RESTresult != "{\"error\":\"Meeting URI or host pin is incorrect\"}" && RESTresult != null)
                {
                    // Fields read from the lookup: pin, guest_pin, meetingid, url, and the arrays
                    // latestversion, dialin and aliases. dynamic is needed for the member-style
                    // access to the arrays further down.
                    dynamic json = JObject.Parse(RESTresult);
                    String host_PIN = (String)json["pin"];
                    appConfig.UpdateUserKey("Host_PIN", host_PIN);

                    // A response without guest_pin gives null here. Null is not "", so it is
                    // handled like a room that has a PIN.
                    String guest_PIN = (String)json["guest_pin"];
                    appConfig.UpdateUserKey("PIN", guest_PIN);
                    // The room was found, so an earlier FormError no longer keeps DownloadInvites
                    // below from fetching the templates.
                    appConfig.UpdateUserKey("FormError", "false");

                    // Worked sequence: NoGuestPin starts false. A lookup with guest_pin "" clears
                    // the markers, downloads the no-PIN set and sets the flag. Later empty lookups
                    // download nothing. A lookup with "1234" then flips it back, downloading the
                    // PIN set. The PIN key is already updated, so DownloadInvites picks the
                    // matching file names.
                    if (guest_PIN == "")
                    {
                        if(!NoGuestPin)
                        {
                            webInviteNOR = null;
                            webInviteENG = null;
                            webInviteNNO = null;
                            webInviteSWE = null;
                            webInviteFIN = null;
                            webInviteDAN = null;
                            webInviteSME = null;
                            ZenriTro.DownloadInvites("");
                            NoGuestPin = true;
                        }                      

                    }
                    else
                    {
                        if(NoGuestPin)
                        {
                            webInviteNOR = null;
                            webInviteENG = null;
                            webInviteNNO = null;
                            webInviteSWE = null;
                            webInviteFIN = null;
                            webInviteDAN = null;
                            webInviteSME = null;
                            ZenriTro.DownloadInvites("");
                            NoGuestPin = false;
                        }                      
                    }

                    appConfig.UpdateUserKey("MeetingID", (String)json["meetingid"]);
                    appConfig.UpdateUserKey("WebRTCURL", (String)json["url"]);

                    // Entries with "version" feed the stable properties and entries with
                    // "betaversion" feed the beta ones. The URL is assigned before the version, so
                    // it is already current if the version setter opens the update dialog.
                    foreach (var container in json.latestversion)
                    {
                        if (container["version"] != null)
                        {
                            latestVersionURL = (string)container["url"];
                            latestVersion = (string)container["version"];
                        }
                        else
                        {
                            if (container["betaversion"] != null)
                            {
                                latestBETAVersionURL = (string)container["url"];
                                latestBETAVersion = (string)container["betaversion"];
                            }
                        }
                    }

                    // Each dial-in entry appends ",country:number", so two entries store
                    // ",XX:111,YY:222" with a leading comma. The split further down gives an empty
                    // first element, which the non-empty check skips. An empty array leaves the
                    // value null.
                    string DialingNumbers = null;

                    foreach (var container in json.dialin)
                    {
                        if (container == null)
                        {
                            DialingNumbers = DialingNumbers + container["country"] + ":" + container["number"] + ",";
                        }
                        else
                        {
                            DialingNumbers = DialingNumbers + "," + container["country"] + ":" + container["number"];
                        }
                    }
                    appConfig.UpdateUserKey("DialinNumbers", DialingNumbers);

                    // Every alias overwrites MeetingURI, so the last alias in the array wins. That
                    // value is used in the invite and as the address for the next lookup.
                    foreach (var item in json.aliases)
                    {
                        appConfig.UpdateUserKey("MeetingURI", item.ToString());
                    }

                    appConfig.UpdateUserKey("FormError", "false");

                }
                else
                {
                    ShowForm(2);
                    return;
                }
            }

            // After a successful lookup FormError has just been set to "false". In practice this
            // check stops the call only on the "Exception" path, when an earlier error is still
            // stored.
            if (appConfig.GetUserKey("FormError") == "true")
            {
                ShowForm(2);
                return;
            }

            if (appConfig.GetUserKey("DialinNumbers") != null)
            {
                // The fragment is rebuilt from scratch on every call, so it always matches the
                // current language and the stored list.
                ZenriTro.rtfDialinNumbers = null;

                try
                {
                    // For ",XX:111" with language "ENG", the entry "XX:111" becomes the country
                    // "XX", which is looked up as resource "eng_XX", and the number "111". The
                    // fragment then grows by "\par", five spaces, the translated name, a tab and
                    // "111".
                    List<string> supportdialingnumbers = appConfig.GetUserKey("DialinNumbers").Split(',').ToList();

                    foreach (string line in supportdialingnumbers)
                    {
                        if (line != "")
                        {
                            List<string> strwords = line.Split(':').ToList();
                            string line1 = strwords[0];
                            // If the resource is missing, RetrieveResources gives null.
                            // String.Replace with a null replacement removes the match, so that
                            // line shows an empty country name before the number.
                            line1 = line1.Replace(strwords[0], ZenriTro.RetrieveResources(calLanguage.ToLower() + "_" + strwords[0]));
                            // Only the part after the first colon is used as the number. An entry
                            // with no colon throws on strwords[1], and the empty catch keeps the
                            // lines built up to that point.
                            ZenriTro.rtfDialinNumbers = ZenriTro.rtfDialinNumbers + @"\par" + "     " + line1 + "\t" + strwords[1];
                        }
                    }
                }
                catch (Exception) { }
            }

            try
            {
                Outlook.Application app = new Outlook.Application();
                Outlook.AppointmentItem appt = (Outlook.AppointmentItem)app.CreateItem(Outlook.OlItemType.olAppointmentItem);
                // The new item's body is read as RTF bytes. When it contains no closing brace
                // after the first byte, nothing is inserted or displayed, and no message appears.
                byte[] rtfBody = appt.RTFBody as byte[];
                var lastBracketIndex = Array.LastIndexOf(rtfBody, Convert.ToByte('}'));
                if (lastBracketIndex > 0)
                {
                    RichTextBox rtf = new RichTextBox();
                    // The body is decoded as UTF-8 and loaded into an off-screen RichTextBox.
                    // Selecting the zero-length range at the end makes the SelectedRtf assignment
                    // append the invite after the existing content.
                    rtf.Rtf = System.Text.Encoding.UTF8.GetString(appt.RTFBody);
                    rtf.Select(rtf.TextLength, 0);

                    rtf.SelectedRtf = CreateInviteText(calLanguage);

                    // The merged document is encoded back to UTF-8 bytes and written to the item
                    // before the meeting fields are set.
                    appt.RTFBody = System.Text.Encoding.UTF8.GetBytes(rtf.Rtf);
                    rtf.Dispose();

                    appt.MeetingStatus = Outlook.OlMeetingStatus.olMeeting;
                    // The location uses MeetingURI after the alias update above, not the guest
                    // form with the PIN.
                    appt.Location = "Video " + appConfig.GetUserKey("MeetingURI");

                    // A click outside a calendar selection passes the current time twice, a moment
                    // apart, so the meeting defaults to one hour.
                    if (calDateEnd - calDateStart < TimeSpan.FromSeconds(1))
                    {
                        calDateEnd = calDateEnd.AddHours(1);
                    }

                    // A real calendar selection keeps its own start and end. Only a near-zero span
                    // is stretched to one hour by the check just above.
                    appt.Start = calDateStart;
                    appt.End = calDateEnd;
                    appt.ReminderSet = true;
                    appt.ReminderMinutesBeforeStart = 15;
                    appt.BusyStatus = Outlook.OlBusyStatus.olBusy;
                    // Display(true) opens the appointment modally. Any failure from the Outlook
                    // calls, the RTF handling or CreateInviteText, including a null template, ends
                    // in the message box below.
                    appt.Display(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The following error occurred: " + ex.Message);
            }
        }


        /// <summary>
        /// This picks the invite template for one of the seven language codes. The downloaded
        /// version is preferred, and the built-in resource is used when it is missing. An
        /// unrecognized code leaves strInvite null, and the first Replace below then throws.
        /// </summary>
        private string CreateInviteText(string language)
        {
            // Filled from either the .resx download or the compiled resource. RetrieveResources
            // runs twice per language, reading the file each time, and any null first read selects
            // the built-in resource.
            string strInvite = null;

            if (language == "NOR")
            {
                if (ZenriTro.RetrieveResources("nor_invite") == null)
                {
                    //Load defaults
                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.nor_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("nor_invite");
                }

            }
            else if (language == "NNO")
            {

                if (ZenriTro.RetrieveResources("nno_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.nno_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("nno_invite");
                }

            }
            else if (language == "SWE")
            {

                if (ZenriTro.RetrieveResources("swe_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.swe_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("swe_invite");
                }

            }
            else if (language == "FIN")
            {
                if (ZenriTro.RetrieveResources("fin_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.fin_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("fin_invite");
                }
            }
            else if (language == "DAN")
            {

                if (ZenriTro.RetrieveResources("dan_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.dan_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("dan_invite");
                }
            }
            else if (language == "SME")
            {
                if (ZenriTro.RetrieveResources("sme_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.sme_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("sme_invite");
                }
            }

            else if (language == "ENG")
            {

                if (ZenriTro.RetrieveResources("eng_invite") == null)
                {

                    strInvite = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.eng_default;
                }
                else
                {
                    strInvite = ZenriTro.RetrieveResources("eng_invite");
                }
            }

            string inviteMeetingURI = null;
            //Check if pin exists and change MeetingURI to guest if that is the case.
            inviteMeetingURI = appConfig.GetUserKey("MeetingURI");
            try
            {
                if (appConfig.GetUserKey("PIN") != "")
                {


                    Regex regex = new Regex(@"([A-Za-z0-9].*)@(.*)", RegexOptions.IgnoreCase);
                    Match match = regex.Match(inviteMeetingURI);
                    if (match.Success)
                    {
                        inviteMeetingURI = match.Groups[1].Value + "**" + appConfig.GetUserKey("PIN") + "@" + match.Groups[2].Value;

                    }

                }
            }
            catch (Exception)
            {

                throw;
            }




            // Placeholders are plain text in the template. Replace with a null value removes the
            // placeholder, so an unset dial-in fragment or key leaves that spot empty.
            strInvite = strInvite.Replace("%%GuestMeetingURI%%", inviteMeetingURI);

            strInvite = strInvite.Replace("%%MeetingURI%%", appConfig.GetUserKey("MeetingURI"));
            strInvite = strInvite.Replace("%%MeetingURL%%", appConfig.GetUserKey("WebRTCURL"));
            strInvite = strInvite.Replace("%%MeetingId%%", appConfig.GetUserKey("MeetingID"));
            strInvite = strInvite.Replace("%%DialinNumbers%%", ZenriTro.rtfDialinNumbers);
            // %%GuestPIN%% gets the raw PIN key, which is empty for rooms without a guest PIN.
            strInvite = strInvite.Replace("%%GuestPIN%%", appConfig.GetUserKey("PIN"));
            return strInvite;
        }

        /// <summary>
        /// Wraps plain text in a minimal RTF document with a code page 1252 header and a four-font
        /// table, turning each newline into \par. Backslashes are escaped first, so the escapes
        /// added afterwards are not doubled. For example "a{b}" becomes "a\{b\}". Four specific
        /// characters get fixed RTF escapes, and the first one switches to font 1.
        /// </summary>
        string PlainTextToRtf(string plainText)
        {
            // Null and empty input both return an empty string, not an empty RTF document.
            if (String.IsNullOrEmpty(plainText))
            {
                return "";
            }

            string codeEscape = plainText
                //escape special characters
                .Replace(@"\", @"\\")
                .Replace("{", @"\{")
                .Replace("}", @"\}")
                .Replace("ŋ", @"\f1\u331?")
                .Replace("č", @"\'e8")
                .Replace("Č", @"\'c8")
                .Replace("đ", @"\'f0");


            return ("{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1044\\deflangfe1044\\deftab708" +
                        "{\\fonttbl" +
                            "{\\f0\\fswiss\\fprq2\\fcharset0 Helvetica;}" +
                            "{\\f1\\fswiss\\fprq2\\fcharset238 Helvetica;}" +
                            "{\\f2\\fnil\\fcharset238 Tahoma;}" +
                            "{\\f3\\fswiss\\fprq2\\fcharset0 Segoe UI;}" +
                        "}" +
                        codeEscape.Replace(Environment.NewLine, "\\par" + "\r\n ") +
                        " }");
        }



        /// <summary>
        /// Uses the calendar selection if the active view is a calendar, with the stored language.
        /// </summary>
        private void buttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("");
        }

        /// <summary>
        /// Passes the current time twice. AddAppointment stretches the near-zero span to one hour.
        /// </summary>
        private void buttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "");
        }

        /// <summary>
        /// The language buttons pass the codes CreateInviteText knows. The DEN handlers pass "DAN"
        /// and the SAM handlers pass "SME".
        /// </summary>
        private void ENGbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "ENG");
        }

        private void SWEbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "SWE");
        }

        private void NORbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "NOR");
        }

        private void DENbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "DAN");
        }

        private void SAMbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "SME");
        }

        private void FINbuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "FIN");
        }

        private void NNObuttonNewMeeting_Click(object sender, RibbonControlEventArgs e)
        {
            AddAppointment(System.DateTime.Now, System.DateTime.Now, "NNO");
        }


        /// <summary>
        /// Calendar-tab variants route through GetSelectedCalendarDate, so the selected slot
        /// becomes the meeting time.
        /// </summary>
        private void SAMbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("SME");
        }

        private void FINbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("FIN");
        }

        private void NORbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("NOR");
        }

        private void DENbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("DAN");
        }

        private void SWEbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("SWE");
        }

        private void NNObuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("NNO");
        }

        private void ENGbuttonTabCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            GetSelectedCalendarDate("ENG");
        }

        /// <summary>
        /// Reads the selection from the active explorer's current view. A calendar view supplies
        /// its selected start and end. Any other view falls back to now twice, which AddAppointment
        /// turns into a one-hour meeting.
        /// </summary>
        public void GetSelectedCalendarDate(string language)
        {
            Outlook.Application app = new Outlook.Application();
            Outlook.Explorer explorer = app.ActiveExplorer();

            Outlook.View view = explorer.CurrentView as Outlook.View;
            if (view.ViewType == Outlook.OlViewType.olCalendarView)
            {
                Outlook.CalendarView calendarView = view as Outlook.CalendarView;
                // For a selected slot of 10:00 to 10:30, the appointment gets exactly those times,
                // because the span is longer than one second.
                DateTime SelectedStartTime = calendarView.SelectedStartTime;
                DateTime SelectedEndTime = calendarView.SelectedEndTime;

                AddAppointment(SelectedStartTime, SelectedEndTime, language);
            }
            else
            {
                AddAppointment(System.DateTime.Now, System.DateTime.Now, language);
            }
        }
        
        /// <summary>
        /// Opens the update dialog directly, without the version comparison the version setters
        /// perform.
        /// </summary>
        private void button22_Click(object sender, RibbonControlEventArgs e)
        {
            ShowForm(4);

        }
    }
}
