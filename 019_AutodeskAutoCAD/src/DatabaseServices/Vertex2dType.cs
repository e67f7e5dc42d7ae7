using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// A 2D vertex type enum
  /// </summary>
  [Wrapper("AcDb::Vertex2dType")]
  public enum Vertex2dType : int
  {
    /// <summary>
    /// Zero is the default, so a new vertex reads as a simple vertex.
    /// </summary>
    SimpleVertex = 0,
    SplineControlVertex = 1,
    SplineFitVertex = 2,
    CurveFitVertex = 3
  }
}
