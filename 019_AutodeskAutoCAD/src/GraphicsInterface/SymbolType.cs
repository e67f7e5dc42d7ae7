/*
 * Maps the native AcGiSymbolType values to a managed enum whose only member is Grip, with value 0.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  [Wrapper("AcGiSymbolType")]
  public enum SymbolType
  {
    Grip = 0,
  }
}
