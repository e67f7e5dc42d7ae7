/*
 * Entity wrapper for native AcDbVertex, providing a typed pointer accessor and a constructor that
 * forwards the native pointer and autoDelete flag to Entity.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbVertex")]
    public class Vertex : Entity
    {
        internal unsafe AcDbVertex* GetImpObj()
        {
            unsafe
            {
                return (AcDbVertex*)base.GetImpObj();
            }
        }

        protected internal Vertex(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
