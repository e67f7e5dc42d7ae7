/*
 * Typed managed wrapper for the native view representation block reference. It adds nothing to
 * BlockReference beyond a GetImpObj that casts the base pointer, and a constructor that passes the
 * pointer and autoDelete flag straight to the base class.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.AutoCAD.ComponentModel;
    using System;

    [Wrapper("AcDbViewRepBlockReference")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ViewRepBlockReference>))]
    public class ViewRepBlockReference : BlockReference
    {
        internal new unsafe AcDbViewRepBlockReference* GetImpObj() => (AcDbViewRepBlockReference*)base.GetImpObj();

        protected internal ViewRepBlockReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
