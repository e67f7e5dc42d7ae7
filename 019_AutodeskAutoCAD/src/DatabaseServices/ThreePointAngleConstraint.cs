/*
 * Managed wrapper for a native three-point angular constraint. It only adds a GetImpObj that
 * recasts the inherited native pointer to its own type, and a constructor that hands the pointer
 * and auto-delete flag to AngularConstraint.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<ThreePointAngleConstraint>))]
    [Wrapper("Ac3PointAngleConstraint")]
    public class ThreePointAngleConstraint : AngularConstraint
    {
        unsafe new internal Ac3PointAngleConstraint* GetImpObj()
        {
            return (Ac3PointAngleConstraint*)base.GetImpObj();
        }

        protected internal ThreePointAngleConstraint(IntPtr unmanagedObjPtr, bool autoDelete) 
            : base(unmanagedObjPtr, autoDelete) 
        { 
        }
    }
}
