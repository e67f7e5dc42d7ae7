/*
 * Wraps a native background object as a database object; the accessor recasts the database
 * object's pointer to the background type, which the derived background wrappers narrow further.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbBackground")]
public class Background : DBObject
{ internal unsafe AcDbBackground * GetImpObj() => (AcDbBackground*)base.GetImpObj(); protected internal Background(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool
                autoDelete) : base(unmanagedPointer,
  autoDelete) { }
}
}
