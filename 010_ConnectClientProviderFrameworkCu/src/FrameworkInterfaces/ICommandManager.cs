using Connect.Client.ClientFramework.Currency.Consts;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using System.Collections.Generic;

namespace Connect.Client.ProviderFramework.Currency.FrameworkInterfaces
{
    /// <summary>
    /// PF specialization of the ICommandManager class
    /// </summary>
    public interface ICommandManager
    {
        /// <summary>
        /// Add a provider command.
        /// </summary>
        /// <param name="command">
        /// Command to add.
        /// </param>
        /// <param name="isDefault">
        /// Is a command the default command for a provider for a given entity class?
        /// </param>
        void AddProviderCommand(IProviderCommand command, bool isDefault);

        /// <summary>
        /// Add a provider command with caller specified group.
        /// </summary>
        /// <param name="command">
        /// Command to add.
        /// </param>
        /// <param name="isDefault">
        /// Is a command the default command for a provider for a given entity class?
        /// </param>
        /// <param name="group">
        /// The group that the command will be shown in.
        /// </param>
        void AddProviderCommand(IProviderCommand command, bool isDefault, CommandGroup group);

        /// <summary>
        /// Gets a specific command previously registered via <see cref="AddProviderCommand(IProviderCommand, bool)"/> based on the well-known property instance.
        /// </summary>
        /// <param name="wkcommandName">The well-known property value attribute or extended property.</param>
        /// <param name="entityClass">the entity class</param>
        /// <param name="entitySubClass">the entity sub class or null.</param>
        /// <returns>the command or null if it is not found.</returns>
        IClientCommand GetWellKnownCommand(string wkcommandName, string entityClass, string entitySubClass);

        /// <summary>
        /// Gets a specific default command previously registered via <see cref="AddProviderCommand(IProviderCommand, bool)"/>.
        /// </summary>
        /// <param name="entityClass">the entity class</param>
        /// <returns>the command or null if it is not found.</returns>
        IClientCommand GetDefaultCommand(string entityClass);

        /// <summary>
        /// Gets a specific default command previously registered via <see cref="AddProviderCommand(IProviderCommand, bool)"/>.
        /// </summary>
        /// <param name="entityClass">the entity class</param>
        /// <param name="entitySubClass">the sub class entity class</param>
        /// <returns>the command or null if it is not found.</returns>
        IClientCommand GetDefaultCommand(string entityClass, string entitySubClass);

        /// <summary>
        /// Promote a particular host side command, specified by its (WK) command name, to be a default command
        /// for a given entity class and subclass
        /// </summary>
        /// <param name="entityClass">Class of Entities for which command to be promoted is default</param>
        /// <param name="entitySubClass">Sub-Class of Entities for which command to be promoted is default</param>
        /// <param name="wkCommandName">Well known command name whose command is to be promoted to be a default command</param>
        void PromoteWellKnownHostCommandToDefault(string entityClass, string entitySubClass, string wkCommandName);

        /// <summary>
        /// Gets all commands previously registered via <see cref="AddProviderCommand(IProviderCommand, bool)"/> that belong to the specified entity class.
        /// </summary>
        /// <param name="entityClass">the entity classs</param>
        /// <returns>the list or an empty list if none are registered.</returns>
        /// <remarks>the returned list will never be null.</remarks>
        List<List<IClientCommand>> GetCommands(string entityClass);

        /// <summary>
        /// Gets all commands previously registered via <see cref="AddProviderCommand(IProviderCommand, bool)"/> that belong to the specified
        /// entity sub class and any commands that belong to the parent entity class.
        /// </summary>
        /// <param name="entityClass">The entity class.</param>
        /// <param name="entitySubclass">The entity sub class.</param>
        /// <returns>the list or an empty list if none are registered.</returns>
        /// <remarks>the returned list will never be null.</remarks>
        List<List<IClientCommand>> GetCommands(string entityClass, string entitySubclass);

        /// <summary>
        /// The provider is being removed so do any cleanup needed.
        /// </summary>
        void RemoveProvider();

        /// <summary>
        /// Can an object be dragged (the entity is physicalized if necessary)
        /// </summary>
        /// <param name="o">the object</param>
        /// <returns>
        /// <c>true</c> if the object can be dragged, <c>false</c> otherwise.
        /// </returns>
        bool CanDrag(object o);

        /// <summary>
        /// Do a drag (the entity is physicalized if necessary).
        /// </summary>
        /// <param name="o">the object</param>
        /// <remarks>
        /// <see cref="CanDrag"/> should be called before calling this method to verify that the object
        /// can be dragged.
        /// </remarks>
        void DoDrag(object o);
    }
}
