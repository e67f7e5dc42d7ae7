// Stand-in for the CAD host's API (README, "Stand-ins"): the COM automation objects that part 018
// casts the application's and documents' COM objects to, and the PDF printer its plots go to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum AcPlotPaperUnits { acInches = 0, acMillimeters = 1, acPixels = 2 }
    /// <summary>
    /// AutoCAD's AcPlotScale also lists fixed scale ratios, but this stub declares only scale to
    /// fit.
    /// </summary>
    public enum AcPlotScale { acScaleToFit = 0 }
    public enum AcPlotType { acDisplay = 0, acExtents = 1, acLimits = 2, acView = 3, acWindow = 4, acLayout = 5 }
    public enum AcPlotRotation { ac0degrees = 0, ac90degrees = 1, ac180degrees = 2, ac270degrees = 3 }
    public enum AcRegenType { acActiveViewport = 0, acAllViewports = 1 }
    public enum AcCoordinateSystem { acWorld = 0, acUCS = 1, acDisplayDCS = 2, acPaperSpaceDCS = 3, acOCS = 4 }

    /// <summary>Plot settings: the device, paper, area, scale and style table of a plot.</summary>
    public interface AcadPlotConfiguration
    {
        string ConfigName { get; set; }
        string CanonicalMediaName { get; set; }
        AcPlotPaperUnits PaperUnits { get; set; }
        bool PlotWithPlotStyles { get; set; }
        bool UseStandardScale { get; set; }
        AcPlotScale StandardScale { get; set; }
        AcPlotType PlotType { get; set; }
        bool CenterPlot { get; set; }
        string StyleSheet { get; set; }
        AcPlotRotation PlotRotation { get; set; }
        bool ModelType { get; }
        object GetPlotDeviceNames();
        object GetPlotStyleTableNames();
        object GetCanonicalMediaNames();
        string GetLocaleMediaName(string name);
    }

    public interface AcadPlotConfigurations
    {
        AcadPlotConfiguration Add(string name, object modelType);
    }

    /// <summary>A layout: plot settings with a plot window.</summary>
    public interface AcadLayout : AcadPlotConfiguration
    {
        void CopyFrom(AcadPlotConfiguration plotConfig);
        void SetWindowToPlot(object lowerLeft, object upperRight);
        void RefreshPlotDeviceInfo();
    }

    public interface AcadTextStyle
    {
        string BigFontFile { get; set; }
    }

    public interface AcadPreferencesFiles
    {
        string AltFontFile { get; set; }
        string SupportPath { get; set; }
    }

    public interface AcadPreferences
    {
        AcadPreferencesFiles Files { get; }
    }

    public interface AcadUtility
    {
        object TranslateCoordinates(object point, AcCoordinateSystem fromCoordSystem, AcCoordinateSystem toCoordSystem, int displacement, object normal);
    }

    public interface AcadPlot
    {
        bool PlotToDevice(object plotConfiguration);
    }
}

namespace Autodesk.AutoCAD.Interop
{
    public interface AcadApplication
    {
        AcadDocument ActiveDocument { get; }
        AcadPreferences Preferences { get; }
        void ZoomExtents();
    }

    public interface AcadDocument
    {
        AcadApplication Application { get; }
        AcadPlotConfigurations PlotConfigurations { get; }
        AcadLayout ActiveLayout { get; }
        IEnumerable TextStyles { get; }
        AcadUtility Utility { get; }
        AcadPlot Plot { get; }
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        object GetVariable(string name);
        void Save();
        void Regen(AcRegenType whichViewports);
        void Close(object saveChanges);
    }
}

namespace CadHost
{
    using Autodesk.AutoCAD.Interop;

    /// <summary>The stand-in's settings (CadHost.exe.config), with their defaults.</summary>
    internal static class Settings
    {
        internal static string Get(string key, string fallback) => ConfigurationManager.AppSettings[key] ?? fallback;

        internal static string[] List(string key, string fallback) => Get(key, fallback).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>The PDF printer's auto-save folder.</summary>
        internal static string PdfFolder => Get("PdfAutoSaveFolder", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cadhost-pdf"));
    }

    internal sealed class ComApplication : AcadApplication
    {
        internal static readonly ComApplication Instance = new ComApplication();

        public AcadDocument ActiveDocument => (AcadDocument)Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.AcadDocument;

        public AcadPreferences Preferences { get; } = new ComPreferences();

        // There is no view to zoom.
        public void ZoomExtents()
        {
        }
    }

    internal sealed class ComPreferences : AcadPreferences, AcadPreferencesFiles
    {
        public AcadPreferencesFiles Files => this;

        public string AltFontFile { get; set; } = "simplex.shx";

