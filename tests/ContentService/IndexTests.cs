/*
 * Tests the content server's index through ClientContent: name and class searches with Must, May
 * and MustNot rules, paging by bookmark, file and folder statistics, enabling and removing a file
 * type, and extraction through a test extractor. Each test builds the same managed location with
 * Drawings and then queries it. NoteExtractor is the extractor that the last test registers for
 * the note extension by its assembly-qualified type name. The Extraction collection keeps these
 * tests from running in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Connect.Client.Service;
using Connect.Extraction;
using Connect.Service.Contracts.Currency;
using Xunit;
using ExtractorSignature = Connect.Extraction.ExtractorSignature;
using Property = Connect.Service.Contracts.Currency.Property;

namespace Tests.ContentService
{
    /// <summary>An extractor of the tests: a note's first line and line count, and a small thumbnail.</summary>
    public class NoteExtractor : IExtractor
    {
        /// <summary>
        /// The extractor needs no set-up data.
        /// </summary>
        public void Initialize(string initializationData) { }

        public ExtractorSignature GetSignature()
        {
            // The name "notes" becomes the property provider id, so the extractor's properties are
            // queried as Moniker@notes, for example Lines@notes.
            return new ExtractorSignature { Name = "notes", FriendlyName = "Notes", Version = new System.Version(1, 0) };
        }

        public FileData GetFileData(string filePath)
        {
            // lines[0] needs at least one line; every note these tests write has two.
            string[] lines = File.ReadAllLines(filePath);
            // A blank 4 by 4 bitmap saved as PNG becomes the thumbnail; the extraction test checks
            // its width of 4 after it passes through the image store.
            using (var image = new Bitmap(4, 4))
            using (var png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                // For the text "Check the stair\nwidths", Title is "Check the stair" and Lines is
                // the int 2.
                return new FileData
                {
                    Path = filePath,
                    Thumbnail = png.ToArray(),
                    Properties = new[] { new Connect.Extraction.Property { Moniker = "Title", DisplayName = "Title", Value = lines[0] }, new Connect.Extraction.Property { Moniker = "Lines", Value = lines.Length } }
                };
            }
        }

        /// <summary>
        /// Deep index data and full contents are not offered; the registration marks both
        /// capabilities Unsupported.
        /// </summary>
        public DeepIndexObjectData[] GetDeepIndexObjectData(string filePath, DeepIndexObjectType[] typesToInclude) { throw new NotSupportedException(); }
        public string[] GetFullContents(string filePath) { throw new NotSupportedException(); }

        public FileExtensionConfig[] GetFileExtensionConfigs(string[] fileExtensions)
        {
            // Returns one config for each requested extension, each with no deep index object
            // types.
            return fileExtensions.Select(e => new FileExtensionConfig { FileExtension = e, FriendlyName = "Note", DeepIndexObjectTypes = new DeepIndexObjectType[0] }).ToArray();
        }
    }

    [Collection("Extraction")]
    public class IndexTests
    {
        /// <summary>A managed location: two drawings, a template and a note; a sub-folder "stairs" with a drawing.</summary>
        static string Drawings(ContentServerRun run, ClientContent client)
        {
            // Every file holds the same two lines. Before notes are enabled, three .dwg files and
            // the .dwt count as files (4), and drawings and stairs count as folders (2).
            string drawings = run.NewFolder("drawings"), stairs = run.NewFolder(Path.Combine("drawings", "stairs"));
            foreach (string file in new[] { "Ground floor.dwg", "First floor.dwg", "Title.dwt", "todo.note", Path.Combine("stairs", "Stair detail.dwg") })
                File.WriteAllText(Path.Combine(drawings, file), "Check the stair\nwidths");
            // The location is managed only after its files exist, and the tests query it as soon
            // as this call returns.
            client.SetManagedLocation(drawings, "", "");
            return drawings;
        }

        internal static QueryCondition Condition(string id, QueryCondition.OperatorType op, object value, QueryCondition.RuleType rule)
        {
            // The id is used as the property's name too; the searched value travels inside the
            // Property, with the operator and rule beside it.
            return new QueryCondition { Property = new Property(id, id, value, true), Operator = op, Rule = rule };
        }

        static string[] Names(Connect.Service.Contracts.Currency.SearchResults results)
        {
            // Every result must carry Name@system; Single throws if one does not.
            return results.Results.Select(e => (string)e.Properties.Single(p => p.Id == "Name@system").Value).ToArray();
        }

        [Fact]
        public void SearchByNameFindsFileAndFolderAndMustNotExcludes()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                Drawings(run, client);
                var stair = Condition("Name@system", QueryCondition.OperatorType.Has, "stair", QueryCondition.RuleType.Must);
                // Has "stair" matches the folder stairs and the file Stair detail.dwg by name,
                // without regard to case.
                Assert.Equal(new[] { "stairs", "Stair detail.dwg" }, Names(client.Search(new Query { Conditions = new[] { stair } })));

                // The MustNot group over Class@system removes every folder from the hits.
                var noFolders = new Query.Group { Rule = Query.Group.RuleType.MustNot, Conditions = new[] { Condition("Class@system", QueryCondition.OperatorType.EQ, "Connect.FileSystem.Folder", QueryCondition.RuleType.Must) } };
                // EQ with a leading * works as a pattern and matches First floor.dwg and Ground
                // floor.dwg.
                var floors = Condition("Name@system", QueryCondition.OperatorType.EQ, "*floor.dwg", QueryCondition.RuleType.May);
                Assert.Equal(new[] { "Stair detail.dwg" }, Names(client.Search(new Query { Conditions = new[] { stair }, Groups = new[] { noFolders } })));
                // The rule is changed on the same object that the next query reuses; with both
                // conditions as May, a hit needs only one of them, while the group still drops
                // stairs.
                stair.Rule = QueryCondition.RuleType.May;
                Assert.Equal(new[] { "First floor.dwg", "Ground floor.dwg", "Stair detail.dwg" }, Names(client.Search(new Query { Conditions = new[] { stair, floors }, Groups = new[] { noFolders } })));
            }
        }

        [Fact]
        public void PageTwoThroughTheBookmarkHoldsTheRest()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                Drawings(run, client);
                // A page size of 4 splits the six indexed entries into four and two.
                run.Server.PageSize = 4;
                var query = new Query
                {
                    Sort = new[] { new Query.SortProperty { Name = "Name@system", Direction = Query.SortProperty.DirectionType.Descending } },
                    PropertiesToGet = new[] { new PropertyId("system", "Name") }
                };
                var first = client.Search(query);
                Assert.Equal(new[] { "Title.dwt", "stairs", "Stair detail.dwg", "Ground floor.dwg" }, Names(first));
                Assert.Equal(6, first.TotalResults);
                // Only Name was requested, so the results say that not every property came back.
                Assert.False(first.Results[0].AllPropertiesReturned);

                // The first page's bookmark gives the remaining two, and the last page has no
                // bookmark.
                query.Bookmark = first.Bookmark;
                var second = client.Search(query);
                Assert.Equal(new[] { "First floor.dwg", "drawings" }, Names(second));
                Assert.Null(second.Bookmark);

                // A bookmark the server never issued is rejected with CEException.
                query.Bookmark = "page two";
                Assert.Throws<CEException>(() => client.Search(query));
            }
        }

        [Fact]
        public void StatisticsCountTheFiles()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                string drawings = Drawings(run, client), stairs = Path.Combine(drawings, "stairs");
                // Picks a statistic by its name; the counts are longs, hence 4L.
                Func<Statistic[], string, object> value = (list, name) => list.Single(s => s.Name == name).Value;

                Statistic[] all = client.GetStatistics();
                Assert.Equal(4L, value(all, "Files"));
                Assert.Equal(2L, value(all, "Folders"));
                // The stairs folder holds one file, Stair detail.dwg.
                Assert.Equal(1L, value(client.GetStatisticsByFolderLocalPath(stairs).StatisticsList, "Files"));
                // Only the direct child folder is listed.
                Assert.Equal(new[] { stairs }, client.GetChildFolders(drawings).Select(f => f.Path));
                Assert.Equal(1L, value(client.GetStatisticsByFolderId(client.GetManagedFolderId(stairs)).StatisticsList, "Files"));
                Assert.NotEqual(Guid.Empty, client.GetManagedFileId(Path.Combine(stairs, "Stair detail.dwg")));
                // An unmanaged path gives FolderFound false for statistics, while GetChildFolders
                // throws for the same path.
                Assert.False(client.GetStatisticsByFolderLocalPath(run.DataFolder).FolderFound);
                Assert.Throws<CEException>(() => client.GetChildFolders(run.DataFolder));
            }
        }

        [Fact]
        public void AddingAndRemovingAFileTypeChangesTheStoreAndTheIndex()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                Drawings(run, client);
                // The file-type store is read from the current directory so the test can check
                // what was saved.
                string store = Path.GetFullPath("TestSupportedFileTypes.xml");
                Assert.Single(client.GetAllFileTypeExtractionSettingsByExtension("dwg"));

                // ".Note" finds the note settings, so the leading dot and the case don't matter;
                // the default extractor is the Basic Extractor.
                var basic = Assert.Single(client.GetAllFileTypeExtractionSettingsByExtension(".Note"));
                Assert.Equal("Basic Extractor", basic.ExtractorSignature.FriendlyName);
                basic.Enabled = true;
                client.SetFileTypeExtractionSettings(basic);
                // Extensions are saved in upper case.
                Assert.Contains("Extension=\"NOTE\"", File.ReadAllText(store));
                Assert.Contains("NOTE", client.GetCurrentFileTypeExtractionSettings().Select(s => s.FileExtension));
                Assert.Equal(5L, client.GetStatistics().Single(s => s.Name == "Files").Value);

                client.RemoveFileType("note");
                Assert.DoesNotContain("NOTE", File.ReadAllText(store));
                Assert.DoesNotContain("NOTE", client.GetCurrentFileTypeExtractionSettings().Select(s => s.FileExtension));
                Assert.Equal(4L, client.GetStatistics().Single(s => s.Name == "Files").Value);
            }
        }

        [Fact]
        public void ExtractionGivesThePropertiesItsExtractorReports()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                string note = Path.Combine(Drawings(run, client), "todo.note");
                // The extractor is registered by its type's assembly-qualified name for the note
                // extension.
                client.SetFileTypeExtractionSettings(new Connect.Service.Contracts.Currency.FileTypeExtractionSettings
                {
                    FileExtension = "note",
                    Enabled = true,
                    ExtractorRegistration = new Connect.Service.Contracts.Currency.ExtractorRegistration { ExtractorTypeName = typeof(NoteExtractor).AssemblyQualifiedName },
                    DeepIndexStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported,
                    FullContentsStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported
                });
                // finally removes the note type so the saved file-type store does not carry it
                // into other tests.
                try
                {
                    var hit = Assert.Single(client.Search(new Query { Conditions = new[] { Condition("Lines@notes", QueryCondition.OperatorType.GTEQ, 2, QueryCondition.RuleType.Must) } }).Results);
                    Assert.Equal("notes", hit.PropertyProviderId);
                    Assert.Equal("Check the stair", hit.Properties.Single(p => p.Id == "Title@notes").Value);
                    // Path@system holds the containing folder, not the file's own path.
                    Assert.Equal(Path.GetDirectoryName(note), hit.Properties.Single(p => p.Id == "Path@system").Value);
                    // The thumbnail's address, as the client loads it (GetImageByUriRequest), is the image in the store.
                    var thumbnail = new Uri((string)hit.Properties.Single(p => p.Id == "Thumbnail@system").Value);
                    // The thumbnail's local path lies inside the image store that the
                    // configuration reports.
                    Assert.StartsWith(client.GetConfiguration().ImageStoreLocation, thumbnail.LocalPath);
                    using (var image = Image.FromFile(thumbnail.LocalPath))
                        Assert.Equal(4, image.Width);
                }
                finally
                {
                    client.RemoveFileType("note");
                }
            }
        }
    }
}
