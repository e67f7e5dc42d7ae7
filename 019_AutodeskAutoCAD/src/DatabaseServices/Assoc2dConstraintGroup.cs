/*
 * Exposes a native 2D constraint group to managed code: setting its work plane, reading its
 * degrees of freedom and solver status, querying the status of single geometries or constraints,
 * deleting constraints, fetching group nodes and reacting to mirrored geometry. Each instance
 * member fetches the native pointer with GetImpObj and forwards it, with any unwrapped arguments,
 * to A2dConstraintAccessShims. It then calls GC.KeepAlive(this) so the wrapper stays reachable
 * while that pointer is in use. Calls that return a result code pass a nonzero code to
 * Interop.ThrowExceptionForErrorStatus, while status queries cast the native enumeration straight
 * to SolutionStatusType.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbAssoc2dConstraintGroup")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Assoc2dConstraintGroup>))]
    public class Assoc2dConstraintGroup : AssocAction
    {
        /// <summary>
        /// Values run from 0 to 6 in declaration order. The status methods cast native values by
        /// number, so this order must match the native SolutionStatus enumeration.
        /// </summary>
        public enum SolutionStatusType
        {
            WellDefined,
            UnderConstrained,
            OverConstrained,
            Inconsistent,
            NotEvaluated,
            NotAvailable,
            RejectedByClient
        }

        internal unsafe AcDbAssoc2dConstraintGroup* GetImpObj()
        {
            return (AcDbAssoc2dConstraintGroup*)((RXObject)this).GetImpObj();
        }

        protected internal Assoc2dConstraintGroup(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// This property is write-only. A null Plane, or one whose native object pointer is null,
        /// is rejected with ArgumentNullException before the shim is called.
        /// </summary>
        public unsafe Plane WorkPlane
        {
            set
            {
                AcDbAssoc2dConstraintGroup* iImpObj = GetImpObj();
                if ((object)value == null || value.GetImpObj() == null)
                {
                    throw new ArgumentNullException();
                }

                unsafe
                {
                    AcGePlane* impObj = value.GetImpObj();
                    A2dConstraintAccessShims.SetWorkPlane(iImpObj, impObj);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Despite its verb-style name this is a property. It returns the count the native group
        /// reports, with no status check.
        /// </summary>
        public unsafe int GetDOF
        {
            get
            {
                int result = A2dConstraintAccessShims.GetDOF(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The flag is turned into a byte of 0 or 1 and compared back to bool, so only a plain true
        /// or false reaches the shim.
        /// </summary>
        public unsafe SolutionStatusType SolutionStatus([MarshalAs(UnmanagedType.U1)] bool alsoCheckForConstraints)
        {
            AcDbAssoc2dConstraintGroup.SolutionStatus solutionStatus = A2dConstraintAccessShims.SolutionStatus(GetImpObj(), (byte)(alsoCheckForConstraints ? 1 : 0) != 0);
            GC.KeepAlive(this);

            return (SolutionStatusType)solutionStatus;
        }

        /// <summary>
        /// A null consGeom is not rejected here. It is forwarded as a null native pointer, and
        /// whatever status the native call returns is cast and returned.
        /// </summary>
        public unsafe SolutionStatusType GeometryStatus(ConstrainedGeometry consGeom)
        {
            AcDbAssoc2dConstraintGroup* impObj = GetImpObj();
            AcConstrainedGeometry* aConsGeom;
            if ((object)consGeom != null)
            {
                aConsGeom = consGeom.GetImpObj();
            }
            else
            {
                aConsGeom = null;
            }

            AcDbAssoc2dConstraintGroup.SolutionStatus solutionStatus = A2dConstraintAccessShims.GeometryStatus(impObj, aConsGeom);
            GC.KeepAlive(this);

            return (SolutionStatusType)solutionStatus;
        }

        public unsafe SolutionStatusType ConstraintStatus(GeometricalConstraint constraint)
        {
            AcDbAssoc2dConstraintGroup* impObj = GetImpObj();
            AcGeomConstraint* aConstraint;
            if ((object)constraint != null)
            {
                aConstraint = constraint.GetImpObj();
            }
            else
            {
                aConstraint = null;
            }

            AcDbAssoc2dConstraintGroup.SolutionStatus solutionStatus = A2dConstraintAccessShims.ConstraintStatus(impObj, aConstraint);
            GC.KeepAlive(this);

            return (SolutionStatusType)solutionStatus;
        }

        /// <summary>
        /// Unlike the status queries, a nonzero result code from the native delete becomes an
        /// exception. A null geomConst is still forwarded as a null pointer.
        /// </summary>
        public unsafe void DeleteConstraint(GeometricalConstraint geomConst)
        {
            AcDbAssoc2dConstraintGroup* impObj = GetImpObj();
            AcGeomConstraint* geomConst2;
            if ((object)geomConst != null)
            {
                geomConst2 = geomConst.GetImpObj();
            }
            else
            {
                geomConst2 = null;
            }

            int num = (int)A2dConstraintAccessShims.DeleteConstraint(impObj, geomConst2);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        public unsafe ConstraintGroupNode GetGroupNode(uint nodeId)
        {
            AcDbAssoc2dConstraintGroup* impObj = GetImpObj();
            IntPtr ptr = unchecked((IntPtr)(void*)A2dConstraintAccessShims.GetGroupNode(impObj, nodeId));
            // RXObject.Create builds the wrapper for the native pointer with autoDelete false. The
            // cast to ConstraintGroupNode fails with InvalidCastException if the created wrapper
            // is of another type.
            ConstraintGroupNode result = (ConstraintGroupNode)RXObject.Create(ptr, autoDelete: false);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void RegenDimensionSystem()
        {
            A2dConstraintAccessShims.RegenDimensionSystem(GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void GeometryMirrored(AssocGeomDependency geomDependency)
        {
            AcDbAssoc2dConstraintGroup* impObj = GetImpObj();
            AcDbAssocGeomDependency* aGeomDep;
            if ((object)geomDependency != null)
            {
                aGeomDep = geomDependency.GetImpObj();
            }
            else
            {
                aGeomDep = null;
            }

            int num = (int)A2dConstraintAccessShims.GeometryMirrored(impObj, aGeomDep);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// This is static and needs no instance pointer. It builds a new Assoc2dConstraintCallback
        /// around the shim's pointer on each call, so two calls give distinct managed wrappers.
        /// </summary>
        public unsafe static Assoc2dConstraintCallback GlobalCallback()
        {
            return new Assoc2dConstraintCallback(A2dConstraintAccessShims.GlobalCallback(), false);
        }
    }
}
