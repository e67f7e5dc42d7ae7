/*
 * Tests of the drawing wrappers, each building the object it checks in memory and reading values
 * back through the public properties and methods. The database tests write inside one transaction,
 * commit, and then check the result in a later transaction, or after saving to a file and reading
 * it into a second database. Expected values are worked out from the inputs: the arc centre and
 * radius come from the vertices and bulge, and the formatted dimension text comes from the
 * measured distance and the decimal count.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace Tests.Drawing
{
    public class DatabaseServicesTests
    {
        [Fact]
        public void PolylineVerticesWithBulgesReadBack()
        {
            using (var polyline = new Polyline())
            {
                // The polyline vertices go in as (0,0), (10,0), and then (5,5) inserted at index
                // 1. This moves (10,0) to index 2, so the order is (0,0), (5,5), (10,0). The
                // arguments after the point are bulge, start width and end width, which is why the
                // end width read back at index 1 is 0.3.
                polyline.AddVertexAt(0, new Point2d(0, 0), 0.5, 0, 0);
                polyline.AddVertexAt(1, new Point2d(10, 0), 0, 0, 0);
                polyline.AddVertexAt(1, new Point2d(5, 5), -1, 0.2, 0.3);
                Assert.Equal(3, polyline.NumberOfVertices);
                Assert.Equal(new Point2d(5, 5), polyline.GetPoint2dAt(1));
                Assert.Equal(new[] { 0.5, -1, 0 }, new[] { polyline.GetBulgeAt(0), polyline.GetBulgeAt(1), polyline.GetBulgeAt(2) });
                Assert.Equal(0.3, polyline.GetEndWidthAt(1));
                Assert.True(polyline.HasBulges);
                Assert.Equal(SegmentType.Arc, polyline.GetSegmentType(0));
                // Segment 1 runs from (5,5) to (10,0) with bulge -1, which makes it a half circle.
                // Its centre is the chord's midpoint (7.5, 2.5), and its radius is half the chord
                // length, sqrt(25+25)/2 = sqrt(50)/2.
                CircularArc3d arc = polyline.GetArcSegmentAt(1);
                Assert.True(arc.Center.IsEqualTo(new Point3d(7.5, 2.5, 0)));
                Assert.Equal(System.Math.Sqrt(50) / 2, arc.Radius, 9);

                // Vertex 2's bulge is already 0, so zeroing the first two bulges is enough for
                // HasBulges to turn false. Removing vertex 2 then leaves a single straight
                // segment.
                polyline.SetBulgeAt(0, 0);
                polyline.SetBulgeAt(1, 0);
                polyline.RemoveVertexAt(2);
                Assert.Equal(2, polyline.NumberOfVertices);
                Assert.False(polyline.HasBulges);
                Assert.Equal(SegmentType.Line, polyline.GetSegmentType(0));
            }
        }

        [Fact]
        public void TableCellsAreSetAndReadThroughRowsAndColumns()
        {
            using (var table = new Table())
            {
                table.SetSize(3, 2);
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal(2, table.Columns.Count);
                // Each cell holds its own coordinates as text, so every string read back shows
                // which cell it came from.
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 2; c++)
                        table.Cells[r, c].TextString = "r" + r + "c" + c;

                var row = new List<string>();
                // Enumerating a row or a column yields CellReference values rather than cells.
                // Each reference is turned back into a cell through Cells[row, column], and the
                // order of the strings shows the enumeration order.
                foreach (CellReference cell in table.Rows[1])
                    row.Add(table.Cells[cell.Row, cell.Column].TextString);
                Assert.Equal(new[] { "r1c0", "r1c1" }, row);

                var column = new List<string>();
                foreach (CellReference cell in table.Columns[1])
                    column.Add(table.Cells[cell.Row, cell.Column].TextString);
                Assert.Equal(new[] { "r0c1", "r1c1", "r2c1" }, column);

                // Setting a column's value must not touch any row's value, so row 0 reads back
                // null right after column 0 is set.
                table.Columns[0].Value = 7.5;
                Assert.Equal(7.5, table.Columns[0].Value);
                Assert.Null(table.Rows[0].Value);
                Assert.False(table.Cells[2, 1].IsEmpty);
            }
        }

        [Fact]
        public void MTextContentsAndItsFragments()
        {
            using (var text = new MText())
            {
                // The contents hold format codes: a braced font group around "Title" and \P
                // paragraph breaks. The contents must read back unchanged, while the exploded
                // fragments carry only the plain text runs.
                text.Contents = "{\\fArial|b1;Title}\\Pfirst line\\Psecond";
                Assert.Equal("{\\fArial|b1;Title}\\Pfirst line\\Psecond", text.Contents);
                var fragments = new List<string>();
                text.ExplodeFragments((fragment, data) =>
                {
                    fragments.Add(fragment.Text);
                    // Returning Continue lets the explode go on to the next fragment, so all three
                    // texts are collected.
                    return MTextFragmentCallbackStatus.Continue;
                });
                Assert.Equal(new[] { "Title", "first line", "second" }, fragments);
            }
        }

        [Fact]
        public void DimensionMeasurementText()
        {
            // With rotation 0 the dimension measures along x between (0,0,0) and (12.5,4,0),
            // giving 12.5. The "<>" in the text stands for the measured value.
            using (var dimension = new RotatedDimension(0, new Point3d(0, 0, 0), new Point3d(12.5, 4, 0), new Point3d(6, 8, 0), "<> mm", ObjectId.Null))
            {
                Assert.Equal(12.5, dimension.Measurement, 9);
                Assert.Equal("<> mm", dimension.DimensionText);
                dimension.Dimdec = 2;
                // Dimdec = 2 formats 12.5 as "12.50", which replaces "<>" to give "12.50 mm".
                Assert.Equal("12.50 mm", dimension.FormatMeasurement(dimension.Measurement, dimension.DimensionText));
                // Turned a quarter turn, the dimension measures the y difference, 4. With an empty
                // text, the formatted result is the bare number "4.00".
                dimension.Rotation = System.Math.PI / 2;
                Assert.Equal("4.00", dimension.FormatMeasurement(dimension.Measurement, ""));
            }
        }

        [Fact]
        public void DictionaryWithDefaultKeepsItsDefaultId()
        {
            using (var db = new Database(true, true))
            {
                ObjectId dictionaryId, defaultId;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var named = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
                    var styles = new DictionaryWithDefaultDictionary();
                    // The new dictionary is added to its owner with SetAt first and only then to
                    // the transaction. The same order is used for the child dictionary below.
                    dictionaryId = named.SetAt("PLOT_STYLES", styles);
                    tr.AddNewlyCreatedDBObject(styles, true);
                    var normal = new DBDictionary();
                    defaultId = styles.SetAt("Normal", normal);
                    tr.AddNewlyCreatedDBObject(normal, true);
                    styles.DefaultId = defaultId;
                    tr.Commit();
                }
                // A new transaction reads the dictionary back, so the default id is checked after
                // the commit, not on the object that was just written.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var styles = (DictionaryWithDefaultDictionary)tr.GetObject(dictionaryId, OpenMode.ForRead);
                    Assert.Equal(defaultId, styles.DefaultId);
                    Assert.Equal(defaultId, styles.GetAt("Normal"));
                }
            }
        }

        [Fact]
        public void ErasedRecordIsSkippedByItsTablesEnumeration()
        {
            using (var db = new Database(true, true))
            {
                ObjectId doors;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForWrite);
                    var record = new LayerTableRecord { Name = "Doors" };
                    doors = layers.Add(record);
                    tr.AddNewlyCreatedDBObject(record, true);
                    tr.Commit();
                }
                // The erase happens in a transaction of its own, after the record was committed.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    DBObject record = tr.GetObject(doors, OpenMode.ForWrite);
                    record.Erase();
                    tr.Commit();
                }
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                    var names = new List<string>();
                    foreach (ObjectId id in layers)
                        names.Add(((LayerTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name);
                    // The enumeration yields only layer "0", which the new database brings along,
                    // and skips the erased "Doors". The id itself still reports that it is erased.
                    Assert.Equal(new[] { "0" }, names);
                    Assert.False(layers.Has("Doors"));
                    Assert.True(doors.IsErased);
                }
            }
        }

        [Fact]
        public void NewDrawingsColorMapHoldsTheStockSchemesAndACopyIsSavedAndReadBack()
        {
            // A fresh file name and scheme GUID for each run keep runs from reading each other's
            // data.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pc-" + System.Guid.NewGuid().ToString("N") + ".dwg");
            string guid = System.Guid.NewGuid().ToString();
            int colors;
            using (var db = new Database(true, true))
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // What the colour-mapping dialog loads (PointCloudMap.Load): the schemes, with a default for each tab.
                    var map = (PointCloudColorMap)tr.GetObject(PointCloudColorMap.GetColorMapId(db), OpenMode.ForWrite);
                    Assert.True(map.ColorSchemeGUIDs.Length > 1);
                    Assert.Contains(map.DefaultIntensityColorScheme, map.ColorSchemeGUIDs);
                    Assert.Contains(map.DefaultElevationColorScheme, map.ColorSchemeGUIDs);
                    Assert.Contains(map.DefaultClassificationColorScheme, map.ClassificationSchemeGUIDs);
                    // The default classification scheme must have more than 9 colours, with class
                    // 0 visible.
                    Assert.True(map.ClassificationScheme(map.DefaultClassificationColorScheme, out PointCloudClassificationColorRamp classes));
                    Assert.True(classes.NumColors > 9 && classes.Visibility(0));

                    // The dialog's New... on the elevation tab: a copy of its default, renamed and edited, is the default.
                    Assert.True(map.ColorScheme(map.DefaultElevationColorScheme, out PointCloudColorRamp ramp));
                    colors = ramp.NumColors;
                    ramp.Name = "Sunset";
                    // The colours are given as red, green, blue, so the read-back checks blue 64
                    // and green 0.
                    ramp.SetColor(1, new Autodesk.AutoCAD.Colors.EntityColor(0, 0, 64));
                    map.SetColorScheme(guid, ramp);
                    map.DefaultElevationColorScheme = guid;
                    tr.Commit();
                }
                db.SaveAs(path);
            }
            // The second database is created without defaults, so the colour map read here can
            // only come from the saved file.
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(path, System.IO.FileShare.Read, false, "");
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var map = (PointCloudColorMap)tr.GetObject(PointCloudColorMap.GetColorMapId(db), OpenMode.ForRead);
                    Assert.Contains(guid, map.ColorSchemeGUIDs);
                    Assert.Equal(guid, map.DefaultElevationColorScheme);
                    Assert.True(map.ColorScheme(guid, out PointCloudColorRamp ramp));
                    Assert.Equal("Sunset", ramp.Name);
                    // The colour count recorded before renaming must survive the round trip,
                    // showing the copy kept the whole ramp.
                    Assert.Equal(colors, ramp.NumColors);
                    Assert.Equal(64, ramp.Color(1).Blue);
                    Assert.Equal(0, ramp.Color(1).Green);
                }
            }
        }

        [Fact]
        public void DynamicCallCopiesAnOutArgumentBack()
        {
            using (var db = new Database(true, true))
            {
                // A drawing object reached through dynamic binding, as a parameter set's parent is.
                dynamic map = new DynamicObjectId(PointCloudColorMap.GetColorMapId(db));
                string guid = map.DefaultElevationColorScheme;
                PointCloudColorRamp ramp;
                // The assert checks that the run-time call copies the out argument back into the
                // local ramp.
                Assert.True(map.ColorScheme(guid, out ramp));
                Assert.True(ramp.NumColors > 1);
            }
        }

        [Fact]
        public void VisualStyleNameConvertsOnlyAReservedName()
        {
            var converter = new DBVisualStyleNameConverter();
            bool converted = false;
            // "Realistic" is a reserved name, so it comes back unchanged and the flag is set to
            // true.
            Assert.Equal("Realistic", converter.ConvertToGlobal(null, "Realistic", ref converted));
            Assert.True(converted);
            // The flag was true before this call and is false after it, so every call writes the
            // flag, not only successful conversions.
            Assert.Equal("My style", converter.ConvertToGlobal(null, "My style", ref converted));
            Assert.False(converted);
        }
    }
}
