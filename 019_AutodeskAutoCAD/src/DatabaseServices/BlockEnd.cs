/*
 * Mirrors BlockBegin as a second sealed Entity subtype with no members of its own. It gives the
 * wrapped native object a distinct managed type, and all of its behavior is inherited.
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

/// <summary Managed class for AcDbBlockEnd objects .
/// </summary>
[ Wrapper( "AcDbBlockEnd" ) ]
public sealed class BlockEnd : Entity
{
  #region Constructors

  /// <summary>
  /// This is the only constructor, and it is internal, so outside code cannot build one. The
  /// pointer and autoDelete flag go straight to Entity.
  /// </summary>
  internal BlockEnd(  IntPtr unmanagedObjPtr, bool autoDelete ) : 
      base( unmanagedObjPtr, autoDelete )
  {
  }
  #endregion
}
