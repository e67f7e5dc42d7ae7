// Stand-in for the CAD host's API (README, "Stand-ins"): what the UI layer (part 001) binds to and
// calls besides the plug-in API: document notices, the main window, palette sets and the UI
// bindings (system variables as objects that notify, the colour list, the effective properties).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Data;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document)
        {
            Document = document;
        }

        /// <summary>The document concerned; null when no document is active any more.</summary>
        public Document Document { get; }
    }

    public static partial class Application
    {
        /// <summary>The data the host's UI binds to.</summary>
        public static UIBindings UIBindings { get; } = new UIBindings();
    }

    public sealed partial class DocumentCollection
    {
        /// <summary>
        /// A document's drawing that changes (an object added or opened for write) is modified:
        /// DBMOD 1. The point-cloud manager's items follow the active document and, at the next
        /// Idle, a change of its drawing.
        /// </summary>
        internal DocumentCollection()
        {
            NativeCore.DatabaseEvents.Changed += db =>
            {
                foreach (Document document in m_documents)
                    if (document.Database.UnmanagedObject == db)
                        document.Variables["DBMOD"] = (short)1;
                CadHost.PointClouds.Changed |= db == m_active?.Database.UnmanagedObject;
            };
            DocumentActivated += (sender, e) => CadHost.PointClouds.Fill();
            Core.Application.Idle += (sender, e) =>
            {
                if (CadHost.PointClouds.Changed)
                    CadHost.PointClouds.Fill();
            };
        }

        /// <summary>Raised when another document (or none) becomes the active one.</summary>
        public event DocumentCollectionEventHandler DocumentActivated;

        /// <summary>Raised when a document is about to be closed, before it leaves the collection.</summary>
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;

        /// <summary>False while the host doesn't let the user switch documents (during a modal command, say).</summary>
        public bool DocumentActivationEnabled { get; set; } = true;

        public int Count => m_documents.Count;
    }

    public sealed partial class Document
    {
        /// <summary>True once the document is closed.</summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The drawing's own system variables: its current layout (CTAB) and whether it changed
        /// since it was saved (DBMOD). The others are the application's.
        /// </summary>
        internal Dictionary<string, object> Variables { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "CTAB", "Model" }, { "DBMOD", (short)0 } };
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static partial class Application
    {
        /// <summary>The palettes' theme follows the colour theme (COLORTHEME 0 dark, 1 light).</summary>
        static Application()
        {
            SystemVariableChanged += (sender, e) =>
            {
                if (e.Name == "COLORTHEME")
                    Autodesk.Windows.Themes.ThemeManager.PaletteSettings.CurrentTheme = Convert.ToInt32(GetSystemVariable("COLORTHEME")) == 1 ? Autodesk.Windows.Themes.Theme.Light : Autodesk.Windows.Themes.Theme.Dark;
            };
        }

        /// <summary>The host's main window.</summary>
        public static HostWindow MainWindow { get; } = new HostWindow();

        /// <summary>The value of a DIESEL expression (its $(...) calls evaluated).</summary>
        public static string EvaluateDiesel(string expression) => CadHost.Diesel.Evaluate(expression);
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed partial class Editor
    {
        /// <summary>True while no command is running.</summary>
        public bool IsQuiescent => CadHost.CommandLine.Running == null;
    }
}

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>The host's main window: its handle and size. The console host has no window (handle zero).</summary>
    public sealed class HostWindow
    {
        internal HostWindow()
        {
        }

        public IntPtr Handle { get; internal set; }

        /// <summary>The size of the window in device-independent units (1/96 inch).</summary>
        public System.Windows.Size DeviceIndependentSize { get; internal set; } = new System.Windows.Size(1280, 800);
    }

    /// <summary>The sides of the main window a palette set may dock to.</summary>
    [Flags]
    public enum DockSides
    {
        None = 0,
        Left = 0x1000,
        Right = 0x2000,
        Top = 0x4000,
        Bottom = 0x8000,
    }

    /// <summary>The buttons and menus of a palette set's frame.</summary>
    [Flags]
    public enum PaletteSetStyles
    {
        ShowAutoHideButton = 0x2,
        ShowPropertiesMenu = 0x4,
        ShowCloseButton = 0x8,
        NameEditable = 0x10,
        Snappable = 0x20,
        ShowTabForSingle = 0x40,
        UsePaletteNameAsTitleForSingle = 0x80,
    }

    public delegate void PaletteSetSizeEventHandler(object sender, PaletteSetSizeEventArgs e);

    public class PaletteSetSizeEventArgs : EventArgs
    {
        public PaletteSetSizeEventArgs(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }

        public double Height { get; }
    }

    /// <summary>
    /// A palette set: a dockable frame of the host holding named palettes. It keeps what it is
    /// given; the host shows the visible ones (where WPF is available).
    /// </summary>
    public class PaletteSet
    {
        private static readonly List<PaletteSet> s_paletteSets = new List<PaletteSet>();
        private readonly List<KeyValuePair<string, object>> m_palettes = new List<KeyValuePair<string, object>>();
        private System.Drawing.Size m_size = new System.Drawing.Size(300, 300);

        public PaletteSet(string name, Guid toolId)
        {
            Name = name;
            Id = toolId;
            s_paletteSets.Add(this);
        }

        /// <summary>Every palette set made so far, in order.</summary>
        internal static IList<PaletteSet> All => s_paletteSets;

        public string Name { get; set; }

        public Guid Id { get; }

        public bool Visible { get; set; }

        public DockSides Dock { get; set; }

        public DockSides DockEnabled { get; set; } = DockSides.Left | DockSides.Right | DockSides.Top | DockSides.Bottom;

        public PaletteSetStyles Style { get; set; }

        /// <summary>The size in pixels; a new size raises SizeChanged.</summary>
        public System.Drawing.Size Size
        {
            get { return m_size; }
            set
            {
                if (m_size == value)
                    return;
                m_size = value;
                SizeChanged?.Invoke(this, new PaletteSetSizeEventArgs(value.Width, value.Height));
            }
        }

        public event PaletteSetSizeEventHandler SizeChanged;

        /// <summary>The name of each palette, in the order added.</summary>
        internal IEnumerable<KeyValuePair<string, object>> Palettes => m_palettes;

        /// <summary>Adds a palette showing the WPF visual; activate makes it the palette shown first.</summary>
        public void AddVisual(string name, System.Windows.Media.Visual control, bool bActivate)
        {
            var palette = new KeyValuePair<string, object>(name, control);
            if (bActivate)
                m_palettes.Insert(0, palette);
            else
                m_palettes.Add(palette);
        }
    }
}

