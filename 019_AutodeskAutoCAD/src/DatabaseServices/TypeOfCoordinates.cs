using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// The type of coordinates used in a Spatial Reference System WKT.
  /// </summary>
  [Wrapper("AcDbGeoData::TypeOfCoordinates")]
  public enum TypeOfCoordinates : int
  {
    /// <summary>
    /// The type of coordinates is unknown.
    /// </summary>
    CoordinateTypeUnknown = 0,
    /// <summary>
    /// The coordinate system is a local coordinate system.
    /// </summary>
    CoordinateTypeLocal = 1,
    /// <summary>
    /// The coordinate system is a grid coordinate system.
    /// </summary>
    CoordinateTypeGrid = 2,
    /// <summary>
    /// The coordinate system is a geographic coordinate system.
    /// </summary>
    CoordinateTypeGeographic = 3
  }
}
