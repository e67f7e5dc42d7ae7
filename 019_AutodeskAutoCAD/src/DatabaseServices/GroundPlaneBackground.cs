/*
 * Wraps a native ground-plane background, derived from the background wrapper; its typed accessor
 * narrows the pointer returned by the background accessor to the ground-plane type.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbGroundPlaneBackground")]
public class GroundPlaneBackground : Background
{ internal unsafe AcDbGroundPlaneBackground * GetImpObj() =>
  (AcDbGroundPlaneBackground*)base.GetImpObj(); protected internal GroundPlaneBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
                 base(unmanagedPointer, autoDelete) { }
}
}