        public string SupportPath { get; set; } = Settings.Get("SupportPath", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support"));
    }

    internal sealed class ComDocument : AcadDocument, AcadPlotConfigurations, AcadUtility, AcadPlot
    {
        private readonly Document m_document;
        private readonly ComPlotConfiguration m_layout;

        internal ComDocument(Document document)
        {
            m_document = document;
            m_layout = new ComPlotConfiguration(true);
        }

        public AcadApplication Application => ComApplication.Instance;
        public AcadPlotConfigurations PlotConfigurations => this;
        public AcadLayout ActiveLayout => m_layout;
        public AcadUtility Utility => this;
        public AcadPlot Plot => this;
        public string Name => System.IO.Path.GetFileName(m_document.Name);
        public string FullName => m_document.Name;
        public string Path => System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(m_document.Name));

        /// <summary>
        /// The name is ignored and the new configuration is kept in no collection, unlike AutoCAD,
        /// whose Add stores a named plot configuration in the document's PlotConfigurations.
        /// </summary>
        public AcadPlotConfiguration Add(string name, object modelType) => new ComPlotConfiguration(Convert.ToBoolean(modelType, CultureInfo.InvariantCulture));

        /// <summary>The text styles of the drawing, their font files read and written through the database.</summary>
        public IEnumerable TextStyles
        {
            get
            {
                using (Transaction tr = m_document.Database.TransactionManager.StartTransaction())
                {
                    var styles = (SymbolTable)tr.GetObject(m_document.Database.TextStyleTableId, OpenMode.ForRead);
                    var list = styles.Cast<ObjectId>().Select(id => (AcadTextStyle)new ComTextStyle(id)).ToList();
                    tr.Commit();
                    return list;
                }
            }
        }

        /// <summary>
        /// A document variable: the drawing's own (CTAB, DBMOD), EXTMIN and EXTMAX, the extents of
        /// model space; others are the application's system variables.
        /// </summary>
        public object GetVariable(string name)
        {
            object value;
            if (m_document.Variables.TryGetValue(name, out value))
                return value;
            if (!name.Equals("EXTMIN", StringComparison.OrdinalIgnoreCase) && !name.Equals("EXTMAX", StringComparison.OrdinalIgnoreCase))
                return Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(name);
            Extents3d extents = ModelExtents();
            Point3d point = name.Equals("EXTMIN", StringComparison.OrdinalIgnoreCase) ? extents.MinPoint : extents.MaxPoint;
            return new[] { point.X, point.Y, point.Z };
        }

        private Extents3d ModelExtents()
        {
            Database db = m_document.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var model = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                Extents3d? all = null;
                foreach (ObjectId id in model)
                {
                    try
                    {
                        Extents3d extents = ((Entity)tr.GetObject(id, OpenMode.ForRead)).GeometricExtents;
                        if (all.HasValue)
                            extents.AddExtents(all.Value);
                        all = extents;
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception)
                    {
                    }
                }
                tr.Commit();
                return all ?? new Extents3d();
            }
        }

        // A plain top view: display coordinates are world coordinates.
        public object TranslateCoordinates(object point, AcCoordinateSystem fromCoordSystem, AcCoordinateSystem toCoordSystem, int displacement, object normal) => ((double[])point).Clone();

        /// <summary>
        /// An empty body, so nothing is regenerated here, whereas AutoCAD regenerates the drawing
        /// in the viewports chosen.
        /// </summary>
        public void Regen(AcRegenType whichViewports)
        {
        }

        /// <summary>
        /// The saveChanges argument is ignored and the drawing is always discarded, unlike AutoCAD,
        /// which saves the drawing first when that argument is true.
        /// </summary>
        public void Close(object saveChanges) => m_document.CloseAndDiscard();

        /// <summary>Writes the drawing to its file; it counts as unchanged again (DBMOD 0).</summary>
        public void Save()
        {
            m_document.Database.SaveAs(m_document.Name);
            m_document.Variables["DBMOD"] = (short)0;
        }

