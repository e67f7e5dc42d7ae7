// Stand-in for the CAD host's native core (README, "Stand-ins"): entry points of drawing-database
// entities written by hand where stored get/set pairs are not enough: a section's vertex list,
// table merge ranges, thumbnails handed over as device-independent bitmaps in global memory, and
// the operations beyond bookkeeping (solid slicing, text-editor positions), which answer failure.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NativeCore;
using G = NativeCore.Gen;
using Es = Autodesk.AutoCAD.Runtime.ErrorStatus;

// The header of a device-independent bitmap, read by address.
internal struct tagBITMAPINFO { }

internal static unsafe partial class NativeMethods
{
    // ---- sections: the vertices are a list of points in the section's state
    private static List<Point3d> Vertices(void* section)
    {
        NativeState s = G.St(section);
        var list = s.Get<List<Point3d>>("Section.Vertices");
        if (list == null)
            s.Set("Section.Vertices", list = new List<Point3d>());
        return list;
    }

    internal static Point3d SectionVertexAt(AcDbSection* section, int index) => Vertices(section)[index];

    internal static int SectionVertexInsert(AcDbSection* section, int index, Point3d point)
    {
        List<Point3d> list = Vertices(section);
        if (index < 0 || index > list.Count)
            return (int)Es.InvalidIndex;
        list.Insert(index, point);
        return ObjectSet(section, "Section.Modified", true);
    }

    internal static int SectionVertexSet(AcDbSection* section, int index, Point3d point)
    {
        List<Point3d> list = Vertices(section);
        if (index < 0 || index >= list.Count)
            return (int)Es.InvalidIndex;
        list[index] = point;
        return ObjectSet(section, "Section.Modified", true);
    }

    internal static int SectionVertexRemove(AcDbSection* section, int index)
    {
        List<Point3d> list = Vertices(section);
        if (index < 0 || index >= list.Count)
            return (int)Es.InvalidIndex;
        list.RemoveAt(index);
        return ObjectSet(section, "Section.Modified", true);
    }

    internal static int SectionVertexCount(AcDbSection* section) => Vertices(section).Count;

    // ---- tables: cells are never merged by the stand-in, so a cell's merge range is the cell
    internal static void TableMergeRange(AcDbTable* table, int row, int column, out int top, out int left, out int bottom, out int right)
    {
        int[] merge = G.St(table).Get<int[]>(G.K("Cell.MergeRange", row, column));
        top = merge != null ? merge[0] : row;
        left = merge != null ? merge[1] : column;
        bottom = merge != null ? merge[2] : row;
        right = merge != null ? merge[3] : column;
    }

    // ---- associative arrays: an array entity keeps the id of its action body
    internal static IntPtr AssocArrayActionBody(IntPtr entityId)
    {
        IntPtr obj = ObjectTable.StubObject(entityId);
        return obj == IntPtr.Zero ? IntPtr.Zero : NativeHeap.State(obj).Get<IntPtr>("AssocArray.ActionBody");
    }

    internal static IntPtr AssocCompoundActionParamAt(AcDbAssocCompoundActionParam* param, int index)
    {
        List<IntPtr> items = G.Items(param);
        if (index < 0 || index >= items.Count)
            throw new ArgumentOutOfRangeException(nameof(index));
        return items[index];
    }

    internal static AssocDraggingState EvaluationCallbackDraggingState(AcDbAssocEvaluationCallback* callback) =>
        callback == null ? AssocDraggingState.NotDraggingAssocDraggingState : G.St(callback).Get<AssocDraggingState>("EvaluationCallback.DraggingState");

    internal static IntPtr UnderlayLayerAt(AcDbUnderlayReference* reference, int index)
    {
        List<IntPtr> layers = G.List(G.St(reference), "UnderlayReference.Layers");
        if (index < 0 || index >= layers.Count)
            throw new ArgumentOutOfRangeException(nameof(index));
        return NativeHeap.New("AcUnderlayLayer", G.Snap(layers[index]));
    }

    // ---- beyond the stand-in: solid modelling and the in-place text editor
    internal static int SolidSlicePlane(AcDb3dSolid* solid, Plane plane, bool getNegHalfToo, out IntPtr negative)
    {
        // AutoCAD's slice cuts the solid with the plane, keeps one half in the solid and can
        // return the other; this stub leaves the solid unchanged, gives no negative half and
        // always answers eNotImplementedYet, whatever getNegHalfToo says.
        negative = IntPtr.Zero;
        return (int)Es.NotImplementedYet;
    }

    internal static int SolidSliceSurface(AcDb3dSolid* solid, AcDbSurface* surface, bool getNegHalfToo, out IntPtr negative)
    {
        // Like the plane slice, this stub ignores the surface and the flag, where AutoCAD would
        // cut the solid with the surface.
        negative = IntPtr.Zero;
        return (int)Es.NotImplementedYet;
    }

