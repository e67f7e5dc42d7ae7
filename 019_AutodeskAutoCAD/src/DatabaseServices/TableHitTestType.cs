using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Determines if an object is hit when testing a location
  /// </summary>
  public enum TableHitTestType : int
  {
    /// <summary>
    /// Nothing was hit
    /// </summary>
    None = 0,
    /// <summary>
    /// A cell was hit
    /// </summary>
    Cell,
  }
}
