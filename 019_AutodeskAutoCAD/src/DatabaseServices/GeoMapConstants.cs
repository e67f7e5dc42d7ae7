/*
 * Lists the selectable geographic map kinds and the map resolution levels as two enums.
 */
using Autodesk.AutoCAD.Runtime;
using System.Runtime;
using System.Runtime.InteropServices.ComTypes;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcGeoMapType")]
  public enum GeomapType
  {
    /// <summary>
    /// NoMap is zero, so a default-initialized map type means no map.
    /// </summary>
    NoMap = 0,
    Aerial = 1,
    Road = 2,
    Hybrid = 3,
    EsriImagery = 4,
    EsriOpenStreetMap = 5,
    EsriStreets = 6,
    EsriLightGray = 7,
    EsriDarkGray = 8
  }

  [Wrapper("AcGeoMapResolution")]
  public enum GeomapResolution
  {
    /// <summary>
    /// Coarse is the only negative level, which leaves Optimal at zero as the default value.
    /// </summary>
    Coarse = -1,
    Optimal = 0,
    Fine = 1,
    Finer = 2
  }
}
