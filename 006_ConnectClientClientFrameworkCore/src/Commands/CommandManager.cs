/*
 * Keeps one shared registry of the commands that the host and each provider register for entity
 * classes and sub-classes. It answers which commands, default command, well-known command or drag
 * command apply to a given owner and entity type. AddCommandHelper files registrations into a tree
 * keyed by owner, then entity class, then sub-class; an empty sub-class is stored under the
 * All_SubClasses key and serves as a fallback for every sub-class. GetCommandsHelper merges exact
 * and fallback entries and returns Clone() results stamped with the requesting owner, and
 * GetCommands arranges those into ordered lists that the default-command search scans front to
 * back. Promotions of well-known host commands are kept in a separate map and only change which
 * returned command is marked default, while drag and physicalize calls first resolve the provider
 * through the IProviderFramework runtime service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Connect.Client.ClientFramework.Currency.Consts;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.HostFramework.Currency.Interfaces;
using Connect.Client.ClientFramework.Currency.Exceptions;
using Connect.Client.ClientFramework.Core.Resources;
using System.Collections.Specialized;
using System.IO;
using Connect.Client.ClientFramework.Currency.Entities;

namespace Connect.Client.ClientFramework.Core.Commands
{
    public class CommandManager
    {
        /// <summary>
        /// Pseudo owner key under which host commands are stored in m_commands; IsHost compares
        /// owners against it case-sensitively, so only this exact string counts as the host.
        /// </summary>
        private const string HostOwnerId = "HOST COMMANDS    (UNIQUE STRING to identify the fake provider that keeps the list of HOST commands)";

        /// <summary>
        /// Separate pseudo owner key for host drag commands, which keeps them out of the host's
        /// normal command lists; only CanDrag and DoDrag read entries stored under it.
        /// </summary>
        private const string HostEntityDragOwnerId = "HOST DRAG COMMANDS     (UNIQUE STRING to identify the fake provider that keeps the list of HOST DRAG commands)";

        /// <summary>
        /// Sub-class key used whenever a command or promotion has a null or empty sub-class;
        /// entries under it apply to every sub-class of their entity class as a fallback.
        /// </summary>
        private const string AllSubClasses = "All_SubClasses";
        private static CommandManager m_instance;
        /// <summary>
        /// Dispatcher of the thread that first read Instance.
        /// </summary>
        Dispatcher m_dispatcher;
        //  owner    stringKeyDictionary<EntityClass, stringKeyDictionary<subEntityClass, list of commands>>
        //           AND where entity class or entity sub class can be wild card '*'
        private StringKeyDictionaryIgnoreCase<StringKeyDictionaryIgnoreCase<StringKeyDictionaryIgnoreCase<List<GroupedCommand>>>> m_commands;
        /// <summary>
        /// Promotions per provider id, using the default string comparer, so these keys are
        /// case-sensitive; each list holds at most one entry per command name, class and sub-class
        /// because PromoteWellKnownHostCommandToDefault replaces a match before adding.
        /// </summary>
        private Dictionary<string, List<PromotedWellKnownCommand>> m_promotedWellKnownCommands;

        public Action<Exception> ExceptionHandler;


        /// <summary>
        /// Private, so the only instance is the one created by Instance.
        /// </summary>
        private CommandManager()
        {
            m_commands = new StringKeyDictionaryIgnoreCase<StringKeyDictionaryIgnoreCase<StringKeyDictionaryIgnoreCase<List<GroupedCommand>>>>();

            m_promotedWellKnownCommands = new Dictionary<string, List<PromotedWellKnownCommand>>();
        }

        /// <summary>
        /// Created lazily on first access with no locking, and records the current dispatcher of
        /// the thread making that first access.
        /// </summary>
        public static CommandManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new CommandManager();
                    m_instance.m_dispatcher = Dispatcher.CurrentDispatcher;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Drag commands are never registered as default and always go into the
        /// ToolbarAndContextMenu group under the drag owner key.
        /// </summary>
        public void AddHostDragCommand(IHostCommand command)
        {
            AddCommandHelper(HostEntityDragOwnerId, command, false, CommandGroup.ToolbarAndContextMenu);
        }

        public void AddHostCommand(IHostCommand command)
        {
            AddHostCommand(command, false);
        }

        /// <summary>
        /// When isDefault is true, AddCommandHelper throws ClientFrameworkException if the host
        /// already has a default for the same entity class and sub-class.
        /// </summary>
        public void AddHostCommand(IHostCommand command, bool isDefault)
        {
            AddCommandHelper(HostOwnerId, command, isDefault, CommandGroup.ToolbarAndContextMenu);
        }

        public void AddProviderCommand(string providerId, IProviderCommand command, bool isDefault)
        {
            AddCommandHelper(providerId, command, isDefault, CommandGroup.ToolbarAndContextMenu);
        }

        /// <summary>
        /// group decides whether the command is listed for the context menu, the toolbar or both;
        /// it is ignored for well-known host commands, which are always filed as
        /// ToolbarAndContextMenu.
        /// </summary>
        public void AddProviderCommand(string providerId, IProviderCommand command, bool isDefault, CommandGroup group)
        {
            AddCommandHelper(providerId, command, isDefault, group);
        }

        /// <summary>
        /// For a provider owner this returns three lists (its context-menu commands, the host
        /// commands, its toolbar-only commands); for the host owner it returns two (host
        /// context-menu and host toolbar-only commands), with defaults adjusted and promotions
        /// applied.
        /// </summary>
        public List<List<IClientCommand>> GetCommands(string owner, string entityClass, string entitySubClass)
        {
            return GetCommands(owner, owner, entityClass, entitySubClass, false);
        }

        /// <summary>
        /// The empty sub-class is normalized to All_SubClasses, so only commands registered without
        /// a sub-class are considered.
        /// </summary>
        public IClientCommand GetDefaultCommand(string owner, string entityClass)
        {
            return GetDefaultCommandHelper(owner, entityClass, string.Empty, false);
        }

        public IClientCommand GetDefaultCommand(string owner, string entityClass, string entitySubClass)
        {
            return GetDefaultCommandHelper(owner, entityClass, entitySubClass, false);
        }
        #region defect #95148 UI modification for Popular Actions tab : PromotedWellKnownCommand
        //this is for 11.1.
        //client plug-in cannot provide alternative implementation for WellKnown command as default only for specific entity sub class
        //but only for entity class
        //we do not want plug-in to be able to raplace the default actions on the well known command as this could cause some side effects in general - e.g. 
        //in clipboard - plugin could adjust the copy command for just specific entity sub class
        //so this override will only impact the way that this command will be visible in Popular actions ribbon tab.
        public void PromoteWellKnownHostCommandToDefault(string provider, string entityClass, string entitySubClass, string wkCommandName)
        {
            // Requests without a provider, command name or entity class are ignored silently; an
            // empty sub-class is allowed and is stored as All_SubClasses.
            if (string.IsNullOrEmpty(provider) || string.IsNullOrEmpty(wkCommandName) || string.IsNullOrEmpty(entityClass))
                return;

            //scary piece...

            if (!m_promotedWellKnownCommands.ContainsKey(provider))
            {
                m_promotedWellKnownCommands[provider] = new List<PromotedWellKnownCommand>();
            }
            else
            {
                //we can only promote the same command once for a provider.
                foreach (PromotedWellKnownCommand prevCmd in m_promotedWellKnownCommands[provider])
                {
                    // Matching is case-sensitive, and the incoming sub-class is normalized first
                    // so an empty value matches an entry stored as All_SubClasses.
                    if (string.Compare(prevCmd.WellKnownCommandName, wkCommandName, false) == 0 && string.Compare(prevCmd.EntityClass, entityClass, false) == 0
                        && string.Compare(prevCmd.EntitySubClass, GetEntitySubClass(entitySubClass), false) == 0)
                    {
                        // Removing the old entry lets the Add below take its place, so the newest
                        // promotion for the same key wins.
                        m_promotedWellKnownCommands[provider].Remove(prevCmd);
                        // The break is required: continuing a foreach over a List after removing
                        // from it throws InvalidOperationException.
                        break;
                    }
                }
            }

            // Takes effect only in GetCommands, and only when no default already came from the
            // host or provider and a matching well-known command sits in the host list.
            m_promotedWellKnownCommands[provider].Add(new PromotedWellKnownCommand(wkCommandName, entityClass, GetEntitySubClass(entitySubClass)));
        }
        #endregion

        public void RemoveProvider(string provider)
        {
            // Drops the owner's whole command tree and its promotions; passing the host key would
            // clear all host commands.
            if (m_commands.ContainsKey(provider))
            {
                m_commands.Remove(provider);
            }
            if (m_promotedWellKnownCommands.ContainsKey(provider))
            {
                m_promotedWellKnownCommands.Remove(provider);
            }
        }

        /// <summary>
        /// Returns true only if the provider converts the object, drag commands exist for the
        /// entity's class and sub-class (or its All_SubClasses fallback), and at least one reports
        /// CanExecute; provider lookup failures surface as ClientFrameworkException.
        /// </summary>
        public bool CanDrag(string owner, object o)
        {
            // check if a drag command has been registered for this entity's type
            Entity entity = ConvertProviderObject(owner, o);
            if (entity == null)
                return false;

            // Looks up the drag owner key while stamping the provider id as Owner of the returned
            // commands.
            List<ClientCommand> commands = GetCommandsHelper(HostEntityDragOwnerId, owner, entity.EntityClass, entity.EntitySubClass);
            if (commands == null || commands.Count == 0)
                return false;
            else
            {
                foreach (IClientCommand cmd in commands)
                {
                    // CanExecute receives the original provider object, not the converted entity.
                    if (cmd.CanExecute(o))
                        return true;
                }
                return false;
            }
        }

        public void DoDrag(string owner, object o)
        {
            // execute the drag command for this entity's type
            Entity entity = ConvertProviderObject(owner, o);
            if (entity == null)
                return;

            List<ClientCommand> commands = GetCommandsHelper(HostEntityDragOwnerId, owner, entity.EntityClass, entity.EntitySubClass);
            if (commands == null || commands.Count == 0)
                return;
            else
            {
                // The first executable command wins, in registration order: commands for the exact
                // sub-class come before All_SubClasses fallbacks.
                foreach (ClientCommand cmd in commands)
                {
                    if (cmd.CanExecute(o))
                    {
                        cmd.Execute(o, false);
                        return;
                    }
                }
                return;
            }
        }

        #region Personalize Apearance
        public void PhysicalizeEntity(Entity ent, out bool wasCancelled)
        {
            // The provider is read from the entity's ProviderID property, which
            // ConvertProviderObject sets.
            PhysicalizeEntity(ent.GetPropertyStringValue(SystemPropertyNames.ProviderID), ent, out wasCancelled);   
        }
        #endregion

        public IClientCommand GetWellKnownCommand(string owner, string wkcommandName, string entityClass, string entitySubClass)
        {
            return GetWellKnownCommand(owner, wkcommandName, entityClass, entitySubClass, false);
        }

        /// <summary>
        /// Searches only the host tree and only the list for the command's exact (normalized)
        /// sub-class, removing the first entry whose well-known name matches case-sensitively;
        /// nothing happens if no entry matches.
        /// </summary>
        public void RemoveWellKnownHostCommand(IWellKnownHostCommand wkHostCommand)
        {
            //When a provider is suspended,
            //a well know Host command may have to be removed

            string wkHostCmdSubClass = GetEntitySubClass(wkHostCommand.EntitySubClass);
            if (m_commands.ContainsKey(HostOwnerId) &&
                (m_commands[HostOwnerId].ContainsKey(wkHostCommand.EntityClass)) &&
                m_commands[HostOwnerId][wkHostCommand.EntityClass].ContainsKey(wkHostCmdSubClass))
            {
                List<GroupedCommand> cmdList = m_commands[HostOwnerId][wkHostCommand.EntityClass][wkHostCmdSubClass];

                foreach (GroupedCommand gCmd in cmdList)
                {
                    if (gCmd.Command is WellKnownClientCommand &&
                        string.Compare(wkHostCommand.WellKnownCommandName, (gCmd.Command as WellKnownClientCommand).WellKnownCommandName,
                                        false) == 0)
                    {

                        // The break right after Remove keeps the foreach from moving on over a
                        // list that was just modified, which would throw.
                        cmdList.Remove(gCmd);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Throws ClientFrameworkException if the IProviderFramework service is absent or no
        /// registered id matches; ids are compared after lowercasing both sides and the first match
        /// is used.
        /// </summary>
        private IProvider GetProviderByID(string providerId)
        {
            IProviderFramework providerFramework = RuntimeServiceManager.Instance.GetService<IProviderFramework>();
            if (providerFramework == null)
                throw new ClientFrameworkException(Resources.Resources.RequiredRuntimeServiceMissing,
                    new object[] { "IProviderFramework" });

            IProvider p = null;
            foreach (string id in providerFramework.Providers.Keys)
            {
                if (id.ToLower() == providerId.ToLower())
                {
                    p = providerFramework.Providers[id].Provider;
                    break;
                }
            }

            if (p == null)
                throw new ClientFrameworkException(Resources.Resources.ProviderNotRegistered, new object[] { providerId });

            return p;
        }

        /// <summary>
        /// Resolves the provider first, so this can throw ClientFrameworkException, then wraps the
        /// provider's converted result in a new Entity.
        /// </summary>
        internal Entity ConvertProviderObject(string providerId, object o)
        {
            IProvider provider = GetProviderByID(providerId);
	        //The property SystemPropertyNames.ProviderId is set by the provider framework core in
	        //Provider.ConvertToEntity() after he call GetProviderById().That makes a circular dependency between providers and provider framework.
	        //If there's a need to make the IProvider.ConvertToEntity() to accept the PropertyBag instead of IEntity in the future
	        //the circle will be broken then,till those happen - there's nothing extraordinary by setting the
	        //property below.
	        //However, providers' code base was extended by one new dependency - provider now requires
	        //Client.ClientFramework.Currency.Entities.Entity that will have to be added as a reference.
            var entity =  new Entity(provider.ConvertToEntity(o));
	        if (entity!=null)
				entity.SetPropertyValue(SystemPropertyNames.ProviderID, providerId);
            return entity;
        }

        /// <summary>
        /// The provider does the work; when it was not cancelled, filesystem entities are
        /// additionally checked to exist on disk, and that check throws if the path is missing.
        /// </summary>
        internal void PhysicalizeEntity(string providerId, Entity entity, out bool wasCancelled)
        {
            IProvider provider = GetProviderByID(providerId);
            provider.PhysicalizeEntity(entity, out wasCancelled);
            if (wasCancelled)
                return;

            #region Do Validation
            // Case-sensitive match on the entity class; any other class is returned without
            // validation.
            switch (entity.EntityClass)
            {
                case "connect.filesystem.folder":
                case "connect.filesystem.file":
                case "connect.filesystem.fileelement":

                    ValidateEntityLocation(entity);
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Only called for the three filesystem classes matched in PhysicalizeEntity, so one of the
        /// cases below always assigns itemFS.
        /// </summary>
        private void ValidateEntityLocation(Entity entity)
        {
            string location = entity.GetPropertyStringValue(SystemPropertyNames.FileSystemFullPath);
            FileSystemInfo itemFS = null;

            switch (entity.EntityClass)
            {
                case "connect.filesystem.folder":
                    itemFS = new DirectoryInfo(location);
                    break;
                case "connect.filesystem.file":
                case "connect.filesystem.fileelement":
                    itemFS = new FileInfo(location);
                    break;
            }

            // no return on purpose, since we want the exception.
            DateTime test = itemFS.CreationTime;
            if (!itemFS.Exists)
                throw (itemFS is DirectoryInfo) ? (IOException)new DirectoryNotFoundException(location) : new FileNotFoundException(null, location);
        }

        #region Private Helpers
        private List<ClientCommand> GetCommandsHelper(string owner, string providerId, string entityClass, string entitySubClass)
        {
            // Plain lookups use the ToolbarAndContextMenu group, which matches only commands
            // registered in that group.
            return GetCommandsHelper(owner, providerId, entityClass, entitySubClass, CommandGroup.ToolbarAndContextMenu);
        }

        /// <summary>
        /// Collects the owner's commands for the exact sub-class, then adds All_SubClasses
        /// fallbacks, and returns Clone() results with Owner set to providerId.
        /// </summary>
        private List<ClientCommand> GetCommandsHelper(string owner, string providerId, string entityClass,
            string entitySubClass, CommandGroup group)
        {
            StringCollection groupNames = new StringCollection();
            List<ClientCommand> commandList = new List<ClientCommand>();
            string entitySubClassKey = string.Empty;
            // A missing owner or entity class yields an empty list, never null.
            if (m_commands.ContainsKey(owner) && (m_commands[owner].ContainsKey(entityClass)))
            {
                entitySubClassKey = GetEntitySubClass(entitySubClass);
                if (m_commands[owner][entityClass].ContainsKey(entitySubClassKey))
                {
                    foreach (GroupedCommand c in m_commands[owner][entityClass][entitySubClassKey])
                    {
                        // A ContextMenu request also takes ToolbarAndContextMenu commands, but a
                        // Toolbar request takes only Toolbar ones, so GetCommands' context and
                        // toolbar lists do not repeat each other.
                        if ((c.Group == group) ||
                            // Request for 'ContextMenu' commands can also include 'Toolbar And ContextMenu' commands
                            ((group == CommandGroup.ContextMenu) && (c.Group == CommandGroup.ToolbarAndContextMenu)))
                        {
                            commandList.Add(c.Command);
                            if (!String.IsNullOrEmpty(c.Command.ActionCategory))
                            {
                                // Categories seen among exact sub-class commands are remembered so
                                // fallbacks in the same category can be skipped below.
                                groupNames.Add(c.Command.ActionCategory);
                            }
                        }
                    }
                }

                // Skipped when the request already targets All_SubClasses, since that list was
                // just read and would otherwise be added twice.
                if ((string.Compare(entitySubClassKey, AllSubClasses, false) != 0)
                        && m_commands[owner][entityClass].ContainsKey(AllSubClasses))
                {
                    foreach (GroupedCommand wildCmd in m_commands[owner][entityClass][AllSubClasses])
                    {
                        if (((wildCmd.Group == group) ||
                            // Request for 'ContextMenu' commands can also include 'Toolbar And ContextMenu' commands
                            ((group == CommandGroup.ContextMenu) && (wildCmd.Group == CommandGroup.ToolbarAndContextMenu))))
                        {
                            // A fallback is kept if it has no category or its category was not
                            // used by an exact command. Example: sub-class X has an "Open" command
                            // and the fallbacks have "Open" and an uncategorized "Copy"; the
                            // result is X's Open plus the fallback Copy.
                            if (String.IsNullOrEmpty(wildCmd.Command.ActionCategory) || !groupNames.Contains(wildCmd.Command.ActionCategory))
                            {
                                commandList.Add(wildCmd.Command);
                            }
                        }
                    }
                }
            }

            List<ClientCommand> newList = new List<ClientCommand>();
            foreach (var command in commandList)
            {
                // Each returned command carries the requester as Owner, so a host command handed
                // to a provider reports that provider.
                ClientCommand newCommand = (ClientCommand)command.Clone();
                newCommand.Owner = providerId;
                newList.Add(newCommand);
            }
            return newList;
        }

        /// <summary>
        /// Rejects a second default in the owner's own scope, creates missing tree levels, rejects
        /// a duplicate well-known host command name, and appends the command with its group.
        /// </summary>
        private void AddCommandHelper(string owner, IContentExplorerCommand command, bool isDefault, CommandGroup group)
        {
            if (isDefault)
            {
                // thisOwnerOnly is true, so only this owner's registrations count when checking
                // for an existing default.
                IClientCommand defaultCmd = GetDefaultCommandHelper(owner, command.EntityClass, command.EntitySubClass, true);
                if (defaultCmd != null)
                    throw new ClientFrameworkException(Resources.Resources.DefaultCommandAlreadyExistsError,
                                                        new object[] { command.DisplayName, defaultCmd.DisplayName,
                                                                    command.EntityClass, command.EntitySubClass });
            }

            // Empty sub-classes are filed under All_SubClasses.
            string commandEntitySubClass = GetEntitySubClass(command.EntitySubClass);

            if (!m_commands.ContainsKey(owner))
            {
                m_commands[owner] = new StringKeyDictionaryIgnoreCase<StringKeyDictionaryIgnoreCase<List<GroupedCommand>>>();
            }
            if (!m_commands[owner].ContainsKey(command.EntityClass))
            {
                m_commands[owner][command.EntityClass] = new StringKeyDictionaryIgnoreCase<List<GroupedCommand>>();
            }

            if (!m_commands[owner][command.EntityClass].ContainsKey(commandEntitySubClass))
            {
                m_commands[owner][command.EntityClass][commandEntitySubClass] = new List<GroupedCommand>();
            }

            if (command is IWellKnownHostCommand)
            {
                // The duplicate check always searches the host tree and the exact sub-class only,
                // whatever owner is registering.
                IClientCommand wkCommand = GetWellKnownCommand(owner, (command as IWellKnownHostCommand).WellKnownCommandName,
                    command.EntityClass, command.EntitySubClass, true);

                if (wkCommand != null)
                    throw new ClientFrameworkException(Resources.Resources.WellKnownHostCommandAlreadyExistsError,
                                                        new object[] { command.DisplayName, wkCommand.DisplayName, 
                                                            command.EntityClass , command.EntitySubClass });

                // Well-known host commands are always filed in ToolbarAndContextMenu, overriding
                // the group argument.
                this.AppendCommand(new WellKnownClientCommand(command as IWellKnownHostCommand, isDefault), m_commands[owner][command.EntityClass][commandEntitySubClass], CommandGroup.ToolbarAndContextMenu);
            }
            else
            {
                this.AppendCommand(new ClientCommand(command, isDefault), m_commands[owner][command.EntityClass][commandEntitySubClass], group);
            }
        }

        private void AppendCommand(ClientCommand command, List<GroupedCommand> commandList, CommandGroup group)
        {
            commandList.Add(new GroupedCommand(command, group));
        }

        /// <summary>
        /// Example: null or "" becomes "All_SubClasses"; "X" stays "X".
        /// </summary>
        private string GetEntitySubClass(string entitySubClass)
        {
            if (!string.IsNullOrEmpty(entitySubClass))
            {
                return entitySubClass;
            }
            else
            {
                return AllSubClasses;
            }
        }

        /// <summary>
        /// Host requests go to the host-only search; any other owner, the drag owner included, goes
        /// through the provider search.
        /// </summary>
        private IClientCommand GetDefaultCommandHelper(string owner, string entityClass, string entitySubClass, bool thisOwnerOnly)
        {
            //gets the default command for the provider or the host
            if (!IsHost(owner))
            {
                return GetDefaultProviderCommandHelper(owner, entityClass, entitySubClass, thisOwnerOnly);
            }
            else
            {
                //the request is for a UI Component
                return GetDefaultHostCommandHelper(HostOwnerId, entityClass, entitySubClass);
            }
        }

        /// <summary>
        /// Searches only host commands in the ToolbarAndContextMenu group, stamping newOwnerId as
        /// Owner on the result.
        /// </summary>
        private IClientCommand GetDefaultHostCommandHelper(string newOwnerId, string entityClass, string entitySubClass)
        {
            return GetDefaultCommand(HostOwnerId, newOwnerId, entityClass, entitySubClass, true);
        }

        /// <summary>
        /// Search order: the host default, then the provider's own default in its context-menu and
        /// toolbar lists, then the full GetCommands result including promotions; with
        /// thisProviderOnly only the middle step runs.
        /// </summary>
        private IClientCommand GetDefaultProviderCommandHelper(string providerId, string entityClass, string entitySubClass, bool thisProviderOnly)
        {
            //if thisProviderOnly != true get the default HOST command for EntityClass.EntitySubClass (if exists)
            //if not exists - get the default provider command for EntityClass.EntitySubClass (if exists
            IClientCommand defaultHostcommand = null;
            if (!thisProviderOnly)
            {
                defaultHostcommand = GetDefaultHostCommandHelper(providerId, entityClass, entitySubClass);
                if (defaultHostcommand != null)
                    return defaultHostcommand;
            }

            IClientCommand defaultProviderCommand = GetDefaultCommand(providerId, providerId, entityClass, entitySubClass, true);
            if (defaultProviderCommand != null)
                return defaultProviderCommand;

            if (!thisProviderOnly)
                return GetDefaultCommand(providerId, providerId, entityClass, entitySubClass, false);

            return null;
        }

        /// <summary>
        /// Returns the first command marked IsDefault, scanning the lists in the order GetCommands
        /// builds them, or null if none is marked.
        /// </summary>
        private IClientCommand GetDefaultCommand(string owner, string newOwnerId, string entityClass, string entitySubClass, bool thisOwnerOnly)
        {
            List<List<IClientCommand>> commands = GetCommands(owner, newOwnerId, entityClass, entitySubClass, thisOwnerOnly);
            IClientCommand defaultCmd = null;
            if (commands != null)
            {
                foreach (List<IClientCommand> commandGroup in commands)
                {
                    defaultCmd = commandGroup.Find(c => c.IsDefault == true);
                    if (defaultCmd != null)
                        break;
                }
            }

            return defaultCmd;
        }

        /// <summary>
        /// List layout by case: not thisOwnerOnly and non-host owner gives owner context, host,
        /// owner toolbar; not thisOwnerOnly and host owner gives host context, host toolbar;
        /// thisOwnerOnly and non-host gives owner context, owner toolbar; thisOwnerOnly and host
        /// gives the host list alone.
        /// </summary>
        private List<List<IClientCommand>> GetCommands(string owner, string newOwnerId, string entityClass, string entitySubClass, bool thisOwnerOnly)
        {
            List<List<IClientCommand>> commands = new List<List<IClientCommand>>();
            bool defaultFromHost = false, defaultFromProvider = false;
            if (!thisOwnerOnly || !IsHost(owner))
            {
                //get commands from this owner
                List<IClientCommand> ownerCommands = new List<IClientCommand>();
                foreach (ClientCommand command in GetCommandsHelper(owner, newOwnerId, entityClass, entitySubClass, CommandGroup.ContextMenu))
                {
                    if (command.IsDefault)
                        defaultFromProvider = true;
                    ownerCommands.Add(command);
                }
                commands.Add(ownerCommands);
            }

            if (thisOwnerOnly && IsHost(owner) || !thisOwnerOnly && !IsHost(owner))
            {
                //the host always has some commands by default - like open, and whatever it adds
                List<IClientCommand> hostCommands = new List<IClientCommand>();
                foreach (ClientCommand command in GetCommandsHelper(HostOwnerId, newOwnerId, entityClass, entitySubClass))
                {
                    if (command.IsDefault)
                        defaultFromHost = true;
                    hostCommands.Add(command);
                }
                commands.Add(hostCommands);
            }

            if (!thisOwnerOnly || !IsHost(owner))
            {
                //get commands from this owner - although this code seems to be repated, 
                //it cannot go out of the if, because it won't have the same meaning
                //the reason for that is because if the owner is not host and thisOwnerOnly == true it means that that commands for
                //the this owner had been requested only and the code should just return
                //if the owner is Host and thisOwnerOnly == true it means that the commands for the host have been requested and this row
                //will get the commands from the host, the row where we add the host commands above will not execute	

                List<IClientCommand> ownerCommands = new List<IClientCommand>();
                foreach (ClientCommand command in GetCommandsHelper(owner, newOwnerId, entityClass, entitySubClass, CommandGroup.Toolbar))
                {
                    if (command.IsDefault)
                        defaultFromProvider = true;
                    ownerCommands.Add(command);
                }
                commands.Add(ownerCommands);
            }

            if (!thisOwnerOnly)
            {
                if (defaultFromHost)
                {
                    //Unset any defaults from host or provider on the toolbar (will only get here if there was no context menu default)
                    if (defaultFromProvider && commands.Count > 2)
                    {
                        defaultFromProvider = false;
                        foreach (ClientCommand command in commands[0])
                            command.IsDefault = false;
                        foreach (ClientCommand command in commands[commands.Count - 1])
                            command.IsDefault = false;
                    }
                }
            }

            #region Defect #95148 UI modification for Popular Actions tab : PromotedWellKnownCommand
            // Promotions are consulted only for full lookups that found no default at all, keyed
            // by the requesting owner.
            if (!defaultFromHost && !defaultFromProvider && !thisOwnerOnly && m_promotedWellKnownCommands.ContainsKey(newOwnerId))
            {
                PromotedWellKnownCommand entitySubClassCmd = null;
                PromotedWellKnownCommand allSubClassesCmd = null;
                foreach (PromotedWellKnownCommand pwkCmd in m_promotedWellKnownCommands[newOwnerId])
                {
                    if (string.Compare(pwkCmd.EntityClass, entityClass, false) == 0)
                    {
                        // entitySubClass is compared as passed, so an empty request sub-class can
                        // only match the All_SubClasses promotion.
                        if (string.Compare(pwkCmd.EntitySubClass, AllSubClasses, false) == 0)
                            allSubClassesCmd = pwkCmd;

                        else if (string.Compare(pwkCmd.EntitySubClass, entitySubClass, false) == 0)
                            entitySubClassCmd = pwkCmd;
                    }

                    if (entitySubClassCmd != null && allSubClassesCmd != null)
                        break;
                }

                bool promoted = false;
                // A promotion for the exact sub-class is tried before the All_SubClasses one,
                // which is used only if the first finds no matching command.
                if (entitySubClassCmd != null)
                    promoted = PromoteCommand(commands, entitySubClassCmd);
                if (!promoted && allSubClassesCmd != null)
                    promoted = PromoteCommand(commands, allSubClassesCmd);
            }
            #endregion

            return commands;
        }
        #endregion

        #region Tools New / Well known commands
        /// <summary>
        /// Marks default the first well-known command matching the promotion's name, class and
        /// normalized sub-class, searching only lists strictly between the first and last; with
        /// three lists that is the host list, and with two or fewer the loop does not run.
        /// </summary>
        private bool PromoteCommand(List<List<IClientCommand>> commands, PromotedWellKnownCommand commandToPromote)
        {
            bool promoted = false;
            for (int i = 1; i < commands.Count - 1; i++)
            {
                foreach (IClientCommand cmd in commands[i])
                {
                    if (cmd is WellKnownClientCommand &&
                        string.Compare((cmd as WellKnownClientCommand).WellKnownCommandName, commandToPromote.WellKnownCommandName, false) == 0
                        && string.Compare(cmd.EntityClass, commandToPromote.EntityClass, false) == 0 &&
                           string.Compare(GetEntitySubClass(cmd.EntitySubClass), commandToPromote.EntitySubClass, false) == 0)
                    {
                        (cmd as WellKnownClientCommand).IsDefault = true;
                        promoted = true;
                        return promoted;
                    }
                }
            }
            return promoted;
        }

        /// <summary>
        /// Case-sensitive comparison against the host key.
        /// </summary>
        private bool IsHost(string owner)
        {
            return (string.Compare(owner, HostOwnerId, false) == 0);
        }

        /// <summary>
        /// Searches only the host tree: first the request's normalized sub-class, then, unless
        /// specificSubClassOnly is set or the request already is All_SubClasses, the All_SubClasses
        /// list; it returns null if neither has the name.
        /// </summary>
        private IClientCommand GetWellKnownCommand(string owner, string wkcommandName, string entityClass, string entitySubClass, bool specificSubClassOnly)
        {
            //we supply this private method, because for WellKnown commands we have the following rules:
            //If a well known command is not defined for the particular entity class + entity sub class
            //we also look in the well known command list defined for the host for entity class + 'all' sub class
            //Now it gets a little bit complicated because some arguments are sent from the QueryPad
            GroupedCommand groupedWkCmd = null;
            string commandEntitySubClass;

            if (m_commands.ContainsKey(HostOwnerId) && m_commands[HostOwnerId].ContainsKey(entityClass))
            {
                commandEntitySubClass = GetEntitySubClass(entitySubClass);
                if (m_commands[HostOwnerId][entityClass].ContainsKey(commandEntitySubClass))
                {
                    groupedWkCmd = m_commands[HostOwnerId][entityClass][commandEntitySubClass].
                                        Find(c => c.Command is WellKnownClientCommand &&
                                                string.Compare(wkcommandName, (c.Command as WellKnownClientCommand).WellKnownCommandName, false) == 0);
                }

                // Example: a request for sub-class X with no X entry falls back to the command
                // registered without a sub-class for the same entity class.
                if (groupedWkCmd == null && string.Compare(commandEntitySubClass, AllSubClasses, false) != 0 && !specificSubClassOnly
                && m_commands[HostOwnerId][entityClass].ContainsKey(AllSubClasses))
                {
                    groupedWkCmd = m_commands[HostOwnerId][entityClass][AllSubClasses].
                                        Find(c => c.Command is WellKnownClientCommand &&
                                                string.Compare(wkcommandName, (c.Command as WellKnownClientCommand).WellKnownCommandName, false) == 0);
                }
            }
            
            if (groupedWkCmd == null)
                return null;
            
            // The Clone() result, not the stored entry, receives the requester as Owner.
            ClientCommand wkCmd = (ClientCommand)groupedWkCmd.Command.Clone();
            wkCmd.Owner = owner; //the provider that have requested the wk host command/commands
            return wkCmd;
        }
        #endregion

        #region Nested class
        /// <summary>
        /// Pairs a registered command with the group it was filed under; both are fixed at
        /// construction.
        /// </summary>
        private class GroupedCommand
        {
            public GroupedCommand(ClientCommand command, CommandGroup group)
            {
                this.Command = command;
                this.Group = group;
            }
            public ClientCommand Command { get; private set; }
            
            public CommandGroup Group { get; private set; }
        }

        /// <summary>
        /// One promotion request, holding the command name, entity class and already normalized
        /// sub-class.
        /// </summary>
        private class PromotedWellKnownCommand
        {
            public PromotedWellKnownCommand(string wkCommandName, string entityClass, string entitySubClass)
            {
                WellKnownCommandName = wkCommandName;
                EntityClass = entityClass;
                EntitySubClass = entitySubClass;
            }

            public string WellKnownCommandName { get; private set; }

            public string EntityClass { get; private set; }

			public string EntitySubClass { get; private set; }
        }
        #endregion


    }
}
