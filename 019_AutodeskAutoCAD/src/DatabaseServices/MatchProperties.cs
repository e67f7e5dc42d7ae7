/*
 * Wraps a native match-properties object on the runtime object base; its accessor reads the
 * unmanaged pointer directly and keeps the wrapper reachable until the read completes.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbMatchProperties")]
public class MatchProperties : RXObject
{ internal unsafe AcDbMatchProperties * GetImpObj()
  { IntPtr p = UnmanagedObject; void* ptr = p.ToPointer(); GC.KeepAlive(this); return (AcDbMatchProperties*)ptr; } protected internal MatchProperties(IntPtr unmanagedPointer,
  [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
  base(unmanagedPointer, autoDelete) { }
}
}
