/*
 * Declares a sealed Entity subtype with no members of its own. Each instance only wraps a native
 * pointer passed to the Entity base, so all of its behavior is inherited from Entity.
 */
namespace Autodesk.AutoCAD.DatabaseServices;

using System;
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

/// <summary Managed class for AcDbBlockBegin objects /// </summary>
[ Wrapper( "AcDbBlockBegin" ) ]
public sealed class BlockBegin : Entity
{
  #region Constructors

  /// <summary>
  /// This constructor is internal, so only code in this assembly can create the wrapper. It hands
  /// the pointer and the autoDelete flag unchanged to Entity.
  /// </summary>
  internal BlockBegin(  IntPtr unmanagedObjPtr, bool autoDelete ) : 
      base( unmanagedObjPtr, autoDelete )
  {
  }
  #endregion
}
