using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A drawing database: its symbol tables and dictionaries, its header values and its
    /// transaction manager. One wrapper stands for each native database.
    /// </summary>
    [Wrapper("AcDbDatabase")]
    public sealed class Database : RXObject
    {
        private static readonly Dictionary<IntPtr, WeakReference> s_wrappers = new Dictionary<IntPtr, WeakReference>();

        internal unsafe AcDbDatabase* GetImpObj()
        {
            return (AcDbDatabase*)base.GetImpObj();
        }

        /// <summary>
        /// A new database. A default drawing has the symbol tables, the named-objects dictionary,
        /// model space and paper space and layer "0"; without it the database is empty until
        /// ReadDwgFile fills it.
        /// </summary>
        public unsafe Database([MarshalAs(UnmanagedType.U1)] bool buildDefaultDrawing, [MarshalAs(UnmanagedType.U1)] bool noDocument)
            : base((IntPtr)NativeMethods.DatabaseNew(buildDefaultDrawing), true)
        {
            lock (s_wrappers)
                s_wrappers[UnmanagedObject] = new WeakReference(this);
        }

        internal Database(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>The wrapper of a native database; null for a null pointer.</summary>
        internal static Database Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                return null;
            lock (s_wrappers)
            {
                WeakReference reference;
                if (s_wrappers.TryGetValue(unmanagedPointer, out reference) && reference.Target is Database known && !known.IsDisposed)
                    return known;
                var database = new Database(unmanagedPointer, autoDelete);
                s_wrappers[unmanagedPointer] = new WeakReference(database);
                return database;
            }
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            lock (s_wrappers)
                s_wrappers.Remove(UnmanagedObject);
            NativeMethods.DatabaseDelete(GetImpObj());
        }

        private unsafe ObjectId TableId(string name)
        {
            ObjectId id = new ObjectId(NativeMethods.DatabaseTableId(GetImpObj(), name));
            GC.KeepAlive(this);
            return id;
        }

        public ObjectId BlockTableId => TableId("BlockTable");
        public ObjectId LayerTableId => TableId("LayerTable");
        public ObjectId LinetypeTableId => TableId("LinetypeTable");
        public ObjectId TextStyleTableId => TableId("TextStyleTable");
        public ObjectId DimStyleTableId => TableId("DimStyleTable");
        public ObjectId NamedObjectsDictionaryId => TableId("NamedObjects");
        public ObjectId LayoutDictionaryId => TableId("Layouts");
        public ObjectId MLeaderStyleDictionaryId => TableId("MLeaderStyles");
        public ObjectId TableStyleDictionaryId => TableId("TableStyles");

        public unsafe TransactionManager TransactionManager
        {
            get
            {
                var manager = (TransactionManager)RXObject.Create((IntPtr)NativeMethods.DatabaseTransactionManager(GetImpObj()), false);
                GC.KeepAlive(this);
                return manager;
            }
        }

        /// <summary>The file the database was read from or last saved to; empty for a new one.</summary>
        public unsafe string Filename
        {
            get
            {
                string name = NativeMethods.DatabaseGetHeader(GetImpObj(), "Filename") as string ?? string.Empty;
                GC.KeepAlive(this);
                return name;
            }
        }

        private unsafe T Header<T>(string name)
        {
            object value = NativeMethods.DatabaseGetHeader(GetImpObj(), name);
            GC.KeepAlive(this);
            return value is T ? (T)value : default(T);
        }

        private unsafe void SetHeader(string name, object value)
        {
            NativeMethods.DatabaseSetHeader(GetImpObj(), name, value);
            GC.KeepAlive(this);
        }

        public string Dimapost { get => Header<string>("DIMAPOST") ?? string.Empty; set => SetHeader("DIMAPOST", value); }
        public string Dimblk { get => Header<string>("DIMBLK") ?? string.Empty; set => SetHeader("DIMBLK", value); }
        public string Dimblk1 { get => Header<string>("DIMBLK1") ?? string.Empty; set => SetHeader("DIMBLK1", value); }
        public string Dimblk2 { get => Header<string>("DIMBLK2") ?? string.Empty; set => SetHeader("DIMBLK2", value); }
        public string Dimpost { get => Header<string>("DIMPOST") ?? string.Empty; set => SetHeader("DIMPOST", value); }
        public string HyperlinkBase { get => Header<string>("HYPERLINKBASE") ?? string.Empty; set => SetHeader("HYPERLINKBASE", value); }
        public string Menu { get => Header<string>("MENU") ?? string.Empty; set => SetHeader("MENU", value); }
        public string ProjectName { get => Header<string>("PROJECTNAME") ?? string.Empty; set => SetHeader("PROJECTNAME", value); }
        public string StyleSheet { get => Header<string>("STYLESHEET") ?? string.Empty; set => SetHeader("STYLESHEET", value); }

        /// <summary>True when model space is the current space.</summary>
        public bool TileMode { get => Header<bool?>("TILEMODE") ?? true; set => SetHeader("TILEMODE", value); }

        /// <summary>The current layer; layer "0" until another is made current.</summary>
        public unsafe ObjectId Clayer
        {
            get
            {
                ObjectId id = new ObjectId(NativeMethods.DatabaseClayer(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
            set
            {
                int status = NativeMethods.DatabaseSetClayer(GetImpObj(), value.OldIdPtr);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
                GC.KeepAlive(this);
            }
        }

        /// <summary>The preview image of the drawing, null when it has none.</summary>
        public System.Drawing.Bitmap ThumbnailBitmap
        {
            get => Header<System.Drawing.Bitmap>("THUMBNAIL");
            set => SetHeader("THUMBNAIL", value);
        }

        public unsafe DatabaseSummaryInfo SummaryInfo
        {
            get
            {
                var info = DatabaseSummaryInfo.CopyFromUnmanagedObject((IntPtr)NativeMethods.DatabaseSummaryInfo(GetImpObj()));
                GC.KeepAlive(this);
                return info;
            }
            set
            {
                NativeMethods.DatabaseSetSummaryInfo(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Writes the database to fileName, which becomes its Filename.</summary>
        public unsafe void SaveAs(string fileName)
        {
            int status = NativeMethods.DatabaseSaveAs(GetImpObj(), fileName);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads a drawing file into this database. The file is opened with the given sharing, so
        /// a file that another writer holds raises eFileSharingViolation.
        /// </summary>
        public unsafe void ReadDwgFile(string fileName, FileShare fileSharing, [MarshalAs(UnmanagedType.U1)] bool allowCPConversion, string password)
        {
            int status = NativeMethods.DatabaseReadDwgFile(GetImpObj(), fileName, fileSharing);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }
    }
}
