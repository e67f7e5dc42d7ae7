using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Specifies the position of the leader with respect to the single-line text
  /// </summary>
  [Wrapper("AcDbMLeaderStyle::TextAttachmentType")]
  public enum TextAttachmentType : int
  {
    /// <summary>
    /// Text is rendered relative to the top line of the leader.
    /// </summary>
    AttachmentTopOfTop = 0,
    /// <summary>
    /// Text is rendered relative to the center of the text.
    /// </summary>
    AttachmentMiddleOfTop = 1,
    /// <summary>
    /// Text is rendered relative to the center of the text.
    /// </summary>
    AttachmentMiddle = 2,
    /// <summary>
    /// Text is rendered relative to the center of the text.
    /// </summary>
    AttachmentMiddleOfBottom = 3,
    /// <summary>
    /// Text is rendered relative to the bottom line of text.
    /// </summary>
    AttachmentBottomOfBottom = 4,
    /// <summary>
    /// Text is rendered with leader underlined.
    /// </summary>
    AttachmentBottomLine = 5,
    /// <summary>
    /// Text is rendered with leader underlined on top.
    /// </summary>
    AttachmentBottomOfTopLine = 6,
    /// <summary>
    /// Text is rendered relative to the bottom line of the leader.
    /// </summary>
    AttachmentBottomOfTop = 7,
    /// <summary>
    /// Text is rendered with leader overlined.
    /// </summary>
    AttachmentAllLine = 8,
    /// <summary>
    /// Text is rendered relative to the center of the leader.
    /// </summary>
    AttachmentCenter = 9,
    /// <summary>
    /// Text is rendered with leader overlined and underlined
    /// </summary>
    AttachmentLinedCenter = 10,
  };
}
