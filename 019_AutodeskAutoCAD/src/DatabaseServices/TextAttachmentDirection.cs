using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Specifies the orientation of the general text
  /// </summary>
  [Wrapper("AcDbMLeaderStyle::TextAttachmentDirection")]
  public enum TextAttachmentDirection : int
  {
    /// <summary>
    /// Horizontal attachment for world space layout.
    /// </summary>
    AttachmentHorizontal = 0,
    /// <summary>
    /// Vertical attachment for paper space layout.
    /// </summary>
    AttachmentVertical = 1
  };
}
