/*
 * Carries an assembly and two yes-or-no hints to event handlers; all three values are set once in
 * the constructor and exposed through read-only properties.
 */
using System;
using System.Reflection;

namespace Autodesk.AutoCAD.Runtime
{
  public class DeferredAssemblyLoadEventArgs : EventArgs
  {
    private Assembly m_assembly;
    /// <summary>
    /// Both flags are stored exactly as the caller passes them, and nothing here checks them
    /// against the assembly's contents.
    /// </summary>
    private bool m_mayHaveExtensionApplication;
    private bool m_mayHaveCommands;

    public DeferredAssemblyLoadEventArgs(
                                  Assembly a,
                                  bool mayHaveExtensionApplication,
                                  bool mayHaveCommands)
    {
      m_assembly = a;
      m_mayHaveExtensionApplication = mayHaveExtensionApplication;
      m_mayHaveCommands = mayHaveCommands;
    }

    public Assembly LoadedAssembly
    {
      get
      {
        return m_assembly;
      }
    }

    public bool MayHaveExtensionApplication
    {
      get
      {
        return m_mayHaveExtensionApplication;
      }
    }

    public bool MayHaveCommands
    {
      get
      {
        return m_mayHaveCommands;
      }
    }
  }
}
