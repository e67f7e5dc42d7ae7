using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  ///  Defines the horizontal alignments for a Text
  /// </summary>
  [Wrapper("AcDb::TextHorzMode")]
  public enum TextHorizontalMode : int
  {
    /// <summary>
    /// Text is horizontally aligned to the left by default
    /// </summary>
    TextLeft = 0,
    /// <summary>
    /// Text is horizontally center aligned
    /// </summary>
    TextCenter = 1,
    /// <summary>
    /// Text is horizontally aligned to the right
    /// </summary>
    TextRight = 2,
    /// <summary>
    /// Text is both horizontally and vertically aligned
    /// </summary>
    TextAlign = 3,
    /// <summary>
    /// Text has both horizontally and vertically midpoint alignment
    /// </summary>
    TextMid = 4,
    /// <summary>
    /// Text is 'fit' horizontally
    /// </summary>
    TextFit = 5
  };
}
