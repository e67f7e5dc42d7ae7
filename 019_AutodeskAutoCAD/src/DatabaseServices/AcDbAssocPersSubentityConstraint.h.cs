/*
 * Declares thin managed wrappers over native constrained-geometry and constraint objects, one
 * class per native type, each tied to that type by name through its Wrapper attribute. Each
 * wrapper is built from a raw pointer and an autoDelete flag, which it forwards unchanged to its
 * base constructor, so the native object is held further up the inheritance chain. Each class
 * hides its base's GetImpObj with a version that first calls the base version and then
 * reinterprets the returned pointer as its own native type, so a call passes up the whole chain
 * before the final cast. Only the horizontal and vertical wrappers have public constructors, and
 * both pass a zero pointer. A sealed internal callback class at the end wraps a typed native
 * callback pointer in the same forwarding way.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System;
using Exception = System.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The Wrapper attribute names the native type this class stands for. The
    /// TypeDescriptionProvider attribute below sends TypeDescriptor queries for ConstrainedArc
    /// through the generic provider, closed over this same class. Every wrapper in the file repeats
    /// this pair with its own types.
    /// </summary>
    [Wrapper("AcConstrainedArc")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedArc>))]
    public unsafe class ConstrainedArc : ConstrainedCircle
    {
        /// <summary>
        /// new hides the base member instead of overriding it, so the version that runs depends on
        /// the static type of the reference. Calling through a ConstrainedCircle variable returns
        /// the circle pointer type, not this one.
        /// </summary>
        internal new AcConstrainedArc* GetImpObj()
        {
            // A C# pointer cast does no runtime check, so the result is only valid if the wrapped
            // native object really is of this type. That depends on the pointer passed to the
            // constructor. The address is not changed, and a null pointer from the base stays
            // null.
            return (AcConstrainedArc*)base.GetImpObj();
        }
        
        /// <summary>
        /// protected internal limits creation to this assembly and to subclasses. The autoDelete
        /// flag is not read here, only passed to ConstrainedCircle.
        /// </summary>
        protected internal ConstrainedArc(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Sits under ConstrainedEllipse, so the pointer returned by its GetImpObj is first cast by the
    /// ellipse wrapper and then narrowed again here.
    /// </summary>
    [Wrapper("AcConstrainedBoundedEllipse")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConstrainedBoundedEllipse>))]
    public unsafe class ConstrainedBoundedEllipse : ConstrainedEllipse
    {
        internal new AcConstrainedBoundedEllipse* GetImpObj()
        {
            return (AcConstrainedBoundedEllipse*)base.GetImpObj();
        }
        
        protected internal ConstrainedBoundedEllipse(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Base of G2SmoothConstraint further down, whose GetImpObj calls go through this class's cast
    /// on the way to GeometricalConstraint.
    /// </summary>
    [Wrapper("AcCompositeConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<CompositeConstraint>))]
    public unsafe class CompositeConstraint : GeometricalConstraint
    {
        internal new AcCompositeConstraint* GetImpObj()
        {
            return (AcCompositeConstraint*)base.GetImpObj();
        }
        
        protected internal CompositeConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcPerpendicularConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PerpendicularConstraint>))]
    public unsafe class PerpendicularConstraint : GeometricalConstraint
    {
        /// <summary>
        /// Traced for this class: GetImpObj calls GeometricalConstraint's version, which returns
        /// that class's pointer type, and this line reads the same address as
        /// AcPerpendicularConstraint*.
        /// </summary>
        internal new AcPerpendicularConstraint* GetImpObj()
        {
            return (AcPerpendicularConstraint*)base.GetImpObj();
        }
        
        /// <summary>
        /// Like every wrapper here except the horizontal and vertical ones, there is no public
        /// constructor, so outside code cannot create one directly.
        /// </summary>
        protected internal PerpendicularConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcNormalConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<NormalConstraint>))]
    public unsafe class NormalConstraint : GeometricalConstraint
    {
        internal new AcNormalConstraint* GetImpObj()
        {
            return (AcNormalConstraint*)base.GetImpObj();
        }
        
        protected internal NormalConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcPointCurveConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PointCurveConstraint>))]
    public unsafe class PointCurveConstraint : GeometricalConstraint
    {
        internal new AcPointCurveConstraint* GetImpObj()
        {
            return (AcPointCurveConstraint*)base.GetImpObj();
        }
        
        protected internal PointCurveConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcColinearConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ColinearConstraint>))]
    public unsafe class ColinearConstraint : GeometricalConstraint
    {
        internal new AcColinearConstraint* GetImpObj()
        {
            return (AcColinearConstraint*)base.GetImpObj();
        }
        
        protected internal ColinearConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcConcentricConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ConcentricConstraint>))]
    public unsafe class ConcentricConstraint : GeometricalConstraint
    {
        internal new AcConcentricConstraint* GetImpObj()
        {
            return (AcConcentricConstraint*)base.GetImpObj();
        }
        
        protected internal ConcentricConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcPointCoincidenceConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PointCoincidenceConstraint>))]
    public unsafe class PointCoincidenceConstraint : GeometricalConstraint
    {
        internal new AcPointCoincidenceConstraint* GetImpObj()
        {
            return (AcPointCoincidenceConstraint*)base.GetImpObj();
        }
        
        protected internal PointCoincidenceConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Derives from ConcentricConstraint, not GeometricalConstraint, so a CenterPointConstraint is
    /// accepted wherever a ConcentricConstraint is. Its pointer goes through the concentric cast
    /// before this one.
    /// </summary>
    [Wrapper("AcCenterPointConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<CenterPointConstraint>))]
    public unsafe class CenterPointConstraint : ConcentricConstraint
    {
        internal new AcCenterPointConstraint* GetImpObj()
        {
            // This chain has three casts: GeometricalConstraint's, then ConcentricConstraint's,
            // then this one, all on the same address.
            return (AcCenterPointConstraint*)base.GetImpObj();
        }
        
        protected internal CenterPointConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcTangentConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<TangentConstraint>))]
    public unsafe class TangentConstraint : GeometricalConstraint
    {
        internal new AcTangentConstraint* GetImpObj()
        {
            return (AcTangentConstraint*)base.GetImpObj();
        }
        
        protected internal TangentConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcEqualRadiusConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<EqualRadiusConstraint>))]
    public unsafe class EqualRadiusConstraint : GeometricalConstraint
    {
        internal new AcEqualRadiusConstraint* GetImpObj()
        {
            return (AcEqualRadiusConstraint*)base.GetImpObj();
        }
        
        protected internal EqualRadiusConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcEqualDistanceConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<EqualDistanceConstraint>))]
    public unsafe class EqualDistanceConstraint : GeometricalConstraint
    {
        internal new AcEqualDistanceConstraint* GetImpObj()
        {
            return (AcEqualDistanceConstraint*)base.GetImpObj();
        }
        
        protected internal EqualDistanceConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcEqualLengthConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<EqualLengthConstraint>))]
    public unsafe class EqualLengthConstraint : GeometricalConstraint
    {
        internal new AcEqualLengthConstraint* GetImpObj()
        {
            return (AcEqualLengthConstraint*)base.GetImpObj();
        }
        
        protected internal EqualLengthConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Base of HorizontalConstraint and VerticalConstraint. Their GetImpObj results pass through
    /// this class's cast, so a change to the pointer type here affects both.
    /// </summary>
    [Wrapper("AcParallelConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<ParallelConstraint>))]
    public unsafe class ParallelConstraint : GeometricalConstraint
    {
        internal new AcParallelConstraint* GetImpObj()
        {
            return (AcParallelConstraint*)base.GetImpObj();
        }
        
        protected internal ParallelConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// A ParallelConstraint subclass, so it can be used wherever a parallel constraint is expected.
    /// </summary>
    [Wrapper("AcHorizontalConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<HorizontalConstraint>))]
    public unsafe class HorizontalConstraint : ParallelConstraint
    {
        internal new AcHorizontalConstraint* GetImpObj()
        {
            return (AcHorizontalConstraint*)base.GetImpObj();
        }
        
        /// <summary>
        /// Passes IntPtr.Zero with autoDelete set to true, so no native object is supplied here.
        /// Whether one exists after construction depends on what the base chain does with a zero
        /// pointer.
        /// </summary>
        public HorizontalConstraint() : base(IntPtr.Zero, true) { }
        /// <summary>
        /// For wrapping a native object that already exists. The caller chooses the autoDelete
        /// value, unlike the parameterless form, which always passes true.
        /// </summary>
        protected internal HorizontalConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcVerticalConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<VerticalConstraint>))]
    public unsafe class VerticalConstraint : ParallelConstraint
    {
        internal new AcVerticalConstraint* GetImpObj()
        {
            return (AcVerticalConstraint*)base.GetImpObj();
        }
        
        /// <summary>
        /// Matches HorizontalConstraint's public constructor: a zero pointer with autoDelete set to
        /// true.
        /// </summary>
        public VerticalConstraint() : base(IntPtr.Zero, true) { }
        /// <summary>
        /// Same pointer-and-flag form as every other wrapper, forwarded to ParallelConstraint
        /// unchanged.
        /// </summary>
        protected internal VerticalConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcEqualCurvatureConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<EqualCurvatureConstraint>))]
    public unsafe class EqualCurvatureConstraint : GeometricalConstraint
    {
        internal new AcEqualCurvatureConstraint* GetImpObj()
        {
            return (AcEqualCurvatureConstraint*)base.GetImpObj();
        }
        
        protected internal EqualCurvatureConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcSymmetricConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<SymmetricConstraint>))]
    public unsafe class SymmetricConstraint : GeometricalConstraint
    {
        internal new AcSymmetricConstraint* GetImpObj()
        {
            return (AcSymmetricConstraint*)base.GetImpObj();
        }
        
        protected internal SymmetricConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcMidPointConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<MidPointConstraint>))]
    public unsafe class MidPointConstraint : GeometricalConstraint
    {
        internal new AcMidPointConstraint* GetImpObj()
        {
            return (AcMidPointConstraint*)base.GetImpObj();
        }
        
        protected internal MidPointConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcFixedConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<FixedConstraint>))]
    public unsafe class FixedConstraint : GeometricalConstraint
    {
        internal new AcFixedConstraint* GetImpObj()
        {
            return (AcFixedConstraint*)base.GetImpObj();
        }
        
        protected internal FixedConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    [Wrapper("AcEqualHelpParameterConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<EqualHelpParameterConstraint>))]
    public unsafe class EqualHelpParameterConstraint : GeometricalConstraint
    {
        internal new AcEqualHelpParameterConstraint* GetImpObj()
        {
            return (AcEqualHelpParameterConstraint*)base.GetImpObj();
        }
        
        protected internal EqualHelpParameterConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Sits two levels below GeometricalConstraint, by way of CompositeConstraint, so the chain of
    /// casts is G2Smooth, then Composite, then Geometrical.
    /// </summary>
    [Wrapper("AcG2SmoothConstraint")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<G2SmoothConstraint>))]
    public unsafe class G2SmoothConstraint : CompositeConstraint
    {
        internal new AcG2SmoothConstraint* GetImpObj()
        {
            // If CompositeConstraint's GetImpObj changed its return type, this cast would still
            // compile, because pointer casts are unchecked. The native type behind the pointer is
            // what decides correctness.
            return (AcG2SmoothConstraint*)base.GetImpObj();
        }
        
        protected internal G2SmoothConstraint(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }

    /// <summary>
    /// Adds no members, so all behaviour comes from AssocEvaluationCallback. Being sealed and
    /// internal, it can be created only inside this assembly and cannot be subclassed.
    /// </summary>
    internal sealed class ImpAssocEvaluationCallback : AssocEvaluationCallback
    {
        /// <summary>
        /// Unlike the constraint wrappers, this takes a typed AcDbAssocEvaluationCallback* instead
        /// of IntPtr, so any caller must be in an unsafe context. Both arguments go straight to the
        /// base constructor.
        /// </summary>
        public unsafe ImpAssocEvaluationCallback(AcDbAssocEvaluationCallback* unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
    }
}
