using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A block: the entities it holds (model space and paper space are blocks too), its
    /// references, its external-reference state and its preview.
    /// </summary>
    [Wrapper("AcDbBlockTableRecord")]
    public sealed class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        public BlockTableRecord() : base(NativeMethods.ObjectNew("AcDbBlockTableRecord"), true)
        {
        }

        internal BlockTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Adds a new entity to the block, which must be in a database; the entity gets its id
        /// there and layer "0" unless it was given another.
        /// </summary>
        public unsafe ObjectId AppendEntity(Entity entity)
        {
            IntPtr stub;
            int status = NativeMethods.BlockTableRecordAppendEntity(GetImpObj(), entity.GetImpObj(), out stub);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
            return new ObjectId(stub);
        }

        /// <summary>The ids of the live entities of the block, in the order they were added.</summary>
        public unsafe IEnumerator GetEnumerator()
        {
            var enumerator = new SymbolTableEnumerator(NativeMethods.SymbolTableNewIterator((AcDbSymbolTable*)GetImpObj()), true, true);
            GC.KeepAlive(this);
            return enumerator;
        }

        /// <summary>The ids of the block references that insert this block, in any block of the database.</summary>
        public unsafe ObjectIdCollection GetBlockReferenceIds([MarshalAs(UnmanagedType.U1)] bool directOnly, [MarshalAs(UnmanagedType.U1)] bool forceValidity)
        {
            var ids = new ObjectIdCollection();
            foreach (IntPtr reference in NativeMethods.BlockTableRecordReferences(GetImpObj()))
                ids.Add(new ObjectId(reference));
            GC.KeepAlive(this);
            return ids;
        }

        public XrefStatus XrefStatus { get => ObjectGet("BlockTableRecord.XrefStatus", XrefStatus.NotAnXref); set => ObjectSet("BlockTableRecord.XrefStatus", value); }
        public string PathName { get => ObjectGet("BlockTableRecord.PathName", string.Empty); set => ObjectSet("BlockTableRecord.PathName", value); }
        public string Comments { get => ObjectGet("BlockTableRecord.Comments", string.Empty); set => ObjectSet("BlockTableRecord.Comments", value); }
        public Bitmap PreviewIcon { get => ObjectGet<Bitmap>("BlockTableRecord.PreviewIcon", null); set => ObjectSet("BlockTableRecord.PreviewIcon", value); }
        public bool HasPreviewIcon => PreviewIcon != null;
    }
}
