/*
 * Managed wrapper for a native explicit geometrical constraint. It only adds a GetImpObj that
 * recasts the base class's native pointer to the explicit-constraint type, and a constructor that
 * passes the pointer and auto-delete flag to the base.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<ExplicitConstraint>))]
    [Wrapper("AcExplicitConstraint")]
    public class ExplicitConstraint : GeometricalConstraint
    {
        unsafe new internal AcExplicitConstraint* GetImpObj()
        {
            return (AcExplicitConstraint*)base.GetImpObj();
        }

        protected internal ExplicitConstraint(IntPtr unmanagedObjPtr, bool autoDelete) 
            : base(unmanagedObjPtr, autoDelete) 
        { 
        }
    }
}
