/*
 * Exercises PexipApiClient against a live test server shared through the MeetingService fixture.
 * The tests create, look up, rename and re-PIN conferences, read lists and aliases, and check that
 * failures are reported. Each new room gets a fresh name, so runs do not collide with rooms left
 * on the server. The unreachable-server test runs the client in a second AppDomain whose config
 * points at port 1, and passes its results back as AppDomain data.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    /// <summary>
    /// Classes sharing the "Outlook" collection never run in parallel with one another, so they can
    /// share the server and the user settings.
    /// </summary>
    [Collection("Outlook")]
    public class PexipApiClientTests
    {
        readonly MeetingService service;

        /// <summary>
        /// The constructor takes the running MeetingService, so Seen can inspect the requests the
        /// server recorded.
        /// </summary>
        public PexipApiClientTests(MeetingService service)
        {
            this.service = service;
        }

        static string NewName()
        {
            // Format "N" gives 32 hex digits with no hyphens, e.g. "Room 3f2a…", so every call
            // yields a name the server has not seen.
            return "Room " + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void CreatedConferenceIsFoundByNameAndItsNameCannotBeTakenAgain()
        {
            string name = NewName();

            // The alias is the name with its space removed, e.g. "Room3f2a…@vmr.example.com".
            Assert.Equal("OK", PexipApiClient.CreateConference(name, "Team room", "conference", new[] { name.Replace(" ", "") + "@vmr.example.com" }));
            PexipConferenceDB created = Assert.Single(PexipApiClient.GetConferenceResource_uri(name));
            Assert.Equal("Team room", created.Description);
            Assert.Equal(name, PexipApiClient.SearchAlias(name.Replace(" ", "") + "@vmr.example.com"));

            Assert.Equal("Conference with this Name already exists.", PexipApiClient.CreateConference(name, "", "conference", new string[0]));
            // Renaming the new room to "Anna Berg" fails, because the server already holds a room
            // of that name.
            Assert.Equal("Conference with this Name already exists.", PexipApiClient.UpdateConference("Anna Berg", "", "conference", new string[0], created.Resource_uri));
            // An unknown name yields an empty list, not null, while an unknown alias yields the
            // string "Not Found".
            Assert.Empty(PexipApiClient.GetConferenceResource_uri("Nobody's room"));
            Assert.Equal("Not Found", PexipApiClient.SearchAlias("nobody@vmr.example.com"));

            // Substring(5) drops "Room " and keeps the hex part, so "&" in the name and "+" in the
            // alias must still survive both lookups.
            string questions = "Q&A " + name, alias = "q+a" + name.Substring(5) + "@vmr.example.com";
            PexipApiClient.CreateConference(questions, "", "conference", new[] { alias });
            Assert.Single(PexipApiClient.GetConferenceResource_uri(questions));
            Assert.Equal(questions, PexipApiClient.SearchAlias(alias));
        }

        [Fact]
        public void UpdatesChangeTheRoomAndANewGuestPinReachesTheInvitation()
        {
            string name = NewName(), renamed = NewName();
            PexipApiClient.CreateConference(name, "", "conference", new string[0]);
            string resource_uri = PexipApiClient.GetConferenceResource_uri(name)[0].Resource_uri;

            Assert.Equal("OK", PexipApiClient.UpdateConference(renamed, "Renamed", "lecture", new[] { "renamed@vmr.example.com" }, resource_uri));
            // Splitting "/api/admin/configuration/v1/conference/42/" on '/' gives "", api, admin,
            // configuration, v1, conference, 42, "", so index 6 is the id.
            PexipConferenceDB updated = Assert.Single(PexipApiClient.GetConference(resource_uri.Split('/')[6], null, null));
            Assert.Equal(renamed, updated.Name);
            Assert.Equal("lecture", updated.Service_type);
            Assert.Equal(renamed, PexipApiClient.SearchAlias("renamed@vmr.example.com"));

            string board = PexipApiClient.GetConferenceResource_uri("Board room")[0].Resource_uri;
            // Only the third argument is set. The invitation must then carry it as board**1357,
            // and the room's Pin must still read 9999.
            Assert.Equal("OK", PexipApiClient.UpdatePIN(board, null, "1357"));
            Outlook.NewUser("MeetingURI", "board@vmr.example.com", "Host_PIN", "9999");

            Assert.Contains("board**1357@vmr.example.com", Outlook.Appointments(Outlook.Run("button7"))[0]);
            Assert.Equal("9999", PexipApiClient.GetConference(board.Split('/')[6], null, null)[0].Pin);

            // Id 999999 is assumed absent, so both updates must report something other than "OK".
            string missing = "/api/admin/configuration/v1/conference/999999/";
            Assert.NotEqual("OK", PexipApiClient.UpdatePIN(missing, "1111", null));
            Assert.NotEqual("OK", PexipApiClient.UpdateConference(NewName(), "", "conference", new string[0], missing));
        }

        [Fact]
        public void AnUnreachableServerIsReportedAsAFailure()
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            // The config file is read once per AppDomain. The copy with port 54497 swapped for
            // port 1 therefore needs a fresh domain, with the same base directory so the
            // assemblies still load.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("localhost:54497", "localhost:1"));
            AppDomain unreachable = AppDomain.CreateDomain("Unreachable", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });

            // DoCallBack runs the static method inside the other domain, and only serializable
            // data (strings and string arrays) comes back through GetData.
            unreachable.DoCallBack(CallTheServer);

            Assert.DoesNotContain("OK", (string[])unreachable.GetData("results"));
            // The background request writes its WebException to Console, and that output is
            // captured in the other domain.
            Assert.Contains("System.Net.WebException", (string)unreachable.GetData("output"));
        }

        static void CallTheServer()
        {
            string room = "/api/admin/configuration/v1/conference/1/";
            // All three calls target the unreachable server, and none of them may return "OK".
            AppDomain.CurrentDomain.SetData("results", new[] { PexipApiClient.CreateConference(NewName(), "", "conference", new string[0]), PexipApiClient.UpdateConference(NewName(), "", "conference", new string[0], room), PexipApiClient.UpdatePIN(room, "1111", null) });
            var output = new StringWriter();
            Console.SetOut(output);
            // From a thread of its own, as the test's thread would catch what the callback throws.
            new Thread(() => PexipApiClient.GetWeatherForecastAsync(59.9, 10.7, 1)).Start();
            // The two-second wait gives the background request time to fail and write its
            // exception before the output is read.
            Thread.Sleep(2000);
            AppDomain.CurrentDomain.SetData("output", output.ToString());
        }

        [Fact]
        public void ListsAreReadAcrossEveryPage()
        {
            string[] names = PexipApiClient.GetConferencesdsdsdsd(null, null, null).Select(c => c.Name).ToArray();
            string[] aliases = PexipApiClient.GetAliases(null, null, null).Select(a => a.Alias).ToArray();

            Assert.True(names.Length > 2);
            // Distinct names show that no page was read twice.
            Assert.Equal(names.Length, names.Distinct().Count());
            // Assert.Subset takes the superset first, so this checks that the three known rooms
            // are among the names read.
            Assert.Subset(names.ToHashSet(), new[] { "Anna Berg", "Project room", "Board room" }.ToHashSet());
            Assert.Subset(aliases.ToHashSet(), new[] { "1001@vmr.example.com", "anna.berg@vmr.example.com", "1002@vmr.example.com", "project@vmr.example.com", "board@vmr.example.com" }.ToHashSet());
            // GetConference with no filters must return exactly these two rooms in this order,
            // even though the full list holds more than two.
            Assert.Equal(new[] { "Anna Berg", "Project room" }, PexipApiClient.GetConference(null, null, null).Select(c => c.Name));
            // Filtering by alias returns the alias record itself, whose Resource_uri points at
            // conference_alias/101.
            Assert.Equal("/api/admin/configuration/v1/conference_alias/101/", Assert.Single(PexipApiClient.GetConference(null, "anna.berg@vmr.example.com", null)).Resource_uri);
        }

        [Fact]
        public void DetailsAndTheBackgroundListRequestReachTheServer()
        {
            Assert.Equal("OK", PexipApiClient.GetVMRDetails("anna.berg@vmr.example.com", "1234"));

            // The call is not awaited, so its request reaches the server only later.
            PexipApiClient.GetWeatherForecastAsync(59.9, 10.7, 1);

            // The loop polls at most 50 times, 100 ms apart, which waits up to about 5 seconds for
            // "GET /".
            for (int i = 0; i < 50 && !Seen("GET /"); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(Seen("PATCH /handler1.ashx"));
            Assert.True(Seen("GET /"));
        }

        bool Seen(string request)
        {
            // Requests arrive on the server while the test polls, so the list is read under a lock
            // on the list itself.
            lock (service.Requests)
            {
                return service.Requests.Contains(request);
            }
        }
    }
}
