/*
 * Declares a settings store addressed by scope, category and name, with removal of single values
 * or whole categories, a read-only flag, and registered replacement variables that can be expanded
 * inside strings.
 */
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Currency.Enums;

namespace Connect.Client.ClientFramework.Core.ServiceInterfaces
{
    public interface ISettingsManager
    {
        string GetValue(SettingScope scope, string categoryName, string name);
        void SetValue(SettingScope scope, string categoryName, string name, string value);
        void RemoveValue(SettingScope scope, string categoryName, string name);
        void RemoveCategory(SettingScope scope, string categoryName);

        void RegisterReplacementVariable(string variableName, string variableValue);
        string ExpandReplacementVariables(string sourceString);

        bool IsReadOnly { get; }
    }
}
