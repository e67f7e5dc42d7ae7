/*
 * Tests SettingsManager against a temp configuration whose user settings path is built from %...%
 * variables. It covers values kept per scope, category and name, and variables filled from service
 * properties and registered values. It also covers the file written on Stop and read on Start, the
 * error for an unresolved variable, and read-only mode, where changes aren't saved.
 */
using System;
using System.IO;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.Settings;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Enums;
using Xunit;

namespace Tests.ClientFramework
{
    [Collection("ClientFramework")]
    public class SettingsManagerTests
    {
        /// <summary>
        /// Chooses a configuration whose user settings file is %SETTINGS_DIR%/%HOST_APP_NAME%/UserSettings.xml
        /// and makes a settings service with SETTINGS_DIR = dir given as a service property.
        /// </summary>
        static SettingsManager Settings(string dir, bool readOnly = false)
        {
            // readOnly adds a second key, which makes the settings files read-only.
            ConfigUtil.SetConfigurationFile(TempFiles.Config(dir,
                "<add key=\"ContentExplorer.UserSettingsFile\" value=\"%SETTINGS_DIR%/%HOST_APP_NAME%/UserSettings.xml\" />"
                + (readOnly ? "<add key=\"ContentExplorer.SettingsFilesReadOnly\" value=\"yes\" />" : ""), ""));
            // SETTINGS_DIR comes from a service property and HOST_APP_NAME from a registered
            // variable; both fill the %...% parts of the file path.
            var settings = new SettingsManager(new[] { new ServiceProperty("SETTINGS_DIR", dir) });
            settings.RegisterReplacementVariable("HOST_APP_NAME", "TestHost");
            return settings;
        }

        [Fact]
        public void KeepsAValuePerCategoryAndName()
        {
            var settings = Settings(TempFiles.Folder("settings"));
            // Reading before Start throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => settings.GetValue(SettingScope.User, "Search", "Last"));
            settings.Start();

            settings.SetValue(SettingScope.User, "Search", "Last", "bolts");
            settings.SetValue(SettingScope.User, "Filters", "Last", "dwg");
            // Setting the same category and name again overwrites, while "Last" under Filters
            // stays a separate value.
            settings.SetValue(SettingScope.User, "Search", "Last", "nuts");
            Assert.Equal("nuts", settings.GetValue(SettingScope.User, "Search", "Last"));
            Assert.Equal("dwg", settings.GetValue(SettingScope.User, "Filters", "Last"));
            // A name never set gives null.
            Assert.Null(settings.GetValue(SettingScope.User, "Search", "First"));

            settings.RemoveValue(SettingScope.User, "Search", "Last");
            Assert.Null(settings.GetValue(SettingScope.User, "Search", "Last"));
            settings.RemoveCategory(SettingScope.User, "Filters");
            Assert.Null(settings.GetValue(SettingScope.User, "Filters", "Last"));
            // A null value is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => settings.SetValue(SettingScope.User, "Search", "Last", null));
        }

        [Fact]
        public void ExpandsVariablesInItsFilePathWritesTheFileOnStopAndReadsItBack()
        {
            string dir = TempFiles.Folder("settings");
            var settings = Settings(dir);
            settings.Start();
            // For example, with dir "/tmp/s1", "%SETTINGS_DIR%/x" expands to "/tmp/s1/x".
            Assert.Equal(dir + "/x", settings.ExpandReplacementVariables("%SETTINGS_DIR%/x"));
            // The ampersand checks that the value survives being written to and read back from the
            // XML file.
            settings.SetValue(SettingScope.User, "Search", "Last", "bolts & nuts");
            settings.Stop();
            Assert.True(File.Exists(Path.Combine(dir, "TestHost", "UserSettings.xml")));

            var again = Settings(dir);
            again.Start();
            // A new instance over the same folder reads, on Start, what the first one wrote on
            // Stop.
            Assert.Equal("bolts & nuts", again.GetValue(SettingScope.User, "Search", "Last"));
        }

        [Fact]
        public void RefusesAFilePathWithAVariableThatHasNoValue()
        {
            string dir = TempFiles.Folder("settings");
            ConfigUtil.SetConfigurationFile(TempFiles.Config(dir, "<add key=\"ContentExplorer.UserSettingsFile\" value=\"%NO_SUCH_FOLDER_VARIABLE%/UserSettings.xml\" />", ""));
            // With null properties, only registered variables could fill the path, and none is
            // registered here.
            var settings = new SettingsManager(null);
            settings.Start();
            // Start succeeds; the unresolved path only fails at the first read, as an
            // ApplicationException.
            var ex = Assert.Throws<ApplicationException>(() => settings.GetValue(SettingScope.User, "Search", "Last"));
            Assert.Equal("The file name of the User settings, '%NO_SUCH_FOLDER_VARIABLE%/UserSettings.xml', holds a variable that has no value.", ex.Message);
        }

        [Fact]
        public void WritesNothingWhenReadOnly()
        {
            string dir = TempFiles.Folder("settings");
            var writer = Settings(dir);
            writer.Start();
            writer.SetValue(SettingScope.User, "Search", "Last", "bolts");
            writer.Stop();

            var readOnly = Settings(dir, readOnly: true);
            readOnly.Start();
            Assert.True(readOnly.IsReadOnly);
            Assert.Equal("bolts", readOnly.GetValue(SettingScope.User, "Search", "Last"));
            // SetValue doesn't throw in read-only mode, but nothing reaches the file, so the next
            // reader still sees "bolts".
            readOnly.SetValue(SettingScope.User, "Search", "Last", "nuts");
            readOnly.Stop();

            var reader = Settings(dir);
            reader.Start();
            Assert.Equal("bolts", reader.GetValue(SettingScope.User, "Search", "Last"));
        }
    }
}
