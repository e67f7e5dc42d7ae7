/*
 * Exercises the process-wide CommandManager through two test doubles. ProviderCommand records what
 * it executes and carries a sub-class and an action category. HostCommand accepts any entity and
 * may carry a well-known name. Tests register commands per provider and entity class, then read
 * back the default command, the three groups from GetCommands and well-known lookups. They also
 * cover usage records written through CIPManager's map file, and a host command failing while the
 * provider framework service is not loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Connect.Client.ClientFramework.Core.Commands;
using Connect.Client.ClientFramework.Currency.Consts;
using Connect.Client.ClientFramework.Currency.Entities;
using Connect.Client.ClientFramework.Currency.Exceptions;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.HostFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.Utilities;
using Xunit;

namespace Tests.ClientFramework
{
    /// <summary>
    /// CanExecute accepts any non-null object and Execute appends it to Executed, so a test can see
    /// that a command handed back by the manager reached this object.
    /// </summary>
    public class ProviderCommand : IProviderCommand, ICommandActionCategory
    {
        public ProviderCommand(string name, string entityClass, string subClass = "", string category = "")
        {
            DisplayName = name; EntityClass = entityClass; EntitySubClass = subClass; ActionCategory = category;
        }

        public string DisplayName { get; }
        public string EntityClass { get; }
        public string EntitySubClass { get; }
        public string ActionCategory { get; }
        public List<object> Executed { get; } = new List<object>();

        public bool CanExecute(object o) { return o != null; }
        public void Execute(object o) { Executed.Add(o); }
    }

    /// <summary>
    /// EntitySubClass is always empty, and a null wellKnownName leaves it an ordinary host command.
    /// </summary>
    public class HostCommand : IWellKnownHostCommand
    {
        public HostCommand(string name, string entityClass, string wellKnownName = null)
        {
            DisplayName = name; EntityClass = entityClass; WellKnownCommandName = wellKnownName;
        }

        public string DisplayName { get; }
        public string EntityClass { get; }
        public string EntitySubClass { get { return ""; } }
        public string WellKnownCommandName { get; }

        public bool CanExecute(Entity entity) { return true; }
        public void Execute(Entity entity) { }
    }

    [Collection("ClientFramework")]
    public class CommandManagerTests
    {
        // The command manager is one per process: each test uses entity classes and providers of its own.
        readonly string cls = "test.class." + Guid.NewGuid().ToString("N");
        /// <summary>
        /// "other-" + provider then names a provider that no test registers anything for.
        /// </summary>
        readonly string provider = "provider-" + Guid.NewGuid().ToString("N");
        CommandManager Commands { get { return CommandManager.Instance; } }

        /// <summary>
        /// Turns each group into display names, with "*" added when IsDefault, so one array
        /// comparison checks both order and default; a group holding a default "Open" becomes {
        /// "Open*" }.
        /// </summary>
        static string[][] Names(List<List<IClientCommand>> groups)
        {
            return groups.Select(g => g.Select(c => c.DisplayName + (c.IsDefault ? "*" : "")).ToArray()).ToArray();
        }

        [Fact]
        public void TheHostsDefaultCommandComesBeforeTheProvidersOwn()
        {
            Commands.AddProviderCommand(provider, new ProviderCommand("Browse", cls), true);
            Commands.AddProviderCommand(provider, new ProviderCommand("Pin", cls), false, CommandGroup.Toolbar);
            Assert.Equal("Browse", Commands.GetDefaultCommand(provider, cls).DisplayName);
            // A second default for the same provider and class is refused with
            // ClientFrameworkException, and Browse stays the default.
            Assert.Throws<ClientFrameworkException>(() => Commands.AddProviderCommand(provider, new ProviderCommand("Peek", cls), true));

            Commands.AddHostCommand(new HostCommand("Open", cls), true);
            // Once a host default exists, it wins over the provider's own default.
            Assert.Equal("Open", Commands.GetDefaultCommand(provider, cls).DisplayName);
            // Context menu of the provider, the host's commands, toolbar of the provider; only the
            // host's default stays default.
            Assert.Equal(new[] { new[] { "Browse" }, new[] { "Open*" }, new[] { "Pin" } }, Names(Commands.GetCommands(provider, cls, "")));
            // A provider with nothing registered still gets the host's commands in the middle
            // group, between two empty provider groups.
            Assert.Equal(new[] { new string[0], new[] { "Open*" }, new string[0] }, Names(Commands.GetCommands("other-" + provider, cls, "")));
        }

        [Fact]
        public void ACommandForTheSubClassReplacesTheOneOfItsCategoryForAllSubClasses()
        {
            Commands.AddProviderCommand(provider, new ProviderCommand("Open any", cls, "", "open"), false);
            Commands.AddProviderCommand(provider, new ProviderCommand("Copy", cls), false);
            Commands.AddProviderCommand(provider, new ProviderCommand("Open drawing", cls, "dwg", "open"), false);

            // For "dwg", Open drawing shares the "open" category with Open any, so it takes that
            // slot at the front; Copy has no category and stays. For "dxf", no sub-class command
            // matches, so Open any is kept.
            Assert.Equal(new[] { "Open drawing", "Copy" }, Names(Commands.GetCommands(provider, cls, "dwg"))[0]);
            Assert.Equal(new[] { "Open any", "Copy" }, Names(Commands.GetCommands(provider, cls, "dxf"))[0]);
        }

        [Fact]
        public void APromotedWellKnownHostCommandBecomesTheDefaultUntilTheProviderIsRemoved()
        {
            Commands.AddHostCommand(new HostCommand("Insert", cls, "InsertBlock"));
            Commands.AddProviderCommand(provider, new ProviderCommand("Browse", cls), false);
            // A second host command with the same well-known name for the same class is refused.
            Assert.Throws<ClientFrameworkException>(() => Commands.AddHostCommand(new HostCommand("Insert again", cls, "InsertBlock")));
            Assert.Equal("Insert", Commands.GetWellKnownCommand(provider, "InsertBlock", cls, "dwg").DisplayName);
            // A well-known host command is found by name but is not a default on its own.
            Assert.Null(Commands.GetDefaultCommand(provider, cls));

            // The empty sub-class argument makes the promotion cover "dwg" as well. It holds only
            // for this provider, so the "other-" provider still has no default.
            Commands.PromoteWellKnownHostCommandToDefault(provider, cls, "", "InsertBlock");
            Assert.Equal("Insert", Commands.GetDefaultCommand(provider, cls).DisplayName);
            Assert.Equal("Insert", Commands.GetDefaultCommand(provider, cls, "dwg").DisplayName);
            Assert.Null(Commands.GetDefaultCommand("other-" + provider, cls));

            // Removing the provider drops the promotion with its own commands. Insert remains in
            // the host group, but it is no longer marked default.
            Commands.RemoveProvider(provider);
            Assert.Null(Commands.GetDefaultCommand(provider, cls));
            Assert.Equal(new[] { new string[0], new[] { "Insert" }, new string[0] }, Names(Commands.GetCommands(provider, cls, "")));
        }

        [Fact]
        public void AProviderCommandRunsOnTheObjectAndIsRecordedForTheUsageStatistics()
        {
            // The info file is written before any command runs. The map file's "usage" folder is
            // not created here, so recording has to create it for ReadAllLines to succeed.
            string dir = TempFiles.Folder("cip");
            CIPManager.UPIInfoFilePath = Path.Combine(dir, "upiconfig.xml");
            File.WriteAllText(CIPManager.UPIInfoFilePath, "<upi/>");
            CIPManager.MapFilePath = Path.Combine(dir, "usage", "Connect.Client.mapfile.mlm");
            try
            {
                var browse = new ProviderCommand("Browse", cls);
                Commands.AddProviderCommand(provider, browse, true);
                IClientCommand command = Commands.GetDefaultCommand(provider, cls);
                // GetDefaultCommand hands back a wrapper rather than the registered object.
                // Running it still reaches browse.Execute and writes a Command usage line.
                Assert.NotSame(browse, command);
                Assert.True(command.CanExecute("hit"));
                command.Execute("hit");
                CIPManager.RecordWayPoint("Wizard", "Page2", new Dictionary<string, string> { { "Files", "3" } });

                Assert.Equal(new object[] { "hit" }, browse.Executed);
                // Each line is cut after its first tab, dropping the leading field, so only the
                // record kind and values are compared. The command is recorded by its type's full
                // name, and the way point as name, page and key=value pairs.
                string[] lines = File.ReadAllLines(CIPManager.MapFilePath).Select(l => l.Substring(l.IndexOf('\t') + 1)).ToArray();
                Assert.Equal(new[] { "Command\tTests.ClientFramework.ProviderCommand", "WayPoint\tWizard\tPage2\tFiles=3" }, lines);

                // A map file that can't be written (its folder is a file): the record is dropped, the caller goes on.
                CIPManager.MapFilePath = Path.Combine(CIPManager.UPIInfoFilePath, "Connect.Client.mapfile.mlm");
                CIPManager.RecordClientCommand("Dropped");
            }
            finally
            {
                // Both static paths go back to null so this test's folder doesn't carry into later
                // tests.
                CIPManager.UPIInfoFilePath = CIPManager.MapFilePath = null;
            }
        }

        [Fact]
        public void AHostCommandNeedsTheProviderFrameworkToConvertTheObject()
        {
            Commands.AddHostCommand(new HostCommand("Open", cls), true);
            IClientCommand open = Commands.GetDefaultCommand(provider, cls);
            // A host command works on an Entity; a plain object can't be converted without the
            // provider framework, so CanExecute is false.
            Assert.False(open.CanExecute("hit"));

            // Execute reports the failure to AppHelper.GlobalExceptionHandler instead of throwing.
            // The test swaps in a list's Add and puts the old handler back in finally.
            Action<Exception> handler = AppHelper.GlobalExceptionHandler;
            var reported = new List<Exception>();
            AppHelper.GlobalExceptionHandler = reported.Add;
            try
            {
                open.Execute("hit");
            }
            finally
            {
                AppHelper.GlobalExceptionHandler = handler;
            }
            Assert.Equal("The runtime service 'IProviderFramework' is required but not loaded.", Assert.IsType<ClientFrameworkException>(Assert.Single(reported)).Message);
        }
    }
}
