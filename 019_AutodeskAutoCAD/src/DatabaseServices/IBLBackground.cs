using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcDbIBLBackground.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbIBLBackground")]</code></example>
  [Wrapper("AcDbIBLBackground")]
  public class IBLBackground :
    Background
  {
    /// <summary>
    /// Adds no members of its own. The cast lets code in this assembly reach the native image-based
    /// background through the base pointer.
    /// </summary>
    internal unsafe AcDbIBLBackground * GetImpObj()
    {
      return (AcDbIBLBackground *)base.GetImpObj();
    }
    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal IBLBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor
  }
}
