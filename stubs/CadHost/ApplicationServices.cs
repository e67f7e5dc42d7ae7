// Stand-in for the CAD host's API (README, "Stand-ins"): the application, its documents, editor
// and system variables, as the plug-ins and the UI layer call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed)
        {
            Name = name;
            Changed = changed;
        }

        public string Name { get; }

        /// <summary>False when the value set was the one it had.</summary>
        public bool Changed { get; }
    }

    /// <summary>The application: documents, system variables, idle notices and dialogs.</summary>
    public static partial class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;

        public static event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add { Core.Application.SystemVariableChanged += value; }
            remove { Core.Application.SystemVariableChanged -= value; }
        }

        public static event EventHandler Idle
        {
            add { Core.Application.Idle += value; }
            remove { Core.Application.Idle -= value; }
        }

        public static object GetSystemVariable(string name) => Core.Application.GetSystemVariable(name);

        public static void SetSystemVariable(string name, object value) => Core.Application.SetSystemVariable(name, value);

        /// <summary>The application's COM object.</summary>
        public static object AcadApplication => CadHost.ComApplication.Instance;

        public static void ShowAlertDialog(string message) => Core.Application.ShowAlertDialog(message);

        /// <summary>Shows a WinForms dialog modally.</summary>
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow) => formToShow.ShowDialog();

        public static bool? ShowModalWindow(System.Windows.Window window) => Core.Application.ShowModalWindow(window);

        /// <summary>Opens the help at the topic; here the topic is printed.</summary>
        public static void InvokeHelp(string helpFile, string helpTopic)
        {
            Console.WriteLine("Help: " + helpFile + (string.IsNullOrEmpty(helpTopic) ? string.Empty : " (" + helpTopic + ")"));
        }
    }

    /// <summary>The open documents and the active one.</summary>
    public sealed partial class DocumentCollection : IEnumerable
    {
        private readonly List<Document> m_documents = new List<Document>();
        private Document m_active;

        /// <summary>The active document, whose drawing is the working one; making another one active raises DocumentActivated.</summary>
        public Document MdiActiveDocument
        {
            get { return m_active; }
            set
            {
                if (m_active == value)
                    return;
                m_active = value;
                HostApplicationServices.WorkingDatabase = value?.Database;
                DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(value));
            }
        }

        /// <summary>A new document with an empty default drawing, made active.</summary>
        internal Document AddNew()
        {
            return Activate(new Document(new Database(true, false), null));
        }

        /// <summary>Reads a drawing (the stand-in's own file format) into a new active document.</summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            var database = new Database(false, false);
            try
            {
                database.ReadDwgFile(fileName, forReadOnly ? FileShare.Read : FileShare.None, true, string.Empty);
            }
            catch
            {
                database.Dispose();
                throw;
            }
            return Activate(new Document(database, Path.GetFullPath(fileName)));
        }

        private Document Activate(Document document)
        {
            m_documents.Add(document);
            MdiActiveDocument = document;
            return document;
        }

        internal void Close(Document document)
        {
            DocumentToBeDestroyed?.Invoke(this, new DocumentCollectionEventArgs(document));
            m_documents.Remove(document);
            if (MdiActiveDocument == document)
                MdiActiveDocument = m_documents.Count == 0 ? null : m_documents[m_documents.Count - 1];
        }

        public IEnumerator GetEnumerator() => m_documents.GetEnumerator();
    }

    /// <summary>An open drawing: its database, editor, command queue and COM object.</summary>
    public sealed partial class Document
    {
        internal Document(Database database, string fileName)
        {
            Database = database;
            Name = fileName ?? "Drawing" + (++s_untitled) + ".dwg";
            Editor = new Editor(this);
            AcadDocument = new CadHost.ComDocument(this);
        }

        private static int s_untitled;

        public Database Database { get; }

        public string Name { get; }

        public Editor Editor { get; }

        public Hashtable UserData { get; } = new Hashtable();

        /// <summary>The document's COM object.</summary>
        public object AcadDocument { get; }

        /// <summary>One instance of each class whose instance command methods run in this document.</summary>
        internal Dictionary<Type, object> CommandObjects { get; } = new Dictionary<Type, object>();

        /// <summary>Queues the text to run at the command prompt as if typed (a space or newline ends a command).</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            if (activate)
                Core.Application.DocumentManager.MdiActiveDocument = this;
            CadHost.CommandLine.Queue(command, echoCommand);
        }

        /// <summary>Closes the document without saving.</summary>
        public void CloseAndDiscard()
        {
            Core.Application.DocumentManager.Close(this);
            Database.Dispose();
            IsDisposed = true;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>The application's core: documents, system variables, idle notices, windows.</summary>
    public static partial class Application
    {
        private static readonly Dictionary<string, object> s_variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "PROXYNOTICE", (short)1 },
            { "BACKGROUNDPLOT", (short)2 },
            { "SDI", (short)0 },
            { "LAYOUTTAB", (short)1 },
            { "STATUSBAR", (short)1 },
            { "STATUSBARSTATE", (short)1 },
            { "NEWSTATUSBARSTATE", (short)1 },
            { "STATUSBARORIENTATION", (short)1 },
            { "STATUSLINEX", 0.0 },
            { "POLARANG", Math.PI / 2 },
            { "VSEDGEOVERHANG", (short)0 },
            { "CPROFILE", "<<Unnamed Profile>>" },
            { "WBHELPTYPE", (short)0 },
            { "WBDEFAULTBROWSER", (short)0 },
            { "PSTYLEMODE", (short)1 },
            // Read by the UI layer (part 001): theme, drafting aids, angle units, layers and views.
            { "COLORTHEME", (short)0 },
            { "AUTOSNAP", (short)63 },
            { "ORTHOMODE", (short)0 },
            { "SNAPMODE", (short)0 },
            { "SNAPSTYL", (short)0 },
            { "SNAPISOPAIR", (short)0 },
            { "OSMODE", (short)4133 },
            { "3DOSMODE", (short)11 },
            { "POLARADDANG", string.Empty },
            { "AUNITS", (short)0 },
            { "AUPREC", (short)0 },
            { "ANGBASE", 0.0 },
            { "ANGDIR", (short)0 },
            { "CLEANSCREENSTATE", (short)0 },
            { "HIDEXREFSCALES", (short)1 },
            { "BLOCKEDITOR", (short)0 },
            { "CLAYER", "0" },
            { "CECOLOR", "BYLAYER" },
            { "CELTYPE", "ByLayer" },
            { "CELWEIGHT", (short)-1 },
            { "HPLAYER", "." },
            { "WSCURRENT", "Drafting & Annotation" },
            { "TILEMODE", (short)1 },
            { "CVPORT", (short)2 },
            { "SUNSTATUS", (short)0 },
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static event SystemVariableChangedEventHandler SystemVariableChanged;

        /// <summary>Raised whenever the host waits for input and its command queue is empty.</summary>
        public static event EventHandler Idle;

        internal static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        /// <summary>
        /// The value of a system variable (the active drawing's own, such as CTAB, from that
        /// drawing); an unknown name raises eInvalidInput.
        /// </summary>
        public static object GetSystemVariable(string name)
        {
            object value;
            Document document = DocumentManager.MdiActiveDocument;
            if ((document == null || !document.Variables.TryGetValue(name, out value)) && !s_variables.TryGetValue(name, out value))
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
            return value;
        }

        /// <summary>
        /// Sets a system variable, keeping its type; an unknown name, a value of another kind or a
        /// CTAB that names no layout of the drawing raises eInvalidInput.
        /// </summary>
        public static void SetSystemVariable(string name, object value)
        {
            object old = GetSystemVariable(name);
            object converted;
            try
            {
                converted = Convert.ChangeType(value, old.GetType(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
            }
            Document document = DocumentManager.MdiActiveDocument;
            if (name.Equals("CTAB", StringComparison.OrdinalIgnoreCase) && (converted = CadHost.HostCommands.LayoutName(document.Database, (string)converted)) == null)
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
            (document != null && document.Variables.ContainsKey(name) ? document.Variables : s_variables)[name] = converted;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name.ToUpperInvariant(), !Equals(old, converted)));
        }

        public static void ShowAlertDialog(string message) => Console.WriteLine(message);

        /// <summary>Shows the window over the host's main window.</summary>
        public static void ShowModelessWindow(System.Windows.Window window)
        {
            new System.Windows.Interop.WindowInteropHelper(window).Owner = MainWindow.Handle;
            window.Show();
        }

        public static bool? ShowModalWindow(System.Windows.Window window)
        {
            new System.Windows.Interop.WindowInteropHelper(window).Owner = MainWindow.Handle;
            return window.ShowDialog();
        }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>A document's command line.</summary>
    public sealed partial class Editor
    {
        internal Editor(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            Document = document;
        }

        public Autodesk.AutoCAD.ApplicationServices.Document Document { get; }

        public void WriteMessage(string message, params object[] parameter)
        {
            Console.Write(parameter.Length == 0 ? message : string.Format(message, parameter));
        }
    }
}
