/*
 * Declares the managed MPolygon entity over a native AcDbMPolygon, and the LoopDirection values
 * used for its loops.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbMPolygon")]
  public class MPolygon : Entity
  {
    internal unsafe AcDbMPolygon* GetImpObj()
    {
      // Reinterprets the entity base pointer as the MPolygon type.
      return (AcDbMPolygon*)base.GetImpObj();
    }

    /// <summary>
    /// Creates the native object by class name and passes true as autoDelete.
    /// </summary>
    public MPolygon() : base(NativeMethods.ObjectNew("AcDbMPolygon"), true)
    {
    }

    protected internal MPolygon(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Loop direction enumeration
  /// </summary>
  [Wrapper("AcDbMPolygon::loopDir")]
  public enum LoopDirection
  {
    Exterior = 0,
    Interior = 1,
    Annotation = 2
  }
}
