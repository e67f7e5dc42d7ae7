/*
 * SymbolUtilityServices holds no state; only its parameterless constructor exists.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using Autodesk.AutoCAD.Runtime;

  [Wrapper("AcDbSymUtilServices")]
  public sealed class SymbolUtilityServices
  {
    public SymbolUtilityServices()
    { }
  }
}
