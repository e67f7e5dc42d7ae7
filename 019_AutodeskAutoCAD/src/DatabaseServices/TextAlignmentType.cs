using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
  /// Specifies the text alignment type for an MLeaderStyle.
  /// </summary>
  [Wrapper("AcDbMLeaderStyle::TextAlignmentType")]
  public enum TextAlignmentType : int
  {
    /// <summary>
    /// Specifies the text is left-aligned.
    /// </summary>
    LeftAlignment = 0,

    /// <summary>
    /// Specifies the text is center-aligned. 
    /// </summary>
    CenterAlignment = 1,

    /// <summary>
    /// Specifies the text is right-aligned.
    /// </summary>
    RightAlignment = 2,
  };
}
