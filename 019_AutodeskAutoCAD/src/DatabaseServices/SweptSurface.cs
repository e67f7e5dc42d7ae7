/*
 * Wraps a native swept surface, giving access to the swept entity, the path entity, their profiles
 * and the sweep options. The four pointer getters share one pattern: a zero pointer returns null,
 * and otherwise RXObject.Create wraps it, with autoDelete false for the two entities and true for
 * the two profiles. SweepOptions reads into a newly created options object and writes from the
 * caller's, throwing through Interop.ThrowExceptionForErrorStatus on a nonzero status.
 * GC.KeepAlive closes every accessor so the wrapper can't be collected while its native pointer is
 * in use.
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

[Wrapper("AcDbSweptSurface")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<SweptSurface>))]
public class SweptSurface : Surface
{

  internal unsafe new AcDbSweptSurface* GetImpObj()
  {
    return (AcDbSweptSurface*) ((RXObject) this).GetImpObj();
  }

  protected internal SweptSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }

  public unsafe Entity SweepEntity
  {
    get
    {
      AcDbEntity* acDbEntity = Module1.aeuo(GetImpObj());
      if ((IntPtr) acDbEntity == IntPtr.Zero)
      {
        GC.KeepAlive((object) this);
        return (Entity) null;
      }
      Entity entity = (Entity) RXObject.Create((IntPtr) acDbEntity, false);
      GC.KeepAlive((object) this);
      return entity;
    }
  }

  public unsafe Entity PathEntity
  {
    get
    {
      // Same null check as SweepEntity, using Module1.aeun for the path.
      AcDbEntity* acDbEntity = Module1.aeun(GetImpObj());
      if ((IntPtr) acDbEntity == IntPtr.Zero)
      {
        GC.KeepAlive((object) this);
        return (Entity) null;
      }
      Entity entity = (Entity) RXObject.Create((IntPtr) acDbEntity, false);
      GC.KeepAlive((object) this);
      return entity;
    }
  }

  public unsafe Profile3d SweepProfile
  {
    get
    {
      AcDb3dProfile* acDb3dProfile = Module1.aeum(GetImpObj());
      if ((IntPtr) acDb3dProfile == IntPtr.Zero)
      {
        GC.KeepAlive((object) this);
        return (Profile3d) null;
      }
      Profile3d profile3d = (Profile3d) RXObject.Create((IntPtr) acDb3dProfile, true);
      GC.KeepAlive((object) this);
      return profile3d;
    }
  }

  public unsafe Profile3d PathProfile
  {
    get
    {
      // The path profile wrapper, like SweepProfile's, is created with autoDelete true.
      AcDb3dProfile* acDb3dProfile = Module1.aeul(GetImpObj());
      if ((IntPtr) acDb3dProfile == IntPtr.Zero)
      {
        GC.KeepAlive((object) this);
        return (Profile3d) null;
      }
      Profile3d profile3d = (Profile3d) RXObject.Create((IntPtr) acDb3dProfile, true);
      GC.KeepAlive((object) this);
      return profile3d;
    }
  }

  public unsafe SweepOptions SweepOptions
  {
    get
    {
      SweepOptions sweepOptions = new SweepOptions();
      AcDbSweepOptions* pSweepOptions = (AcDbSweepOptions*) ((IntPtr) sweepOptions.UnmanagedObject).ToPointer();
      Module1.aeuk(GetImpObj(), pSweepOptions);
      GC.KeepAlive((object) this);
      return sweepOptions;
    }
    set
    {
      // value is read for its UnmanagedObject before the call, so a null value fails here rather
      // than in native code.
      AcDbSweepOptions* pSweepOptions = (AcDbSweepOptions*) ((IntPtr) value.UnmanagedObject).ToPointer();
      int status = (int) Module1.aeuj(GetImpObj(), pSweepOptions);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }
}
}
