using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Anywhere_Zenritro_for_Outlook
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            ZenriTro.UserEmail = this.Application.Session.CurrentUser.Address;

            // The per-user resx starts as a copy of the built-in one; the downloaded invitations
            // are kept in it.
            string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atea AS\Anywhere Zenritro for Outlook";
            if (!File.Exists(userFolder + @"\Anywhere Zenritro for Outlook.resx"))
            {
                Directory.CreateDirectory(userFolder);
                using (ResXResourceWriter writer = new ResXResourceWriter(userFolder + @"\Anywhere Zenritro for Outlook.resx"))
                {
                    foreach (DictionaryEntry entry in Anywhere_Zenritro_for_Outlook.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
                    {
                        writer.AddResource(entry.Key.ToString(), entry.Value.ToString());
                    }
                }
            }

            ZenriTro.DownloadInvites("");
            if (appConfig.GetUserKey("FormError") == "false")
            {
                ZenriTro.NoGuestPin = appConfig.GetUserKey("PIN") == "";
            }
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Asks the meeting service for the room of this meeting URI and host PIN. Returns the
        /// service's reply, or the exception's text when the request fails.
        /// </summary>
        public static string GetVMRDetails(string meetingUri, string hostPin)
        {
            dynamic data = new JObject();
            data.alias = meetingUri;
            data.pin = hostPin;

            using (var client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");

                try
                {
                    return client.UploadString(new Uri(ZenriTro.DownloadUrl + "/handler1.ashx"), "POST", JsonConvert.SerializeObject(data));
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }
            }
        }

        #region VSTO generated code

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
