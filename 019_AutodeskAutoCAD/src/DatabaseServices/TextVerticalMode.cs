using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  ///   Defines the vertical alignments for a Text
  /// </summary>
  [Wrapper("AcDb::TextVertMode")]
  public enum TextVerticalMode : int
  {
    /// <summary>
    /// Text is vertically aligned to the base by default
    /// </summary>
    TextBase = 0,
    /// <summary>
    /// Text is vertically aligned to the bottom
    /// </summary>
    TextBottom = 1,
    /// <summary>
    /// Text is vertically center aligned
    /// </summary>
    TextVerticalMid = 2,
    /// <summary>
    /// Text is vertically aligned to the top
    /// </summary>
    TextTop = 3
  };
}
