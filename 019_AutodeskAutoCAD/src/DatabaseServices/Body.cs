/*
 * Wraps a native body in a non-sealed Entity subtype. It adds a typed accessor for the base
 * class's native pointer and a constructor that subclasses can reach.
 */
namespace Autodesk.AutoCAD.DatabaseServices;

using System;
using System.ComponentModel;
using System.Drawing;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.ComponentModel;

using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Vector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using Plane = Autodesk.AutoCAD.Geometry.Plane;
using Matrix3d = Autodesk.AutoCAD.Geometry.Matrix3d;
using Extents2d = Autodesk.AutoCAD.Geometry.Extents2d;
using Extents3d = Autodesk.AutoCAD.Geometry.Extents3d;

using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;
using AcColor  = Autodesk.AutoCAD.Colors.Color;
using Autodesk.AutoCAD.Colors;

#pragma warning disable 1591

/// <summary>
/// Makes ComponentModel describe Body through the generic provider instead of default reflection.
/// </summary>
[ TypeDescriptionProvider( typeof( Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Body>))]
[ Wrapper( "AcDbBody" ) ]
/// <summary Managed class for AcDbBody objects /// </summary>
public class Body : Entity
{
#region internal methods
internal unsafe AcDbBody* GetImpObj()
{
  // A C# pointer cast does no type check, so the result is valid only when the wrapped object
  // really is a body.
  return (AcDbBody*)base.GetImpObj();
}

#endregion internal methods
  #region Constructors
  /// <summary>
  /// This constructor is protected internal, so derived types elsewhere can chain to it.
  /// </summary>
  protected internal Body(  IntPtr unmanagedObjPtr, bool autoDelete ) : 
      base( unmanagedObjPtr, autoDelete )
  {
  }
  #endregion
}
