// Stand-in for the meeting service and the conferencing server's admin API, on this machine.
// Rooms come from rooms.json beside the program; changes made through the admin API are kept
// for as long as it runs. Serves:
//   POST /handler1.ashx {"alias","pin"}        the room's details, or the service's error
//   GET  /invite/<name>.rtf                    invitation templates from invite/
//   GET  /download/setup.exe                   the installer the details point at
//   /api/admin/configuration/v1/conference/    GET (name, limit, offset), POST; GET, PATCH <id>/
//   /api/admin/configuration/v1/conference_alias/  GET (alias, limit, offset)
//   MeetingService [PORT]                      (54497 unless given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class MeetingService
{
    const string Api = "/api/admin/configuration/v1/";
    static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
    static readonly JObject data = JObject.Parse(File.ReadAllText(Path.Combine(folder, "rooms.json")));
    static readonly List<JObject> rooms = data["rooms"].Cast<JObject>().ToList();

    static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + (args.Length > 0 ? args[0] : "54497") + "/");
        listener.Start();
        Console.WriteLine("Meeting service listening on " + listener.Prefixes.First());
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context.Request, context.Response);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    static void Answer(HttpListenerRequest request, HttpListenerResponse response)
    {
        string path = request.Url.AbsolutePath;
        string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
        Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
        lock (rooms)
        {
            if (path == "/handler1.ashx")
                Send(response, 200, Details(JObject.Parse(body == "" ? "{}" : body), "http://" + request.Url.Authority));
            else if (path.StartsWith("/invite/") || path == "/download/setup.exe")
            {
                string file = Path.Combine(folder, path.StartsWith("/invite/") ? "invite" : "", Path.GetFileName(path));
                if (File.Exists(file))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                    response.StatusCode = 404;
            }
            else if (path == "/" || path == Api + "conference/")
            {
                if (request.HttpMethod == "POST")
                    Create(JObject.Parse(body), response);
                else
                    Send(response, 200, Page("conference/", request, rooms.Where(r => request.QueryString["name"] == null || (string)r["name"] == request.QueryString["name"]).Select(Conference).ToList()));
            }
            else if (path == Api + "conference_alias/")
                Send(response, 200, Page("conference_alias/", request, rooms.SelectMany(Aliases).Where(a => request.QueryString["alias"] == null || (string)a["alias"] == request.QueryString["alias"]).ToList()));
            else if (path.StartsWith(Api + "conference/"))
            {
                JObject room = rooms.FirstOrDefault(r => Api + "conference/" + r["id"] + "/" == path);
                if (room == null)
                    response.StatusCode = 404;
                else if (request.HttpMethod == "PATCH")
                    Update(room, JObject.Parse(body), response);
                else
                    Send(response, 200, Conference(room));
            }
            else
                response.StatusCode = 404;
        }
    }

    /// <summary>The room whose aliases hold the meeting URI and whose host PIN matches.</summary>
    static JToken Details(JObject query, string serviceUrl)
    {
        JObject room = rooms.FirstOrDefault(r => r["aliases"].Any(a => (string)a == (string)query["alias"]) && (string)r["pin"] == (string)query["pin"]);
        if (room == null)
            return new JObject { ["error"] = "Meeting URI or host pin is incorrect" };
        JObject details = (JObject)room.DeepClone();
        details.Remove("id");
        details.Remove("service_type");
        foreach (JObject version in details["latestversion"])
            version["url"] = serviceUrl + version["url"];
        return details;
    }

    static JObject Conference(JObject room)
    {
        return new JObject
        {
            ["id"] = room["id"],
            ["name"] = room["name"],
            ["description"] = room["description"],
            ["service_type"] = room["service_type"],
            ["pin"] = room["pin"],
            ["guest_pin"] = room["guest_pin"],
            ["allow_guests"] = (string)room["guest_pin"] != "",
            ["aliases"] = new JArray(Aliases(room)),
            ["automatic_participants"] = new JArray(),
            ["resource_uri"] = Api + "conference/" + room["id"] + "/"
        };
    }

    static IEnumerable<JObject> Aliases(JObject room)
    {
        return room["aliases"].Select((alias, i) => new JObject
        {
            ["alias"] = alias,
            ["conference"] = room["name"],
            ["description"] = "",
            ["id"] = (int)room["id"] * 100 + i,
            ["resource_uri"] = Api + "conference_alias/" + ((int)room["id"] * 100 + i) + "/"
        });
    }

    /// <summary>One page of a list, as the admin API gives it: meta and objects.</summary>
    static JObject Page(string resource, HttpListenerRequest request, List<JObject> all)
    {
        int limit = Math.Min(int.Parse(request.QueryString["limit"] ?? "20"), (int)data["max_limit"]);
        int offset = int.Parse(request.QueryString["offset"] ?? "0");
        Func<int, string> link = at =>
        {
            var query = System.Web.HttpUtility.ParseQueryString(request.Url.Query);
            query["limit"] = limit.ToString();
            query["offset"] = at.ToString();
            return Api + resource + "?" + query;
        };
        return new JObject
        {
            ["meta"] = new JObject
            {
                ["limit"] = limit,
                ["next"] = offset + limit < all.Count ? link(offset + limit) : null,
                ["offset"] = offset,
                ["previous"] = offset > 0 ? link(Math.Max(0, offset - limit)) : null,
                ["total_count"] = all.Count
            },
            ["objects"] = new JArray(all.Skip(offset).Take(limit))
        };
    }

    static void Create(JObject fields, HttpListenerResponse response)
    {
        if (NameTaken(fields, null, response))
            return;
        var room = new JObject
        {
            ["id"] = rooms.Max(r => (int)r["id"]) + 1,
            ["pin"] = "",
            ["guest_pin"] = "",
            ["meetingid"] = "",
            ["url"] = "",
            ["dialin"] = new JArray(),
            ["latestversion"] = new JArray()
        };
        rooms.Add(room);
        Apply(room, fields);
        response.StatusCode = 201;
        response.AddHeader("Location", Api + "conference/" + room["id"] + "/");
    }

    static void Update(JObject room, JObject fields, HttpListenerResponse response)
    {
        if (NameTaken(fields, room, response))
            return;
        Apply(room, fields);
        response.StatusCode = 202;
    }

    static void Apply(JObject room, JObject fields)
    {
        foreach (string key in new[] { "name", "description", "service_type", "pin", "guest_pin" })
            if (fields[key] != null)
                room[key] = fields[key];
        if (fields["aliases"] != null)
            room["aliases"] = new JArray(fields["aliases"].Select(a => a["alias"]));
    }

    static bool NameTaken(JObject fields, JObject room, HttpListenerResponse response)
    {
        if (fields["name"] == null || !rooms.Any(r => r != room && (string)r["name"] == (string)fields["name"]))
            return false;
        Send(response, 400, new JObject { ["conference"] = new JObject { ["name"] = new JArray("Conference with this Name already exists.") } });
        return true;
    }

    static void Send(HttpListenerResponse response, int status, JToken json)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
        response.StatusCode = status;
        response.ContentType = "application/json";
        response.ContentLength64 = bytes.Length;
        response.OutputStream.Write(bytes, 0, bytes.Length);
    }
}
