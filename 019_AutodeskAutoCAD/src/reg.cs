/*
 * Declares KeyHandler, a callback that takes a registry key and returns a bool.
 */
using Microsoft.Win32;

using WinReg = Microsoft.Win32.RegistryKey;

public delegate bool KeyHandler(WinReg key);