namespace Autodesk.AutoCAD.Windows.Data
{
    /// <summary>The data the host's UI binds to: system variables, lists and the effective properties.</summary>
    public sealed class UIBindings
    {
        internal UIBindings()
        {
        }

        public SystemVariableCollection SystemVariables { get; } = new SystemVariableCollection();

        public DataCollections Collections { get; } = new DataCollections();

        public EffectivePropertySource EffectivePropertySource { get; } = new EffectivePropertySource();

        /// <summary>The UI colours, by name.</summary>
        public ILookup<ColorSetting> ColorSettings { get; } = new ColorSettingCollection();

        /// <summary>The settings of the in-place text editor.</summary>
        public InplaceTextEditorSettings InplaceTextEditor { get; } = new InplaceTextEditorSettings();
    }

    /// <summary>Stands for "no value" in a converter's answer: the binding leaves its target or source alone.</summary>
    public static class DataBindings
    {
        public static object DoNothing => System.Windows.Data.Binding.DoNothing;
    }

    /// <summary>The system variables as objects; null for a name the host doesn't know.</summary>
    public sealed class SystemVariableCollection
    {
        private readonly Dictionary<string, SystemVariable> m_variables = new Dictionary<string, SystemVariable>(StringComparer.OrdinalIgnoreCase);

