using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// An enum representing the view style type.
  /// </summary>
  [Wrapper("ViewBorder::ViewStyleType")]
  public enum ViewStyleType : int
  {
    /// <summary>
    ///  A single referenced viewport is used for a layout
    /// </summary>
    FromBase,
    /// <summary>
    /// A wireframe with visible edges will be drawn
    /// </summary>
    WireframeVisibleEdges,
    /// <summary>
    /// A wireframe with hidden edges will be drawn
    /// </summary>
    WireframeHiddenEdges,
    /// <summary>
    /// A shaded model with visible edges will be drawn
    /// </summary>
    ShadedVisibleEdges,
    /// <summary>
    /// a shaded model with hidden edges will be drawn
    /// </summary>
    ShadedHiddenEdges,
  }
}
