/*
 * Gives names to the native visibility values, with Invisible as 1.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDb::Visibility")]
  public enum Visibility : int
  {
    /// <summary>
    /// Visible is 0, so an unset value reads as Visible.
    /// </summary>
    Invisible = 1,
    Visible = 0
  }
}
