// Stand-in for the CAD host (README, "Stand-ins"): its side of the UI layer's point-cloud manager
// (part 001). It lists the active drawing's point clouds and their parts (scans, regions) as the
// manager's items (PcDataAccessor.DataItems), again when another document is active or at the
// Idle after its drawing changed, and applies the manager's _POINTCLOUDMANAGERSET to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadHost
{
    internal static class PointClouds
    {
        /// <summary>The kinds of a cloud's parts, as the manager's categories name them.</summary>
        private static readonly Dictionary<PointCloudItemType, string> s_parts = new Dictionary<PointCloudItemType, string>
        {
            { PointCloudItemType.Scan, "Scan" },
            { PointCloudItemType.Region, "Polyline" },
        };

        /// <summary>What the items show now (each item as the manager's commands write it).</summary>
        private static string s_listed;

        /// <summary>Set when the active document's drawing changed since the items were made.</summary>
        internal static bool Changed { get; set; }

        /// <summary>The items selected in the manager (their monikers), as it last told the host.</summary>
        internal static HashSet<string> Selected { get; } = new HashSet<string>();

        /// <summary>The point clouds in model space of the drawing.</summary>
        private static List<PointCloudEx> Clouds(Database db, Transaction tr)
        {
            var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
            return model.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<PointCloudEx>().ToList();
        }

        /// <summary>
        /// The manager's items made again from the active drawing, when they would show something
        /// else: a cloud (its moniker is its handle) with its parts (handle:kind:index).
        /// </summary>
        internal static void Fill()
        {
            Changed = false;
            Type accessor = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType("Autodesk.AutoCAD.ViewModel.PointCloudManager.PcDataAccessor")).FirstOrDefault(type => type != null);
            Document document = CoreApplication.DocumentManager.MdiActiveDocument;
            if (accessor == null)
                return;
            Type itemType = accessor.Assembly.GetType("Autodesk.AutoCAD.ViewModel.PointCloudManager.PointCloudItem");
            Type categories = accessor.Assembly.GetType("Autodesk.AutoCAD.ViewModel.PointCloudManager.PointCloudItemType");
            var listed = new StringBuilder();
            object Item(string moniker, string name, string category, bool visible)
            {
                listed.Append(moniker + "," + name + "," + visible + "\n");
                return Activator.CreateInstance(itemType, moniker, name, Enum.Parse(categories, category), visible);
            }
            var items = new List<object>();
            if (document != null)
                using (Transaction tr = document.Database.TransactionManager.StartTransaction())
                {
                    foreach (PointCloudEx cloud in Clouds(document.Database, tr))
                    {
                        var parts = s_parts.SelectMany(kind => cloud.GetItems(kind.Key).Select((name, index) => Item(cloud.Handle + ":" + kind.Key + ":" + index, name, kind.Value, cloud.GetItemVisibility(kind.Key, name)))).ToList();
                        object root = Item(cloud.Handle.ToString(), cloud.Name, "Root", s_parts.Keys.All(kind => cloud.GetItems(kind).All(name => cloud.GetItemVisibility(kind, name))));
                        var children = (IList)itemType.GetProperty("Children").GetValue(root);
                        foreach (object part in parts)
                            children.Add(part);
                        items.Add(root);
                    }
                    tr.Commit();
                }
            if (listed.ToString() == s_listed)
                return;
            s_listed = listed.ToString();
            var dataItems = (IList)accessor.GetProperty("DataItems").GetValue(null);
            dataItems.Clear();
            foreach (object item in items)
                dataItems.Add(item);
        }

        /// <summary>The id (as a native pointer) of the first cloud selected in the manager that is in the active drawing; zero when none is.</summary>
        internal static IntPtr SelectedCloud()
        {
            Database db = CoreApplication.DocumentManager.MdiActiveDocument?.Database;
            if (db == null)
                return IntPtr.Zero;
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return Clouds(db, tr).FirstOrDefault(cloud => Selected.Any(moniker => moniker.Split(':')[0] == cloud.Handle.ToString()))?.ObjectId.OldIdPtr ?? IntPtr.Zero;
        }

        /// <summary>
        /// The manager's command: a subcommand, the number of items, then each item as
        /// "moniker,name,visibility" (1 or 0; a name may hold spaces), for SetItemSelected followed
        /// by True or False. It shows or hides parts (a cloud: all its parts), isolates a part (the
        /// others of its cloud take the other visibility), renames a cloud, records the selection,
        /// or zooms to a part (the stand-in draws nothing: it says so). The items are made again.
        /// </summary>
        [CommandMethod("POINTCLOUDMANAGERSET")]
        private static void ManagerSet()
        {
            string subcommand = CommandLine.Answer("Enter an option [ToggleVisibility/SetItemSelected/Isolate/Rename/ZoomToScan]: ");
            int count;
            if (!int.TryParse(CommandLine.Answer("Enter the number of items: "), out count))
                count = 0;
            Database db = CoreApplication.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                List<PointCloudEx> clouds = Clouds(db, tr);
                for (int i = 0; i < count; i++)
                {
                    string text = CommandLine.Answer("Enter an item: "), word;
                    while (!Regex.IsMatch(text, "^[^,]+,.*,[01]$") && (word = CommandLine.Answer(string.Empty)).Length != 0)
                        text += " " + word;
                    string[] moniker = text.Substring(0, Math.Max(0, text.IndexOf(','))).Split(':');
                    string name = text.Substring(text.IndexOf(',') + 1, Math.Max(0, text.Length - text.IndexOf(',') - 3));
                    bool visible = text.EndsWith(",1", StringComparison.Ordinal);
                    bool selected = subcommand == "SetItemSelected" && CommandLine.Answer("Selected? [True/False]: ").Equals("True", StringComparison.OrdinalIgnoreCase);
                    PointCloudEx cloud = clouds.FirstOrDefault(c => c.Handle.ToString() == moniker[0]);
                    if (cloud == null)
                    {
                        Console.WriteLine("No point cloud \"" + text + "\".");
                        continue;
                    }
                    cloud.UpgradeOpen();
                    PointCloudItemType kind = moniker.Length == 3 ? (PointCloudItemType)Enum.Parse(typeof(PointCloudItemType), moniker[1]) : PointCloudItemType.Scan;
                    string part = moniker.Length == 3 ? cloud.GetItems(kind).ElementAtOrDefault(int.Parse(moniker[2])) : null;
                    var all = s_parts.Keys.SelectMany(k => cloud.GetItems(k).Select(n => (Kind: k, Name: n))).ToList();
                    switch (subcommand)
                    {
                        case "ToggleVisibility":
                            foreach (var p in all.Where(p => part == null || (p.Kind == kind && p.Name == part)))
                                cloud.SetItemVisibility(p.Kind, p.Name, visible);
                            break;
                        case "Isolate":
                            foreach (var p in all)
                                cloud.SetItemVisibility(p.Kind, p.Name, p.Kind == kind && p.Name == part ? visible : !visible);
                            break;
                        case "Rename":
                            cloud.Name = name;
                            break;
                        case "SetItemSelected":
                            if (selected)
                                Selected.Add(string.Join(":", moniker));
                            else
                                Selected.Remove(string.Join(":", moniker));
                            break;
                        case "ZoomToScan":
                            Console.WriteLine("Zoom to " + (part ?? cloud.Name) + ": the stand-in shows no view.");
                            break;
                        default:
                            Console.WriteLine("Invalid option \"" + subcommand + "\".");
                            break;
                    }
                }
                tr.Commit();
            }
            Fill();
        }
    }
}