        /// <summary>
        /// Plots the active layout to its device: the PDF printer writes a PDF named after the
        /// drawing into its auto-save folder. An unknown device or paper plots nothing (false).
        /// </summary>
        public bool PlotToDevice(object plotConfiguration)
        {
            ComPlotConfiguration plot = m_layout;
            if (!Settings.List("PlotDevices", "Adobe PDF").Contains(plot.ConfigName) || !Settings.List("PlotMedia", "A0;A1;A2;A3;A4;DWG2PDF").Contains(plot.CanonicalMediaName))
                return false;
            Directory.CreateDirectory(Settings.PdfFolder);
            string file = System.IO.Path.Combine(Settings.PdfFolder, System.IO.Path.GetFileNameWithoutExtension(m_document.Name) + ".pdf");
            for (int n = 1; File.Exists(file); n++)
                file = System.IO.Path.Combine(Settings.PdfFolder, System.IO.Path.GetFileNameWithoutExtension(m_document.Name) + "(" + n + ").pdf");
            // The page holds only these lines of text about the plot settings, not the drawing's
            // geometry that a real PDF plot shows.
            Pdf.Write(file, new[]
            {
                "Drawing: " + Name,
                "Device: " + plot.ConfigName,
                "Media: " + plot.CanonicalMediaName,
                "Plot type: " + plot.PlotType + ", rotation: " + plot.PlotRotation,
                "Window: " + plot.Window,
                "Style table: " + plot.StyleSheet,
            });
            return true;
        }
    }

    internal sealed class ComTextStyle : AcadTextStyle
    {
        private readonly ObjectId m_id;

        internal ComTextStyle(ObjectId id)
        {
            m_id = id;
        }

        public string BigFontFile
        {
            get => With(OpenMode.ForRead, style => style.BigFontFileName);
            set => With(OpenMode.ForWrite, style => style.BigFontFileName = value);
        }

        private string With(OpenMode mode, Func<TextStyleTableRecord, string> action)
        {
            using (Transaction tr = m_id.Database.TransactionManager.StartTransaction())
            {
                string result = action((TextStyleTableRecord)tr.GetObject(m_id, mode));
                tr.Commit();
                return result;
            }
        }
    }

    internal sealed class ComPlotConfiguration : AcadLayout
    {
        internal ComPlotConfiguration(bool modelType)
        {
            ModelType = modelType;
        }

        public string ConfigName { get; set; } = "None";
        public string CanonicalMediaName { get; set; } = string.Empty;
        public AcPlotPaperUnits PaperUnits { get; set; }
        public bool PlotWithPlotStyles { get; set; }
        public bool UseStandardScale { get; set; }
        public AcPlotScale StandardScale { get; set; }
        public AcPlotType PlotType { get; set; } = AcPlotType.acDisplay;
        public bool CenterPlot { get; set; }
        public AcPlotRotation PlotRotation { get; set; }
        public bool ModelType { get; }
        internal string Window { get; private set; } = "none";

        /// <summary>A style table that the host doesn't have is refused.</summary>
        public string StyleSheet
        {
            get => m_styleSheet;
            set
            {
                if (!Settings.List("PlotStyleTables", "monochrome.ctb;grayscale.ctb;monochrome.stb").Contains(value, StringComparer.OrdinalIgnoreCase))
                    throw new ArgumentException("No plot style table " + value);
                m_styleSheet = value;
            }
        }

        private string m_styleSheet = string.Empty;

        public object GetPlotDeviceNames() => Settings.List("PlotDevices", "Adobe PDF");
        public object GetPlotStyleTableNames() => Settings.List("PlotStyleTables", "monochrome.ctb;grayscale.ctb;monochrome.stb");
        public object GetCanonicalMediaNames() => Settings.List("PlotMedia", "A0;A1;A2;A3;A4;DWG2PDF");

        // The printer's paper sizes are named the same in every language.
        public string GetLocaleMediaName(string name) => name;

        public void CopyFrom(AcadPlotConfiguration plotConfig)
        {
            ConfigName = plotConfig.ConfigName;
            CanonicalMediaName = plotConfig.CanonicalMediaName;
            PaperUnits = plotConfig.PaperUnits;
            PlotWithPlotStyles = plotConfig.PlotWithPlotStyles;
            UseStandardScale = plotConfig.UseStandardScale;
            StandardScale = plotConfig.StandardScale;
            PlotType = plotConfig.PlotType;
            CenterPlot = plotConfig.CenterPlot;
            m_styleSheet = plotConfig.StyleSheet;
            PlotRotation = plotConfig.PlotRotation;
        }

        public void SetWindowToPlot(object lowerLeft, object upperRight)
        {
            var a = (double[])lowerLeft;
            var b = (double[])upperRight;
            Window = string.Format(CultureInfo.InvariantCulture, "({0},{1})-({2},{3})", a[0], a[1], b[0], b[1]);
        }

        /// <summary>
        /// An empty body, whereas AutoCAD updates the device, media and style table information to
        /// the current system state; here those lists are read from the settings on each call.
        /// </summary>
        public void RefreshPlotDeviceInfo()
        {
        }
    }

    /// <summary>Writes a one-page PDF holding lines of text.</summary>
    internal static class Pdf
    {
        internal static void Write(string path, string[] lines)
        {
            var text = new StringBuilder("BT /F1 11 Tf 40 800 Td 14 TL\n");
            foreach (string line in lines)
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            text.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }
    }
}
