/*
 * Describes an ellipsoid by identifier, description, polar radius and eccentricity, all open
 * fields.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbGeoEllipsoid")]
  public struct GeoEllipsoid
  {
    // Public data members
    public string  Id;
    public string  Desc;
    public double  PolarRadius;
    public double  Eccentricity;
  }
}