        internal SystemVariableCollection()
        {
            CoreApplication.SystemVariableChanged += (sender, e) =>
            {
                SystemVariable variable;
                if (e.Changed && m_variables.TryGetValue(e.Name, out variable))
                    variable.OnChanged();
            };
        }

        public SystemVariable this[string name]
        {
            get
            {
                SystemVariable variable;
                if (m_variables.TryGetValue(name, out variable))
                    return variable;
                try
                {
                    CoreApplication.GetSystemVariable(name);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                    return null;
                }
                variable = new SystemVariable(name.ToUpperInvariant());
                m_variables.Add(name, variable);
                return variable;
            }
        }
    }

    /// <summary>A system variable: its value read and written through the host; a change raises PropertyChanged("Value").</summary>
    public sealed class SystemVariable : INotifyPropertyChanged
    {
        internal SystemVariable(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public object Value
        {
            get { return CoreApplication.GetSystemVariable(Name); }
            set { CoreApplication.SetSystemVariable(Name, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal void OnChanged() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
    }

    /// <summary>An item of the host's lists that stands for a database object.</summary>
    public interface IDataItem
    {
        ObjectId ObjectId { get; }
    }

    /// <summary>An entry of a list: its display name and value.</summary>
    public interface INamedValue
    {
        string Name { get; }

        object Value { get; }
    }

    /// <summary>An item that can be told that one of its properties has a new value.</summary>
    public interface IInvalidateProperty
    {
        void InvalidateProperty(string propertyName);
    }

    public class NotifyCollectionItemsChangedEventArgs : EventArgs
    {
        public NotifyCollectionItemsChangedEventArgs(IList items)
        {
            Items = items;
        }

        /// <summary>The items whose data changed.</summary>
        public IList Items { get; }
    }

    /// <summary>A list that tells when the data of some of its items changed.</summary>
    public interface INotifyCollectionItemsChanged
    {
        event EventHandler<NotifyCollectionItemsChangedEventArgs> ItemsChanged;
    }

    /// <summary>Gives the preview image of a database object (the ribbon's galleries).</summary>
    public interface IImageCache
    {
        System.Windows.Media.ImageSource GetImage(ObjectId id);
    }

    /// <summary>Gives the preview image of something known by name (a table cell style, say).</summary>
    public interface INamedImageProvider
    {
        System.Windows.Media.ImageSource GetNamedImage(string name);
    }

    /// <summary>A named value of a list.</summary>
    public class NamedValue : INamedValue
    {
        public NamedValue(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// The ColorIndex of the special entries of the colour list: by block, the foreground colour,
    /// by layer, none, and ByColor for a colour given by RGB. The drawing-database API answers a
    /// colour given by RGB with its nearest palette index, so no entry of the list reports ByColor.
    /// </summary>
    public enum ColorIndex : short
    {
        ByBlock = 0,
        Foreground = 7,
        ByLayer = 256,
        None = 257,
        ByColor = 258,
    }

    /// <summary>The lists the host keeps for its UI.</summary>
    public sealed class DataCollections
    {
        internal DataCollections()
        {
        }

        /// <summary>The colours offered by colour lists.</summary>
        public ColorCollection Colors { get; } = new ColorCollection();
    }

    /// <summary>
    /// The colours offered by the host's colour lists, as named values: by layer, by block and the
    /// seven standard index colours, then the colours added.
    /// </summary>
    public sealed class ColorCollection : ObservableCollection<object>
    {
        private static readonly string[] s_standardNames = { "Red", "Yellow", "Green", "Cyan", "Blue", "Magenta", "White" };

        internal ColorCollection()
        {
            Add(new NamedValue(Runtime.Utilities.GetReservedString(ReservedStringEnumType.ByLayer, false), IndexColor((short)ColorIndex.ByLayer)));
            Add(new NamedValue("ByBlock", IndexColor((short)ColorIndex.ByBlock)));
            for (short index = 1; index <= s_standardNames.Length; index++)
                Add(new NamedValue(s_standardNames[index - 1], IndexColor(index)));
        }

        /// <summary>
        /// The entry of the list for the value (a colour or a named colour): the list's own entry
        /// when it holds an equal colour, else the value, added at the end.
        /// </summary>
        public object AddIfNotContain(object value)
        {
            var named = value as INamedValue;
            var color = (named != null ? named.Value : value) as Colors.Color;
            if (color == null)
                return value;
            foreach (object item in this)
            {
                var entry = item as INamedValue;
                if (entry != null && entry.Value as Colors.Color == color)
                    return entry;
            }
            INamedValue added = named ?? new NamedValue(color.ToString(), color);
            Add(added);
            return added;
        }

        /// <summary>
        /// An index colour (by block, by layer or a palette index). The drawing-database API has no
        /// public factory for one yet, so its own constructor for index colours is called.
        /// </summary>
        internal static Colors.Color IndexColor(short index)
        {
            Type method = typeof(Colors.Color).Assembly.GetType("Autodesk.AutoCAD.Colors.ColorMethod", true);
            ConstructorInfo constructor = typeof(Colors.Color).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { method, typeof(short) }, null);
            // ByAci with index 0 or 256 gives by block or by layer.
            return (Colors.Color)constructor.Invoke(new[] { Enum.Parse(method, "ByAci"), (object)index });
        }
    }

    /// <summary>Lookup by name.</summary>
    public interface ILookup<T>
    {
        T this[string name] { get; }
    }

    /// <summary>A colour of the host's UI (the drawing area's background, say).</summary>
    public sealed class ColorSetting : INotifyPropertyChanged
    {
        private System.Drawing.Color m_value;

        public ColorSetting(string name, System.Drawing.Color value)
        {
            Name = name;
            m_value = value;
        }

        public string Name { get; }

        public System.Drawing.Color Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    internal sealed class ColorSettingCollection : ILookup<ColorSetting>
    {
        private readonly Dictionary<string, ColorSetting> m_settings = new Dictionary<string, ColorSetting>(StringComparer.OrdinalIgnoreCase);

        internal ColorSettingCollection()
        {
            foreach (var setting in new[]
            {
                new ColorSetting("ModelBackground", System.Drawing.Color.FromArgb(33, 40, 48)),
                new ColorSetting("LayoutBackground", System.Drawing.Color.White),
                new ColorSetting("Crosshair", System.Drawing.Color.White),
                new ColorSetting("CommandLineBackground", System.Drawing.Color.White),
                new ColorSetting("CommandLineText", System.Drawing.Color.Black),
            })
                m_settings.Add(setting.Name, setting);
        }

        /// <summary>The setting of that name; null for an unknown name.</summary>
        public ColorSetting this[string name]
        {
            get
            {
                ColorSetting setting;
                return m_settings.TryGetValue(name, out setting) ? setting : null;
            }
        }
    }

    /// <summary>The properties that new objects get.</summary>
    public sealed class EffectivePropertySource
    {
        internal EffectivePropertySource()
        {
        }

        public EffectiveProperties EffectiveProperties { get; } = new EffectiveProperties();
    }

    /// <summary>
    /// The current layer, colour, linetype and lineweight (CLAYER, CECOLOR, CELTYPE, CELWEIGHT);
    /// a change of one raises PropertyChanged with its name.
    /// </summary>
    public sealed class EffectiveProperties : INotifyPropertyChanged
    {
        private static readonly Dictionary<string, string> s_variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "CLAYER", "Layer" },
            { "CECOLOR", "Color" },
            { "CELTYPE", "Linetype" },
            { "CELWEIGHT", "LineWeight" },
        };

        internal EffectiveProperties()
        {
            CoreApplication.SystemVariableChanged += (sender, e) =>
            {
                string property;
                if (e.Changed && s_variables.TryGetValue(e.Name, out property))
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            };
        }

        public string Layer => (string)CoreApplication.GetSystemVariable("CLAYER");

        public string Color => (string)CoreApplication.GetSystemVariable("CECOLOR");

        public string Linetype => (string)CoreApplication.GetSystemVariable("CELTYPE");

        public LineWeight LineWeight => (LineWeight)(short)CoreApplication.GetSystemVariable("CELWEIGHT");

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>The settings of the in-place text editor.</summary>
    public sealed class InplaceTextEditorSettings : INotifyPropertyChanged
    {
        private bool m_isAutoListEnabled = true;

        internal InplaceTextEditorSettings()
        {
        }

        /// <summary>True when typed numbers and bullets start lists by themselves.</summary>
        public bool IsAutoListEnabled
        {
            get { return m_isAutoListEnabled; }
            set
            {
                if (m_isAutoListEnabled == value)
                    return;
                m_isAutoListEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsAutoListEnabled"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>A command as data: its macro, and how a ribbon control runs it.</summary>
    public class Command
    {
        public string Macro { get; set; }

        /// <summary>True when the command runs without echoing on the command line.</summary>
        public bool Hidden { get; set; }

        /// <summary>True when the command runs at once rather than queued.</summary>
        public bool Synchronous { get; set; }
    }

    public delegate void ExtendedPropertyEventHandler(object sender, ExtendedPropertyEventArgs e);

    /// <summary>A request for a property of a data item that the item itself doesn't have.</summary>
    public class ExtendedPropertyEventArgs : EventArgs
    {
        public ExtendedPropertyEventArgs(ICustomTypeDescriptor dataItem, string dataItemType, string propertyName)
        {
            DataItem = dataItem;
            DataItemType = dataItemType;
            PropertyName = propertyName;
        }

        public ICustomTypeDescriptor DataItem { get; }

        public string DataItemType { get; }

        public string PropertyName { get; }

        /// <summary>The property, set by the handler that provides it.</summary>
        public PropertyDescriptor PropertyDesc { get; set; }
    }

    /// <summary>Where data items find properties that others register for them.</summary>
    public static class ExtendedPropertyManager
    {
        public static event ExtendedPropertyEventHandler RegisterExtendedProperty;

        /// <summary>The property a handler provides for the item, or null.</summary>
        public static PropertyDescriptor GetExtendedProperty(ICustomTypeDescriptor dataItem, string dataItemType, string propertyName)
        {
            var args = new ExtendedPropertyEventArgs(dataItem, dataItemType, propertyName);
            RegisterExtendedProperty?.Invoke(null, args);
            return args.PropertyDesc;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.PreferencesWindow
{
    /// <summary>The colour control of the options dialog.</summary>
    public static class ColorControl
    {
        /// <summary>The theme resources of the colour control (a WPF resource dictionary).</summary>
        public class ColorControlThemeDictionary : System.Windows.ResourceDictionary
        {
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>The host's in-place text editor. The stand-in opens none, so Current is null.</summary>
    public static class InplaceTextEditor
    {
        public static Autodesk.AutoCAD.DatabaseServices.TextEditor Current => null;
    }
}

namespace Autodesk.AutoCAD.UI
{
    /// <summary>
    /// The automatic numbering actions of the in-place text editor's menu. They act on the open
    /// editor; with none open (the stand-in opens none) there is nothing to number.
    /// </summary>
    public static class TextIPEUtils
    {
        public static void RestartAutoNumbering() { }

        public static void ContinueAutoNumbering() { }

        public static void UndoAutoNumbering() { }

        public static void RedoAutoNumbering() { }
    }
}
