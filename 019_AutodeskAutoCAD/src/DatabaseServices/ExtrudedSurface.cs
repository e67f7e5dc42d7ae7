/*
 * Exposes a native extruded-surface object to managed callers. Each property fetches the object's
 * native pointer through GetImpObj, calls a Module1 routine on it, and turns the result into a
 * managed value, a wrapper or an exception. Pointer results that come back zero become null. Other
 * pointers are wrapped by RXObject.Create, with autoDelete false for entities and true for
 * profiles. Setters treat a nonzero status as failure and throw through
 * Interop.ThrowExceptionForErrorStatus. Every member ends with GC.KeepAlive so this wrapper stays
 * reachable until the native call has returned.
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

[Wrapper("AcDbExtrudedSurface")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ExtrudedSurface>))]
public class ExtrudedSurface : Surface
{

  /// <summary>
  /// Casts the base class's native pointer to the extruded-surface type; the cast assumes the
  /// wrapped native object really is one.
  /// </summary>
  internal unsafe new AcDbExtrudedSurface* GetImpObj()
  {
    return (AcDbExtrudedSurface*) ((RXObject) this).GetImpObj();
  }

  protected internal ExtrudedSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }

  public unsafe Entity SweepEntity
  {
    get
    {
      AcDbEntity* acDbEntity = Module1.acnx(GetImpObj());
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
      AcDb3dProfile* acDb3dProfile = Module1.acnw(GetImpObj());
      if ((IntPtr) acDb3dProfile == IntPtr.Zero)
      {
        GC.KeepAlive((object) this);
        return (Profile3d) null;
      }
      // Unlike SweepEntity, the profile wrapper is created with autoDelete true.
      Profile3d profile3d = (Profile3d) RXObject.Create((IntPtr) acDb3dProfile, true);
      GC.KeepAlive((object) this);
      return profile3d;
    }
  }

  [UnitType(UnitType.Distance)]
  public unsafe double Height
  {
    [Category("Geometry")]
    get
    {
      double num = Module1.acnt(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.acns(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe SweepOptions SweepOptions
  {
    get
    {
      SweepOptions sweepOptions = new SweepOptions();
      AcDbSweepOptions* pSweepOptions = (AcDbSweepOptions*) ((IntPtr) sweepOptions.UnmanagedObject).ToPointer();
      Module1.acnr(GetImpObj(), pSweepOptions);
      GC.KeepAlive((object) this);
      return sweepOptions;
    }
    set
    {
      AcDbSweepOptions* pSweepOptions = (AcDbSweepOptions*) ((IntPtr) value.UnmanagedObject).ToPointer();
      int status = (int) Module1.acnq(GetImpObj(), pSweepOptions);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }
}
}
