/*
 * A concrete subclass of the abstract callback that passes each NeedsToEvaluate call to native
 * code. It sends the stored native pointer, the id's OldIdPtr, the new status and the
 * owned-actions flag.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System.Runtime.InteropServices;

  internal sealed class ImpActionsToEvaluateCallback : ActionsToEvaluateCallback
  {
    public unsafe ImpActionsToEvaluateCallback(AcDbActionsToEvaluateCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    public override unsafe void NeedsToEvaluate(ObjectId objectId, AssocStatus newStatus, [MarshalAs(UnmanagedType.U1)] bool ownedActionsAlso)
    {
      NativeMethods.ActionsToEvaluateNeedsToEvaluate(GetImpObj(), objectId.OldIdPtr, newStatus, ownedActionsAlso);
    }
  }
}
