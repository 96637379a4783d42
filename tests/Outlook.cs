using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    /// <summary>The meeting service stand-in, running while the tests run.</summary>
    public sealed class MeetingService : IDisposable
    {
        readonly Process service = Process.Start(new ProcessStartInfo("mono", "MeetingService.exe") { WorkingDirectory = Outlook.Build("MeetingService"), UseShellExecute = false, RedirectStandardOutput = true });

        /// <summary>The requests the service printed, as "METHOD path".</summary>
        public readonly List<string> Requests = new List<string>();

        public MeetingService()
        {
            // OutputDataReceived is raised on another thread, hence the lock on the list.
            service.OutputDataReceived += (s, e) => { lock (Requests) Requests.Add(e.Data); };
            service.BeginOutputReadLine();
            // Polls a template URL up to 100 times, 100 ms apart, so waits about 10 seconds in
            // all. If the service never answers, the constructor still returns.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new WebClient().DownloadString("http://localhost:54497/invite/eng_default_v2.rtf");
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            service.Kill();
        }
    }

    /// <summary>
    /// Binds MeetingService to the "Outlook" collection, so xUnit creates it before the first test
    /// of that collection and disposes it after the last.
    /// </summary>
    [CollectionDefinition("Outlook")]
    public class OutlookCollection : ICollectionFixture<MeetingService>
    {
    }

    /// <summary>Runs the add-in in the Outlook stand-in.</summary>
    static class Outlook
    {
        /// <summary>
        /// Climbs four folders from the test build folder. From tests/bin/Debug/net48 this reaches
        /// the repository root and then stubs.
        /// </summary>
        static readonly string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
        /// <summary>
        /// For a base directory of tests/bin/Debug/net48, this gives bin/Debug/net48, so stub
        /// builds are looked up under the same configuration.
        /// </summary>
        static readonly string build = Path.Combine("bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48");
        public static string Build(string stub)
        {
            return Path.Combine(stubs, stub, build);
        }

        /// <summary>Where Outlook runs from: its build, or a copy made by CopyOfOutlook.</summary>
        static string folder;

        /// <summary>Outlook and the add-in in a folder of their own, with AllowBETAVersion as given.</summary>
        public static string CopyOfOutlook(string allowBetaVersion)
        {
            folder = Path.Combine(Path.GetTempPath(), "zenritro-tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Build("OutlookHost")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string config = Path.Combine(folder, "Anywhere Zenritro for Outlook.dll.config");
            // The Replace only matches the exact text "\"AllowBETAVersion\" value=\"false\"". Any
            // other spelling in the built config leaves the file unchanged.
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"AllowBETAVersion\" value=\"false\"", "\"AllowBETAVersion\" value=\"" + allowBetaVersion + "\""));
            return folder;
        }

        /// <summary>A new Outlook user with empty per-user files, and the given settings.</summary>
        public static void NewUser(params string[] keysAndValues)
        {
            string home = Path.Combine(Path.GetTempPath(), "zenritro-tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(home);
            // Changes this process's environment. Run's ProcessStartInfo copies it, so every host
            // started afterwards uses this home.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            folder = Build("OutlookHost");
            // Arguments are taken as key/value pairs. An odd count throws on the last key.
            for (int i = 0; i < keysAndValues.Length; i += 2)
                appConfig.UpdateUserKey(keysAndValues[i], keysAndValues[i + 1]);
        }

        /// <summary>Starts Outlook with the add-in, clicks the controls, and returns what it showed.</summary>
        public static string Run(params string[] clicks)
        {
            // Each click is wrapped in double quotes, so entries with spaces such as "2026-12-15
            // 09:00" stay one argument.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { "OutlookHost.exe" }.Concat(clicks.Select(c => "\"" + c + "\""))))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // Asks Mono to map Windows-style paths, including backslashes and letter case, onto
            // the file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process host = Process.Start(start))
            {
                // Reading all output before waiting lets the host finish even when it prints more
                // than the pipe buffer holds. The assertions below then carry that output as their
                // message.
                string shown = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(60000), shown);
                Assert.True(host.ExitCode == 0, shown);
                return shown;
            }
        }

        /// <summary>The appointments that were displayed, in order.</summary>
        public static string[] Appointments(string shown)
        {
            // Splits on the "Appointment" header line that Display prints, drops the text before
            // the first header, and cuts each part at "End of appointment". A part without that
            // marker makes Substring throw.
            return shown.Split(new[] { "Appointment" + Environment.NewLine }, StringSplitOptions.None).Skip(1)
                .Select(a => a.Substring(0, a.IndexOf("End of appointment"))).ToArray();
        }

        public static string PerUserResx
        {
            // This depends on XDG_CONFIG_HOME having been set, which NewUser does.
            get { return Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), @"Atea AS/Anywhere Zenritro for Outlook/Anywhere Zenritro for Outlook.resx"); }
        }
    }
}
