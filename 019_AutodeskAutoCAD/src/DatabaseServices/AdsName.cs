/*
 * Plain pair of 64-bit integer fields with no behavior.
 */
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public struct AdsName
  {
    public long name1;
    public long name2;
  }
}
