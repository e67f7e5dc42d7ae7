/*
 * Wraps a native sky background; the constructor forwards its arguments unchanged, and the
 * accessor reinterprets the background pointer as the sky type.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbSkyBackground")]
public class SkyBackground : Background
{ internal unsafe AcDbSkyBackground * GetImpObj() => (AcDbSkyBackground*)base.GetImpObj(); protected internal SkyBackground(IntPtr unmanagedPointer,
                [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
                base(unmanagedPointer, autoDelete) { }
}
}
