/*
 * Wraps a native PDF underlay definition, adding no members beyond a constructor that passes the
 * pointer and autoDelete flag to the base.
 */
using System.Drawing; using System.Windows;
using System; using System.Runtime.InteropServices; using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices {
[Wrapper("AcDbPdfDefinition")]
public class PdfDefinition : UnderlayDefinition
{ protected internal PdfDefinition(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
  base(unmanagedObjPtr, autoDelete) { }
}
}