    /// <summary>
    /// AutoCAD's in-place text editor returns a location object at the start or end of the text;
    /// these stubs always give zero, so no position is ever handed back.
    /// </summary>
    internal static IntPtr TextEditorStartOfText(void* selectable) => IntPtr.Zero;

    internal static IntPtr TextEditorEndOfText(void* selectable) => IntPtr.Zero;

    internal static bool TextEditorFlag(void* editor, string key) => NativeHeap.State(editor).Get(key, false);

    // ---- thumbnails: the header and pixels of a device-independent bitmap, kept as bytes
    internal static byte[] BitmapInfoBytes(void* bitmapInfo)
    {
        int size = 40 + ((int*)bitmapInfo)[5];
        var bytes = new byte[size];
        Marshal.Copy((IntPtr)bitmapInfo, bytes, 0, size);
        return bytes;
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static unsafe partial class Interop
    {
        // A global memory handle is the block Marshaler.BitmapToBitmapInfo allocated: locking it
        // gives the block itself.
        internal static void* acdbGlobalLock(void* handle) => handle;

        internal static void acdbGlobalUnlock(void* handle)
        {
        }

        internal static void acdbGlobalFree(void* handle) => Marshal.FreeHGlobal((IntPtr)handle);

        internal static tagBITMAPINFO* GlobalLock(void* handle) => (tagBITMAPINFO*)handle;

        internal static void GlobalUnlock(tagBITMAPINFO* info)
        {
        }

        internal static void GlobalFree(void* handle) => Marshal.FreeHGlobal((IntPtr)handle);

        internal static int acdbAcDbViewTableRecord_setThumbnail(AcDbViewTableRecord* record, void* info) =>
            NativeMethods.ObjectSet(record, "ViewTableRecord.Thumbnail", NativeMethods.BitmapInfoBytes(info));

        internal static int SetThumbnail(AcDbViewport* viewport, tagBITMAPINFO* info) =>
            NativeMethods.ObjectSet(viewport, "Viewport.Thumbnail", NativeMethods.BitmapInfoBytes(info));
    }

    internal partial class SectionVertexCollection
    {
        private static unsafe int RemoveAtInternal(AcDbSection* section, int index) => NativeMethods.SectionVertexRemove(section, index);

        private static unsafe int CountInternal(AcDbSection* section) => NativeMethods.SectionVertexCount(section);
    }

    internal static unsafe partial class Native
    {
        internal static int AcDbSection_getNumVertices(AcDbSection* section) => NativeMethods.SectionVertexCount(section);

        internal static Acad.ErrorStatus AcDbSection_removeVertex(AcDbSection* section, int index) =>
            (Acad.ErrorStatus)NativeMethods.SectionVertexRemove(section, index);
    }
}

internal static unsafe partial class NativeMethods
{
    // ---- lightweight polylines: the vertices are one array of doubles in the polyline's state,
    // PolylineVertexSize values a vertex (x, y, bulge, start width, end width)
    internal const int PolylineVertexSize = 5;

    private static double[] PolylineVertices(void* polyline) => G.St(polyline).Get("Polyline.Vertices", new double[0]);

    internal static int PolylineVertexCount(AcDbPolyline* polyline) => PolylineVertices(polyline).Length / PolylineVertexSize;

    internal static int PolylineAddVertex(AcDbPolyline* polyline, int index, Point2d point, double bulge, double startWidth, double endWidth)
    {
        var vertices = new List<double>(PolylineVertices(polyline));
        if (index < 0 || index > vertices.Count / PolylineVertexSize)
            return (int)Es.InvalidIndex;
        vertices.InsertRange(index * PolylineVertexSize, new[] { point.X, point.Y, bulge, startWidth, endWidth });
        return ObjectSet(polyline, "Polyline.Vertices", vertices.ToArray());
    }

    internal static int PolylineRemoveVertex(AcDbPolyline* polyline, int index)
    {
        var vertices = new List<double>(PolylineVertices(polyline));
        if (index < 0 || index >= vertices.Count / PolylineVertexSize)
            return (int)Es.InvalidIndex;
        vertices.RemoveRange(index * PolylineVertexSize, PolylineVertexSize);
        return ObjectSet(polyline, "Polyline.Vertices", vertices.ToArray());
    }

    internal static int PolylineVertex(AcDbPolyline* polyline, int index, int field, out double value)
    {
        double[] vertices = PolylineVertices(polyline);
        value = 0;
        if (index < 0 || index >= vertices.Length / PolylineVertexSize)
            return (int)Es.InvalidIndex;
        value = vertices[index * PolylineVertexSize + field];
        return 0;
    }

