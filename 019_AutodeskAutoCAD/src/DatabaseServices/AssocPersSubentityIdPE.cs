/*
 * Thin managed wrapper for a native protocol extension of persistent subentity IDs. It exposes its
 * native pointer only through the cast in GetImpObj.
 */
using System.ComponentModel;

using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// The protocol extension for an associative persistent
/// geometry element.
/// </summary>
[Wrapper("AcDbAssocPersSubentIdPE")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocPersSubentityIdPE>))]
public class AssocPersSubentityIdPE : RXObject
{
    private bool mbImpObjIsRCW;

    internal unsafe AcDbAssocPersSubentIdPE* GetImpObj()
    {
        return (AcDbAssocPersSubentIdPE*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// The pointer and the autoDelete flag go to RXObject unchanged.
    /// </summary>
    protected internal AssocPersSubentityIdPE(System.IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
