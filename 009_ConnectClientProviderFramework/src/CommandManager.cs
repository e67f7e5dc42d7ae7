namespace Connect.Client.ProviderFramework
{
    using System.Collections.Generic;
    using System.Windows.Documents.Serialization;

    using Connect.Client.ClientFramework.Currency.Consts;
    using Connect.Client.ClientFramework.Currency.Interfaces;
    using Connect.Client.ClientFramework.Core;
    using Connect.Client.ClientApplication;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
    using Connect.Client.ProviderFramework.Currency.Interfaces;

    
    /// <summary>
    /// Implements the command management interface functions.
    /// </summary>
    public class CommandManager : ICommandManager
    {
        /// <summary>
        /// Provider ID added to every call forwarded to the host command manager, so registration,
        /// lookup and removal are scoped to this one provider.
        /// </summary>
        string _providerID;

        #region Constructor

        /// <summary>
        /// Internal so that only the framework creates instances, one per provider ID;
        /// ContentExplorer creates one in its constructor.
        /// </summary>
        internal CommandManager(string providerID)
        {
            _providerID = providerID;
        }
    
        #endregion

        #region ICommandManager

        #region Commands
        /// <summary>
        /// Registers a new command on behalf of the provider.
        /// </summary>
        /// <param name="command"></param>
        public void AddProviderCommand(IProviderCommand command, bool isDefault)
        {
            // Registers the command without a group; the overload below passes a CommandGroup as
            // well.
            Connect.Client.ClientApplication.Application.Instance.CommandManager.AddProviderCommand(_providerID, command, isDefault);
        }

        public void AddProviderCommand(IProviderCommand command, bool isDefault, CommandGroup group)
        {
            Connect.Client.ClientApplication.Application.Instance.CommandManager.AddProviderCommand(_providerID, command, isDefault, group);
        }

      

        /// <summary>
        /// Returns a command registered under the well-known name. 
        /// </summary>
        /// <param name="wkcommandName">The well-known command name.</param>
        /// <param name="entityClass">A string uniquely identifying the entity class of the entity on which a command may be invoked.</param>
        /// <param name="entitySubClass">A string uniquely identifying the entity subclass of the entity on which a command may be invoked.</param>
        /// <returns>Returns the command registered under the well-known command name for the entity class and entity subclass or null if no such name passed.</returns>
        public IClientCommand GetWellKnownCommand(string wkcommandName, string entityClass, string entitySubClass)
        {
            return Connect.Client.ClientApplication.Application.Instance.CommandManager.GetWellKnownCommand(_providerID, wkcommandName, entityClass, entitySubClass);
        }

        /// <summary>
        /// Returns the default command registered by the provider for this entity class.
        /// </summary>
        /// <param name="entityClass"></param>
        /// <returns></returns>
        public IClientCommand GetDefaultCommand(string entityClass)
        {
            return Connect.Client.ClientApplication.Application.Instance.CommandManager.GetDefaultCommand(_providerID, entityClass);
        }

        /// <summary>
        /// Returns the default command registered by the provider for this entity class and sub class.
        /// </summary>
        /// <param name="entityClass"></param>
        /// <param name="entitySubClass"></param>
        /// <returns></returns>
        public IClientCommand GetDefaultCommand(string entityClass, string entitySubClass)
        {
            return Connect.Client.ClientApplication.Application.Instance.CommandManager.GetDefaultCommand(_providerID, entityClass, entitySubClass);
        }

        /// <summary>
        /// When the host performs a query on a provider that has data for more than one recognized entity class or sub class, 
        /// it must be able to ascertain the default command that should be used for each encountered entity type. It accomplishes this 
        /// by issuing a GetDefaultCommand call. To handle this call properly, the provider must know the well-known host command(s) 
        /// that are mapped to entity classes and sub classes. Once the association between the command and its entity type is established, the 
        /// provider can promote the well-known host command to be a provider command and declare it as the default command. It is safe to call 
        /// this method with no matching command.
        /// </summary>
        /// <param name="entityClass"></param>
        /// <param name="entitySubClass"></param>
        /// <param name="wkCommandName"></param>
        public void PromoteWellKnownHostCommandToDefault(string entityClass, string entitySubClass, string wkCommandName)
        {
            Connect.Client.ClientApplication.Application.Instance.CommandManager.PromoteWellKnownHostCommandToDefault(_providerID, entityClass, entitySubClass, wkCommandName);
 
        }

        /// <summary>
        /// Returns a list of command lists. Since the host will not have a full list of commands or knowledge of groups,
        /// It will pass a group of aggregates that it has identified as belonging to an entity class. The implementation 
        /// is to return a list of groups for each aggregate. The host will merge this list into its menu hierarchy based on
        /// provider precedence.
        /// </summary>
        /// <param name="entityClass"></param>
        /// <returns></returns>
        public List<List<IClientCommand>> GetCommands(string entityClass)
        {
            // Passes string.Empty as the subclass, so this gives the same result as the
            // two-argument overload called with an empty subclass.
            return ConvertToUICommands(Connect.Client.ClientApplication.Application.Instance.CommandManager.GetCommands(_providerID, entityClass, string.Empty));
        }

        /// <summary>
        /// Returns a list of command lists. Since the host will not have a full list of commands or knowledge of groups,
        /// It will pass a group of aggregates that it has identified as belonging to an entity type. The implementation 
        /// is to return a list of groups for each aggregate. The host will merge this list into its menu hierarchy based on
        /// provider precedence.
        /// </summary>
        /// <param name="entityClass"></param>
        /// <param name="entitySubclass"></param>
        /// <returns></returns>
        public List<List<IClientCommand>> GetCommands( string entityClass, string entitySubclass)
        {
             // The lists come back with every command replaced in place by a ClientUICommand
             // wrapper.
             return ConvertToUICommands(Connect.Client.ClientApplication.Application.Instance.CommandManager.GetCommands(_providerID, entityClass, entitySubclass));
        }
        #endregion

        #region Drag drop
        /// <summary>
        /// Returns boolean value indicating if provider can handle drag and drop as specified in the drag data.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool CanDrag(object o)
        {
            // The drag object is passed unchanged; the host decides, for this provider ID, whether
            // it can be handled.
            return Connect.Client.ClientApplication.Application.Instance.CommandManager.CanDrag(_providerID, o);
        }

        /// <summary>
        /// Performs drag and drop.
        /// </summary>
        /// <param name="o"></param>
        public void DoDrag(object o)
        {
            Connect.Client.ClientApplication.Application.Instance.CommandManager.DoDrag(_providerID, o);
        }             
        #endregion
        
        /// <summary>
        /// Required by the provider architecture, do not call to tamper with contributions.
        /// </summary>
        public void RemoveProvider()
        {
            // Removes everything registered under this provider ID in the host command manager.
            Connect.Client.ClientApplication.Application.Instance.CommandManager.RemoveProvider(_providerID);
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Wraps each command in place and returns the same outer list, not a copy. Anyone still
        /// holding the inner lists sees the wrapped commands. Empty outer or inner lists pass
        /// through unchanged. A null list throws NullReferenceException in the foreach.
        /// </summary>
        private List<List<IClientCommand>> ConvertToUICommands(List<List<IClientCommand>> list)
        {
            foreach (List<IClientCommand> subList in list)
            {
                // Uses an index loop because assigning to a List<T> element while a foreach
                // enumerates it throws InvalidOperationException.
                for (int index = 0; index < subList.Count; index++)
                {
                    subList[index] = new ClientUICommand(subList[index]);
                }
            }

            return list;
        }

        #endregion
    }
}
