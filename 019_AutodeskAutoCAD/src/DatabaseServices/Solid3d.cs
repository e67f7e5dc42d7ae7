/*
 * Managed Entity for native AcDb3dSolid, with a typed pointer accessor, a wrapping constructor,
 * and one-argument Slice overloads that forward to the two-argument Slice of the same kind with
 * false.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb3dSolid"), TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Solid3d>))]
    public partial class Solid3d : Entity
    {
        internal unsafe AcDb3dSolid* GetImpObj()
        {
            unsafe
            {
                return (AcDb3dSolid*)base.GetImpObj();
            }
        }

        protected internal Solid3d(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public virtual void Slice(Surface surface)
        {
            // Overload resolution on the Surface argument picks Slice(Surface, bool), not the
            // Plane version.
            Slice(surface, false);
        }

        public virtual void Slice(Plane plane)
        {
            Slice(plane, false);
        }
    }


}
