/*
 * Tests that provider definitions, configured providers and the active provider id written through
 * ProviderFrameworkSettings come back after the core settings service is stopped and started
 * again, and that the shipped name and type pairs are merged into what the settings already hold.
 * Each test writes a configuration that points the user settings file into a fresh temporary
 * folder, starts a settings service there, and builds the store over it. The persistence tests
 * stop the service and start a new one over the same folder before reading back. The last test
 * instead drives the per-provider settings manager through whichever settings service the
 * process's runtime service manager holds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Enums;
using Connect.Client.ProviderFramework;
using Connect.Client.ProviderFramework.Currency.Objects;
using Tests.ClientFramework;
using Xunit;
using CoreSettingsManager = Connect.Client.ClientFramework.Core.Settings.SettingsManager;
using ProviderSettingsManager = Connect.Client.ProviderFramework.SettingsManager;

namespace Tests.ContentExplorer
{
    /// <summary>
    /// What the provider framework keeps in the user's settings. The framework service itself
    /// (like every IProviderFramework, IProvider and ErrorStateProvider) names WPF types in its
    /// members, so Mono can't load it; its settings are read and written by
    /// ProviderFrameworkSettings, which these tests run over a settings service whose file is in
    /// a temporary folder.
    /// </summary>
    [Collection("ClientFramework")]
    public class ProviderFrameworkSettingsTests
    {
        /// <summary>
        /// Assembly-qualified type names used as the ProviderType of definitions; the assertions
        /// only compare them as text.
        /// </summary>
        const string ContentService = "Connect.Client.ContentServiceClient.ContentServiceProvider, Connect.Client.ContentServiceClient";
        const string Files = "Example.FileProvider, Example";

        /// <summary>
        /// Pairs a flat argument list of alternating friendly name and type name into
        /// ServiceProperty items, the form in which ProviderFrameworkSettings takes its shipped
        /// definitions; for example ("Content Service", ContentService, "Files", Files) gives two
        /// properties. Arguments must come in pairs: with an odd count, reading the missing type
        /// throws IndexOutOfRangeException.
        /// </summary>
        static ServiceProperty[] Shipped(params string[] nameAndType)
        {
            var properties = new List<ServiceProperty>();
            for (int i = 0; i < nameAndType.Length; i += 2)
                properties.Add(new ServiceProperty(nameAndType[i], nameAndType[i + 1]));
            return properties.ToArray();
        }

        /// <summary>A started settings service over the user settings file of the folder.</summary>
        static CoreSettingsManager StartSettings(string dir)
        {
            // The file sits in the given folder, so each test's settings stay apart and a second
            // start over the same folder reads what the first one saved.
            string file = Path.Combine(dir, "UserSettings.xml");
            // The settings service finds its user settings file through this configuration key, so
            // the configuration has to be set before the service is built and started.
            ConfigUtil.SetConfigurationFile(TempFiles.Config(dir, "<add key=\"ContentExplorer.UserSettingsFile\" value=\"" + file + "\" />", ""));
            var settings = new CoreSettingsManager(new ServiceProperty[0]);
            settings.Start();
            return settings;
        }

        [Fact]
        public void TheFirstStartHasTheShippedDefinitionsAndNoProviders()
        {
            var settings = StartSettings(TempFiles.Folder("providers"));
            // Nothing is saved yet, so the only definition is the shipped one.
            var store = new ProviderFrameworkSettings(settings, Shipped("Content Service", ContentService));

            var definition = store.ReadDefinitions().Single();
            Assert.Equal("Content Service", definition.FriendlyName);
            Assert.Equal(ContentService, definition.ProviderType.Type);
            // A shipped definition is read back as multi-instance.
            Assert.True(definition.MultiInstance);
            // On a first start, providers and the active provider are read back as null, not as
            // empty values.
            Assert.Null(store.ReadProviders());
            Assert.Null(store.ReadActiveProvider());
        }

        [Fact]
        public void DefinitionsProvidersAndTheActiveOneComeBackAfterAStopAndStart()
        {
            string dir = TempFiles.Folder("providers");
            var settings = StartSettings(dir);
            var store = new ProviderFrameworkSettings(settings, Shipped("Content Service", ContentService));
            // The list that is read back is extended in place, so definitions[0] is the shipped
            // Content Service and definitions[1] is the single-instance Files definition.
            List<ProviderDefinition> definitions = store.ReadDefinitions();
            definitions.Add(new ProviderDefinition("Files") { ProviderType = new ProviderType(Files), MultiInstance = false });
            var providers = new List<ProviderSetting>
            {
                new ProviderSetting { Identifier = "cs-1", IsEnabled = true, Definition = definitions[0] },
                new ProviderSetting { Identifier = "files-1", IsEnabled = false, Definition = definitions[1] },
            };
            // "cs-1" names the active provider by its Identifier.
            store.Write(definitions, providers, "cs-1");
            settings.Stop();
            // The file is checked only after Stop, and the second start below reads it.
            Assert.True(File.Exists(Path.Combine(dir, "UserSettings.xml")));

            // The next run ships the content service again: it is not listed twice.
            settings = StartSettings(dir);
            store = new ProviderFrameworkSettings(settings, Shipped("Content Service", ContentService));
            // Definitions come back in their saved order with their flags, and the shipped Content
            // Service matches the saved one, so it is not added a second time.
            Assert.Equal(new[] { "Content Service|" + ContentService + "|True", "Files|" + Files + "|False" },
                store.ReadDefinitions().Select(d => d.FriendlyName + "|" + d.ProviderType.Type + "|" + d.MultiInstance));
            // Each provider's definition is linked again after the restart, shown by its friendly
            // name.
            Assert.Equal(new[] { "cs-1 True Content Service", "files-1 False Files" },
                store.ReadProviders().Select(p => p.Identifier + " " + p.IsEnabled + " " + p.Definition.FriendlyName));
            Assert.Equal("cs-1", store.ReadActiveProvider());

            // Writing a one-item list and a null active id replaces the saved values rather than
            // merging with them, and the result reads back at once, without a restart.
            store.Write(definitions, providers.Take(1).ToList(), null);
            Assert.Null(store.ReadActiveProvider());
            Assert.Equal("cs-1", store.ReadProviders().Single().Identifier);
        }

        [Fact]
        public void AShippedDefinitionNotYetInTheSettingsIsAdded()
        {
            string dir = TempFiles.Folder("providers");
            var settings = StartSettings(dir);
            var store = new ProviderFrameworkSettings(settings, Shipped("Content Service", ContentService));
            // An empty list, not null, is saved here, which is why ReadProviders later gives an
            // empty list and not the null of a first start.
            store.Write(store.ReadDefinitions(), new List<ProviderSetting>(), null);
            settings.Stop();

            settings = StartSettings(dir);
            // This run ships one more pair: the saved definition keeps its place first and the new
            // shipped one is added after it.
            store = new ProviderFrameworkSettings(settings, Shipped("Content Service", ContentService, "Files", Files));
            Assert.Equal(new[] { "Content Service", "Files" }, store.ReadDefinitions().Select(d => d.FriendlyName));
            Assert.Empty(store.ReadProviders());
        }

        /// <summary>
        /// A provider's own settings go to the settings service (the one registered in the
        /// process's runtime service manager) under the provider's id.
        /// </summary>
        [Fact]
        public void AProvidersSettingsAreKeptUnderItsId()
        {
            // The runtime service manager is shared by the process, so another test may already
            // have registered a settings service; a new one is started and registered only when
            // none is found.
            var settings = RuntimeServiceManager.Instance.GetService<ISettingsManager>();
            if (settings == null)
            {
                settings = StartSettings(TempFiles.Folder("providers"));
                RuntimeServiceManager.Instance.AddService((IRuntimeService)settings, typeof(ISettingsManager));
            }
            // The variable is expanded when a value is read through a provider's manager, but it
            // is stored unexpanded, as the first two asserts below show.
            settings.RegisterReplacementVariable("CONTENT_ROOT", "/srv/content");

            // The managers take the settings service from the runtime service manager and keep
            // their values under their own ids, so both can hold a "Folder" key without clashing.
            var first = new ProviderSettingsManager("provider-1");
            var second = new ProviderSettingsManager("provider-2");
            first.SetValue(SettingScope.User, "Folder", "%CONTENT_ROOT%/drawings");
            second.SetValue(SettingScope.User, "Folder", "/tmp");

            Assert.Equal("/srv/content/drawings", first.GetValue(SettingScope.User, "Folder"));
            // Reading the shared service directly with the provider id returns the raw stored
            // text.
            Assert.Equal("%CONTENT_ROOT%/drawings", settings.GetValue(SettingScope.User, "provider-1", "Folder"));
            Assert.Equal("/tmp", second.GetValue(SettingScope.User, "Folder"));
            // A key that was never set reads as null.
            Assert.Null(first.GetValue(SettingScope.User, "Missing"));

            first.RemoveValue(SettingScope.User, "Folder");
            Assert.Null(first.GetValue(SettingScope.User, "Folder"));
            // Once RemoveAllValues has run, the value is also gone from the shared service under
            // that id.
            second.RemoveAllValues(SettingScope.User);
            Assert.Null(settings.GetValue(SettingScope.User, "provider-2", "Folder"));
        }
    }
}
