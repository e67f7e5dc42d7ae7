/*
 * Names the two directions an update runs: source to data, or back.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDb::UpdateDirection")]
  public enum UpdateDirection : int
  {
    /// <summary>
    /// No member is 0, so default(UpdateDirection) matches neither name.
    /// </summary>
    SourceToData = 1,
    DataToSource = 2
  }
}
