/*
 * Font is a value type pairing a font name with a TrueType flag; both are fixed by the constructor
 * and read back through properties.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  public struct Font
  {
    internal string m_name;
    internal bool   m_isTrueType;

    /// <summary>
    /// The flag is marshalled as a one-byte value when crossing into native code.
    /// </summary>
    public Font(string name, [MarshalAs(UnmanagedType.U1)]bool isTrueType)
    {
      m_name = name;
      m_isTrueType = isTrueType;
    }

    public string Name
    {
      get
      {
        return m_name;
      }
    }

    public bool IsTrueType
    {[return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_isTrueType;
      }
    }
  }
}
