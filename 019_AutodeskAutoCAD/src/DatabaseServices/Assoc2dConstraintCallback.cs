/*
 * Holds a raw pointer to a native 2D constraint callback and frees it through the dispose pattern.
 * The public Dispose calls Dispose(true), which runs DestroyUnmanaged, and then suppresses
 * finalization. A false argument runs FinalizeUnmanaged instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Provides a mechanism to post-process 2D Assoc constraints during evaluation.
/// </summary>
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<Assoc2dConstraintCallback>))]
[Wrapper("AcDbAssoc2dConstraintCallback")]
public partial class Assoc2dConstraintCallback : IDisposable
{
    /// <summary>
    /// Native object pointer that GetImpObj returns as is, with no check.
    /// </summary>
    private unsafe AcDbAssoc2dConstraintCallback* mImpObj;

    private bool m_bAutoDelete;

    private bool mbImpObjIsRCW;

    internal unsafe AcDbAssoc2dConstraintCallback* GetImpObj()
    {
        return mImpObj;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyUnmanaged();
        }
        else
        {
            FinalizeUnmanaged();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // Once the native side has been destroyed here, the runtime no longer finalizes this
        // object.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
