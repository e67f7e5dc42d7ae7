/*
 * Exposes rendering settings of a native material object as properties: color bleed, indirect
 * bump, reflectance and transmittance scales, two-sided and anonymous flags, luminance and its
 * mode, a normal map, and global illumination and final gather modes. Each accessor gets the
 * native pointer from GetImpObj, makes one Module1 call, and converts between managed and native
 * types. Enums are cast by number and booleans are mapped through 0 and 1. Most setters check the
 * returned status and throw through Interop.ThrowExceptionForErrorStatus when it is nonzero.
 * GC.KeepAlive at the end of each accessor keeps this wrapper reachable until the native call
 * returns.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

#pragma warning disable CS1591

[Wrapper("AcDbMaterial")]
public partial class Material : DBObject
{

  internal unsafe new AcDbMaterial* GetImpObj()
  {
    return (AcDbMaterial*) ((RXObject) this).GetImpObj();
  }

  protected internal Material(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }

  public unsafe double ColorBleedScale
  {
    get
    {
      double num = Module1.adhq(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      // A status of 0 means success. Any other value is turned into an exception before
      // GC.KeepAlive, which is then skipped.
      int status = (int) Module1.adhp(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double IndirectBumpScale
  {
    get
    {
      double num = Module1.adho(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adhn(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double ReflectanceScale
  {
    get
    {
      double num = Module1.adhm(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adhl(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double TransmittanceScale
  {
    get
    {
      double num = Module1.adhk(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adhj(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe bool TwoSided
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      // The native boolean becomes 1 or 0 and is then compared as a byte, so a native true returns
      // true; MarshalAs U1 marshals the value as a single byte.
      int num = !Module1.adhi(GetImpObj()) ? 0 : 1;
      GC.KeepAlive((object) this);
      return (byte) num != (byte) 0;
    }
    [param: MarshalAs(UnmanagedType.U1)] set
    {
      int status = (int) Module1.adhh(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe Autodesk.AutoCAD.GraphicsInterface.LuminanceMode LuminanceMode
  {
    get
    {
      // The native enum is cast to the GraphicsInterface enum by numeric value, so both enums must
      // give their members the same numbers; the setter casts back the same way.
      AcGiMaterialTraits.LuminanceMode mode = Module1.adhg(GetImpObj());
      GC.KeepAlive((object) this);
      return (Autodesk.AutoCAD.GraphicsInterface.LuminanceMode) mode;
    }
    set
    {
      int status = (int) Module1.adhf(GetImpObj(), (AcGiMaterialTraits.LuminanceMode) value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double Luminance
  {
    get
    {
      double num = Module1.adhe(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adhd(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  /// <summary>
  /// Write-only: there is no getter, so the map can't be read back through this property.
  /// </summary>
  public unsafe Autodesk.AutoCAD.GraphicsInterface.MaterialNormalMapComponent NormalMap
  {
    set
    {
      // The component's strength, method and map are unpacked, and MaterialMap.GetImpRef turns the
      // map into its native pointer. All three are passed to Module1.adhb in the order map,
      // method, strength.
      AcDbMaterial* impObj = GetImpObj();
      double strength = value.Strength;
      Autodesk.AutoCAD.GraphicsInterface.NormalMapMethod method = value.Method;
      AcGiMaterialMap* imdRef = Autodesk.AutoCAD.GraphicsInterface.MaterialMap.GetImpRef(value.Map);
      int method1 = (int) Module1.adhb(impObj, imdRef, (AcGiMaterialTraits.NormalMapMethod) method, strength);
      if (method1 != 0)
      {
        Interop.ThrowExceptionForErrorStatus(method1);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe bool Anonymous
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      int num = !Module1.adha(GetImpObj()) ? 0 : 1;
      GC.KeepAlive((object) this);
      return (byte) num != (byte) 0;
    }
    [param: MarshalAs(UnmanagedType.U1)] set
    {
      int status = (int) Module1.adgz(GetImpObj(), value);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe Autodesk.AutoCAD.GraphicsInterface.GlobalIlluminationMode GlobalIllumination
  {
    get
    {
      AcGiMaterialTraits.GlobalIlluminationMode mode = Module1.adgy(GetImpObj());
      GC.KeepAlive((object) this);
      return (Autodesk.AutoCAD.GraphicsInterface.GlobalIlluminationMode) mode;
    }
    set
    {
      // This setter and FinalGather's read no status from the native call, so neither raises a
      // status exception.
      Module1.adgx(GetImpObj(), (AcGiMaterialTraits.GlobalIlluminationMode) value);
      GC.KeepAlive((object) this);
    }
  }

  public unsafe Autodesk.AutoCAD.GraphicsInterface.FinalGatherMode FinalGather
  {
    get
    {
      AcGiMaterialTraits.FinalGatherMode mode = Module1.adgw(GetImpObj());
      GC.KeepAlive((object) this);
      return (Autodesk.AutoCAD.GraphicsInterface.FinalGatherMode) mode;
    }
    set
    {
      Module1.adgv(GetImpObj(), (AcGiMaterialTraits.FinalGatherMode) value);
      GC.KeepAlive((object) this);
    }
  }
}
}