    internal static int PolylineSetVertex(AcDbPolyline* polyline, int index, int field, double value)
    {
        var vertices = (double[])PolylineVertices(polyline).Clone();
        if (index < 0 || index >= vertices.Length / PolylineVertexSize)
            return (int)Es.InvalidIndex;
        vertices[index * PolylineVertexSize + field] = value;
        return ObjectSet(polyline, "Polyline.Vertices", vertices);
    }

    /// <summary>The kind of the segment that starts at the vertex (SegmentType's numbers).</summary>
    internal static int PolylineSegmentType(AcDbPolyline* polyline, uint index)
    {
        double[] v = PolylineVertices(polyline);
        int count = v.Length / PolylineVertexSize;
        if (count == 0)
            return (int)SegmentType.Empty;
        if (count == 1)
            return (int)SegmentType.Point;
        if (index >= (uint)count || (index == count - 1 && !G.Get<bool>(G.St(polyline), "Polyline.Closed")))
            return (int)SegmentType.Empty;
        int a = (int)index * PolylineVertexSize, b = (int)((index + 1) % count) * PolylineVertexSize;
        if (v[a] == v[b] && v[a + 1] == v[b + 1])
            return (int)SegmentType.Coincident;
        return v[a + 2] != 0 ? (int)SegmentType.Arc : (int)SegmentType.Line;
    }

    /// <summary>
    /// Fills a geometry line or arc with the segment that starts at the vertex (eInvalidIndex past
    /// the last one, eNotApplicable when the segment is not of that kind): a bulge b gives an arc
    /// of included angle 4 atan(b), counterclockwise when b is positive.
    /// </summary>
    internal static int PolylineSegment(AcDbPolyline* polyline, uint index, void* geometry, bool arc)
    {
        int type = PolylineSegmentType(polyline, index);
        if (type == (int)SegmentType.Empty || type == (int)SegmentType.Point)
            return (int)Es.InvalidIndex;
        if ((type == (int)SegmentType.Arc) != arc)
            return (int)Es.NotApplicable;
        double[] v = PolylineVertices(polyline);
        int count = v.Length / PolylineVertexSize, a = (int)index * PolylineVertexSize, b = (int)((index + 1) % count) * PolylineVertexSize;
        // The segment is built at (x, y, elevation) in the polyline's own plane coordinates, and
        // the polyline's normal is never applied; AutoCAD gives the 3D segments in world
        // coordinates, so the stub agrees with it only when the normal is the Z axis.
        double z = G.St(polyline).Get<double>("Polyline.Elevation");
        var p1 = new Point3d(v[a], v[a + 1], z);
        var p2 = new Point3d(v[b], v[b + 1], z);
        NativeState g = NativeHeap.State(geometry);
        if (!arc)
        {
            GeCurves.SetLine(g, p1, p2 - p1);
            return 0;
        }
        double bulge = v[a + 2], d = p1.DistanceTo(p2);
        Vector3d u = (p2 - p1) / d, left = new Vector3d(-u.Y, u.X, 0);
        Point3d center = p1 + (p2 - p1) / 2 + left * (d * (1 - bulge * bulge) / (4 * bulge));
        double radius = d * (1 + bulge * bulge) / (4 * Math.Abs(bulge));
        GeCurves.SetArc(g, center, bulge > 0 ? Vector3d.ZAxis : -Vector3d.ZAxis, p1 - center, radius, 0, 4 * Math.Atan(Math.Abs(bulge)));
        return 0;
    }

