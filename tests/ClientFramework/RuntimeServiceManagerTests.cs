/*
 * Tests RuntimeServiceManager, which builds services from a configuration section. Each Service
 * element names a service type and the interface it is registered under, and may carry properties.
 * Each element goes through LoadService, and GetService looks a service up by interface.
 * JournalService and SecondJournalService note their starts and stops in a static journal, so the
 * tests can check start order and stop order. Refusals are checked for a type that lacks its
 * interface, a second service for one interface and a missing type, and the last test runs the
 * shipped configuration through Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Connect.Client.ClientFramework.Core.Configuration;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Enums;
using Connect.Client.ClientFramework.Currency.Exceptions;
using Xunit;

namespace Tests.ClientFramework
{
    public interface IFirstTestService { }

    public interface ISecondTestService { }

    /// <summary>A service that writes its starts and stops into Journal.</summary>
    public class JournalService : RuntimeService, IFirstTestService
    {
        /// <summary>
        /// Static and shared by both service types, so it outlives each test and is cleared before
        /// use.
        /// </summary>
        public static readonly List<string> Journal = new List<string>();

        public JournalService(ServiceProperty[] properties) : base(properties) { }

        /// <summary>
        /// The journal entry is added before the base call changes State; GetType gives the runtime
        /// type, so SecondJournalService logs under its own name.
        /// </summary>
        public override void Start() { Journal.Add("start " + GetType().Name); base.Start(); }

        public override void Stop() { Journal.Add("stop " + GetType().Name); base.Stop(); }
    }

    /// <summary>
    /// Inherits the journaling and adds ISecondTestService, so one class can be registered under
    /// either interface.
    /// </summary>
    public class SecondJournalService : JournalService, ISecondTestService
    {
        public SecondJournalService(ServiceProperty[] properties) : base(properties) { }
    }

    [Collection("ClientFramework")]
    public class RuntimeServiceManagerTests
    {
        /// <summary>
        /// Assembly part of the assembly-qualified names of the core's interfaces.
        /// </summary>
        const string Core = "Connect.Client.ClientFramework.Core";

        static string Service(string name, string type, string iface, string properties = "")
        {
            // properties is raw XML placed inside the element; Service("A", "T, Tests", "I,
            // Tests") gives <Service Name="A" Type="T, Tests" Interface="I, Tests"></Service>.
            return "<Service Name=\"" + name + "\" Type=\"" + type + "\" Interface=\"" + iface + "\">" + properties + "</Service>";
        }

        /// <summary>
        /// Registers the services of a configuration file the way Load does; Load itself reads its
        /// section once per process, so only the shipped configuration's test below calls it.
        /// </summary>
        static RuntimeServiceManager LoadConfig(string services)
        {
            // The services XML goes into a temp configuration file as the third argument, and
            // ConfigUtil is pointed at it before the section is read.
            ConfigUtil.SetConfigurationFile(TempFiles.Config(TempFiles.Folder("services"), "", services));
            var section = (RuntimeServiceConfig)ConfigUtil.GetSection("Connect.Runtime/RuntimeService");
            var manager = new RuntimeServiceManager();
            // Services register in file order, and the refusal tests expect LoadService to throw
            // within this loop.
            foreach (RuntimeServiceElement service in section.Services)
                manager.LoadService(service);
            return manager;
        }

        [Fact]
        public void LoadsTheNamedServicesStartsThemInOrderAndStopsThemInReverse()
        {
            JournalService.Journal.Clear();
            var manager = LoadConfig(
                Service("First", "Tests.ClientFramework.JournalService, Tests", "Tests.ClientFramework.IFirstTestService, Tests",
                    "<Property Name=\"Colour\" Value=\"blue\" /><Property Name=\"Size\" Value=\"3\" />")
                + Service("Second", "Tests.ClientFramework.SecondJournalService, Tests", "Tests.ClientFramework.ISecondTestService, Tests"));

            var first = manager.GetService<IFirstTestService>() as JournalService;
            Assert.IsType<JournalService>(first);
            Assert.IsType<SecondJournalService>(manager.GetService<ISecondTestService>());
            // An interface with no registered service yields null rather than an exception.
            Assert.Null(manager.GetService<IClientUI>());
            // Properties keep the order and values of the Property elements.
            Assert.Equal(new[] { "Colour=blue", "Size=3" }, first.Properties.Select(p => p.Name + "=" + p.Value));
            // Loading constructs a service but leaves it stopped until manager.Start.
            Assert.Equal(ServiceRuntimeState.Stopped, first.State);

            manager.Start();
            Assert.Equal(ServiceRuntimeState.Started, first.State);
            manager.Stop();
            Assert.Equal(ServiceRuntimeState.Stopped, first.State);
            // Start follows file order and Stop runs in reverse.
            Assert.Equal(new[] { "start JournalService", "start SecondJournalService", "stop SecondJournalService", "stop JournalService" }, JournalService.Journal);
        }

        [Fact]
        public void RefusesATypeThatDoesNotImplementItsInterface()
        {
            var ex = Assert.Throws<ClientFrameworkException>(() => LoadConfig(
                Service("Settings", "Tests.ClientFramework.JournalService, Tests", "Connect.Client.ClientFramework.Core.ServiceInterfaces.ISettingsManager, " + Core)));
            // The message names both types by their short names.
            Assert.Equal("Service type 'JournalService' doesn't implement its interface 'ISettingsManager'.", ex.Message);
        }

        [Fact]
        public void RefusesASecondServiceForOneInterface()
        {
            var ex = Assert.Throws<ClientFrameworkException>(() => LoadConfig(
                Service("First", "Tests.ClientFramework.JournalService, Tests", "Tests.ClientFramework.IFirstTestService, Tests")
                + Service("Again", "Tests.ClientFramework.SecondJournalService, Tests", "Tests.ClientFramework.IFirstTestService, Tests")));
            // The first registration is kept and named in the message.
            Assert.Equal("A service for interface 'IFirstTestService' is already registered (JournalService); 'SecondJournalService' can't be registered for it as well.", ex.Message);
        }

        [Fact]
        public void RefusesAServiceWhoseTypeIsMissing()
        {
            var ex = Assert.Throws<ClientFrameworkException>(() => LoadConfig(
                Service("Gone", "Tests.ClientFramework.NoSuchService, Tests", "Tests.ClientFramework.IFirstTestService, Tests")));
            // Through LoadService the TypeLoadException arrives wrapped as the inner exception,
            // unlike Load below, where it comes out unwrapped.
            Assert.IsType<TypeLoadException>(ex.InnerException);
        }

        /// <summary>
        /// The shipped Connect.Client.config, read the way the client application starts: its
        /// settings service loads and starts; the client UI service (part 003) holds WPF controls,
        /// which Mono can't load, so Load stops at the second one. The settings file goes
        /// under the user's application data folder, here moved to a temporary one.
        /// </summary>
        [Fact]
        public void ShippedConfigStartsTheSettingsServiceWhichWritesTheUserSettingsFile()
        {
            // The shipped file is expected beside the test assembly, in a ClientFramework folder.
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(RuntimeServiceManagerTests).Assembly.Location), "ClientFramework", "Connect.Client.config");
            ConfigUtil.SetConfigurationFile(shipped);
            var manager = new RuntimeServiceManager();

            var ex = Assert.Throws<TypeLoadException>(() => manager.Load());
            Assert.Contains("Connect.Client.ClientUI", ex.Message);

            // The settings service was registered before Load failed, so it can still be fetched
            // and used.
            var settings = manager.GetService<ISettingsManager>();
            Assert.IsType<Connect.Client.ClientFramework.Core.Settings.SettingsManager>(settings);
            settings.RegisterReplacementVariable("HOST_APP_NAME", "CadHost");
            manager.Start();
            Assert.False(settings.IsReadOnly);

            string appData = TempFiles.Folder("appdata");
            // The variable is registered after Start but before Stop, and Stop is when the file is
            // written, so the path still picks it up.
            settings.RegisterReplacementVariable("~ApplicationData~", appData);
            settings.SetValue(SettingScope.User, "ContentExplorer", "ActiveProvider", "Content Service");
            manager.Stop();

            // "~ApplicationData~" became appData and HOST_APP_NAME became CadHost, giving
            // appData/Content Explorer/CadHost/UserSettings.xml.
            string file = Path.Combine(appData, "Content Explorer", "CadHost", "UserSettings.xml");
            Assert.Contains("<Value>Content Service</Value>", File.ReadAllText(file));
        }
    }
}
