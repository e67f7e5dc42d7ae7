/*
 * Wraps a native MPolygon node and holds a native MPolygon pointer, m_parent, which starts as
 * null.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbMPolygonNode")]
  public sealed class MPolygonNode : DisposableWrapper
  {
    unsafe private AcDbMPolygon* m_parent = null;

    internal unsafe AcDbMPolygonNode* GetImpObj()
    {
      return (AcDbMPolygonNode*)UnmanagedObject.ToPointer();
    }
  }
}
