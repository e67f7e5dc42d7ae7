/*
 * Wraps a native revolved surface, exposing the revolved entity and profile, the revolve and start
 * angles, and the revolve options. Pointer getters return null when the native call gives back
 * zero. Otherwise they wrap the pointer with RXObject.Create, with autoDelete false for the entity
 * and true for the profile. RevolveAngle and RevolveOptions can be set, and a nonzero status is
 * thrown through Interop.ThrowExceptionForErrorStatus; StartAngle is read-only. Each accessor ends
 * with GC.KeepAlive so the wrapper stays reachable during the native call.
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

[Wrapper("AcDbRevolvedSurface")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<RevolvedSurface>))]
public class RevolvedSurface : Surface
{

  /// <summary>
  /// Reinterprets the base pointer as the revolved-surface type.
  /// </summary>
  internal unsafe new AcDbRevolvedSurface* GetImpObj()
  {
    return (AcDbRevolvedSurface*) ((RXObject) this).GetImpObj();
  }

  protected internal RevolvedSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }

  public unsafe Entity RevolveEntity
  {
    get
    {
      // A zero pointer is reported as null instead of being wrapped; GC.KeepAlive still runs on
      // that path.
      AcDbEntity* acDbEntity = Module1.aeid(GetImpObj());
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

  public unsafe Profile3d RevolveProfile
  {
    get
    {
      AcDb3dProfile* acDb3dProfile = Module1.aeic(GetImpObj());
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

  [Category("Geometry")]
  [UnitType(UnitType.AngleNotTransformed)]
  public unsafe double RevolveAngle
  {
    get
    {
      double num = Module1.aehx(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.aehw(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  [Category("Geometry")]
  [UnitType(UnitType.AngleNotTransformed)]
  public unsafe double StartAngle
  {
    get
    {
      double num = Module1.aehv(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
  }

  public unsafe RevolveOptions RevolveOptions
  {
    [Category("Geometry")]
    get
    {
      // A new RevolveOptions is made and its unmanaged pointer is passed to Module1.aehu with the
      // surface. The same object is returned, so each read yields a separate instance.
      RevolveOptions revolveOptions = new RevolveOptions();
      AcDbRevolveOptions* acDbRevolveOptionsPtr = (AcDbRevolveOptions*) ((IntPtr) revolveOptions.UnmanagedObject).ToPointer();
      Module1.aehu(GetImpObj(), acDbRevolveOptionsPtr);
      GC.KeepAlive((object) this);
      return revolveOptions;
    }
    set
    {
      AcDbRevolveOptions* acDbRevolveOptionsPtr = (AcDbRevolveOptions*) ((IntPtr) value.UnmanagedObject).ToPointer();
      int status = (int) Module1.aeht(GetImpObj(), acDbRevolveOptionsPtr);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }
}
}
