/*
 * Wraps a native wipeout, a RasterImage subclass, and exposes only a read-only HasFrame flag read
 * through Module1.afwr.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using System.Windows;

#pragma warning disable CS1591

[Wrapper("AcDbWipeout")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Wipeout>))]
public class Wipeout : RasterImage
{

  internal unsafe new AcDbWipeout* GetImpObj()
  {
    return (AcDbWipeout*) ((RXObject) this).GetImpObj();
  }

  protected internal Wipeout(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
  {
  }

  public unsafe bool HasFrame
  {
    [Category("Misc")]
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      // The native boolean is mapped to 1 or 0 and compared as a byte, so a native true returns
      // true; GC.KeepAlive keeps the wrapper alive across the call.
      int num = !Module1.afwr(GetImpObj()) ? 0 : 1;
      GC.KeepAlive((object) this);
      return (byte) num != (byte) 0;
    }
  }
}
}
