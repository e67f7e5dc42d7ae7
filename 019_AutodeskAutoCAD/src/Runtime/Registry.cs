using Microsoft.Win32;

namespace Autodesk.AutoCAD.Runtime;

// Summary:
//     The "local" AutoCAD registry interface. This provides easy access to AutoCAD
//     registry keys. This class cannot be inherited.
public sealed class Registry
{
    // Summary:
    //     Private constructor to the local AutoCAD registry class.
    private Registry()
    {
    }

    // Summary:
    //     Gets the LocalMachine registry key.
    //
    // Returns:
    //     Returns a RegistryKey.
    public static RegistryKey LocalMachine => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);

    // Summary:
    //     Gets the CurrentUser registry key.
    //
    // Returns:
    //     Returns a RegistryKey.
    public static RegistryKey CurrentUser => RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);

    // Summary:
    //     Gets the ClassesRoot registry key.
    //
    // Returns:
    //     Returns a RegistryKey.
    public static RegistryKey ClassesRoot => RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Default);

    // Summary:
    //     Gets the CurrentConfig registry key.
    //
    // Returns:
    //     Returns a RegistryKey.
    public static RegistryKey CurrentConfig => RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Default);
}
