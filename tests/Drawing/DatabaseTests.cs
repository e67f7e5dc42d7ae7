/*
 * Checks the drawing database's behaviour with transactions, erasing, saving and reading. The
 * tests use a new database built with default contents, entities appended to model space in
 * committed or uncommitted transactions, and a saved file read back into a database created empty.
 * ModelSpaceIds and AddToModelSpace wrap the transaction steps the tests share; each opens the
 * block table for read and model space for read or write. Errors are checked by the ErrorStatus of
 * the runtime exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Xunit;

namespace Tests.Drawing
{
    public class DatabaseTests
    {
        /// <summary>
        /// Lists model space's entity ids in iteration order, inside a transaction of its own that
        /// it commits. Erased entities are not listed.
        /// </summary>
        static List<ObjectId> ModelSpaceIds(Database db)
        {
            var ids = new List<ObjectId>();
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                foreach (ObjectId id in model)
                    ids.Add(id);
                tr.Commit();
            }
            return ids;
        }

        /// <summary>
        /// Appends the entity to model space and registers it with the transaction. With commit
        /// false, the transaction is disposed without Commit, which undoes the append and leaves
        /// the returned id invalid.
        /// </summary>
        static ObjectId AddToModelSpace(Database db, Entity entity, bool commit)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = model.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                if (commit)
                    tr.Commit();
                return id;
            }
        }

        [Fact]
        public void DefaultDrawingHasLayerZeroAndModelSpace()
        {
            // The first true asks for a default drawing, which must hold layer 0 and model space,
            // with layer 0 as the current layer.
            using (var db = new Database(true, true))
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                Assert.True(layers.Has("0"));
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                Assert.Equal("*Model_Space", model.Name);
                Assert.Equal(layers["0"], db.Clayer);
                // A missing layer name throws the runtime exception with KeyNotFound instead of
                // returning an empty id.
                var e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => layers["missing"]);
                Assert.Equal(ErrorStatus.KeyNotFound, e.ErrorStatus);
            }
        }

        [Fact]
        public void CommitKeepsAndAbortUndoesAppendedEntities()
        {
            using (var db = new Database(true, true))
            {
                ObjectId kept = AddToModelSpace(db, new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)), true);
                ObjectId dropped = AddToModelSpace(db, new Circle(new Point3d(5, 5, 0), Vector3d.ZAxis, 2), false);
                // Only the committed line remains. The circle's transaction ended without Commit,
                // so its id no longer refers to an object.
                Assert.Equal(new[] { kept }, ModelSpaceIds(db));
                Assert.False(dropped.IsValid);

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var line = (Line)tr.GetObject(kept, OpenMode.ForWrite);
                    line.EndPoint = new Point3d(99, 0, 0);
                    // Abort discards the end-point change, so the next read sees the original
                    // 10,0,0.
                    tr.Abort();
                }
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var line = (Line)tr.GetObject(kept, OpenMode.ForRead);
                    Assert.Equal(new Point3d(10, 0, 0), line.EndPoint);
                    // The line was given no layer, so it is on layer 0, the current layer.
                    Assert.Equal("0", line.Layer);
                }
            }
        }

        [Fact]
        public void ErasedObjectsReportItAndLeaveTheBlock()
        {
            using (var db = new Database(true, true))
            {
                ObjectId id = AddToModelSpace(db, new Line(Point3d.Origin, new Point3d(1, 1, 0)), true);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    tr.GetObject(id, OpenMode.ForWrite).Erase();
                    tr.Commit();
                }
                // An erased object's id reports IsErased, and the object drops out of model-space
                // iteration.
                Assert.True(id.IsErased);
                Assert.Empty(ModelSpaceIds(db));
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Opening an erased object throws WasErased unless the third argument asks for
                    // erased objects to be opened too.
                    var e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => tr.GetObject(id, OpenMode.ForRead));
                    Assert.Equal(ErrorStatus.WasErased, e.ErrorStatus);
                    Assert.True(tr.GetObject(id, OpenMode.ForRead, true).IsErased);
                }
            }
        }

        [Fact]
        public void SavedDrawingReadsBackWithItsEntities()
        {
            // A unique temporary name, so separate runs never write the same file.
            string path = Path.Combine(Path.GetTempPath(), "db-" + Guid.NewGuid().ToString("N") + ".dwg");
            using (var db = new Database(true, true))
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForWrite);
                    // The layer is created switched off, so the read-back can check that its flag
                    // was saved and not just its name.
                    var walls = new LayerTableRecord { Name = "Walls", IsOff = true };
                    layers.Add(walls);
                    tr.AddNewlyCreatedDBObject(walls, true);
                    tr.Commit();
                }
                var line = new Line(new Point3d(1, 2, 3), new Point3d(4, 5, 6));
                line.Layer = "Walls";
                AddToModelSpace(db, line, true);
                AddToModelSpace(db, new Circle(new Point3d(5, 5, 0), Vector3d.ZAxis, 2.5), true);
                db.SaveAs(path);
            }
            // False starts an empty database, which ReadDwgFile then fills from the file.
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(path, FileShare.Read, false, "");
                Assert.Equal(Path.GetFullPath(path), db.Filename);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Entities come back in the order they were appended: the line first, then the
                    // circle.
                    var ids = ModelSpaceIds(db);
                    var line = (Line)tr.GetObject(ids[0], OpenMode.ForRead);
                    var circle = (Circle)tr.GetObject(ids[1], OpenMode.ForRead);
                    Assert.Equal(new Point3d(4, 5, 6), line.EndPoint);
                    Assert.Equal("Walls", line.Layer);
                    Assert.True(((LayerTableRecord)tr.GetObject(line.LayerId, OpenMode.ForRead)).IsOff);
                    Assert.Equal(2.5, circle.Radius);
                    // A circle centred at 5,5 with radius 2.5 spans 2.5 to 7.5 on each axis, so
                    // its minimum corner is 2.5,2.5,0.
                    Assert.Equal(new Point3d(2.5, 2.5, 0), circle.GeometricExtents.MinPoint);
                }
            }
        }

        [Fact]
        public void ForeignFileIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "foreign-" + Guid.NewGuid().ToString("N") + ".dwg");
            // Writes a file of a few bytes that do not form a drawing, so reading it must fail on
            // the header.
            File.WriteAllBytes(path, new byte[] { 0x41, 0x43, 0x31, 0x30, 0x33, 0x32 });
            using (var db = new Database(false, true))
            {
                var e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => db.ReadDwgFile(path, FileShare.Read, false, ""));
                Assert.Equal(ErrorStatus.BadDwgHeader, e.ErrorStatus);
                // A path with no file behind it fails with FileNotFound, not with the header
                // error.
                e = Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => db.ReadDwgFile(path + ".none", FileShare.Read, false, ""));
                Assert.Equal(ErrorStatus.FileNotFound, e.ErrorStatus);
            }
        }
    }
}
