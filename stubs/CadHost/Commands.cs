// Stand-in for the CAD host (README, "Stand-ins"): its own commands that act on what the stand-in
// holds, as the UI layer (part 001) sends them: new and close of documents, clean screen and
// isometric drafting (system variables), the layouts of the active drawing (through the
// drawing-database API), and a system variable's name as a command that sets it.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadHost
{
    internal static class HostCommands
    {
        private static Document Active => CoreApplication.DocumentManager.MdiActiveDocument;

        [CommandMethod("QNEW")]
        private static void NewDrawing()
        {
            Console.WriteLine(CoreApplication.DocumentManager.AddNew().Name + " is the active drawing.");
        }

        /// <summary>Closes the active drawing; a changed one is saved first if the answer is yes.</summary>
        [CommandMethod("CLOSE")]
        private static void Close()
        {
            Document document = Active;
            if (Convert.ToInt16(document.Variables["DBMOD"]) != 0
                && !CommandLine.Answer("Save changes to " + document.Name + "? [Yes/No] <Yes>: ").StartsWith("N", StringComparison.OrdinalIgnoreCase))
                ((ComDocument)document.AcadDocument).Save();
            document.CloseAndDiscard();
            Console.WriteLine(document.Name + " is closed." + (Active == null ? string.Empty : " " + Active.Name + " is the active drawing."));
        }

        [CommandMethod("CLEANSCREENON")]
        private static void CleanScreenOn() => CoreApplication.SetSystemVariable("CLEANSCREENSTATE", 1);

        [CommandMethod("CLEANSCREENOFF")]
        private static void CleanScreenOff() => CoreApplication.SetSystemVariable("CLEANSCREENSTATE", 0);

        private static readonly string[] s_isoDraftOptions = { "Orthographic", "Left", "Top", "Right" };

        /// <summary>Orthographic drafting (SNAPSTYL 0) or an isoplane (SNAPSTYL 1, SNAPISOPAIR 0 left, 1 top, 2 right).</summary>
        [CommandMethod("ISODRAFT")]
        private static void IsoDraft()
        {
            string answer = CommandLine.Answer("Enter an option [Orthographic/Left/Top/Right] <Orthographic>: ").TrimStart('_');
            int option = answer.Length == 0 ? 0 : Array.FindIndex(s_isoDraftOptions, name => name.StartsWith(answer, StringComparison.OrdinalIgnoreCase));
            if (option < 0)
            {
                Console.WriteLine("Invalid option \"" + answer + "\".");
                return;
            }
            CoreApplication.SetSystemVariable("SNAPSTYL", option == 0 ? 0 : 1);
            if (option != 0)
                CoreApplication.SetSystemVariable("SNAPISOPAIR", option - 1);
        }

        /// <summary>The layouts of the drawing in tab order (model space first).</summary>
        internal static List<Layout> Layouts(Database db, Transaction tr)
        {
            var dictionary = (DBDictionary)tr.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
            var layouts = new List<Layout>();
            foreach (DBDictionaryEntry entry in dictionary)
                layouts.Add((Layout)tr.GetObject(entry.Value, OpenMode.ForRead));
            return layouts.OrderBy(layout => layout.TabOrder).ToList();
        }

        /// <summary>The name of the layout of the drawing, as written (CTAB's value when set); null when it has none of that name.</summary>
        internal static string LayoutName(Database db, string name)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return Layouts(db, tr).FirstOrDefault(layout => layout.LayoutName.Equals(name, StringComparison.OrdinalIgnoreCase))?.LayoutName;
        }

        /// <summary>
        /// The layouts of the active drawing: a new (empty) one, a copy of one with its entities,
        /// one deleted or renamed (not model space; a drawing keeps one layout at least), or one
        /// made current. The layout tabs hear of it through CTAB, set again at the end.
        /// </summary>
        [CommandMethod("LAYOUT")]
        private static void Layout()
        {
            Database db = Active.Database;
            string current = (string)CoreApplication.GetSystemVariable("CTAB");
            string option = CommandLine.Answer("Enter layout option [Copy/Delete/New/Rename/Set] <Set>: ").TrimStart('_').ToUpperInvariant();
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                List<Layout> layouts = Layouts(db, tr);
                Layout Find(string name) => layouts.FirstOrDefault(layout => layout.LayoutName.Equals(name, StringComparison.OrdinalIgnoreCase));
                Layout Ask(string prompt)
                {
                    string name = CommandLine.Answer(prompt + " <" + current + ">: ");
                    Layout found = Find(name.Length == 0 ? current : name);
                    if (found == null)
                        Console.WriteLine("No layout \"" + name + "\".");
                    return found;
                }
                string NewName(string prompt, string suggested)
                {
                    string name = CommandLine.Answer(prompt + " <" + suggested + ">: ");
                    name = name.Length == 0 ? suggested : name;
                    if (Find(name) == null)
                        return name;
                    Console.WriteLine("Layout \"" + name + "\" already exists.");
                    return null;
                }
                Layout chosen;
                string newName;
                switch (option)
                {
                    case "N":
                    case "NEW":
                        int number = layouts.Count;
                        while (Find("Layout" + number) != null)
                            number++;
                        if ((newName = NewName("Enter name of new layout", "Layout" + number)) != null)
                            AddLayout(db, tr, newName, layouts.Max(layout => layout.TabOrder) + 1, ObjectId.Null);
                        break;
                    case "C":
                    case "COPY":
                        if ((chosen = Ask("Enter name of layout to copy")) != null && (newName = NewName("Enter layout name for copy", chosen.LayoutName + " (2)")) != null)
                            AddLayout(db, tr, newName, layouts.Max(layout => layout.TabOrder) + 1, chosen.BlockTableRecordId);
                        break;
                    case "D":
                    case "DELETE":
                    case "R":
                    case "RENAME":
                        if ((chosen = Ask(option[0] == 'D' ? "Enter name of layout to delete" : "Enter layout to rename")) == null)
                            break;
                        if (chosen.TabOrder == 0 || (option[0] == 'D' && layouts.Count < 3))
                        {
                            Console.WriteLine(chosen.TabOrder == 0 ? "The Model tab can't be deleted or renamed." : "A drawing keeps one layout at least.");
                            break;
                        }
                        bool isCurrent = chosen.LayoutName.Equals(current, StringComparison.OrdinalIgnoreCase);
                        chosen = (Layout)tr.GetObject(chosen.ObjectId, OpenMode.ForWrite);
                        if (option[0] == 'D')
                        {
                            tr.GetObject(chosen.BlockTableRecordId, OpenMode.ForWrite).Erase();
                            chosen.Erase();
                            Console.WriteLine("Layout \"" + chosen.LayoutName + "\" is deleted.");
                            current = isCurrent ? "Model" : current;
                        }
                        else if ((newName = NewName("Enter new layout name", chosen.LayoutName)) != null)
                        {
                            Console.WriteLine("Layout \"" + chosen.LayoutName + "\" is renamed \"" + newName + "\".");
                            chosen.LayoutName = newName;
                            current = isCurrent ? newName : current;
                        }
                        break;
                    case "T":
                    case "TEMPLATE":
                        Console.WriteLine("The stand-in has no template files to insert layouts from.");
                        break;
                    case "":
                    case "S":
                    case "SET":
                        current = Ask("Enter layout to make current")?.LayoutName ?? current;
                        break;
                    default:
                        Console.WriteLine("Invalid option \"" + option + "\".");
                        break;
                }
                tr.Commit();
            }
            CoreApplication.SetSystemVariable("CTAB", current);
        }

        /// <summary>A new layout with a paper-space block of its own, holding copies of another block's entities when given.</summary>
        private static void AddLayout(Database db, Transaction tr, string name, int tabOrder, ObjectId copyOf)
        {
            var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
            int number = 0;
            while (blocks.Has(BlockTableRecord.PaperSpace + number))
                number++;
            var block = new BlockTableRecord { Name = BlockTableRecord.PaperSpace + number };
            blocks.Add(block);
            tr.AddNewlyCreatedDBObject(block, true);
            if (!copyOf.IsNull)
                using (var reference = new BlockReference(Point3d.Origin, copyOf))
                {
                    var copies = new DBObjectCollection();
                    reference.Explode(copies);
                    foreach (Entity copy in copies)
                    {
                        block.AppendEntity(copy);
                        tr.AddNewlyCreatedDBObject(copy, true);
                    }
                }
            var layout = new Layout { LayoutName = name, TabOrder = tabOrder };
            layout.AddToLayoutDictionary(db, block.ObjectId);
            tr.AddNewlyCreatedDBObject(layout, true);
            Console.WriteLine("Layout \"" + name + "\" is made.");
        }

        /// <summary>
        /// A system variable's name given as a command: it asks the new value, and an empty answer
        /// keeps the value. False when the name is no system variable.
        /// </summary>
        internal static bool SetVariable(string name)
        {
            object value;
            try
            {
                value = CoreApplication.GetSystemVariable(name);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                return false;
            }
            name = name.ToUpperInvariant();
            string answer = CommandLine.Answer("Enter new value for " + name + " <" + value + ">: ");
            try
            {
                if (answer.Length != 0)
                    CoreApplication.SetSystemVariable(name, answer);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                Console.WriteLine("Invalid value \"" + answer + "\" for " + name + ".");
            }
            return true;
        }
    }
}
