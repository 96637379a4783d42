/*
 * Checks the user settings file and the resource store behind appConfig and ZenriTro. The tests
 * cover keys that are missing, added, overwritten, case-mismatched or in an unparsable file. They
 * also cover resources that can only be written after a first Run.
 */
using System;
using System.IO;
using Xunit;

namespace Anywhere_Zenritro_for_Outlook.Tests
{
    [Collection("Outlook")]
    public class UserFilesTests
    {
        static string UserConfig
        {
            // The user's config file sits under XDG_CONFIG_HOME, so every test reads the file its
            // own fresh user got.
            get { return Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Rentato AS/Anywhere Zenritro for Outlook/Anywhere Zenritro for Outlook.dll.config"); }
        }

        [Fact]
        public void SettingsAreCreatedAddedAndUpdatedInTheUsersFile()
        {
            Outlook.NewUser();
            // A missing key reads as "", not null, in a readable file.
            Assert.Equal("", appConfig.GetUserKey("Language"));
            Assert.False(appConfig.KeyExists("Language"));

            appConfig.UpdateUserKey("Language", "SWE");
            appConfig.UpdateUserKey("MeetingURI", "anna.berg@vmr.example.com");
            // Writing an existing key replaces its value, so the file keeps a single Language
            // line.
            appConfig.UpdateUserKey("Language", "FIN");

            Assert.Equal("FIN", appConfig.GetUserKey("Language"));
            Assert.Equal("anna.berg@vmr.example.com", appConfig.GetUserKey("MeetingURI"));
            // Keys are matched case-sensitively, so "language" reads as missing.
            Assert.Equal("", appConfig.GetUserKey("language"));
            Assert.Single(File.ReadAllLines(UserConfig), l => l.Contains("key=\"Language\""));
        }

        [Fact]
        public void AnUnreadableSettingsFileReadsAsNull()
        {
            Outlook.NewUser("Language", "SWE");
            // A truncated XML file makes GetUserKey return null rather than "".
            File.WriteAllText(UserConfig, "<configuration>");

            Assert.Null(appConfig.GetUserKey("Language"));
            Assert.False(appConfig.KeyExists("Language"));
        }

        [Fact]
        public void ResourcesAreReplacedOrAddedAndMissingOnesReadAsNull()
        {
            Outlook.NewUser();
            Assert.Null(ZenriTro.RetrieveResources("eng_invite"));
            // Before the first Run, reading a resource gives null and writing one throws.
            Assert.ThrowsAny<Exception>(() => ZenriTro.AddOrUpdateResource("eng_invite", "x"));

            Outlook.Run();
            ZenriTro.AddOrUpdateResource("eng_invite", "{\\rtf1 new}");
            ZenriTro.AddOrUpdateResource("xyz_invite", "{\\rtf1 added}");

            Assert.Equal("{\\rtf1 new}", ZenriTro.RetrieveResources("eng_invite"));
            Assert.Equal("{\\rtf1 added}", ZenriTro.RetrieveResources("xyz_invite"));
            // The Norwegian label written by an earlier run stays unchanged by these additions.
            Assert.Equal("Innstillinger", ZenriTro.RetrieveResources("nor_buttonSetting"));
            Assert.Null(ZenriTro.RetrieveResources("abc_invite"));
        }
    }
}
