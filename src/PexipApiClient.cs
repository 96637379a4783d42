/*
 * Wraps the conferencing server's admin REST API with static methods that create, update and look
 * up rooms and their aliases. Each method builds its own WebClient with UTF-8 encoding and
 * credentials, then joins baseUrl with a resource path. Write calls send a JSON body built as a
 * JObject and turn failures into a returned string: "OK", a server validation message, or the
 * exception message. Read calls fetch JSON, parse it with DataContractJsonSerializer into the
 * conference and objects types, and map each room or alias to a PexipConferenceDB or
 * PexipConference_AliasDB record, following meta.next to walk pages in the methods that loop.
 * Calls share only baseUrl and the constants.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Anywhere_Zenritro_for_Outlook
{
    public static class PexipApiClient
    {
        /// <summary>
        /// The username is used in every call, either encoded into a Basic Authorization header or
        /// inside a NetworkCredential.
        /// </summary>
        private const string PexipServerUsername = "admin";
        private const string PexipServerPassword = "";
        /// <summary>
        /// Used only when the PexipServerUrl app setting is missing; requests then go over https to
        /// this host.
        /// </summary>
        private const string PexipServerAddress = "203.0.113.10";
        /// <summary>
        /// Every request URL is this base plus a path starting with "/", such as a resource_uri or
        /// meta.next value returned by the server, for example
        /// "/api/admin/configuration/v1/conference/7/". The add-in's setting PexipServerUrl, where
        /// given, takes the place of the server's address.
        /// </summary>
        private static readonly string baseUrl = System.Configuration.ConfigurationManager.AppSettings["PexipServerUrl"] ?? "https://" + PexipServerAddress;

        /// <summary>
        /// Sets the host PIN, the guest PIN or both on the room at resource_uri with a PATCH
        /// request. Returns "OK" on success, the first conference name error text the server
        /// sends back, or else the request's error message. Callers can only tell failure apart by
        /// a result other than "OK".
        /// </summary>
        public static string UpdatePIN(string resource_uri, string pin, string guest_pin)
        {
            // The body is a dynamic JObject, so only the fields assigned below appear in the JSON
            // that is sent.
            dynamic data = new JObject();
            // With both values null there would be nothing to send, so the method reports "OK"
            // without making any request.
            if (guest_pin == null && pin == null)
            {
                return "OK";
            }
            // Only a null argument is left out; an empty string is still added and sent as an
            // empty value.
            if(guest_pin != null) data.guest_pin = guest_pin;
            if(pin != null )data.pin = pin;


            // The using block disposes the client on every exit, including the early returns
            // inside the catch.
            using (var client = new WebClient())
            {
                // Fields serialize in the order they were added, so pin "1234" with guest_pin
                // "0000" gives {"guest_pin":"0000","pin":"1234"}, and pin "1234" alone gives
                // {"pin":"1234"}.
                var payload = JsonConvert.SerializeObject(data);

                String encoded = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PexipServerUsername + ":"));
                // The Authorization header is set directly, so it goes out with the first request
                // instead of waiting for an authentication challenge.
                client.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", encoded);
                // WebClient uses this encoding both for the body UploadString sends and for
                // decoding the response text.
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");

                // resource_uri must start with "/" and hold no "{" or "}", since the joined text
                // is used as a format string and braces make string.Format throw FormatException
                // here, outside the try, straight to the caller.
                string url = string.Format(baseUrl + resource_uri);

                try
                {
                    // UploadString blocks until the reply arrives; an error status or a transport
                    // failure raises WebException, which the catch below turns into a string.
                    string response = client.UploadString(new Uri(url), "PATCH", payload);
                    
                    // A non-empty response body is only traced; it does not change the result.
                    if (response != "")
                    {
                        Trace.WriteLine(response);
                    }

                    client.UploadStringCompleted += (sender, e) => InsertItemCompleted(sender, e);
                    return "OK";
                }
                catch (WebException ex)
                {
                    try
                    {
                        // The error body is expected to be JSON shaped like {"conference":
                        // {"name": ["..."]}}. If ex.Response is null, for example on a connection
                        // failure, this throws and the outer catch swallows it, so the method
                        // returns the request's error message.
                        dynamic errorBody = JsonConvert.DeserializeObject(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());

                        try
                        {
                            // Only the first entry of the name error list is returned. An empty
                            // list leaves the loop and falls through to ex.Message, and a body
                            // without conference or name makes the dynamic access throw, which the
                            // catch below writes to the console.
                            foreach (var item in errorBody.conference.name)
                            {
                                string nameError = (string)item;
                                return nameError;
                            }
                        }
                        catch(Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                    // Reached when the error body was not JSON, had no name error, or no response
                    // was received.
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Sends an empty JSON object with PATCH to the fixed URL below. The alias and pin
        /// arguments are not used in the request. Result handling matches UpdatePIN: "OK", the
        /// first conference name error text, or the request's error message.
        /// </summary>
        public static string GetVMRDetails(string alias, string pin)
        {
	        dynamic data = new JObject();


	        using (var client = new WebClient())
            {
		        var payload = JsonConvert.SerializeObject( data );

		        // Here the Basic value is built from the username and the password constant joined
		        // by a colon.
		        String encoded = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PexipServerUsername + ":" + PexipServerPassword));
                client.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", encoded);
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");

                string url = string.Format("http://localhost:54497/handler1.ashx");

                try
                {
                    // From here the flow matches UpdatePIN: a WebException with a JSON body yields
                    // its first conference name error, and anything else gives ex.Message.
                    string response = client.UploadString(new Uri(url), "PATCH", payload);  
                    
                    if (response != "")
                    {
                        Trace.WriteLine(response);
                    }

                    client.UploadStringCompleted += (sender, e) => InsertItemCompleted(sender, e);
                    return "OK";
                }
                catch (WebException ex)
                {
                    try
                    {
                        dynamic errorBody = JsonConvert.DeserializeObject(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());

                        try
                        {
                            // A missing conference or name field throws inside this try and is
                            // written to the console, leaving ex.Message as the result.
                            foreach (var item in errorBody.conference.name)
                            {
                                string nameError = (string)item;
                                return nameError;
                            }
                        }
                        catch(Exception e)
                        {
                            Console.WriteLine(e);
                        }
                        
                    }
                    catch (Exception)
                    {

                    }
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Creates a room by POSTing to the conference collection. Returns "OK" on success, the
        /// first conference name error the server reports, such as a duplicate name, the first
        /// general (__all__) error, or else the request's error message.
        /// </summary>
        public static string CreateConference(string name, string description, string service_type, string[] aliases)
        {
            dynamic data = new JObject();

            // name, description and service_type go into the body as given; the server's checks on
            // them come back through the WebException path below.
            data.name = name;

            data.description = description;

            data.service_type = service_type;

            // aliases must not be null, because the foreach would throw NullReferenceException
            // before any request. Each string becomes its own object, so ["a", "b"] is sent as
            // [{"alias":"a"},{"alias":"b"}], and an empty array sends an empty list.
            data.aliases = new JArray();

            foreach (string alias in aliases)
            {
                dynamic aliasEntry = new JObject();
                aliasEntry.alias = alias;
                data.aliases.Add(aliasEntry);
            }

            // The client lives only for this one POST and is disposed on every return path,
            // including the returns inside the catch.
            using (var client = new WebClient())
            {
                var payload = JsonConvert.SerializeObject(data);

                // NetworkCredential is handed over in answer to the server's authentication
                // challenge, unlike the explicit header that UpdatePIN sets.
                client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");

                // The path stops at the API version; "/conference/" is appended at the call,
                // giving baseUrl + "/api/admin/configuration/v1/conference/".
                string resource_uri = "/api/admin/configuration/v1";
                string url = string.Format(baseUrl + resource_uri);

                try
                {
                    // A successful POST returns "OK" whatever the response body holds; the body is
                    // only traced.
                    string response = client.UploadString(new Uri(url + "/conference/"), "POST", payload);

                    if(response != "")
                    {
                        Trace.WriteLine(response);
                    }

                    client.UploadStringCompleted += (sender, e) => InsertItemCompleted(sender, e);
                    return "OK";
                }
                catch (WebException ex)
                {
                    // A null Response means no HTTP reply came back, for example on a connection
                    // failure, so only ex.Message is available.
                    if (ex.Response != null)
                    {
                        // This block has no surrounding try. If the body is not JSON, the exception
                        // leaves this method and reaches the caller.
                        dynamic errorBody = JsonConvert.DeserializeObject(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());

                        try
                        {
                            // Name errors take priority: the first name message is logged and
                            // returned before __all__ is read. For
                            // {"conference":{"__all__":["X"]}} the missing name makes the dynamic
                            // access throw, the catch writes it out, and the next block returns
                            // "X".
                            foreach (var item in errorBody.conference.name)
                            {
                                string conference = (string)item;
                                Trace.WriteLine(DateTime.Now + " | Pexip API                    | Error2: " + conference);
                                return conference;
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }

                        try
                        {
                            // __all__ holds errors not tied to one field. Its first message is
                            // logged and returned.
                            JArray generalErrors = errorBody.conference.__all__;
                            Trace.WriteLine(DateTime.Now + " | Pexip API                    | Error3: " + generalErrors);
                            // If __all__ is absent, generalErrors is null and indexing it throws;
                            // that is caught and the method falls through to ex.Message.
                            return (string)generalErrors[0];
                        }
                        catch (Exception)
                        {
                            Console.WriteLine(ex);
                        }
                    }  
                    // Any other failure, such as a server that cannot be reached, returns the
                    // request's error message.
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Updates a room by sending its name, description, service type and full alias list with
        /// PATCH to resource_uri. Results follow CreateConference: "OK", the first name error, the
        /// first __all__ error, or ex.Message, and an error body that is not JSON throws out to the
        /// caller.
        /// </summary>
        public static string UpdateConference(string name, string description, string service_type, string[] aliases, string resource_uri)
        {
            dynamic data = new JObject();

            data.name = name;

            data.description = description;

            data.service_type = service_type;

            data.aliases = new JArray();

            // As in CreateConference, aliases must be non-null; the body carries the whole list as
            // given, one {"alias": ...} object per string.
            foreach (string alias in aliases)
            {
                dynamic aliasEntry = new JObject();
                aliasEntry.alias = alias;
                data.aliases.Add(aliasEntry);
            }

            using (var client = new WebClient())
            {
                var payload = JsonConvert.SerializeObject(data);

                client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");

                // resource_uri is the room's own path, such as
                // "/api/admin/configuration/v1/conference/7/"; braces in it make string.Format
                // throw before the try is entered.
                string url = string.Format(baseUrl + resource_uri);

                try
                {
                    // The call blocks; an error status or a transport failure becomes a
                    // WebException handled below.
                    string response = client.UploadString(new Uri(url), "PATCH", payload);
                    
                    if (response != "")
                    {
                        Trace.WriteLine(response);
                    }

                    client.UploadStringCompleted += (sender, e) => InsertItemCompleted(sender, e);
                    return "OK";
                }
                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        // No surrounding try here either. A non-JSON error body throws out of the
                        // method.
                        dynamic errorBody = JsonConvert.DeserializeObject(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());

                        try
                        {
                            // The first name error wins, then the first __all__ message; unlike
                            // CreateConference, the name error is returned without a trace line.
                            foreach (var item in errorBody.conference.name)
                            {
                                string conference = (string)item;
                                return conference;
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }

                        try
                        {
                            JArray generalErrors = errorBody.conference.__all__;
                            Trace.WriteLine(DateTime.Now + " | Pexip API                    | Error1: " + generalErrors);
                            // Only the first general message is returned; a missing __all__ makes
                            // this throw and the method falls through to ex.Message.
                            return (string)generalErrors[0];
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    }  
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Traces the response text of an asynchronous upload after a fixed prefix. Reading
        /// e.Result throws if that upload failed or was cancelled, because the property rethrows
        /// the stored error.
        /// </summary>
        private static void InsertItemCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            Trace.WriteLine("Ferdig: " + e.Result);

        }

        /// <summary>
        /// Returns every room whose name matches ConferenceName, reading all result pages. The name
        /// is encoded into the query, so characters such as "&amp;" or "#" are part of it.
        /// </summary>
        public static List<PexipConferenceDB> GetConferenceResource_uri(string ConferenceName)
        {
            // Rooms from every page are appended here in the order the server lists them.
            List<PexipConferenceDB> pexipConferenceListDB = new List<PexipConferenceDB>();
            WebClient client = new WebClient();
            // next starts with a non-null marker so the guard below passes; the do-while fetches
            // the first page before next is checked.
            string next = "start";
            // Uri.EscapeDataString turns "Room A" into "Room%20A" and braces into %7B and %7D, so
            // the name cannot break the string.Format call below.
            string resource_uri = "/api/admin/configuration/v1/conference/?name=" + Uri.EscapeDataString(ConferenceName);
            string url = string.Format(baseUrl + resource_uri);

            client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
            client.Encoding = System.Text.Encoding.UTF8;

            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(asyncClient_DownloadStringCompleted);
            if (next != null)
            {
                do
                {
                    // DownloadString blocks; a failing request throws WebException out of this
                    // method.
                    string stringData = client.DownloadString(url);
                    DataContractJsonSerializer serialize = new DataContractJsonSerializer(typeof(conference));
                    // DataContractJsonSerializer reads bytes and recognizes the UTF-16 that
                    // Encoding.Unicode produces, so the downloaded string can be fed to it this
                    // way.
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                    {
                        conference parsedData = (conference)serialize.ReadObject(stream);
                        // Both branches set next from meta.next and point url at baseUrl plus that
                        // path. If the first page's meta.next is a path P, the second request goes
                        // to baseUrl + P; a null meta.next makes next null, which ends the loop,
                        // and the url built from it is never requested.
                        if (parsedData.meta.next == null)
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);
                        }
                        else
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);

                        }

                        // Every object on the page becomes a PexipConferenceDB; an empty objects
                        // list adds nothing.
                        foreach (var item in parsedData.objects)
                        {

                            pexipConferenceListDB.Add(new PexipConferenceDB(item.aliases, item.allow_guests, item.automatic_participants, item.description, item.force_presenter_into_main, item.guest_pin, item.guest_view, item.host_view, item.id, item.ivr_theme, item.max_callrate_in, item.max_callrate_out, item.name, item.participant_limit, item.pin, item.resource_uri, item.service_type, item.tag));
                        }
                    }

                }
                while (next != null);
            }

            client.Dispose();
            return pexipConferenceListDB;

        }

        /// <summary>
        /// Reads every room on the server in pages of up to 100, as set in the query, following
        /// meta.next until it is null. None of the three arguments affects the request, since
        /// resource_uri is overwritten before use.
        /// </summary>
        public static List<PexipConferenceDB> GetConferencesdsdsdsd(string ConferenceId, string alias, string resource_uri)
        {
            List<PexipConferenceDB> pexipConferenceListDB = new List<PexipConferenceDB>();
            WebClient client = new WebClient();
            string next = "start";
            resource_uri = "/api/admin/configuration/v1/conference/?limit=100";
            string url = string.Format(baseUrl + resource_uri);

            client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
            client.Encoding = System.Text.Encoding.UTF8;

            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(asyncClient_DownloadStringCompleted);
            if (next != null)
            {
                do
                {
                    string stringData = client.DownloadString(url);
                    DataContractJsonSerializer serialize = new DataContractJsonSerializer(typeof(conference));
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                    {
                        conference parsedData = (conference)serialize.ReadObject(stream);
                        // Each pass records the page's meta.next as the next path and then appends
                        // the page's rooms, so a null meta.next on the last page ends the loop
                        // after its rooms are added.
                        if (parsedData.meta.next == null)
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);
                        }
                        else
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);

                        }

                        foreach (var item in parsedData.objects)
                        {

                            pexipConferenceListDB.Add(new PexipConferenceDB(item.aliases, item.allow_guests, item.automatic_participants, item.description, item.force_presenter_into_main, item.guest_pin, item.guest_view, item.host_view, item.id, item.ivr_theme, item.max_callrate_in, item.max_callrate_out, item.name, item.participant_limit, item.pin, item.resource_uri, item.service_type, item.tag));
                        }
                    }

                }
                while (next != null);
            }

            client.Dispose();
            return pexipConferenceListDB;

        }


        /// <summary>
        /// Fetches one room by id, one alias lookup, or the room collection. Precedence is
        /// resource_uri first, then ConferenceId, then alias, then the whole collection. A list
        /// response gives an entry for each object on its first page; a room gives one entry.
        /// </summary>
        public static List<PexipConferenceDB> GetConference(string ConferenceId, string alias, string resource_uri)
        {
            List<PexipConferenceDB> pexipConferenceListDB = new List<PexipConferenceDB>();
            WebClient client = new WebClient();
            string next = null;
            // For example, ConferenceId "7" picks the {0} path, which string.Format below fills to
            // ".../conference/7/", and alias "sales" with no id gives
            // ".../conference_alias/?alias=sales".
            if(resource_uri == null)
            {
                if(ConferenceId == null)
                {
                    if(alias == null)
                    {
                        resource_uri = "/api/admin/configuration/v1/conference/";
                    }
                    else
                    {
                        resource_uri = "/api/admin/configuration/v1/conference_alias/?alias=" + Uri.EscapeDataString(alias);
                    }
                }
                else
                {
                    // The {0} placeholder is filled with ConferenceId by string.Format below; this
                    // is the only built path that contains a placeholder.
                    resource_uri = "/api/admin/configuration/v1/conference/{0}/";
                }
            }
            // The joined string is used as the format, so a "{" or "}" in a caller-supplied
            // resource_uri throws FormatException. Placeholders other than {0} only appear if the
            // caller puts them in resource_uri.
            string url = string.Format(baseUrl + resource_uri, ConferenceId, alias, resource_uri);

            
            client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
            client.Encoding = System.Text.Encoding.UTF8;

            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(asyncClient_DownloadStringCompleted);

            // Only one request is made, so a list response contributes just its first page. A
            // failing request throws WebException to the caller.
            string stringData = client.DownloadString(url);

            DataContractJsonSerializer serialize;
            objects parsedData;
            // Without an id the body is read as a single room object and, for a list response,
            // whose top-level fields are absent, as a list whose objects are returned.
            if (ConferenceId == null)
            {
                serialize = new DataContractJsonSerializer(typeof(objects));
                using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                {
                    // The same bytes are read twice: once as a single room and, after rewinding,
                    // once as a list. Position must go back to 0 or the second ReadObject would
                    // start at the end of the stream.
                    parsedData = (objects)serialize.ReadObject(stream);
                    stream.Position = 0;
                    conference list = (conference)new DataContractJsonSerializer(typeof(conference)).ReadObject(stream);
                    // When the body has no objects field, as for a single room, the room read
                    // first becomes the only entry.
                    foreach (objects item in list.objects ?? new List<objects> { parsedData })
                    {
                        pexipConferenceListDB.Add(new PexipConferenceDB(item.aliases, item.allow_guests, item.automatic_participants, item.description, item.force_presenter_into_main, item.guest_pin, item.guest_view, item.host_view, item.id, item.ivr_theme, item.max_callrate_in, item.max_callrate_out, item.name, item.participant_limit, item.pin, item.resource_uri, item.service_type, item.tag));
                    }
                    // These lines print the single-room reading of the body, not the entries added
                    // to the returned list.
                    Console.WriteLine("--------------");
                    Console.WriteLine("Conference allow_guests: " + parsedData.allow_guests);
                    Console.WriteLine("Conference description: " + parsedData.description);
                    Console.WriteLine("Conference force_presenter_into_main: " + parsedData.force_presenter_into_main);
                    Console.WriteLine("Conference host_view: " + parsedData.host_view);
                    Console.WriteLine("Conference guest_view: " + parsedData.guest_view);
                    Console.WriteLine("Conference guest_pin: " + parsedData.guest_pin);
                    Console.WriteLine("Conference id: " + parsedData.id);
                    Console.WriteLine("Conference max_callrate_in: " + parsedData.max_callrate_in);
                    Console.WriteLine("Conference max_callrate_out: " + parsedData.max_callrate_out);
                    Console.WriteLine("Conference name: " + parsedData.name);
                    Console.WriteLine("Conference participant_limit: " + parsedData.participant_limit);
                    Console.WriteLine("Conference pin: " + parsedData.pin);
                    Console.WriteLine("Conference resource_uri: " + parsedData.resource_uri);
                    Console.WriteLine("Conference service_type: " + parsedData.service_type);
                    Console.WriteLine("Conference tag: " + parsedData.tag);
                    if (parsedData.ivr_theme != null)
                    {
                        Console.WriteLine("Conference ivr_theme id: " + parsedData.ivr_theme.id);
                        Console.WriteLine("Conference ivr_theme name: " + parsedData.ivr_theme.name);
                        Console.WriteLine("Conference ivr_theme uuid: " + parsedData.ivr_theme.uuid);
                    }

                    // automatic_participants and aliases are checked for null, so a body without
                    // them prints nothing for those parts.
                    if (parsedData.automatic_participants != null)
                    {
                        foreach (var item in parsedData.automatic_participants)
                        {
                            Console.WriteLine("Automatic_participants alias: " + item.alias);
                            Console.WriteLine("Automatic_participants description: " + item.description);
                            Console.WriteLine("Automatic_participants dtmf_sequence: " + item.dtmf_sequence);
                            Console.WriteLine("Automatic_participants id: " + item.id);
                            Console.WriteLine("Automatic_participants protocol: " + item.protocol);
                            Console.WriteLine("Automatic_participants role: " + item.role);
                            Console.WriteLine("Automatic_participants streaming: " + item.streaming);

                        }
                    }
                    if (parsedData.aliases != null)
                    {
                        foreach (var item in parsedData.aliases)
                        {
                            Console.WriteLine("Alias: " + item.alias);
                            Console.WriteLine("Alias conference: " + item.conference);
                            Console.WriteLine("Alias description: " + item.description);
                            Console.WriteLine("Alias id:  " + item.id);

                        }
                    }
                }
            }
            else
            {
                // With an id the room is read, printed and returned.
                serialize = new DataContractJsonSerializer(typeof(objects));
                using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                {
                    // The room is read once and added as the only entry before it is printed.
                    parsedData = (objects)serialize.ReadObject(stream);
                    pexipConferenceListDB.Add(new PexipConferenceDB(parsedData.aliases, parsedData.allow_guests, parsedData.automatic_participants, parsedData.description, parsedData.force_presenter_into_main, parsedData.guest_pin, parsedData.guest_view, parsedData.host_view, parsedData.id, parsedData.ivr_theme, parsedData.max_callrate_in, parsedData.max_callrate_out, parsedData.name, parsedData.participant_limit, parsedData.pin, parsedData.resource_uri, parsedData.service_type, parsedData.tag));
                }
                Console.WriteLine("--------------");
                Console.WriteLine("Conference allow_guests: " + parsedData.allow_guests);
                Console.WriteLine("Conference description: " + parsedData.description);
                Console.WriteLine("Conference force_presenter_into_main: " + parsedData.force_presenter_into_main);
                Console.WriteLine("Conference host_view: " + parsedData.host_view);
                Console.WriteLine("Conference guest_view: " + parsedData.guest_view);
                Console.WriteLine("Conference guest_pin: " + parsedData.guest_pin);
                Console.WriteLine("Conference id: " + parsedData.id);
                
                Console.WriteLine("Conference max_callrate_in: " + parsedData.max_callrate_in);
                Console.WriteLine("Conference max_callrate_out: " + parsedData.max_callrate_out);
                Console.WriteLine("Conference name: " + parsedData.name);
                Console.WriteLine("Conference participant_limit: " + parsedData.participant_limit);
                Console.WriteLine("Conference pin: " + parsedData.pin);
                Console.WriteLine("Conference resource_uri: " + parsedData.resource_uri);
                Console.WriteLine("Conference service_type: " + parsedData.service_type);
                Console.WriteLine("Conference tag: " + parsedData.tag);

                if (parsedData.ivr_theme != null)
                {
                    Console.WriteLine("Conference ivr_theme id: " + parsedData.ivr_theme.id);
                    Console.WriteLine("Conference ivr_theme name: " + parsedData.ivr_theme.name);
                    Console.WriteLine("Conference ivr_theme uuid: " + parsedData.ivr_theme.uuid);
                }
                // These loops have no null check, so a room body lacking automatic_participants or
                // aliases throws NullReferenceException after the entry is built but before the
                // list is returned.
                foreach (var item in parsedData.automatic_participants)
                {
                    Console.WriteLine("Automatic_participants alias: " + item.alias);
                    Console.WriteLine("Automatic_participants description: " + item.description);
                    Console.WriteLine("Automatic_participants dtmf_sequence: " + item.dtmf_sequence);
                    Console.WriteLine("Automatic_participants id: " + item.id);
                    Console.WriteLine("Automatic_participants protocol: " + item.protocol);
                    Console.WriteLine("Automatic_participants role: " + item.role);
                    Console.WriteLine("Automatic_participants streaming: " + item.streaming);

                }
                foreach (var item in parsedData.aliases)
                {
                    Console.WriteLine("Alias: " + item.alias);
                    Console.WriteLine("Alias conference: " + item.conference);
                    Console.WriteLine("Alias description: " + item.description);
                    Console.WriteLine("Alias id:  " + item.id);

                }
            }

            if(next != null)
            {
                resource_uri = "/api/admin/configuration/v1/conference_alias/?alias=" + alias;
                url = string.Format(baseUrl + next);
                stringData = client.DownloadString(url);

                if (ConferenceId == null)
                {
                    serialize = new DataContractJsonSerializer(typeof(conference));
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                    {
                        conference parsedData1 = (conference)serialize.ReadObject(stream);
                        if (parsedData1.meta.next == null)
                        {
                            next = parsedData1.meta.next as string;
                        }
                        else
                        {
                            next = parsedData1.meta.next as string;
                        }
                        Console.WriteLine("Cmeta.limit: " + parsedData1.meta.limit);
                        Console.WriteLine("meta.total_count: " + parsedData1.meta.total_count);
                        Console.WriteLine("meta.next: " + parsedData1.meta.next);
                        Console.WriteLine("meta.offset: " + parsedData1.meta.offset);
                        Console.WriteLine("meta.previous: " + parsedData1.meta.previous);
                        if (parsedData1.objects != null)
                        {


                            foreach (var item in parsedData1.objects)
                            {
                                Console.WriteLine("--------------");
                                Console.WriteLine("Conference allow_guests: " + item.allow_guests);
                                Console.WriteLine("Conference description: " + item.description);
                                Console.WriteLine("Conference force_presenter_into_main: " + item.force_presenter_into_main);
                                Console.WriteLine("Conference host_view: " + item.host_view);
                                Console.WriteLine("Conference guest_view: " + item.guest_view);
                                Console.WriteLine("Conference guest_pin: " + item.guest_pin);
                                Console.WriteLine("Conference id: " + item.id);
                                Console.WriteLine("Conference max_callrate_in: " + item.max_callrate_in);
                                Console.WriteLine("Conference max_callrate_out: " + item.max_callrate_out);
                                Console.WriteLine("Conference name: " + item.name);
                                Console.WriteLine("Conference participant_limit: " + item.participant_limit);
                                Console.WriteLine("Conference pin: " + item.pin);
                                Console.WriteLine("Conference resource_uri: " + item.resource_uri);
                                Console.WriteLine("Conference service_type: " + item.service_type);
                                Console.WriteLine("Conference tag: " + item.tag);
                                if (item.ivr_theme != null)
                                {
                                    Console.WriteLine("Conference ivr_theme id: " + item.ivr_theme.id);
                                    Console.WriteLine("Conference ivr_theme name: " + item.ivr_theme.name);
                                    Console.WriteLine("Conference ivr_theme uuid: " + item.ivr_theme.uuid);
                                }
                                if (item.automatic_participants != null)
                                {
                                    foreach (var item2 in item.automatic_participants)
                                    {
                                        Console.WriteLine("Automatic_participants alias: " + item2.alias);
                                        Console.WriteLine("Automatic_participants description: " + item2.description);
                                        Console.WriteLine("Automatic_participants dtmf_sequence: " + item2.dtmf_sequence);
                                        Console.WriteLine("Automatic_participants id: " + item2.id);
                                        Console.WriteLine("Automatic_participants protocol: " + item2.protocol);
                                        Console.WriteLine("Automatic_participants role: " + item2.role);
                                        Console.WriteLine("Automatic_participants streaming: " + item2.streaming);

                                    }
                                }
                                if (item.aliases != null)
                                {
                                    foreach (var item1 in item.aliases)
                                    {
                                        Console.WriteLine("Alias: " + item1.alias);
                                        Console.WriteLine("Alias conference: " + item1.conference);
                                        Console.WriteLine("Alias description: " + item1.description);
                                        Console.WriteLine("Alias id:  " + item1.id);

                                    }
                                }
                            }
                        }
                        else
                        {
                            Console.WriteLine("--------------");
                        }
                    }

                }
                else
                {
                    serialize = new DataContractJsonSerializer(typeof(objects));
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                    {
                        parsedData = (objects)serialize.ReadObject(stream);
                        Console.WriteLine("--------------");
                        Console.WriteLine("Conference allow_guests: " + parsedData.allow_guests);
                        Console.WriteLine("Conference description: " + parsedData.description);
                        Console.WriteLine("Conference force_presenter_into_main: " + parsedData.force_presenter_into_main);
                        Console.WriteLine("Conference host_view: " + parsedData.host_view);
                        Console.WriteLine("Conference guest_view: " + parsedData.guest_view);
                        Console.WriteLine("Conference guest_pin: " + parsedData.guest_pin);
                        Console.WriteLine("Conference id: " + parsedData.id);

                        Console.WriteLine("Conference max_callrate_in: " + parsedData.max_callrate_in);
                        Console.WriteLine("Conference max_callrate_out: " + parsedData.max_callrate_out);
                        Console.WriteLine("Conference name: " + parsedData.name);
                        Console.WriteLine("Conference participant_limit: " + parsedData.participant_limit);
                        Console.WriteLine("Conference pin: " + parsedData.pin);
                        Console.WriteLine("Conference resource_uri: " + parsedData.resource_uri);
                        Console.WriteLine("Conference service_type: " + parsedData.service_type);
                        Console.WriteLine("Conference tag: " + parsedData.tag);

                        if (parsedData.ivr_theme != null)
                        {
                            Console.WriteLine("Conference ivr_theme id: " + parsedData.ivr_theme.id);
                            Console.WriteLine("Conference ivr_theme name: " + parsedData.ivr_theme.name);
                            Console.WriteLine("Conference ivr_theme uuid: " + parsedData.ivr_theme.uuid);
                        }
                        foreach (var item in parsedData.automatic_participants)
                        {
                            Console.WriteLine("Automatic_participants alias: " + item.alias);
                            Console.WriteLine("Automatic_participants description: " + item.description);
                            Console.WriteLine("Automatic_participants dtmf_sequence: " + item.dtmf_sequence);
                            Console.WriteLine("Automatic_participants id: " + item.id);
                            Console.WriteLine("Automatic_participants protocol: " + item.protocol);
                            Console.WriteLine("Automatic_participants role: " + item.role);
                            Console.WriteLine("Automatic_participants streaming: " + item.streaming);

                        }
                        foreach (var item in parsedData.aliases)
                        {
                            Console.WriteLine("Alias: " + item.alias);
                            Console.WriteLine("Alias conference: " + item.conference);
                            Console.WriteLine("Alias description: " + item.description);
                            Console.WriteLine("Alias id:  " + item.id);

                        }
                    }
                }
            }

            client.Dispose();
            return pexipConferenceListDB;

        }

        /// <summary>
        /// Walks every alias on the server in pages of up to 1000, as set in the query, printing
        /// each page's meta and turning each alias object into a PexipConference_AliasDB. None of
        /// the three arguments affects the request.
        /// </summary>
        public static List<PexipConference_AliasDB> GetAliases(string ConferenceId, string alias, string resource_uri)
        {
            List<PexipConference_AliasDB> pexipConferenceAliasListDB = new List<PexipConference_AliasDB>();
            string next = "start";

            resource_uri = "/api/admin/configuration/v1/conference_alias/?limit=1000";
            string url = string.Format(baseUrl + resource_uri);


            WebClient client = new WebClient();

            client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
            client.Encoding = System.Text.Encoding.UTF8;

            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(asyncClient_DownloadStringCompleted);

            string stringData = client.DownloadString(url);
            if (next != null)
            {
                do
                {
                    stringData = client.DownloadString(url);

                    DataContractJsonSerializer serialize;
                    serialize = new DataContractJsonSerializer(typeof(conference));
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
                    {
                        conference parsedData = (conference)serialize.ReadObject(stream);
                        // As in the room listings, meta.next gives the next page's path and a null
                        // value ends the loop.
                        if (parsedData.meta.next == null)
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);
                        }
                        else
                        {
                            next = parsedData.meta.next as string;
                            url = string.Format(baseUrl + next);
                        }
                        Console.WriteLine("meta.limit: " + parsedData.meta.limit);
                        Console.WriteLine("meta.total_count: " + parsedData.meta.total_count);
                        Console.WriteLine("meta.next: " + parsedData.meta.next);
                        Console.WriteLine("meta.offset: " + parsedData.meta.offset);
                        Console.WriteLine("meta.previous: " + parsedData.meta.previous);

                        // A page without an objects field adds nothing and only prints a
                        // separator.
                        if (parsedData.objects != null)
                        {
                            foreach (var item in parsedData.objects)
                            {
                                pexipConferenceAliasListDB.Add(new PexipConference_AliasDB(item.alias, item.conference, item.description, item.id, item.resource_uri));
                            }
                        }
                        else
                        {
                            Console.WriteLine("--------------");
                        }
                    }
                    // Prints the next path, or an empty line once it is null on the last page.
                    Console.WriteLine(next);

                }
                while (next != null);
            }

            client.Dispose();
            return pexipConferenceAliasListDB;

        }
        /// <summary>
        /// Looks up an alias and returns the conference value of the matching alias entry, or "Not
        /// Found" when the response has no objects or an empty list. If several entries come back,
        /// the last one on the page wins, since each one overwrites returnValue.
        /// </summary>
        public static string SearchAlias(string alias)
        {
            string returnValue = "Not Found";
            WebClient client = new WebClient();

            string resource_uri = "/api/admin/configuration/v1/conference_alias/?alias=" + Uri.EscapeDataString(alias);
            // alias is encoded before it becomes part of the format string, so braces in it are
            // kept as %7B and %7D.
            string url = string.Format(baseUrl + resource_uri, alias);


            client.Credentials = new NetworkCredential(PexipServerUsername, PexipServerPassword);
            client.Encoding = System.Text.Encoding.UTF8;

            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(asyncClient_DownloadStringCompleted);

            // A failed request throws WebException to the caller instead of yielding "Not Found".
            string stringData = client.DownloadString(url);
            DataContractJsonSerializer serialize = new DataContractJsonSerializer(typeof(conference));
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(stringData)))
            {
                conference parsedData = (conference)serialize.ReadObject(stream);

                if (parsedData.objects != null)
                {
                    foreach (var item in parsedData.objects)
                    {
                        returnValue = item.conference;
                    }
                }
            }
            client.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Starts an asynchronous download of baseUrl and returns at once; the text arrives later
        /// in asyncClient_DownloadStringCompleted, which parses it and keeps nothing. baseUrl has
        /// no placeholders, so the three numbers do not change the URL.
        /// </summary>
        public static void GetWeatherForecastAsync(double latitude, double longitude, int stationQuantity)
        {
            string url = string.Format(baseUrl,
                                       latitude,
                                       longitude,
                                       stationQuantity);
            var client = new WebClient
            {
                UseDefaultCredentials = false,
                Credentials = new NetworkCredential(PexipServerUsername, "<password>")
            };
            client.DownloadStringCompleted += asyncClient_DownloadStringCompleted;
            client.DownloadStringAsync(new Uri(url));
        }
        /// <summary>
        /// Parses a downloaded page as a conference list and discards it. A failed download is
        /// written out instead, since e.Result would throw it where the caller cannot catch it.
        /// </summary>
        static void asyncClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Checked first because reading e.Result after a failure throws a
            // TargetInvocationException wrapping the download error.
            if (e.Error != null)
            {
                Console.WriteLine(e.Error);
                return;
            }
            DataContractJsonSerializer serialize = new DataContractJsonSerializer(typeof(conference));
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(e.Result)))
            {
                // The parsed value is neither stored nor returned; a body that is not a conference
                // list makes ReadObject throw inside the event handler.
                conference parsedData = (conference)serialize.ReadObject(stream);
            }
        }
    } 
}
