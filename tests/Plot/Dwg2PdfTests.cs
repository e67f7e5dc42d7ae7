/*
 * Exercises DWG2PDF_Commands against drawings built on the fly: paper-size naming from sheet
 * extents, numbered output names, splitting model space into sheets by frame block references, a
 * full conversion driven through the form's controls, and the licence gate. Drawing writes a
 * temporary DWG whose FRAME block is a unit square, so each insertion scaled by a box's width and
 * height covers exactly that box. The tests open those files through the document manager and
 * close each one with CloseAndDiscard. The two conversion tests share one printer folder under the
 * temp path and clear its PDFs so that leftovers cannot sway the assertions.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using DWG2PDF.DWG2PDF;
using NetTopologySuite.Geometries;
using Xunit;
using CadApplication = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Tests.Plot
{
    public class Dwg2PdfTests
    {
        /// <summary>A drawing file whose model space holds a frame block, inserted once for each box.</summary>
        static string Drawing(params Extents3d[] frames)
        {
            // A fresh GUID per call keeps the drawings of different tests and runs apart in the
            // shared temp folder.
            string path = Path.Combine(Path.GetTempPath(), "frames-" + Guid.NewGuid().ToString("N") + ".dwg");
            // Database(true, true) builds a default drawing with its standard tables, including
            // the model space record looked up below. The database is disposed once SaveAs has
            // written it.
            using (var db = new Database(true, true))
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
                    var frame = new BlockTableRecord { Name = "FRAME" };
                    ObjectId frameId = blocks.Add(frame);
                    tr.AddNewlyCreatedDBObject(frame, true);
                    var square = new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(1, 1, 0), new Point3d(0, 1, 0) };
                    // Each line joins corner i to corner (i + 1) % 4, so the fourth line closes
                    // the square back at the origin.
                    for (int i = 0; i < 4; i++)
                    {
                        var line = new Line(square[i], square[(i + 1) % 4]);
                        frame.AppendEntity(line);
                        tr.AddNewlyCreatedDBObject(line, true);
                    }
                    var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    foreach (Extents3d f in frames)
                    {
                        // The insertion point is the box's lower-left corner and the scale is its
                        // size: for Box(500, 0, 420, 297) the unit square becomes 500..920 by
                        // 0..297.
                        var reference = new BlockReference(f.MinPoint, frameId) { ScaleFactors = new Scale3d(f.MaxPoint.X - f.MinPoint.X, f.MaxPoint.Y - f.MinPoint.Y, 1) };
                        model.AppendEntity(reference);
                        tr.AddNewlyCreatedDBObject(reference, true);
                    }
                    // Commit comes before SaveAs so that the new block and its references are in
                    // the saved file.
                    tr.Commit();
                }
                db.SaveAs(path);
            }
            return path;
        }

        /// <summary>
        /// Takes a corner and a size, not two corners: Box(10, 10, 100, 50) spans 10..110 by
        /// 10..60.
        /// </summary>
        static Extents3d Box(double x, double y, double w, double h) => new Extents3d(new Point3d(x, y, 0), new Point3d(x + w, y + h, 0));

        [Fact]
        public void PaperSizeComesFromTheSheetSides()
        {
            var command = new DWG2PDF_Commands();
            // Envelope takes minX, maxX, minY, maxY, so this is a 420 by 297 sheet. The next case
            // shows that sides a fraction off 210 by 297 still give A4.
            Assert.Equal("A3", command.GetTuFu(new Envelope(0, 420, 0, 297)));
            Assert.Equal("A4", command.GetTuFu(new Envelope(0, 210.4, 0, 297.3)));
            Assert.Equal(-1, command.IsStandTuFu(100, 150));
            // No standard size: the ini file's size with the nearest side ratio (A1's 841/594).
            Assert.Equal("A1", command.GetTuFu(new Envelope(0, 500, 0, 1000)));
        }

        [Fact]
        public void SheetNumbersArePaddedToThreeDigits()
        {
            var command = new DWG2PDF_Commands();
            // The number passed by ref goes into the name and is then incremented, so two calls
            // starting from 9 give 009 and 010 and leave 11.
            int number = 9;
            Assert.Equal("plan-009", command.GetDesFileName("plan", null, ref number));
            Assert.Equal("plan-010", command.GetDesFileName("plan", null, ref number));
            Assert.Equal(11, number);
        }

        [Fact]
        public void FramesBecomeSheetsAndInnerFramesMergeIntoTheirOuter()
        {
            var command = new DWG2PDF_Commands();
            var document = CadApplication.DocumentManager.Open(Drawing(Box(0, 0, 420, 297), Box(500, 0, 420, 297)), true);
            Assert.True(command.SeparateDrawing(document));
            // Two side-by-side frames give two top-level extents, one per sheet, compared here by
            // their left edges.
            Assert.Equal(new[] { 0.0, 500.0 }, command.topLevelExtents.Select(e => e.MinX).OrderBy(x => x));
            document.CloseAndDiscard();

            command = new DWG2PDF_Commands();
            // The small frame lies wholly inside the large one, so only the 420-wide outer extent
            // remains.
            document = CadApplication.DocumentManager.Open(Drawing(Box(0, 0, 420, 297), Box(10, 10, 100, 50)), true);
            Assert.True(command.SeparateDrawing(document));
            Assert.Equal(420, command.topLevelExtents.Single().Width);
            document.CloseAndDiscard();
        }

        [Fact]
        public void ConvertPlotsEachDrawingToANamedPdf()
        {
            string output = Path.Combine(Path.GetTempPath(), "pdf-out-" + Guid.NewGuid().ToString("N"));
            string printer = Path.Combine(Path.GetTempPath(), "cadhost-pdf");
            Directory.CreateDirectory(output);
            Directory.CreateDirectory(printer);
            foreach (string old in Directory.GetFiles(printer, "*.pdf"))
                File.Delete(old);
            string drawing = Drawing(Box(0, 0, 420, 297));
            var opened = CadApplication.DocumentManager.Open(drawing, true);

            // The test fills the form's controls directly: ListBox1 gets the drawing, TextBox1 the
            // output folder, TextBox2 the printer folder.
            var command = new DWG2PDF_Commands { frm = new Form1() };
            Assert.True(command.InitForm());
            command.frm.ListBox1.Items.Add(drawing);
            command.frm.TextBox1.Text = output;
            command.frm.TextBox2.Text = printer;
            command.frm.ComboBox3.SelectedIndex = 0;
            command.frm.CheckBox3.Checked = true;
            // foxitPdfFolder names the same folder as TextBox2. The last assertion expects no PDF
            // to be left there after the run.
            command.foxitPdfFolder = printer;
            command.ExecuteConvert();
            opened.CloseAndDiscard();

            // The expected name is the paper size, a dash and the drawing's file name. A 420 by
            // 297 frame gives A3.
            string pdf = Path.Combine(output, "A3-" + Path.GetFileNameWithoutExtension(drawing) + ".pdf");
            Assert.True(File.Exists(pdf), string.Join(", ", Directory.GetFiles(output)));
            string content = File.ReadAllText(pdf);
            Assert.Contains("Media: A3", content);
            // The backslashes escape parentheses as in a PDF literal string, so this matches the
            // plotted window from (0,0) to (420,297) in the file's text.
            Assert.Contains("(0,0\\)-\\(420,297", content);
            Assert.Empty(Directory.GetFiles(printer, "*.pdf"));
        }

        [Fact]
        public void ConvertIntoAMissingFolderEndsTheRunInsteadOfRetryingTheMove()
        {
            string printer = Path.Combine(Path.GetTempPath(), "cadhost-pdf");
            Directory.CreateDirectory(printer);
            string drawing = Drawing(Box(0, 0, 420, 297));
            var opened = CadApplication.DocumentManager.Open(drawing, true);

            var command = new DWG2PDF_Commands { frm = new Form1() };
            Assert.True(command.InitForm());
            command.frm.ListBox1.Items.Add(drawing);
            command.frm.TextBox1.Text = Path.Combine(Path.GetTempPath(), "pdf-missing-" + Guid.NewGuid().ToString("N"));
            command.frm.TextBox2.Text = printer;
            command.frm.ComboBox3.SelectedIndex = 0;
            command.foxitPdfFolder = printer;
            // ExecuteConvert runs on a worker task so that a run which never ends fails after 30
            // seconds instead of hanging the test. TextBox1 names a folder that was never created.
            bool ended = System.Threading.Tasks.Task.Run(() => command.ExecuteConvert()).Wait(TimeSpan.FromSeconds(30));
            opened.CloseAndDiscard();
            // PDFs left in the shared printer folder are removed before the assertion so they
            // cannot affect the other conversion test.
            foreach (string left in Directory.GetFiles(printer, "*.pdf"))
                File.Delete(left);
            Assert.True(ended);
        }

        [Fact]
        public void CommandStopsAtTheLicenceCheck()
        {
            var command = new DWG2PDF_Commands();
            // Expects DWG2PDFCommand to return before creating its form, so frm stays null.
            command.DWG2PDFCommand();
            Assert.Null(command.frm);
        }
    }
}
