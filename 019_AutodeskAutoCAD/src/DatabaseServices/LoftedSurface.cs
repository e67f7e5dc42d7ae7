/*
 * Wraps a native lofted surface, exposing its cross sections, guide curves, path, loft options,
 * surface type and the continuity and magnitude settings at each end. Counts come from
 * Module1.adfe and Module1.adfc, and the array properties use the same calls to size their arrays
 * before filling them index by index. The continuity and magnitude properties share four native
 * getter/setter pairs, with a boolean argument choosing the cross-section (true) or guide-curve
 * (false) variant. Setters throw through Interop.ThrowExceptionForErrorStatus on a nonzero status,
 * and each member ends with GC.KeepAlive so the wrapper outlives the native call.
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

[Wrapper("AcDbLoftedSurface")]
[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<LoftedSurface>))]
public class LoftedSurface : Surface
{

  internal unsafe new AcDbLoftedSurface* GetImpObj()
  {
    return (AcDbLoftedSurface*) ((RXObject) this).GetImpObj();
  }

  protected internal LoftedSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }

  /// <summary>
  /// Wraps the pointer returned for idx in a new LoftProfile, passing true as its second argument;
  /// idx is passed through as is, with no range check or zero-pointer check in this method.
  /// </summary>
  public unsafe LoftProfile GetGuideProfile(int idx)
  {
    LoftProfile loftProfile = new LoftProfile((IntPtr) Module1.adfg(GetImpObj(), idx), true);
    GC.KeepAlive((object) this);
    return loftProfile;
  }

  /// <summary>
  /// Same pattern as GetGuideProfile, using Module1.adff for the cross-section profile at idx.
  /// </summary>
  public unsafe LoftProfile GetCrossSectionProfile(int idx)
  {
    LoftProfile loftProfile = new LoftProfile((IntPtr) Module1.adff(GetImpObj(), idx), true);
    GC.KeepAlive((object) this);
    return loftProfile;
  }

  public unsafe Entity[] CrossSections
  {
    [Category("Geometry")]
    get
    {
      // The count is read once. A count of 0 yields an empty array, because the 0 < num1 guard
      // skips the do-while. With a count of 3 the loop asks Module1.adfd for indices 0, 1 and 2
      // and wraps each with autoDelete false.
      int num1 = Module1.adfe(GetImpObj());
      Entity[] objArray = new Entity[num1];
      int index = 0;
      if (0 < num1)
      {
        do
        {
          Entity entity = (Entity) RXObject.Create((IntPtr) Module1.adfd(GetImpObj(), index), false);
          objArray[index] = entity;
          ++index;
        }
        while (index < num1);
      }
      GC.KeepAlive((object) this);
      return objArray;
    }
  }

  public unsafe Entity[] GuideCurves
  {
    [Category("Geometry")]
    get
    {
      // Mirrors CrossSections, with Module1.adfc for the count and Module1.adfb for each guide
      // curve.
      int num1 = Module1.adfc(GetImpObj());
      Entity[] objArray = new Entity[num1];
      int index = 0;
      if (0 < num1)
      {
        do
        {
          Entity entity = (Entity) RXObject.Create((IntPtr) Module1.adfb(GetImpObj(), index), false);
          objArray[index] = entity;
          ++index;
        }
        while (index < num1);
      }
      GC.KeepAlive((object) this);
      return objArray;
    }
  }

  public unsafe Entity PathEntity
  {
    [Category("Geometry")]
    get
    {
      // The returned pointer goes straight to RXObject.Create with autoDelete false.
      Entity entity = (Entity) RXObject.Create((IntPtr) Module1.adfa(GetImpObj()), false);
      GC.KeepAlive((object) this);
      return entity;
    }
  }

  public unsafe LoftOptions LoftOptions
  {
    [Category("Misc")]
    get
    {
      // A fresh LoftOptions is created and its unmanaged pointer is handed to Module1.adez along
      // with the surface; that same object is returned.
      LoftOptions loftOptions = new LoftOptions();
      AcDbLoftOptions* pLoftOptions = (AcDbLoftOptions*) ((IntPtr) loftOptions.UnmanagedObject).ToPointer();
      Module1.adez(GetImpObj(), pLoftOptions);
      GC.KeepAlive((object) this);
      return loftOptions;
    }
    set
    {
      AcDbLoftOptions* pLoftOptions = (AcDbLoftOptions*) ((IntPtr) value.UnmanagedObject).ToPointer();
      // Reading value.UnmanagedObject means a null value fails before the native call is made.
      int status = (int) Module1.adey(GetImpObj(), pLoftOptions);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe LoftedSurface.LoftSurfaceType SurfaceType
  {
    get
    {
      // The native value is cast by number: 0 is LoftSurface, 1 is BlendSurface and 2 is
      // NetworkSurface, following the enum's declaration order.
      LoftedSurface.LoftSurfaceType loftSurfaceType = (LoftedSurface.LoftSurfaceType) Module1.adex(GetImpObj());
      GC.KeepAlive((object) this);
      return loftSurfaceType;
    }
  }

  public unsafe int NumberOfCrossSections
  {
    [Category("Geometry")]
    get
    {
      // Uses the same call as CrossSections, so it matches that array's length when nothing
      // changes between the two reads.
      int num = Module1.adfe(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
  }

  public unsafe int NumberOfGuideCurves
  {
    [Category("Geometry")]
    get
    {
      int num = Module1.adfc(GetImpObj());
      GC.KeepAlive((object) this);
      return num;
    }
  }

  public unsafe int StartGuideCurveContinuity
  {
    [Category("Geometry")]
    get
    {
      // Module1.adeq and Module1.adep serve both start continuities; false here selects the
      // guide-curve variant, while StartCrossSectionContinuity passes true.
      int num = (int) Module1.adeq(GetImpObj(), false);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adep(GetImpObj(), value, false);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe int StartCrossSectionContinuity
  {
    [Category("Geometry")]
    get
    {
      int num = (int) Module1.adeq(GetImpObj(), true);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adep(GetImpObj(), value, true);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe int EndGuideCurveContinuity
  {
    [Category("Geometry")]
    get
    {
      // End continuities use Module1.adeo and Module1.aden with the same flag convention: false
      // for guide curves, true for cross sections.
      int num = (int) Module1.adeo(GetImpObj(), false);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.aden(GetImpObj(), value, false);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe int EndCrossSectionContinuity
  {
    [Category("Geometry")]
    get
    {
      int num = (int) Module1.adeo(GetImpObj(), true);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.aden(GetImpObj(), value, true);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double StartGuideCurveMagnitude
  {
    [Category("Geometry")]
    get
    {
      // Start magnitudes go through Module1.adem and Module1.adel, and end magnitudes through
      // Module1.adek and Module1.adej, each with false for guide curves and true for cross
      // sections.
      double num = Module1.adem(GetImpObj(), false);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adel(GetImpObj(), value, false);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double StartCrossSectionMagnitude
  {
    [Category("Geometry")]
    get
    {
      double num = Module1.adem(GetImpObj(), true);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adel(GetImpObj(), value, true);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double EndGuideCurveMagnitude
  {
    [Category("Geometry")]
    get
    {
      double num = Module1.adek(GetImpObj(), false);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adej(GetImpObj(), value, false);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  public unsafe double EndCrossSectionMagnitude
  {
    [Category("Geometry")]
    get
    {
      double num = Module1.adek(GetImpObj(), true);
      GC.KeepAlive((object) this);
      return num;
    }
    set
    {
      int status = (int) Module1.adej(GetImpObj(), value, true);
      if (status != 0)
      {
        Interop.ThrowExceptionForErrorStatus(status);
      }
      GC.KeepAlive((object) this);
    }
  }

  /// <summary>
  /// Values start at 0 and follow declaration order, which the numeric cast in SurfaceType relies
  /// on.
  /// </summary>
  [Wrapper("AcDbLoftedSurface::LoftSurfaceType")]
  public enum LoftSurfaceType
  {
    LoftSurface,
    BlendSurface,
    NetworkSurface,
  }
}
}
