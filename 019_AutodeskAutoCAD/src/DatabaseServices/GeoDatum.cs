/*
 * Holds a datum's identifier and description as two public strings.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbGeoDatum")]
  public struct GeoDatum
  {
    public string Id;
    public string Desc;
  }
}
