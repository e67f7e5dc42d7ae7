/*
 * Wraps a native interference protocol extension as a runtime object. Its accessor reads the
 * unmanaged pointer itself, then calls GC.KeepAlive so the wrapper stays reachable until that read
 * finishes.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbInterferencePE")]
public class InterferenceProtocolExtension : RXObject
{ internal unsafe AcDbInterferencePE * GetImpObj()
  { IntPtr p = UnmanagedObject; void* ptr = p.ToPointer(); GC.KeepAlive(this); return (AcDbInterferencePE*)ptr; } protected internal InterferenceProtocolExtension(IntPtr unmanagedPointer,
  [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
  base(unmanagedPointer, autoDelete) { }
}
}
