using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// The text alignment type.
  /// </summary>
  [Wrapper("AcDbGeoPositionMarker::TextAlignmentType")]
  public enum TextAlignment : int
  {
    /// <summary>
    /// Default left alignment
    /// </summary>
    LeftAlignment = 0,
    /// <summary>
    /// Centered alignment
    /// </summary>
    CenterAlignment = 1,
    /// <summary>
    /// Right aligned
    /// </summary>
    RightAlignment = 2
  };
}
