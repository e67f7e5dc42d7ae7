using System;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A PlaneSurface represents a planar surface.
    /// <para>Corresponding C++ library: AcDbMgd.dll</para>
    /// </summary>
    /// <remarks>
    /// 	1.This class represents a planar surface in 3-dimensional space. This 3-dimensional space contains Objects in mixed spaces. 
    ///       The basic element that is common across mixed spaces is the plane.
	///
    ///     2.A PlaneSurface may be an infinite plane or it may be trimmed by one or more boundaries. 
    ///       If it is trimmed, it has an outer boundary loop. If additional boundary loops are added using addTrimBoundaries()
    ///       or reset using setExternalBoundry(), they are treated as "holes" in the surface. The trim boundaries should be
    ///       a co-planar planar 3D curve or a path curve that is also planar. All such boundaries must exist in the same plane.
    ///
    ///     3.The OCS (Object Coordinate System) of a PlaneSurface is defined by an origin Point3d and a normal Vector3d. 
    ///       The Z axis of the OCS of a PlaneSurface is always aligned with its normal and is therefore the direction 
    ///       in which the PlaneSurface is extruded. Since a PlaneSurface has no use for a non-0 elevation, 
    ///       this value should always be 0.0. The OCS normal of a planar surface is defined based on the following algorithm:
    ///       <div style="clear: both;">
    ///         <div style="float: left; font-family: monospace; white-space: pre; border: solid thin black; padding: 1ex; margin-right: 1em;">
    ///           if(normal ⨯ (0, 0, 1) == 0)
    ///             ocsx = normal ⨯ (0, 1, 0);
    ///           else
    ///             ocsx = normal ⨯ (0, 0, 1);
    ///           ocsy = normal ⨯ ocsx;
    ///       </div>
    ///     </div>
    ///     The PlaneSurface class inherits from the Surface class which represents compound objects consisting of 
    ///     wires and regions.
    /// </remarks>

	[Wrapper("AcDbPlaneSurface")]
    public class PlaneSurface : Surface
    {
        /// <summary>
        /// The native object is owned by the Surface base, so the pointer from base.GetImpObj() is
        /// only cast here, never copied or freed. The cast holds because the Wrapper attribute
        /// binds this class to AcDbPlaneSurface. The pointer is valid only while this wrapper stays
        /// reachable, and no ownership passes to the caller.
        /// </summary>
        internal unsafe AcDbPlaneSurface* GetImpObj() =>
            (AcDbPlaneSurface*)base.GetImpObj();

        /// <summary>
        /// Constructor of a PlaneSurface.
        /// </summary>
        protected internal PlaneSurface(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

    }
}