    /// <summary>Whether any vertex has a non-zero value of the field (2 bulge, 3 and 4 widths).</summary>
    internal static bool PolylineAny(AcDbPolyline* polyline, int field, int field2)
    {
        double[] v = PolylineVertices(polyline);
        for (int i = 0; i < v.Length; i += PolylineVertexSize)
            if (v[i + field] != 0 || v[i + field2] != 0)
                return true;
        return false;
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    // The polyline's function-table entries that follow its vertex list.
    internal static unsafe partial class NativeFunctionTable
    {
        internal static readonly IntPtr AcDbPolyline_get_NumberOfVertices =
            G.Fp(typeof(Polyline), "NumberOfVerticesGetFunc", typeof(NativeFunctionTable), nameof(PolylineNumberOfVertices));
        internal static readonly IntPtr AcDbPolyline_GetSegmentType =
            G.Fp(typeof(Polyline), "GetSegmentTypeFunc", typeof(NativeFunctionTable), nameof(PolylineSegmentType));
        internal static readonly IntPtr AcDbPolyline_get_HasBulges =
            G.Fp(typeof(Polyline), "HasBulgesGetFunc", typeof(NativeFunctionTable), nameof(PolylineHasBulges));
        internal static readonly IntPtr AcDbPolyline_get_HasWidth =
            G.Fp(typeof(Polyline), "HasWidthGetFunc", typeof(NativeFunctionTable), nameof(PolylineHasWidth));
        internal static readonly IntPtr AcDbPolyline_get_IsOnlyLines =
            G.Fp(typeof(Polyline), "IsOnlyLinesGetFunc", typeof(NativeFunctionTable), nameof(PolylineIsOnlyLines));

        internal static readonly IntPtr AcDbPolyline_GetLineSegment2dAt =
            G.Fp(typeof(Polyline), "GetLineSegment2dAtFunc", typeof(NativeFunctionTable), nameof(PolylineLineSegment2d));
        internal static readonly IntPtr AcDbPolyline_GetArcSegment2dAt =
            G.Fp(typeof(Polyline), "GetArcSegment2dAtFunc", typeof(NativeFunctionTable), nameof(PolylineArcSegment2d));
        internal static readonly IntPtr AcDbPolyline_GetLineSegmentAt =
            G.Fp(typeof(Polyline), "GetLineSegmentAtFunc", typeof(NativeFunctionTable), nameof(PolylineLineSegment));
        internal static readonly IntPtr AcDbPolyline_GetArcSegmentAt =
            G.Fp(typeof(Polyline), "GetArcSegmentAtFunc", typeof(NativeFunctionTable), nameof(PolylineArcSegment));

        private static int PolylineLineSegment2d(AcDbPolyline* p, uint index, AcGeLineSeg2d* segment) => NativeMethods.PolylineSegment(p, index, segment, false);

        private static int PolylineArcSegment2d(AcDbPolyline* p, uint index, AcGeCircArc2d* arc) => NativeMethods.PolylineSegment(p, index, arc, true);

        private static int PolylineLineSegment(AcDbPolyline* p, uint index, AcGeLineSeg3d* segment) => NativeMethods.PolylineSegment(p, index, segment, false);

        private static int PolylineArcSegment(AcDbPolyline* p, uint index, AcGeCircArc3d* arc) => NativeMethods.PolylineSegment(p, index, arc, true);

        private static uint PolylineNumberOfVertices(AcDbPolyline* p) => (uint)NativeMethods.PolylineVertexCount(p);

        private static AcDbPolyline.SegType PolylineSegmentType(AcDbPolyline* p, uint index) => (AcDbPolyline.SegType)NativeMethods.PolylineSegmentType(p, index);

        private static bool PolylineHasBulges(AcDbPolyline* p) => NativeMethods.PolylineAny(p, 2, 2);

        private static bool PolylineHasWidth(AcDbPolyline* p) => NativeMethods.PolylineAny(p, 3, 4);

        private static bool PolylineIsOnlyLines(AcDbPolyline* p) => !NativeMethods.PolylineAny(p, 2, 2);
    }
}

internal static unsafe partial class NativeMethods
{
    // ---- dimensions: linear dimensions measure between their extension-line points
    internal static int DimensionSetText(AcDbDimension* dimension, string text) => ObjectSet(dimension, "Dimension.DimensionText", text ?? "");

    internal static int DimensionMeasurement(AcDbDimension* dimension, out double value)
    {
        NativeState s = G.St(dimension);
        Vector3d span = s.Get<Point3d>("Dimension.XLine2Point") - s.Get<Point3d>("Dimension.XLine1Point");
        value = 0;
        switch (s.ClassName)
        {
            case "AcDbRotatedDimension":
                double rotation = s.Get<double>("RotatedDimension.Rotation");
                value = Math.Abs(span.X * Math.Cos(rotation) + span.Y * Math.Sin(rotation));
                return 0;
            case "AcDbAlignedDimension":
                value = span.Length;
                return 0;
        }
        // Angular, radial and ordinate measurements need the dimension's other geometry.
        return (int)Es.NotApplicable;
    }

    internal static string DimensionFormatMeasurement(AcDbDimension* dimension, double measurement, string text)
    {
        // Only the number of decimal places is applied here: it is clamped to 0..8 and is 4 when
        // unset, and the number is written with invariant-culture digits. For example, 12.3456789
        // with Dimdec 2 gives "12.35", and "<> mm" then gives "12.35 mm". AutoCAD's formatting
        // also follows the dimension style's unit format, zero suppression, rounding and suffixes,
        // which this stub ignores.
        int decimals = Math.Max(0, Math.Min(8, G.St(dimension).Get("Dimension.Dimdec", 4)));
        string number = measurement.ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture);
        return string.IsNullOrEmpty(text) ? number : text.Replace("<>", number);
    }
}
