using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// An enum defining the type of update action to perform
  /// </summary>
  public enum UpdateAction
  {
    /// <summary>
    /// Zero is the default, so an unset field reads as no action.
    /// </summary>
    None = 0,
    Ignore = 1,
    UpdateRequired = 2,
  }
}
