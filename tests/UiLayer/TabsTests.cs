/*
 * Tests the layout-tab and file-tab view models against drawings that UiState opens and later
 * closes. AddLayouts writes extra paper-space layouts straight into the drawing's database, and
 * the layout tests check that the tabs follow them. Selected turns the tab selection into an
 * ordered array of names. Steps that queue work for the host take effect only after
 * HostState.RunQueued. The shared collection makes these tests run one at a time, because they all
 * change one host's documents and system variables.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ViewModel;
using Autodesk.AutoCAD.ViewModel.DocumentSwitch;
using Autodesk.AutoCAD.ViewModel.LayoutSwitch;
using Tests.Plugins;
using Xunit;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests.UiLayer
{
    /// <summary>The layout tabs and the file tabs, over the drawing database and the host's documents.</summary>
    [Collection(HostState.Name)]
    public class TabsTests
    {
        /// <summary>Adds paper-space layouts to the drawing's layout dictionary.</summary>
        private static void AddLayouts(Document document, params string[] names)
        {
            Database db = document.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var layouts = (DBDictionary)tr.GetObject(db.LayoutDictionaryId, OpenMode.ForWrite);
                foreach (string name in names)
                {
                    // Each layout's tab order is the dictionary's count before it is added, so the
                    // new one lands after every existing tab. With Model and Layout1 present,
                    // Layout2 gets 2 and Layout3 gets 3, which gives the order that the first test
                    // expects.
                    var layout = new Layout { LayoutName = name, TabOrder = layouts.Count };
                    layouts.SetAt(name, layout);
                    // Registering the layout with the transaction makes the commit keep it;
                    // otherwise it would not become part of the database.
                    tr.AddNewlyCreatedDBObject(layout, true);
                }
                // If the transaction were disposed without this commit, it would abort and the
                // added layouts would vanish.
                tr.Commit();
            }
        }

        /// <summary>
        /// Keeps the dropdown's order, so assertions compare ordered name lists and not just sets.
        /// </summary>
        private static string[] Selected(LayoutTabsData tabs) => tabs.TabsDropDownCollection.Where(l => l.IsSelected).Select(l => l.GlobalName).ToArray();

        [Fact]
        public void LayoutTabsAreSelectedWithCtrlAndShiftAndAClickMakesOneCurrent()
        {
            using (var state = new UiState(withDrawing: true))
            {
                AddLayouts(state.Document, "Layout2", "Layout3");
                var tabs = new LayoutTabsData();
                Assert.Equal(new[] { "Model", "Layout1", "Layout2", "Layout3" }, tabs.TabsDropDownCollection.Select(l => l.GlobalName));
                Assert.Equal(new[] { "Model" }, Selected(tabs));

                // Shift+click on Layout2 (DoSelectOnMouseDown): from the current layout to it.
                tabs.ResetSelection();
                // The lowercase name still finds Layout2, so lookup by global name ignores case.
                tabs.SelectBetween(tabs.CurrentLayout, tabs.FindLayoutWithGlobalName("layout2"));
                Assert.Equal(new[] { "Model", "Layout1", "Layout2" }, Selected(tabs));

                // A plain click on Layout3: it alone is selected, and it becomes the drawing's current layout.
                tabs.MakeActivationPending = true;
                tabs.ResetSelectionFlag = true;
                // Setting the current layout only records the click; ActivatePendingLayout below
                // makes it the drawing's layout, which shows in CTAB.
                tabs.CurrentLayout = tabs.FindLayoutWithGlobalName("Layout3");
                tabs.ActivatePendingLayout();
                Assert.Equal("Layout3", CoreApplication.GetSystemVariable("CTAB"));
                // The reset flag set above replaces the earlier Shift range with the clicked tab
                // alone.
                Assert.Equal(new[] { "Layout3" }, Selected(tabs));

                // Ctrl+click on Layout1 (DoSelectOnMouseUp) adds it; Shift+click back to Layout1 runs backwards.
                tabs.FindLayoutWithGlobalName("Layout1").IsSelected = true;
                Assert.Equal(new[] { "Layout1", "Layout3" }, Selected(tabs));
                tabs.ResetSelection();
                // The current layout is now Layout3, so the range runs from Layout3 back to
                // Layout1, yet the list still comes out in tab order.
                tabs.SelectBetween(tabs.CurrentLayout, tabs.FindLayoutWithGlobalName("Layout1"));
                Assert.Equal(new[] { "Layout1", "Layout2", "Layout3" }, Selected(tabs));

                // Select All Layouts: the paper-space ones.
                tabs.SelectAllLayouts();
                // Model is left out, so the earlier selection is replaced by the three paper-space
                // layouts.
                Assert.Equal(new[] { "Layout1", "Layout2", "Layout3" }, Selected(tabs));
            }
        }

        [Fact]
        public void RenamingALayoutTabChecksTheNameAndRenamesTheLayoutInTheDrawing()
        {
            using (var state = new UiState(withDrawing: true))
            {
                AddLayouts(state.Document, "Layout2");
                var tabs = new LayoutTabsData();
                LayoutData layout1 = tabs.FindLayoutWithGlobalName("Layout1");

                // Four names are refused: one that differs from Layout2 only in case, one of
                // blanks alone, one holding '<', and one 256 characters long.
                Assert.False(tabs.RenameLayout(layout1, "layout2"));
                Assert.False(tabs.RenameLayout(layout1, "   "));
                Assert.False(tabs.RenameLayout(layout1, "A<B"));
                Assert.False(tabs.RenameLayout(layout1, new string('x', 256)));
                // The refused renames leave both the names and the order of the tabs unchanged.
                Assert.Equal(new[] { "Model", "Layout1", "Layout2" }, tabs.TabsDropDownCollection.Select(l => l.GlobalName));

                // Model space is not renamed; a tab being renamed takes the new text as the layout's name.
                LayoutTabsData.LayoutPendingEdit = "Model";
                // Model space never enters title editing, even when it is named as the pending
                // edit.
                Assert.False(tabs.FindLayoutWithGlobalName("Model").IsTitleEditing);
                LayoutTabsData.LayoutPendingEdit = "Layout1";
                Assert.True(layout1.IsTitleEditing);
                // The leading and trailing blanks are trimmed before the name is used, as the
                // checks below show with "Sheet A".
                layout1.Title = "  Sheet A ";
                LayoutTabsData.LayoutPendingEdit = "";

                Assert.Equal(new[] { "Model", "Sheet A", "Layout2" }, tabs.TabsDropDownCollection.Select(l => l.GlobalName));
                // Reading the layouts back from the database shows that the rename reached the
                // drawing and not only the tab.
                using (Transaction tr = state.Document.Database.TransactionManager.StartTransaction())
                    Assert.Equal(new[] { "Model", "Sheet A", "Layout2" }, LayoutTabsData.ReadLayouts(state.Document.Database, tr).Select(l => l.LayoutName));
            }
        }

        [Fact]
        public void LayoutTabDraggedWithCopyMakesACopyInTheDrawingAndKeepsTheTabs()
        {
            using (var state = new UiState(withDrawing: true))
            {
                var tabs = new LayoutTabsData();
                LayoutData layout1 = tabs.FindLayoutWithGlobalName("Layout1");
                // The drag is started first so that the drop below is handled as the end of a
                // drag.
                tabs.DragStarted();
                tabs.DropTab(new List<TabItemData> { layout1 }, 2, false);
                // The tabs are only checked after RunQueued has carried out what the drop left
                // queued for the host.
                HostState.RunQueued();

                Assert.Equal(new[] { "Model", "Layout1", "Layout1 (2)" }, tabs.TabsDropDownCollection.Select(l => l.GlobalName));
                // The source tab object survives the drop; only a new tab is added for the copy.
                Assert.Same(layout1, tabs.FindLayoutWithGlobalName("Layout1"));
                using (Transaction tr = state.Document.Database.TransactionManager.StartTransaction())
                    Assert.NotEqual(layout1.BlockId, LayoutTabsData.ReadLayouts(state.Document.Database, tr)[2].BlockTableRecordId);

                // A click on the copy makes it the current layout; the tabs follow CTAB.
                tabs.CurrentLayout = tabs.FindLayoutWithGlobalName("Layout1 (2)");
                Assert.Equal("Layout1 (2)", CoreApplication.GetSystemVariable("CTAB"));
                Assert.Same(tabs.FindLayoutWithGlobalName("Layout1 (2)"), tabs.CurrentLayout);
            }
        }

        [Fact]
        public void FileTabsNewActivateAndCloseRunTheHostsCommandsOnItsDocuments()
        {
            HostApplicationServices services = HostApplicationServices.Current;
            // For the length of this test the file tabs work against CadHost's services; the saved
            // instance is put back at the end.
            HostApplicationServices.Current = new CadHost.HostServices();
            using (var state = new UiState(withDrawing: true))
            {
                var tabs = new FileTabsData();
                WindowData first = tabs.CurrentWindow;
                tabs.MenuItems.Single(m => m.Name == "New").Command.Execute(null);
                // The New item only queues the command; running the queue creates the drawing,
                // which becomes the current tab.
                HostState.RunQueued();
                WindowData added = tabs.CurrentWindow;
                Assert.NotEqual(state.Document, added.Document);
                Assert.False(added.IsModified);

                // A click on a tab: its drawing is the active document and the working database.
                tabs.CurrentWindow = first;
                // Assigning CurrentWindow just marks the tab; this call makes its drawing the
                // active document.
                tabs.ActivatePendingTab();
                Assert.Same(state.Document, CoreApplication.DocumentManager.MdiActiveDocument);
                // Comparing the unmanaged pointers checks that both refer to the same database
                // whatever the wrapper objects are.
                Assert.Equal(state.Document.Database.UnmanagedObject, HostApplicationServices.WorkingDatabase.UnmanagedObject);

                // A line drawn in it: the drawing is modified, so its Close is the host's CLOSE, which asks about saving.
                using (Transaction tr = added.Document.Database.TransactionManager.StartTransaction())
                {
                    var blocks = (BlockTable)tr.GetObject(added.Document.Database.BlockTableId, OpenMode.ForRead);
                    // Model space is opened for write because the line is appended to it.
                    var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    var line = new Line(Point3d.Origin, new Point3d(1, 0, 0));
                    model.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);
                    tr.Commit();
                }
                Assert.True(added.IsModified);
                added.Close();
                // "N" answers the save prompt that CLOSE raised for the modified drawing, so the
                // drawing is discarded rather than saved.
                added.Document.SendStringToExecute("N\n", false, false, false);
                HostState.RunQueued();
                Assert.True(added.Document.IsDisposed);
                Assert.DoesNotContain(tabs.TabsDropDownCollection, w => w == added);
                // Once the drawing is closed, the working database follows whichever document is
                // now active.
                Assert.Equal(CoreApplication.DocumentManager.MdiActiveDocument.Database.UnmanagedObject, HostApplicationServices.WorkingDatabase.UnmanagedObject);
            }
            HostApplicationServices.Current = services;
        }

        [Fact]
        public void FileTabsFlagSaveAllAndCloseOthersFromTheOpenDrawings()
        {
            // Only the test's drawings are open.
            foreach (Document open in CoreApplication.DocumentManager.Cast<Document>().ToList())
                open.CloseAndDiscard();
            using (var first = new UiState(withDrawing: true))
            {
                var tabs = new FileTabsData();
                // The tab is matched by its document, because the test's closing loop above leaves
                // only drawings that these UiState objects open.
                WindowData firstTab = tabs.TabsDropDownCollection.Single(w => w.Document == first.Document);
                // Close All Other Drawings comes from this tab's own menu, so its command is tied
                // to the first drawing.
                var closeOthers = firstTab.MenuItems.Single(m => m.Name == "Close All Other Drawings").Command;
                var saveAll = tabs.MenuItems.Single(m => m.Name == "Save All").Command;
                // One drawing, unchanged: nothing to save, no other to close.
                Assert.False(saveAll.CanExecute(null));
                Assert.False(closeOthers.CanExecute(null));

                WindowData secondTab;
                // Setting DBMOD to 1 marks the second drawing as modified without changing its
                // contents.
                using (var second = new UiState(withDrawing: true).Set("DBMOD", 1))
                {
                    secondTab = tabs.TabsDropDownCollection.Single(w => w.Document == second.Document);
                    // A newly opened drawing's tab becomes the current one.
                    Assert.Same(secondTab, tabs.CurrentWindow);
                    Assert.True(secondTab.IsModified);
                    Assert.False(firstTab.IsModified);

                    saveAll.Execute(null);
                    // Running Save All only sets a pending flag, which the test reads.
                    Assert.True(tabs.SaveAllPending);
                    closeOthers.Execute(null);
                    // Close-others records the tab to keep; leaving the inner using then closes
                    // the second drawing through UiState.
                    Assert.Same(firstTab, tabs.WindowToBeRetained);
                }
                // The closed drawing's tab goes.
                Assert.DoesNotContain(tabs.TabsDropDownCollection, w => w == secondTab);
            }
        }
    }
}
