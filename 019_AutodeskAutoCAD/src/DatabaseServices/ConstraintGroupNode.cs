/*
 * Managed wrappers for the nodes of a native constraint group: geometric constraints, constrained
 * geometry, and circle and ellipse geometry below the curve level. No class adds state. Each
 * passes the native pointer and auto-delete flag up its chain and hides GetImpObj with a version
 * that casts the inherited pointer to its own native class.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // The bases of the constraint wrappers: a node of a constraint group, the constraints and the
    // constrained geometry.

    [Wrapper("AcConstraintGroupNode")]
    public abstract class ConstraintGroupNode : RXObject
    {
        /// <summary>
        /// Casts without a check, so the wrapper must have been made for a native object of this
        /// class. Through a base-typed reference the base version runs, since this method hides
        /// rather than overrides.
        /// </summary>
        internal new unsafe AcConstraintGroupNode* GetImpObj()
        {
            return (AcConstraintGroupNode*)base.GetImpObj();
        }

        protected internal ConstraintGroupNode(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcGeomConstraint")]
    public abstract class GeometricalConstraint : ConstraintGroupNode
    {
        internal new unsafe AcGeomConstraint* GetImpObj()
        {
            return (AcGeomConstraint*)base.GetImpObj();
        }

        protected internal GeometricalConstraint(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcConstrainedGeometry")]
    public abstract class ConstrainedGeometry : ConstraintGroupNode
    {
        internal new unsafe AcConstrainedGeometry* GetImpObj()
        {
            return (AcConstrainedGeometry*)base.GetImpObj();
        }

        protected internal ConstrainedGeometry(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>
    /// Like the other leaf classes, its pointer passes unchanged through each GetImpObj up to
    /// ConstraintGroupNode; only the static pointer type differs.
    /// </summary>
    [Wrapper("AcConstrainedCircle")]
    public class ConstrainedCircle : ConstrainedCurve
    {
        internal new unsafe AcConstrainedCircle* GetImpObj()
        {
            return (AcConstrainedCircle*)base.GetImpObj();
        }

        protected internal ConstrainedCircle(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcConstrainedEllipse")]
    public class ConstrainedEllipse : ConstrainedCurve
    {
        internal new unsafe AcConstrainedEllipse* GetImpObj()
        {
            return (AcConstrainedEllipse*)base.GetImpObj();
        }

        protected internal ConstrainedEllipse(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
