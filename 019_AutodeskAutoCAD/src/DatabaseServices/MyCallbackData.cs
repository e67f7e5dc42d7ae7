/*
 * Pairs an MTextFragmentCallback delegate with an arbitrary user object so both travel together.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  internal struct MyCallbackData
  {
    public MTextFragmentCallback @delegate;
    public object userData;
  }
}
