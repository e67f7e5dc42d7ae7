namespace Autodesk.AutoCAD.DatabaseServices
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Concrete wrapper for a native callback with no managed override; it adds nothing beyond the
  /// base constructor.
  /// </summary>
  internal sealed class ImpActionsToEvaluateCallback : ActionsToEvaluateCallback
  {
    public unsafe ImpActionsToEvaluateCallback(AcDbActionsToEvaluateCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
