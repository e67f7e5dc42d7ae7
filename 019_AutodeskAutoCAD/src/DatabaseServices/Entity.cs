using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// An object with graphics, kept in a block: its layer, colour and linetype, its extents, and
    /// its explosion into simpler entities.
    /// </summary>
    [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Entity, acdbmgd]], acdbmgd")]
    [Wrapper("AcDbEntity")]
    public abstract partial class Entity : DBObject
    {
        internal new unsafe AcDbEntity* GetImpObj()
        {
            return (AcDbEntity*)base.GetImpObj();
        }

        protected internal Entity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        private void Check(int status)
        {
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }

        /// <summary>The name of the entity's layer; "0" for a new entity.</summary>
        public unsafe string Layer
        {
            get
            {
                string name = NativeMethods.EntityLayer(GetImpObj());
                GC.KeepAlive(this);
                return name;
            }
            set { Check(NativeMethods.EntitySetLayer(GetImpObj(), value)); }
        }

        public unsafe ObjectId LayerId
        {
            get
            {
                ObjectId id = new ObjectId(NativeMethods.EntityLayerId(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
            set { Check(NativeMethods.EntitySetLayerId(GetImpObj(), value.OldIdPtr)); }
        }

        /// <summary>The name of the block that holds the entity.</summary>
        public unsafe string BlockName
        {
            get
            {
                string name = NativeMethods.EntityBlockName(GetImpObj());
                GC.KeepAlive(this);
                return name;
            }
        }

        /// <summary>The name of the entity's linetype; "ByLayer" for a new entity.</summary>
        public unsafe string Linetype
        {
            get
            {
                string name = NativeMethods.EntityLinetype(GetImpObj());
                GC.KeepAlive(this);
                return name;
            }
            set { Check(NativeMethods.EntitySetLinetype(GetImpObj(), value)); }
        }

        /// <summary>The entity's colour; by layer for a new entity.</summary>
        public unsafe Color Color
        {
            get
            {
                Color color = NativeMethods.EntityColor(GetImpObj());
                GC.KeepAlive(this);
                return color;
            }
            set { Check(NativeMethods.EntitySetColor(GetImpObj(), value)); }
        }

        public int ColorIndex
        {
            get { return Color.ColorIndex; }
        }

        /// <summary>The box that holds the entity; eInvalidExtents for an entity that has none.</summary>
        public unsafe Extents3d GeometricExtents
        {
            get
            {
                Extents3d extents;
                Check(NativeMethods.EntityGeometricExtents(GetImpObj(), out extents));
                return extents;
            }
        }

        /// <summary>Adds the simpler entities this one is made of to entitySet, new and not in a database.</summary>
        public unsafe void Explode(DBObjectCollection entitySet)
        {
            foreach (IntPtr part in NativeMethods.EntityExplode(GetImpObj()))
                entitySet.Add(RXObject.Create(part, true) as DBObject);
            GC.KeepAlive(this);
        }
    }
}
