using System;
using System.Linq;
using Connect.Client.ClientFramework.Currency.Enums;

namespace Connect.Client.ProviderFramework.Currency.FrameworkInterfaces
{
    /// <summary>
    /// PF specialized version of the SettingsManager interface.
    /// </summary>
    public interface ISettingsManager
    {
        /// <summary>
        /// Gets a setting from the Client Framework settings system and does runtime variable substitution.
        /// </summary>
        /// <param name="scope">The scope to retrieve the setting.</param>
        /// <param name="name">The setting name.</param>
        /// <returns>the setting or null if it doesn't exist.</returns>
        string GetValue(SettingScope scope, string name);

        /// <summary>
        /// Sets a setting in the Client Framework settings system. If the setting does not exist it will be created.
        /// </summary>
        /// <param name="scope">The scope to retrieve the setting.</param>
        /// <param name="name">The setting name.</param>
        /// <param name="value">The setting value.</param>
        void SetValue(SettingScope scope, string name, string value);

        /// <summary>
        /// Removes a setting in the Client Framework settings system.
        /// </summary>
        /// <param name="scope">The scope to retrieve the setting.</param>
        /// <param name="name">the setting name</param>
        void RemoveValue(SettingScope scope, string name);

        /// <summary>
        /// Removes all settings in the specified scope.
        /// </summary>
        /// <param name="scope">the scope</param>
        void RemoveAllValues(SettingScope scope);

        /// <summary>
        /// String that may have variable in forms suitable for expansion.
        /// </summary>
        /// <param name="sourceString">
        /// Original string with variable markers
        /// </param>
        /// <returns>
        /// Expanded string or original string if no variables were found.
        /// </returns>
        string ExpandReplacementVariables(string sourceString);
    }
}
