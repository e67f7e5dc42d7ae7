using System;
using System.Diagnostics.CodeAnalysis;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.Versioning;
using Autodesk.AutoCAD.Geometry;
using acgi = Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;
using Microsoft.Win32;


namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// MText Text Fragment class
  /// </summary>
  [Wrapper("AcDbMTextFragment")]
  public sealed class MTextFragment : DisposableWrapper
  {
    /// <summary>
    /// This is empty because the fragment points into a buffer it does not own, so disposal must
    /// not free it.
    /// </summary>
    protected sealed override void DeleteUnmanagedObject()
    {
    }

    internal unsafe AcDbMTextFragment* GetImpObj()
    {
      void* pImp = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (AcDbMTextFragment*)pImp;
    }

    // Internal constructor
    internal MTextFragment(System.IntPtr buffer) : base(buffer, false)
    {
    }

    /// <summary>
    /// Point3d value representing coordinates of first text fragment
    /// character
    /// </summary>
    /// <value name="Value">Point3d value representing coordinates of first
    /// text fragment character</value>
    unsafe public Point3d Location
    {
      get
      {
        // The point is read straight from the start of the native fragment, so the location must
        // be its first member; the value is copied into a managed Point3d.
        Point3d retValue = new Point3d((AcGePoint3d*)GetImpObj());
        GC.KeepAlive(this);
        return retValue;
      }
    }

    /// <summary>The fragment's text, without formatting; it follows the location in the native fragment.</summary>
    unsafe public string Text
    {
      get
      {
        string retValue = new string(*(char**)((byte*)GetImpObj() + sizeof(Point3d)));
        GC.KeepAlive(this);
        return retValue;
      }
    }
  }
}
