using System;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows;
using System.ComponentModel.Design;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Geometry for world drawing; adds reporting of extents and attribute segments on top of the
    /// shared primitives.
    /// </summary>
    [Wrapper("AcGiWorldGeometry")]
    public abstract class WorldGeometry : Geometry
    { // ref(by value)(impbase) NATIVE

        /// <summary>
        /// Gives the extents directly instead of having them worked out from the geometry drawn.
        /// </summary>
        public abstract void SetExtents(Extents3d extents);

        /// <summary>
        /// Marks where attribute geometry starts; it only affects primitives drawn after the call.
        /// </summary>
        public abstract void StartAttributesSegment();


        protected WorldGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
        
        internal unsafe AcGiWorldGeometry* GetImpObj()
        {
            return (AcGiWorldGeometry*)base.GetImpObj();
        }
    }

    /// <summary>
    /// Implementation of WorldGeometry.
    /// </summary>
    internal sealed class ImpWorldGeometry : WorldGeometry
    {
        public ImpWorldGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
