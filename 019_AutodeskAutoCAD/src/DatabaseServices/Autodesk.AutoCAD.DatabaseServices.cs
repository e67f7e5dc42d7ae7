//-----------------------------------------------------------------------------
//----- Autodesk.AutoCAD.DatabaseServices.cs
//-----------------------------------------------------------------------------

namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Geometry;

    /// <summary>
    /// The delegate returns void, so a handler reports anything it finds by writing to the
    /// ObjectSnapInfo result it is passed.
    /// </summary>
    public delegate void AddObjectSnapInfo(
        ObjectSnapContext context,
        ObjectSnapInfo result);

    //---------------------------------------
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbMLeaderStyle::SegmentAngleType")]
    public enum AngleConstraint : int
    {
        /// <summary>
        /// Each value is the angle divided by 15, so Degrees090 is 90 / 15 = 6; the sequence skips
        /// 5, so don't assume every int from 0 to 6 is a member.
        /// </summary>
        DegreesAny = 0,
        Degrees015 = 1,
        Degrees030 = 2,
        Degrees045 = 3,
        Degrees060 = 4,
        Degrees090 = 6,
        DegreesHorz = 12,
    }

    //---------------------------------------
    public enum AnnotativeStates : int
    {
        /// <summary>
        /// True is 0 and False is 1, the reverse of the usual bool-to-int mapping, so never cast a
        /// bool or a 0/1 flag to this type.
        /// </summary>
        True = 0,
        False = 1,
        NotApplicable = 2,
    }

    //---------------------------------------
    public enum AssocConstraintType : int
    {
        /// <summary>
        /// The ten values run from 0 to 9 with no gaps, and zero means no constraint type.
        /// </summary>
        NoneAssocConstraintType = 0,
        DistanceAssocConstraintType = 1,
        HorizontalDistanceAssocConstraintType = 2,
        VerticalDistanceAssocConstraintType = 3,
        Angle0AssocConstraintType = 4,
        Angle1AssocConstraintType = 5,
        Angle2AssocConstraintType = 6,
        Angle3AssocConstraintType = 7,
        RadiusAssocConstraintType = 8,
        DiameterAssocConstraintType = 9,
    }

    //---------------------------------------
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbAssocDraggingState")]
    public enum AssocDraggingState : int
    {
        /// <summary>
        /// Zero is the state when no drag is under way, and 1 to 3 follow the order of samples
        /// within one drag.
        /// </summary>
        NotDraggingAssocDraggingState = 0,
        FirstSampleAssocDraggingState = 1,
        IntermediateSampleAssocDraggingState = 2,
        LastSampleAssocDraggingState = 3,
    }

    //---------------------------------------
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbAssocEvaluationMode")]
    public enum AssocEvaluationMode : int
    {
        ModifyObjectsAssocEvaluationMode = 0,
        ModifyActionAssocEvaluationMode = 1,
    }

    //---------------------------------------
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbAssocEvaluationPriority")]
    public enum AssocEvaluationPriority : int
    {
        /// <summary>
        /// Only three points on a signed scale are named: a negative value, zero and a positive
        /// value, at ±1000.
        /// </summary>
        CannotBeEvaluatedAssocEvaluationPriority = -1000,
        CannotDermineAssocEvaluationPriority = 0,
        CanBeEvaluatedAssocEvaluationPriority = 1000,
    }

    //---------------------------------------
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbAssocStatus")]
    public enum AssocStatus : int
    {
        /// <summary>
        /// Zero means up to date; values 1 to 6 name the other states, and these are separate
        /// values, not bit flags.
        /// </summary>
        IsUpToDateAssocStatus = 0,
        ChangedDirectlyAssocStatus = 1,
        ChangedTransitivelyAssocStatus = 2,
        ChangedNoDifferenceAssocStatus = 3,
        FailedToEvaluateAssocStatus = 4,
        ErasedAssocStatus = 5,
        SuppressedAssocStatus = 6,
    }
}
