using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Represents a SequenceEnd entity in a drawing.
  /// </summary>
  [Wrapper("AcDbSequenceEnd")]
  public
  sealed class SequenceEnd : Entity
  {
    /// <summary>
    /// Constructs a SequenceEnd object that wraps an unmanaged SequenceEnd.
    /// </summary>
    /// <param name="unmanagedObjPtr">Pointer to an unmanaged SequenceEnd.</param>
    /// <param name="autoDelete">Whether the unmanaged object is deleted when this object is destroyed.</param>
    internal SequenceEnd(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
