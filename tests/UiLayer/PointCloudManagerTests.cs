/*
 * Builds a drawing with two point clouds, Site and Hall, each holding two scans, and opens it as
 * the active document. It then checks how PcDataAccessor lists them and how the host carries out
 * the manager's isolate and rename commands. The commands are only queued by SendStringToExecute
 * and run when HostState.RunQueued drains the queue with console input set to null. The data items
 * are therefore read again afterwards, and the document is discarded in finally.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ViewModel.PointCloudManager;
using Tests.Plugins;
using Xunit;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using PointCloudItemType = Autodesk.AutoCAD.DatabaseServices.PointCloudItemType;

namespace Tests.UiLayer
{
    /// <summary>The point-cloud manager's items, as the host lists them, and its command, as the host applies it.</summary>
    [Collection(HostState.Name)]
    public class PointCloudManagerTests
    {
        [Fact]
        public void ManagerListsTheActiveDrawingsCloudsAndTheHostAppliesIsolateAndRename()
        {
            string path = Path.Combine(Path.GetTempPath(), "clouds-" + Guid.NewGuid().ToString("N") + ".dwg");
            using (var db = new Database(true, true))
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    foreach (string name in new[] { "Site", "Hall" })
                    {
                        // Each cloud gets two scan items named after it, so Site's children are
                        // "Site north" and "Site south".
                        var cloud = new PointCloudEx { Name = name };
                        cloud.AddItem(PointCloudItemType.Scan, name + " north");
                        cloud.AddItem(PointCloudItemType.Scan, name + " south");
                        model.AppendEntity(cloud);
                        tr.AddNewlyCreatedDBObject(cloud, true);
                    }
                    tr.Commit();
                }
                db.SaveAs(path);
            }
            Document document = CoreApplication.DocumentManager.Open(path, false);
            try
            {
                // Clouds are listed in model space order, with their scans as Children.
                var items = PcDataAccessor.DataItems;
                Assert.Equal(new[] { "Site", "Hall" }, items.Select(item => item.Name));
                Assert.Equal(new[] { "Site north", "Site south" }, items[0].Children.Select(item => item.Name));
                Assert.True(PcDataAccessor.GetVisibility(items[0]));

                // As the manager sends them (IsolateScanRegion, RenameCommand), names with spaces included.
                document.SendStringToExecute("_POINTCLOUDMANAGERSET\nIsolate\n1\n" + items[0].Children[0].ToCmdString() + "\n", false, false, false);
                // The new name is set on the item before ToCmdString builds the rename string from
                // it.
                items[1].Name = "Hall B";
                document.SendStringToExecute("_POINTCLOUDMANAGERSET\nRename\n1\n" + items[1].ToCmdString() + "\n", false, false, false);
                HostState.RunQueued();

                items = PcDataAccessor.DataItems;
                // Isolating the north scan leaves it visible and hides the south one. With one
                // scan on and one off, the cloud's own visibility reads null.
                Assert.Equal(new bool?[] { true, false }, items[0].Children.Select(PcDataAccessor.GetVisibility));
                Assert.Null(PcDataAccessor.GetVisibility(items[0]));
                // Hall now carries the new name, and it stays visible because isolating a Site
                // scan did not touch it.
                Assert.Equal(new[] { "Site", "Hall B" }, items.Select(item => item.Name));
                Assert.True(PcDataAccessor.GetVisibility(items[1]));
            }
            finally
            {
                document.CloseAndDiscard();
            }
        }
    }
}
