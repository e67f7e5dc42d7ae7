/*
 * Extends the associative dependency wrapper with geometry-specific queries: the persistent
 * subentity id, subentity type, transient subentity count, whether subentity geometry is cached,
 * and handling of a mirrored dependent-on object. Each member casts the shared native pointer to
 * the geometry dependency type with its own GetImpObj. It then calls
 * AssocGeomDependencyNativeMethods and keeps the wrapper alive past the call.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbAssocGeomDependency")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocGeomDependency>))]
    public class AssocGeomDependency : AssocDependency
    {
        /// <summary>
        /// Hides the base GetImpObj. Calls inside this class get the geometry dependency pointer,
        /// while code holding an AssocDependency reference gets the base type's cast.
        /// </summary>
        internal unsafe AcDbAssocGeomDependency* GetImpObj()
        {
            return (AcDbAssocGeomDependency*)((RXObject)this).GetImpObj();
        }

        protected internal AssocGeomDependency(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe AssocPersSubentityId PersistentSubentId
        {
            get
            {
                IntPtr ptr = unchecked((IntPtr)(void*)AssocGeomDependencyNativeMethods.GetPersistentSubentId(GetImpObj()));
                // The pointer is wrapped by RXObject.Create with autoDelete false and then cast,
                // so a wrapper of another type throws InvalidCastException.
                AssocPersSubentityId result = (AssocPersSubentityId)RXObject.Create(ptr, autoDelete: false);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint SubentityType
        {
            get
            {
                uint result = AssocGeomDependencyNativeMethods.GetSubentityType(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int TransientSubentCount
        {
            get
            {
                int result = AssocGeomDependencyNativeMethods.GetTransientSubentCount(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsCachingSubentityGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (AssocGeomDependencyNativeMethods.IsCachingSubentityGeometry(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Unlike the base class setters, value is passed straight through with no 0-or-1
                // normalization.
                AssocGeomDependencyNativeMethods.SetIsCachingSubentityGeometry(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A nonzero result code from the native call becomes an exception before the keep-alive
        /// runs.
        /// </summary>
        public unsafe void DependentOnObjectMirrored()
        {
            int num = (int)AssocGeomDependencyNativeMethods.DependentOnObjectMirrored(GetImpObj());
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }
}
