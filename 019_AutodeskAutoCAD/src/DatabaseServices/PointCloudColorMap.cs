/*
 * Gives managed access to a drawing's native point cloud colour map: three default scheme names,
 * plus two families of schemes, colour ramps and classification ramps. Each public scheme
 * operation hands one of two kind strings to a shared helper or native call, and that string picks
 * the family the native side works on. Every native call takes the raw pointer from GetImpObj and
 * is followed by GC.KeepAlive. A nonzero native status becomes a thrown exception.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.AutoCAD.ComponentModel;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.ComponentModel;

    [Wrapper("AcDbPointCloudColorMap")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PointCloudColorMap>))]
    public class PointCloudColorMap : DBObject
    {
        /// <summary>
        /// Narrows the base pointer to the native colour map type that every NativeMethods call
        /// below expects.
        /// </summary>
        internal new unsafe AcDbPointCloudColorMap* GetImpObj() => (AcDbPointCloudColorMap*)base.GetImpObj();

        protected internal PointCloudColorMap(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        private unsafe UnmanagedPointCloudColorSchemeCollectionReactor* m_pcReactor;

        /// <summary>The id of the drawing's colour map, which the drawing makes when first asked.</summary>
        public static unsafe ObjectId GetColorMapId(Database db)
        {
            // The native call takes only the database's raw pointer, so KeepAlive on the next line
            // keeps db reachable until that call has returned.
            ObjectId id = new ObjectId(NativeMethods.PointCloudColorMapId(db.GetImpObj()));
            GC.KeepAlive(db);
            return id;
        }

        /// <summary>
        /// The three defaults are keyed properties read and written through ObjectGet and
        /// ObjectSet, with string.Empty as the getter's second argument.
        /// </summary>
        public string DefaultIntensityColorScheme { get => ObjectGet("PointCloudColorMap.DefaultIntensityColorScheme", string.Empty); set => ObjectSet("PointCloudColorMap.DefaultIntensityColorScheme", value); }

        public string DefaultElevationColorScheme { get => ObjectGet("PointCloudColorMap.DefaultElevationColorScheme", string.Empty); set => ObjectSet("PointCloudColorMap.DefaultElevationColorScheme", value); }

        public string DefaultClassificationColorScheme { get => ObjectGet("PointCloudColorMap.DefaultClassificationColorScheme", string.Empty); set => ObjectSet("PointCloudColorMap.DefaultClassificationColorScheme", value); }

        /// <summary>
        /// Both GUID lists come from one helper and differ only in the kind string, so they never
        /// mix the two families.
        /// </summary>
        public string[] ColorSchemeGUIDs => Guids(ColorSchemes);

        public string[] ClassificationSchemeGUIDs => Guids(ClassificationSchemes);

        /// <summary>The colour schemes that point clouds of the drawing show.</summary>
        public unsafe string[] ColorSchemeInUse()
        {
            // Uses the same native query as the classification variant below, with only the kind
            // string changed.
            string[] guids = NativeMethods.PointCloudColorMapInUse(GetImpObj(), ColorSchemes);
            GC.KeepAlive(this);
            return guids;
        }

        public unsafe string[] ClassificationColorSchemeInUse()
        {
            string[] guids = NativeMethods.PointCloudColorMapInUse(GetImpObj(), ClassificationSchemes);
            GC.KeepAlive(this);
            return guids;
        }

        /// <summary>False, and a null ramp, when the map holds no colour scheme of that GUID.</summary>
        public unsafe bool ColorScheme(string guid, out PointCloudColorRamp target)
        {
            // The last argument names the native ramp type that matches the managed wrapper built
            // when the pointer is not zero.
            IntPtr ramp = NativeMethods.PointCloudColorMapScheme(GetImpObj(), ColorSchemes, guid, "AcPointCloudColorRamp");
            GC.KeepAlive(this);
            // A non-zero pointer is wrapped with autoDelete set to true.
            target = ramp == IntPtr.Zero ? null : new PointCloudColorRamp(ramp, true);
            return target != null;
        }

        public unsafe bool ClassificationScheme(string guid, out PointCloudClassificationColorRamp target)
        {
            IntPtr ramp = NativeMethods.PointCloudColorMapScheme(GetImpObj(), ClassificationSchemes, guid, "AcPointCloudClassificationColorRamp");
            GC.KeepAlive(this);
            target = ramp == IntPtr.Zero ? null : new PointCloudClassificationColorRamp(ramp, true);
            return target != null;
        }

        /// <summary>Adds the scheme of that GUID, or replaces it.</summary>
        public unsafe void SetColorScheme(string guid, PointCloudColorRamp source) => SetScheme(ColorSchemes, guid, source);

        public unsafe void SetClassificationScheme(string guid, PointCloudClassificationColorRamp source) => SetScheme(ClassificationSchemes, guid, source);

        public unsafe void DeleteColorScheme(string guid) => DeleteScheme(ColorSchemes, guid);

        public unsafe void DeleteClassificationScheme(string guid) => DeleteScheme(ClassificationSchemes, guid);

        /// <summary>
        /// Get, set, delete and list calls for one family must all pass the same constant, or they
        /// address the other family's schemes.
        /// </summary>
        private const string ColorSchemes = "ColorScheme";
        private const string ClassificationSchemes = "ClassificationScheme";

        private unsafe string[] Guids(string kind)
        {
            string[] guids = NativeMethods.PointCloudColorMapGuids(GetImpObj(), kind);
            GC.KeepAlive(this);
            return guids;
        }

        private unsafe void SetScheme(string kind, string guid, DisposableWrapper source)
        {
            // The ramp goes across as its raw native pointer, so source is kept alive past the
            // call as well as this map.
            int status = NativeMethods.PointCloudColorMapSetScheme(GetImpObj(), kind, guid, source.UnmanagedObject.ToPointer());
            // Zero is success; any other status is turned into an exception before the KeepAlive
            // calls run.
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(source);
            GC.KeepAlive(this);
        }

        private unsafe void DeleteScheme(string kind, string guid)
        {
            int status = NativeMethods.PointCloudColorMapDeleteScheme(GetImpObj(), kind, guid);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }
    }
}
