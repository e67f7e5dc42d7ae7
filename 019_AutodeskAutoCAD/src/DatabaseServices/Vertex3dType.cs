using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// A 3D vertex type enum
  /// </summary>
  [Wrapper("AcDb::Vertex3dType")]
  public enum Vertex3dType : int
  {
    /// <summary>
    /// Zero is the default, so an unset value reads as a simple vertex.
    /// </summary>
    SimpleVertex = 0,
    ControlVertex = 1,
    FitVertex = 2
  }
}
