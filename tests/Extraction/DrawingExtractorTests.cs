/*
 * Tests the drawing extractor on a real drawing built in code, then checks what a content server
 * publishes for it. The checks cover summary properties, deep-index objects by native class, full
 * text, element types, container flags and the preview image. Drawing() writes the file to a
 * unique temp path, and each caller deletes or moves it. Dispose shuts the extractor's runtime
 * down and restores the host services captured when the instance was built. Two further tests
 * cover a non-drawing file and the extractor registry scan.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Connect.Client.Service;
using Connect.Extraction.Extractors.AutoCADExtractor;
using Tests.ContentService;
using Xunit;
using Currency = Connect.Service.Contracts.Currency;

namespace Tests.Extraction
{
    /// <summary>The drawing runtime and the servers' extraction manager are one a process: the tests that use them take turns.</summary>
    [Collection("Extraction")]
    public class DrawingExtractorTests : IDisposable
    {
        /// <summary>
        /// Captured when the test instance is built, so Dispose can put these services back after
        /// the extractor has run.
        /// </summary>
        private readonly HostApplicationServices m_previous = HostApplicationServices.Current;
        private readonly Extractor m_extractor = new Extractor();

        /// <summary>The extractor's runtime is stopped and the services it replaced come back.</summary>
        public void Dispose()
        {
            ACADIndexer.UninitializeObjectDBX();
            HostApplicationServices.Current = m_previous;
        }

        /// <summary>
        /// Appends each entity to the block, then registers it with the transaction so it is
        /// committed or discarded along with everything else.
        /// </summary>
        static void Add(Transaction tr, BlockTableRecord block, params Entity[] entities)
        {
            foreach (Entity entity in entities)
            {
                block.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
            }
        }

        /// <summary>A drawing with a 6 x 5 preview, a layer, a block with an attribute and its reference, a text, an MText and a dimension.</summary>
        internal static string Drawing()
        {
            // A GUID in the name keeps concurrent runs and leftover files from colliding.
            string path = Path.Combine(Path.GetTempPath(), "extract-" + Guid.NewGuid().ToString("N") + ".dwg");
            // Builds a default drawing that is not tied to any open document; it is disposed once
            // saved.
            using (var db = new Database(true, true))
            {
                // The builder copies the existing summary info and overrides Title and Author; the
                // new value it produces replaces the old one.
                db.SummaryInfo = new DatabaseSummaryInfoBuilder(db.SummaryInfo) { Title = "Ground floor", Author = "Site office" }.ToDatabaseSummaryInfo();
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForWrite);
                    var walls = new LayerTableRecord { Name = "Walls" };
                    layers.Add(walls);
                    tr.AddNewlyCreatedDBObject(walls, true);

                    var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
                    var door = new BlockTableRecord { Name = "Door" };
                    ObjectId doorId = blocks.Add(door);
                    tr.AddNewlyCreatedDBObject(door, true);
                    // The definition's default text is 900. The reference below overrides it with
                    // 820, and both values must appear in the extracted text.
                    Add(tr, door, new AttributeDefinition { Tag = "WIDTH", Prompt = "Door width", TextString = "900" });

                    // Model space is looked up in the block table by its standard name.
                    var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    var reference = new BlockReference(Point3d.Origin, doorId);
                    // The MText wraps "Stair" in inline font formatting, and the extracted text
                    // must contain "Stair" and "to roof" as words. The dimension's text override
                    // "<> clear" is expected back as written.
                    Add(tr, model, reference, new DBText { TextString = "Kitchen", Layer = "Walls" }, new MText { Contents = @"{\fArial|b1;Stair} to roof" },
                        new RotatedDimension(0, new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(2, 1, 0), "<> clear", ObjectId.Null));
                    // The attribute is appended only after the reference is in model space and
                    // registered, and is then registered itself.
                    var width = new AttributeReference { Tag = "WIDTH", TextString = "820" };
                    reference.AttributeCollection.AppendAttribute(width);
                    tr.AddNewlyCreatedDBObject(width, true);
                    tr.Commit();
                }
                // The preview is set after the commit and before saving; the server test reads its
                // 6 by 5 size back.
                db.ThumbnailBitmap = new System.Drawing.Bitmap(6, 5);
                db.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void DrawingGivesSummaryInfoObjectsAndTexts()
        {
            string path = Drawing();
            try
            {
                // Title and Author come back as file properties, looked up by display name.
                var properties = m_extractor.GetFileData(path).Properties;
                Assert.Equal("Ground floor", properties.Single(p => p.DisplayName == "Title").Value);
                Assert.Equal("Site office", properties.Single(p => p.DisplayName == "Author").Value);

                // Each object carries a lower-case native class name. "Door" appears twice, once
                // as the block definition and once as its reference.
                var objects = m_extractor.GetDeepIndexObjectData(path, null);
                Assert.Contains(objects, o => o.Name == "Walls" && o.ObjectTypeSystemName == "acdblayertablerecord");
                Assert.Contains(objects, o => o.Name == "Door" && o.ObjectTypeSystemName == "acdbblocktablerecord");
                Assert.Contains(objects, o => o.Name == "Door" && o.ObjectTypeSystemName == "acdbblockreference");
                Assert.Contains(objects, o => o.Name == "Kitchen" && o.ObjectTypeSystemName == "acdbtext");

                // Joining all contents into one string lets a single Contains find words that came
                // from separate entries.
                string text = string.Join("|", m_extractor.GetFullContents(path));
                foreach (string word in new[] { "Kitchen", "Stair", "to roof", "820", "900", "<> clear" })
                    Assert.Contains(word, text);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ServerAdvertisesTheDrawingExtractorsElementTypesSoABlockHitIsAContainerAndPublishesTheDrawingsPreview()
        {
            // The server run is disposed at the end of this block, after the finally clause has
            // restored the settings.
            using (var run = new ContentServerRun())
            {
                // Drawing templates go to the drawing extractor, with all its element types.
                var client = new ClientContent(run.Host);
                // The current DWT settings are kept so the finally block can restore them.
                var before = client.GetCurrentFileTypeExtractionSettings().Single(s => s.FileExtension == "DWT");
                // The element types the extractor declares for DWT. Every one is enabled below and
                // then expected back from the server.
                Connect.Extraction.DeepIndexObjectType[] declared = m_extractor.GetFileExtensionConfigs(new[] { "DWT" })[0].DeepIndexObjectTypes;
                // Full-contents indexing is disabled, so only properties and deep-index objects
                // are extracted.
                client.SetFileTypeExtractionSettings(new Currency.FileTypeExtractionSettings
                {
                    FileExtension = "DWT",
                    Enabled = true,
                    ExtractorRegistration = new Currency.ExtractorRegistration { ExtractorTypeName = typeof(Extractor).AssemblyQualifiedName },
                    DeepIndexStatus = Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled,
                    DeepIndexObjectTypeExtractionStatuses = declared.Select(t => new Currency.DeepIndexObjectTypeExtractionStatus { SystemName = t.SystemName, Enabled = true }).ToArray(),
                    FullContentsStatus = Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Disabled
                });
                try
                {
                    string drawings = run.NewFolder("drawings");
                    // The drawing is renamed to .dwt so the DWT settings above apply to it.
                    File.Move(Drawing(), Path.Combine(drawings, "Doors.dwt"));
                    client.SetManagedLocation(drawings, "", "");

                    var elements = client.GetSupportedEntityClasses().Single(c => c.SystemName == "Connect.FileSystem.FileElement").SubClasses;
                    // Types are compared as sorted strings of system name, friendly name and
                    // container flag, so the order on either side does not matter.
                    Assert.Equal(declared.Select(t => t.SystemName + " " + t.FriendlyName + " " + t.IsContainer).OrderBy(n => n),
                        elements.Select(s => s.SystemName + " " + s.FriendlyName + " " + s.IsContainer).OrderBy(n => n));

                    // The name search matches both the block definition and its reference; the
                    // subclass picks out the definition.
                    var block = client.Search(new Currency.Query { Conditions = new[] { IndexTests.Condition("Name@system", Currency.QueryCondition.OperatorType.EQ, "Door", Currency.QueryCondition.RuleType.Must) } }).Results
                        .Single(h => (string)h.Properties.Single(p => p.Id == "SubClass@system").Value == "acdbblocktablerecord");
                    Assert.Equal("Connect.FileSystem.FileElement", block.Properties.Single(p => p.Id == "Class@system").Value);
                    Assert.True(elements.Single(s => s.SystemName == "acdbblocktablerecord").IsContainer);

                    var file = client.Search(new Currency.Query { Conditions = new[] { IndexTests.Condition("Name@system", Currency.QueryCondition.OperatorType.EQ, "Doors.dwt", Currency.QueryCondition.RuleType.Must) } }).Results.Single();
                    // The thumbnail property holds a file URI, and LocalPath turns it into a path
                    // the image can be opened from.
                    using (var image = System.Drawing.Image.FromFile(new Uri((string)file.Properties.Single(p => p.Id == "Thumbnail@system").Value).LocalPath))
                        Assert.Equal(new System.Drawing.Size(6, 5), image.Size);
                }
                finally
                {
                    client.SetFileTypeExtractionSettings(before);
                }
            }
        }

        [Fact]
        public void FileThatIsNoDrawingReportsItsErrorStatus()
        {
            string path = Path.Combine(Path.GetTempPath(), "extract-" + Guid.NewGuid().ToString("N") + ".dwg");
            File.WriteAllText(path, "not a drawing");
            try
            {
                // The extractor wraps the runtime failure; the inner exception carries the status
                // for a file whose header is not a drawing header.
                var e = Assert.Throws<ApplicationException>(() => m_extractor.GetFileData(path));
                Assert.Equal(ErrorStatus.BadDwgHeader, ((Autodesk.AutoCAD.Runtime.Exception)e.InnerException).ErrorStatus);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RegistryScanSkipsAnExtractorFileWhoseTypeIsMissing()
        {
            string folder = Path.Combine(Path.GetTempPath(), "extractors-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A real registration file from beside the test binaries is copied next to one that
            // names a nonexistent type.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BasicExtractor.extractor"), Path.Combine(folder, "BasicExtractor.extractor"));
            File.WriteAllText(Path.Combine(folder, "Missing.extractor"), "<extractor><type>No.Such.Extractor</type></extractor>");
            // Scanning the folder must drop the unresolvable registration instead of failing.
            var registrations = new Connect.Extraction.ExtractorRegistry(folder).GetAllRegsiteredExtractors();
            // The folder is removed before asserting, since the scan result is already in memory.
            Directory.Delete(folder, true);
            Assert.Equal("Connect.Extraction.BasicExtractor", registrations.Single().ExtractorType.FullName);
        }
    }
}
