using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Specifies the direction in which the text is facing
  /// </summary>
  [Wrapper("AcDbMLeaderStyle::TextAngleType")]
  public enum TextAngleType : int
  {
    /// <summary>
    /// Text is readable from bottom or right, whichever is closer.
    /// </summary>
    InsertAngle = 0,
    /// <summary>
    /// Text is readable from bottom only 
    /// </summary>
    HorizontalAngle = 1,
    /// <summary>
    /// Text is always readable from right.
    /// </summary>
    AlwaysRightReadingAngle = 2
  };
}
