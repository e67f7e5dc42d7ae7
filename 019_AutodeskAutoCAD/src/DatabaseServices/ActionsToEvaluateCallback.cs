/*
 * Wraps a pointer to a native AcDbActionsToEvaluateCallback in a disposable managed base class,
 * keeping that pointer and an auto-delete flag from construction. Subclasses supply
 * NeedsToEvaluate and read the pointer back through GetImpObj. Dispose then hands off to
 * DeleteUnmanagedObject.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  [Wrapper("AcDbActionsToEvaluateCallback")]
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ActionsToEvaluateCallback, acdbmgd]], acdbmgd")]
  public abstract partial class ActionsToEvaluateCallback : IDisposable
  {
    private unsafe AcDbActionsToEvaluateCallback* m_pImpObj;
    private bool m_bAutoDelete;

    public abstract void NeedsToEvaluate(ObjectId objectId, AssocStatus newStatus, [MarshalAs(UnmanagedType.U1)] bool ownedActionsAlso);

    internal unsafe AcDbActionsToEvaluateCallback* GetImpObj()
    {
      return this.m_pImpObj;
    }

    protected internal unsafe ActionsToEvaluateCallback(AcDbActionsToEvaluateCallback* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      this.m_pImpObj = unmanagedObjPtr;
      this.m_bAutoDelete = autoDelete;
    }

    /// <summary>
    /// Only a true argument triggers DeleteUnmanagedObject; a call with false does nothing.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        this.DeleteUnmanagedObject();
      }
    }

    public unsafe void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      // Keeps this object reachable until disposal has finished, so the collector cannot reclaim
      // it while its native pointer is still in use.
      GC.KeepAlive(this);
    }
  }
}
