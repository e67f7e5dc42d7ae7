/*
 * Wraps the native associative manager. Instance access casts the base's unmanaged pointer, while
 * two static members call native functions directly: one wraps the global multi evaluation
 * callback and the other initializes the manager.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Provides access to the associative dependency graph.
/// </summary>
[Wrapper("AcDbAssocManager")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocManager>))]
public class AssocManager : DBObject
{
    internal unsafe AcDbAssocManager* GetImpObj()
    {
        return (AcDbAssocManager*)(void*)base.UnmanagedObject;
    }

    protected internal AssocManager(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Returns the persistent global multi evaluation callback object.
    /// </summary>
    public static unsafe AssocEvaluationCallback GlobalEvaluationMultiCallback()
    {
        // A new wrapper is built on each call. With autoDelete false, disposing it leaves the
        // persistent native callback in place.
        return new ImpAssocEvaluationCallback((AcDbAssocEvaluationCallback*)NativeMethods.AssocManagerGlobalEvaluationMultiCallback(), autoDelete: false);
    }

    public static void Initialize()
    {
        int AutoCADErrorCode = NativeMethods.AssocManagerInitialize();
        // A nonzero native status becomes a managed exception, and zero returns normally.
        if (AutoCADErrorCode != 0)
        {
            Interop.ThrowExceptionForErrorStatus(AutoCADErrorCode);
        }
    }
}
