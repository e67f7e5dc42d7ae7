/*
 * Wraps a native solid background; the accessor casts the pointer obtained from the background
 * accessor to the solid type, and the constructor forwards both arguments.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbSolidBackground")]
public class SolidBackground : Background
{ internal unsafe AcDbSolidBackground * GetImpObj() =>
  (AcDbSolidBackground*)base.GetImpObj(); protected internal SolidBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
                 base(unmanagedPointer, autoDelete) { }
}
}
