// Stand-in for the CAD host's native core (README, "Stand-ins"): the default drawing of a new
// database, and what the native core computes from an entity's stored geometry: its extents and
// its explosion into simpler entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace NativeCore
{
    internal static class DefaultDrawing
    {
        private static IntPtr Table(IntPtr db, string name, string className)
        {
            IntPtr stub = ObjectTable.NewObjectIn(db, className, IntPtr.Zero);
            ObjectTable.Tables(db)[name] = stub;
            return stub;
        }

        internal static IntPtr Record(IntPtr db, IntPtr table, string className, string name)
        {
            IntPtr stub = ObjectTable.NewObjectIn(db, className, table);
            NativeHeap.State(ObjectTable.StubObject(stub)).Set("SymbolTableRecord.Name", name);
            ObjectTable.List(ObjectTable.StubObject(table), "Table.Records").Add(stub);
            return stub;
        }

        private static IntPtr Entry(IntPtr db, IntPtr dictionary, string className, string name)
        {
            IntPtr stub = ObjectTable.NewObjectIn(db, className, dictionary);
            ObjectTable.Map(ObjectTable.StubObject(dictionary), "Dictionary.Entries")[name] = stub;
            return stub;
        }

        /// <summary>
        /// The symbol tables with their standard records (model and paper space, layer "0", the
        /// ByBlock, ByLayer and Continuous linetypes, the Standard text and dimension styles) and
        /// the named-objects dictionary with the layout, multileader-style and table-style
        /// dictionaries.
        /// </summary>
        internal static void Build(IntPtr db)
        {
            // Unlike a new database made by the host, no viewport, view, UCS or
            // registered-application table is built here, and the named-objects dictionary gets no
            // group, material or plot-setting dictionaries.
            IntPtr blocks = Table(db, "BlockTable", "AcDbBlockTable");
            IntPtr model = Record(db, blocks, "AcDbBlockTableRecord", "*Model_Space");
            IntPtr paper = Record(db, blocks, "AcDbBlockTableRecord", "*Paper_Space");
            Record(db, Table(db, "LayerTable", "AcDbLayerTable"), "AcDbLayerTableRecord", "0");
            IntPtr linetypes = Table(db, "LinetypeTable", "AcDbLinetypeTable");
            Record(db, linetypes, "AcDbLinetypeTableRecord", "ByBlock");
            Record(db, linetypes, "AcDbLinetypeTableRecord", "ByLayer");
            IntPtr continuous = Record(db, linetypes, "AcDbLinetypeTableRecord", "Continuous");
            NativeHeap.State(ObjectTable.StubObject(continuous)).Set("LinetypeTableRecord.AsciiDescription", "Solid line");
            Record(db, Table(db, "TextStyleTable", "AcDbTextStyleTable"), "AcDbTextStyleTableRecord", "Standard");
            Record(db, Table(db, "DimStyleTable", "AcDbDimStyleTable"), "AcDbDimStyleTableRecord", "Standard");

            IntPtr named = Table(db, "NamedObjects", "AcDbDictionary");
            IntPtr layouts = Entry(db, named, "AcDbDictionary", "Layouts");
            ObjectTable.Tables(db)["Layouts"] = layouts;
            foreach (var layout in new[] { Tuple.Create("Model", model), Tuple.Create("Layout1", paper) })
            {
                IntPtr stub = Entry(db, layouts, "AcDbLayout", layout.Item1);
                NativeHeap.State(ObjectTable.StubObject(stub)).Set("Layout.LayoutName", layout.Item1);
                NativeHeap.State(ObjectTable.StubObject(stub)).Set("Layout.TabOrder", layout.Item2 == model ? 0 : 1);
                NativeHeap.State(ObjectTable.StubObject(stub)).Set("Layout.BlockTableRecordId", layout.Item2);
                NativeHeap.State(ObjectTable.StubObject(layout.Item2)).Set("BlockTableRecord.LayoutId", stub);
            }
            IntPtr mleaderStyles = Entry(db, named, "AcDbDictionary", "MLeaderStyles");
            ObjectTable.Tables(db)["MLeaderStyles"] = mleaderStyles;
            NativeHeap.State(ObjectTable.StubObject(Entry(db, mleaderStyles, "AcDbMLeaderStyle", "Standard"))).Set("MLeaderStyle.Name", "Standard");
            IntPtr tableStyles = Entry(db, named, "AcDbDictionary", "TableStyles");
            ObjectTable.Tables(db)["TableStyles"] = tableStyles;
            NativeHeap.State(ObjectTable.StubObject(Entry(db, tableStyles, "AcDbTableStyle", "Standard"))).Set("TableStyle.Name", "Standard");
        }
    }

    internal static class EntityGeometry
    {
        private static Extents3d Box(IEnumerable<Point3d> points)
        {
            Point3d[] all = points.ToArray();
            var box = new Extents3d(all[0], all[0]);
            foreach (Point3d p in all)
                box.AddPoint(p);
            return box;
        }

        /// <summary>
        /// The extents of an entity from its stored geometry: curve end points, circles and arcs,
        /// text boxes (height by an average character width), polyline vertices, and block
        /// references through their block. eInvalidExtents for an entity with none.
        /// </summary>
        internal static int Extents(IntPtr ent, out Extents3d extents)
        {
            extents = new Extents3d();
            NativeState s = NativeHeap.State(ent);
            List<Point3d> points = Points(ent, Matrix3d.Identity, 0);
            if (points == null || points.Count == 0)
                return (int)ErrorStatus.InvalidExtents;
            extents = Box(points);
            return 0;
        }

        private static List<Point3d> Points(IntPtr ent, Matrix3d transform, int depth)
        {
            NativeState s = NativeHeap.State(ent);
            var points = new List<Point3d>();
            switch (s.ClassName)
            {
                case "AcDbLine":
                    points.Add(s.Get<Point3d>("Curve.StartPoint"));
                    points.Add(s.Get<Point3d>("Curve.EndPoint"));
                    break;
                case "AcDbCircle":
                case "AcDbArc":
                    Point3d c = s.Get<Point3d>("Circle.Center");
                    double r = s.Get<double>("Circle.Radius");
                    // An arc is boxed here by its whole circle in the XY directions, whatever its
                    // sweep or normal, while the host bounds only the arc's swept part in the
                    // entity's own plane.
                    points.Add(new Point3d(c.X - r, c.Y - r, c.Z));
                    points.Add(new Point3d(c.X + r, c.Y + r, c.Z));
                    break;
                case "AcDbText":
                case "AcDbAttribute":
                case "AcDbAttributeDefinition":
                    Point3d p = s.Get<Point3d>("DBText.Position");
                    double h = s.Get("DBText.Height", 0.2);
                    points.Add(p);
                    // The width is estimated as 0.6 times the height per character, while the host
                    // measures the glyphs of the text style's font.
                    points.Add(new Point3d(p.X + h * 0.6 * s.Get("DBText.TextString", string.Empty).Length, p.Y + h, p.Z));
                    break;
                case "AcDbMText":
                    Point3d at = s.Get<Point3d>("MText.Location");
                    double th = s.Get("MText.TextHeight", 0.2);
                    string contents = s.Get("MText.Contents", string.Empty);
                    points.Add(at);
                    points.Add(new Point3d(at.X + th * 0.6 * contents.Split('\n').Max(l => l.Length), at.Y - th * contents.Split('\n').Length, at.Z));
                    break;
                case "AcDbPolyline":
                    double[] vertices = s.Get("Polyline.Vertices", new double[0]);
                    // Only the vertices are boxed, so a bulged segment whose arc swells past its
                    // end points lies partly outside these extents, unlike the host's.
                    for (int i = 0; i + 1 < vertices.Length; i += NativeMethods.PolylineVertexSize)
                        points.Add(new Point3d(vertices[i], vertices[i + 1], s.Get<double>("Polyline.Elevation")));
                    break;
                case "AcDbBlockReference":
                    if (depth > 16)
                        return null;
                    IntPtr block = ObjectTable.StubObject(s.Get<IntPtr>("BlockReference.BlockTableRecord"));
                    if (block == IntPtr.Zero)
                        return null;
                    Matrix3d inner = transform * BlockTransform(s);
                    foreach (IntPtr child in ObjectTable.List(block, "Block.Entities").Where(e => !ObjectTable.StubErased(e)))
                    {
                        List<Point3d> childPoints = Points(ObjectTable.StubObject(child), inner, depth + 1);
                        if (childPoints != null)
                            points.AddRange(childPoints);
                    }
                    return points;
                default:
                    // Other classes, such as ellipses or splines, get no extents here, though the
                    // host computes theirs.
                    return null;
            }
            return points.Select(p => p.TransformBy(transform)).ToList();
        }

        /// <summary>Insertion point, scale and rotation of a block reference as one matrix.</summary>
        internal static Matrix3d BlockTransform(NativeState reference)
        {
            Scale3d scale = reference.Get("BlockReference.ScaleFactors", new Scale3d(1.0));
            var scaling = new Matrix3d(new double[] { scale.X, 0, 0, 0, 0, scale.Y, 0, 0, 0, 0, scale.Z, 0, 0, 0, 0, 1 });
            // The block's base point and the reference's normal take no part here, while the
            // host's block transform also maps the base point onto the position and turns to the
            // normal.
            return Matrix3d.Displacement(Point3d.Origin.GetVectorTo(reference.Get<Point3d>("BlockReference.Position")))
                * Matrix3d.Rotation(reference.Get<double>("BlockReference.Rotation"), Vector3d.ZAxis, Point3d.Origin)
                * scaling;
        }

        /// <summary>
        /// A block reference explodes into copies of its block's entities, moved by its transform;
        /// other entities have no simpler parts here (eNotApplicable at the caller).
        /// </summary>
        internal static IEnumerable<IntPtr> Explode(IntPtr ent)
        {
            NativeState s = NativeHeap.State(ent);
            if (s.ClassName != "AcDbBlockReference")
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.NotApplicable);
            IntPtr block = ObjectTable.StubObject(s.Get<IntPtr>("BlockReference.BlockTableRecord"));
            Matrix3d transform = BlockTransform(s);
            var parts = new List<IntPtr>();
            foreach (IntPtr child in ObjectTable.List(block, "Block.Entities").Where(e => !ObjectTable.StubErased(e)))
                parts.Add(Copy(ObjectTable.StubObject(child), transform));
            return parts;
        }

        /// <summary>A new native object with the same stored values, its points and vectors transformed.</summary>
        internal static IntPtr Copy(IntPtr source, Matrix3d transform)
        {
            NativeState from = NativeHeap.State(source);
            var to = new NativeState();
            foreach (var p in from.Props.Where(p => !p.Key.StartsWith("Object.", StringComparison.Ordinal)))
            {
                object v = p.Value;
                if (v is Point3d point)
                    v = point.TransformBy(transform);
                else if (v is Vector3d vector)
                    v = vector.TransformBy(transform);
                else if (v is List<IntPtr> list)
                    v = new List<IntPtr>(list);
                to.Props[p.Key] = v;
            }
            return NativeHeap.New(from.ClassName, to);
        }
    }
}
