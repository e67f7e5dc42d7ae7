// Stand-in for the CAD host's API (README, "Stand-ins"): the host's internal services that its UI
// layer (part 001) calls: focus, the status bar's and tray's native items, the layout tabs, the
// block editor, usage logging, task dialogs, help, the layout tabs' context menu, workspace
// notices, and the managed-native pairing of UI objects. Each does what its name says to the
// host's state (CadHost.HostUI) or answers what the host holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadHost
{
    /// <summary>The state of the host's own UI that the UI layer's calls change.</summary>
    internal static class HostUI
    {
        /// <summary>The view that has the keyboard focus: "Drawing" once it was given to the drawing view.</summary>
        internal static string FocusedView { get; set; }

        /// <summary>The height the status bar container asked for, in pixels.</summary>
        internal static int StatusBarContainerHeight { get; set; }

        /// <summary>Whether the host's own (old) layout tabs show.</summary>
        internal static bool OldLayoutTabVisible { get; set; } = true;

        /// <summary>True while layout tabs are dragged; the cursor shows copy or move at the point.</summary>
        internal static bool IsDragLayout { get; set; }

        internal static bool DragCursorCopy { get; set; }

        internal static System.Windows.Point DragCursorPoint { get; set; }

        /// <summary>How many times the layout tabs told the host that the selected layouts changed.</summary>
        internal static int LayoutSelectionUpdates { get; set; }

        /// <summary>The block open in the block editor (BLOCKEDITOR 1).</summary>
        internal static ObjectId CurrentEditBlock { get; set; }

        /// <summary>What the last INSERT was given: a scale, a rotation.</summary>
        internal static bool LastInsertHadScale { get; set; }

        internal static bool LastInsertHadRotation { get; set; }

        /// <summary>The host's feature flags that are on (IsFlagOn answers its default for the others).</summary>
        internal static Dictionary<uint, bool> Flags { get; } = new Dictionary<uint, bool>();

        /// <summary>The native items of the status bar and tray, by pointer.</summary>
        internal static Dictionary<IntPtr, NativeStatusBarItem> StatusBarItems { get; } = new Dictionary<IntPtr, NativeStatusBarItem>();
    }

    /// <summary>A native item of the status bar or tray: its bubble window and the clicks it got.</summary>
    internal sealed class NativeStatusBarItem
    {
        internal string[] Bubble { get; set; }

        internal Utils.BubbleWindowIconType BubbleIcon { get; set; }

        internal List<string> Clicks { get; } = new List<string>();
    }
}

namespace Autodesk.AutoCAD
{
    /// <summary>
    /// Pairs managed UI objects with the native objects that stand for them in the host, without
    /// keeping the managed ones alive.
    /// </summary>
    public static class LooseWrapper
    {
        private static readonly ConditionalWeakTable<object, StrongBox<IntPtr>> s_pointers = new ConditionalWeakTable<object, StrongBox<IntPtr>>();
        private static readonly Dictionary<IntPtr, WeakReference> s_objects = new Dictionary<IntPtr, WeakReference>();

        /// <summary>The native object paired with the managed one; zero when none is.</summary>
        public static IntPtr GetPointer(object managedObject)
        {
            StrongBox<IntPtr> pointer;
            return managedObject != null && s_pointers.TryGetValue(managedObject, out pointer) ? pointer.Value : IntPtr.Zero;
        }

        /// <summary>The managed object paired with the native one; null when none is (or it is gone).</summary>
        public static object GetObject(IntPtr pointer)
        {
            WeakReference reference;
            return s_objects.TryGetValue(pointer, out reference) ? reference.Target : null;
        }

        public static void Register(IntPtr pointer, object managedObject)
        {
            s_pointers.Remove(managedObject);
            s_pointers.Add(managedObject, new StrongBox<IntPtr>(pointer));
            s_objects[pointer] = new WeakReference(managedObject);
        }

        public static void Unregister(IntPtr pointer)
        {
            object managedObject = GetObject(pointer);
            if (managedObject != null)
                s_pointers.Remove(managedObject);
            s_objects.Remove(pointer);
        }
    }
}

namespace Autodesk.AutoCAD.Internal
{
    /// <summary>The icon of a tray item's bubble window.</summary>
    public enum BubbleWindowIconType
    {
        None = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
    }

    /// <summary>Why the bubble window of a native tray item closed, as the host reports it to the tray item.</summary>
    public enum BubbleWindowClosedReason
    {
        FailedToCreate = 0,
        NoIcons = 1,
        NoNotifications = 2,
        ClosedByUser = 3,
        HyperlinkClicked = 4,
        TimedOut = 5,
        DocumentDeactivated = 6,
    }

    /// <summary>The host's colour themes (COLORTHEME 0 and 1).</summary>
    public enum ColorThemeEnum
    {
        kDark = 0,
        kLight = 1,
    }

    /// <summary>The colour theme in use.</summary>
    public static class ActiveThemeColor
    {
        public static ColorThemeEnum CurrentTheme => Convert.ToInt32(CoreApplication.GetSystemVariable("COLORTHEME")) == 1 ? ColorThemeEnum.kLight : ColorThemeEnum.kDark;
    }

    /// <summary>The host's internal services to its UI.</summary>
    public static partial class Utils
    {
        /// <summary>The icon of a bubble window as the host's tray draws it.</summary>
        public enum BubbleWindowIconType
        {
            None = 0,
            Information = 1,
            Warning = 2,
            Error = 3,
        }

        /// <summary>Gives the keyboard focus to the drawing view.</summary>
        public static void SetFocusToDwgView()
        {
            CadHost.HostUI.FocusedView = "Drawing";
        }

        /// <summary>Shows or hides the host's own layout tabs (the UI layer's layout tabs replace them).</summary>
        public static void ShowOldLayoutTab(bool show)
        {
            CadHost.HostUI.OldLayoutTabVisible = show;
        }

        /// <summary>Makes room at the bottom of the main window for the status bar container.</summary>
        public static void SetStatusBarContainerHeight(int height)
        {
            CadHost.HostUI.StatusBarContainerHeight = height;
        }

        /// <summary>Shows the drag cursor of layout tabs: copy or move, at the point.</summary>
        public static void RefreshDragCursor(bool reset, bool copy, System.Windows.Point point)
        {
            CadHost.HostUI.DragCursorCopy = !reset && copy;
            CadHost.HostUI.DragCursorPoint = point;
        }

        public static void SetIsDragLayout(bool isDragLayout)
        {
            CadHost.HostUI.IsDragLayout = isDragLayout;
        }

        /// <summary>Tells the host that the selected layouts changed (after layout tabs were dragged).</summary>
        public static void UpdateLayoutSelection()
        {
            CadHost.HostUI.LayoutSelectionUpdates++;
        }

        /// <summary>True while the document's block editor is open (BLOCKEDITOR 1).</summary>
        public static bool IsDocumentInBlockEditor(Document document)
        {
            return document != null && !document.IsDisposed && Convert.ToInt32(CoreApplication.GetSystemVariable("BLOCKEDITOR")) == 1;
        }

        /// <summary>The block open in the block editor; null id when none is.</summary>
        public static ObjectId GetCurrentEditBlock()
        {
            return Convert.ToInt32(CoreApplication.GetSystemVariable("BLOCKEDITOR")) == 1 ? CadHost.HostUI.CurrentEditBlock : ObjectId.Null;
        }

        /// <summary>Whether the host's feature flag is on; defaultValue for a flag the host doesn't set.</summary>
        public static bool IsFlagOn(uint flag, bool defaultValue)
        {
            bool value;
            return CadHost.HostUI.Flags.TryGetValue(flag, out value) ? value : defaultValue;
        }

        /// <summary>Whether the last INSERT was given its scale and its rotation.</summary>
        public static void GetLastInsertBlockData(ref bool scaleIsPresent, ref bool rotateIsPresent)
        {
            scaleIsPresent = CadHost.HostUI.LastInsertHadScale;
            rotateIsPresent = CadHost.HostUI.LastInsertHadRotation;
        }

        /// <summary>What the host's INSERT records when it ends: whether it was given a scale and a rotation.</summary>
        public static void SetLastInsertBlockData(bool scaleIsPresent, bool rotateIsPresent)
        {
            CadHost.HostUI.LastInsertHadScale = scaleIsPresent;
            CadHost.HostUI.LastInsertHadRotation = rotateIsPresent;
        }

        /// <summary>A new native tray item (the managed tray item pairs itself with it).</summary>
        public static IntPtr CreateNativeTrayItemInstance()
        {
            IntPtr pointer = Marshal.AllocHGlobal(IntPtr.Size);
            CadHost.HostUI.StatusBarItems.Add(pointer, new CadHost.NativeStatusBarItem());
            return pointer;
        }

        /// <summary>Shows the bubble window of a native tray item (on the console).</summary>
        public static void InvokeTrayItemShowBubbleWindow(string title, string description, BubbleWindowIconType iconType, string hyperlink, string hypertext, string text, IntPtr trayItem)
        {
            CadHost.NativeStatusBarItem item = NativeItem(trayItem);
            item.Bubble = new[] { title, description, hyperlink, hypertext, text };
            item.BubbleIcon = iconType;
            Console.WriteLine("[" + iconType + "] " + title + (string.IsNullOrEmpty(description) ? string.Empty : ": " + description));
        }

        public static void InvokeTrayItemCloseBubbleWindow(IntPtr trayItem)
        {
            NativeItem(trayItem).Bubble = null;
        }

        /// <summary>A click on a status bar item: button 0 left, 1 right, 2 left double; flags as MK_*; the point in the item.</summary>
        public static void InvokeStatusBarItemMouseDown(IntPtr statusBarItem, int button, int flags, System.Windows.Point point)
        {
            NativeItem(statusBarItem).Clicks.Add(button + "," + flags + "," + point.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + point.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>The managed item was removed from the status bar: its native item goes.</summary>
        public static void InvokeStatusBarItemDeleted(IntPtr statusBarItem)
        {
            if (!CadHost.HostUI.StatusBarItems.Remove(statusBarItem))
                return;
            LooseWrapper.Unregister(statusBarItem);
            Marshal.FreeHGlobal(statusBarItem);
        }

        private static CadHost.NativeStatusBarItem NativeItem(IntPtr pointer)
        {
            CadHost.NativeStatusBarItem item;
            if (!CadHost.HostUI.StatusBarItems.TryGetValue(pointer, out item))
                throw new ArgumentException("not a native status bar item", "pointer");
            return item;
        }

        /// <summary>
        /// The object snap menu of the status bar: an item per snap mode of OSMODE (or 3DOSMODE),
        /// checked when its bit is set, whose macro toggles the bit; then the settings command.
        /// </summary>
        public static StatusBar.StatusBarMenu GetStatusBarOsnapMenu(bool is3DOsnap, bool isDarkTheme)
        {
            string variable = is3DOsnap ? "3DOSMODE" : "OSMODE";
            int value = Convert.ToInt32(CoreApplication.GetSystemVariable(variable));
            var menu = new StatusBar.StatusBarMenu(isDarkTheme);
            foreach (KeyValuePair<int, string> mode in is3DOsnap ? s_3dSnapModes : s_snapModes)
                menu.Add(new StatusBar.StatusBarMenuItem(mode.Value, (value & mode.Key) != 0, "'_" + variable + " " + (value ^ mode.Key) + " "));
            menu.Add(StatusBar.StatusBarMenuItem.Separator);
            menu.Add(new StatusBar.StatusBarMenuItem(is3DOsnap ? "3D Object Snap Settings..." : "Object Snap Settings...", false, "'_DSETTINGS "));
            return menu;
        }

        private static readonly KeyValuePair<int, string>[] s_snapModes =
        {
            new KeyValuePair<int, string>(1, "Endpoint"),
            new KeyValuePair<int, string>(2, "Midpoint"),
            new KeyValuePair<int, string>(4, "Center"),
            new KeyValuePair<int, string>(1024, "Geometric Center"),
            new KeyValuePair<int, string>(8, "Node"),
            new KeyValuePair<int, string>(16, "Quadrant"),
            new KeyValuePair<int, string>(32, "Intersection"),
            new KeyValuePair<int, string>(4096, "Extension"),
            new KeyValuePair<int, string>(64, "Insertion"),
            new KeyValuePair<int, string>(128, "Perpendicular"),
            new KeyValuePair<int, string>(256, "Tangent"),
            new KeyValuePair<int, string>(512, "Nearest"),
            new KeyValuePair<int, string>(2048, "Apparent Intersection"),
            new KeyValuePair<int, string>(8192, "Parallel"),
        };

        private static readonly KeyValuePair<int, string>[] s_3dSnapModes =
        {
            new KeyValuePair<int, string>(2, "Vertex"),
            new KeyValuePair<int, string>(4, "Midpoint on Edge"),
            new KeyValuePair<int, string>(8, "Center of Face"),
            new KeyValuePair<int, string>(16, "Knot"),
            new KeyValuePair<int, string>(32, "Perpendicular"),
            new KeyValuePair<int, string>(64, "Nearest to Face"),
        };
    }

    /// <summary>The host's usage reports (customer involvement program); operational when the user opted in.</summary>
    public sealed class CipUtils
    {
        private static readonly CipUtils s_instance = new CipUtils();

        private CipUtils()
        {
        }

        public static CipUtils Instance() => s_instance;

        /// <summary>What was logged, one entry a line.</summary>
        internal List<string> Entries { get; } = new List<string>();

        /// <summary>True when the user opted in (HKCU\Software\Autodesk\MC3, ADAOptIn 1).</summary>
        public bool IsOperational()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Autodesk\MC3"))
                    return key != null && Convert.ToInt32(key.GetValue("ADAOptIn", 0)) == 1;
            }
            catch (Exception e) when (e is System.Security.SecurityException || e is IOException || e is UnauthorizedAccessException || e is FormatException || e is InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>Logs that the user showed or hid a status bar element, when operational.</summary>
        public void LogStatusBarElementVisibility(string element, bool visible)
        {
            if (IsOperational())
                Entries.Add("StatusBarElementVisibility " + element + " " + (visible ? 1 : 0));
        }
    }

    /// <summary>The host's task dialogs: their ids and the file they are read from.</summary>
    public static class AcadTaskDialogs
    {
        public const string StandardDuplicateNameError = "AutoCAD.StandardDuplicateNameError";
        public const string StandardInvalidNameEmptyName = "AutoCAD.StandardInvalidNameEmptyName";
        public const string StandardInvalidNameUnsupportedCharacters = "AutoCAD.StandardInvalidNameUnsupportedCharacters";
        public const string StandardInvalidNameTooLong = "AutoCAD.StandardInvalidNameTooLong";

        /// <summary>The host's file of task dialogs (AcadTaskDialogs.xml beside the host).</summary>
        public static string Source() => Path.Combine(Path.GetDirectoryName(typeof(AcadTaskDialogs).Assembly.Location), "AcadTaskDialogs.xml");
    }
}

namespace Autodesk.AutoCAD.Internal.StatusBar
{
    /// <summary>A menu of the status bar, as the host builds it; the UI layer makes its menu items from it.</summary>
    public sealed class StatusBarMenu : List<StatusBarMenuItem>
    {
        internal StatusBarMenu(bool isDarkTheme)
        {
            IsDarkTheme = isDarkTheme;
        }

        /// <summary>True when the menu is drawn for the dark theme.</summary>
        public bool IsDarkTheme { get; }
    }

    /// <summary>An item of a status bar menu: its text, whether it is checked and the macro it runs; or a separator.</summary>
    public sealed class StatusBarMenuItem
    {
        public static readonly StatusBarMenuItem Separator = new StatusBarMenuItem(null, false, null);

        public StatusBarMenuItem(string text, bool isChecked, string macro)
        {
            Text = text;
            IsChecked = isChecked;
            Macro = macro;
        }

        public string Text { get; }

        public bool IsChecked { get; }

        public string Macro { get; }

        public bool IsSeparator => Text == null;
    }
}

namespace Autodesk.AutoCAD.Internal.Forms
{
    /// <summary>Opens the host's help at a topic.</summary>
    public class HelpProvider
    {
        /// <summary>The help file; null for the host's own.</summary>
        public string HelpFile { get; set; }

        public string HelpTopic { get; set; }

        public void InvokeHelp() => Application.InvokeHelp(HelpFile, HelpTopic);
    }
}

namespace Autodesk.AutoCAD.Internal.UI
{
    /// <summary>
    /// The host's context menu of the layout tabs. The flags given name the commands left out;
    /// a chosen command goes to the handler first, and runs as the host's command when the handler
    /// didn't take it.
    /// </summary>
    public class LayoutContextMenu
    {
        /// <summary>The commands of the menu (each a flag of the mask of commands left out).</summary>
        [Flags]
        public enum Command : uint
        {
            NewLayout = 0x1,
            FromTemplate = 0x2,
            RenameLayout = 0x4,
            MoveOrCopy = 0x8,
            DeleteLayout = 0x2000,
            SelectAllLayouts = 0x20,
            ActivatePreviousLayout = 0x40,
            ActivateModelTab = 0x80,
            PageSetupManager = 0x100,
            Plot = 0x200,
            ImportLayoutAsSheet = 0x10,
            ExportLayoutToModel = 0x800,
            HideLayoutAndModelTabs = 0x1000,
            DockAboveStatusBar = 0x4000,
            DockInlineWithStatusBar = 0x8000,
        }

        public delegate bool CommandHandler(Command command);

        private readonly CommandHandler m_handler;
        private readonly uint m_excluded;

        public LayoutContextMenu(CommandHandler handler, uint excludedCommands, uint flags)
        {
            m_handler = handler;
            m_excluded = excludedCommands;
            Flags = flags;
        }

        public uint Flags { get; }

        /// <summary>The document and layout index the menu was opened for.</summary>
        public Document Document { get; private set; }

        public int LayoutIndex { get; private set; }

        /// <summary>The menu opened last (the host shows it and runs what is chosen with Choose).</summary>
        public static LayoutContextMenu Current { get; private set; }

        /// <summary>The commands offered, in menu order.</summary>
        public IList<Command> Commands
        {
            get
            {
                var commands = new List<Command>();
                foreach (Command command in Enum.GetValues(typeof(Command)))
                    if (((uint)command & m_excluded) == 0)
                        commands.Add(command);
                return commands;
            }
        }

        /// <summary>Opens the menu for the layout at the index of the document's layout tabs; a chosen item runs Choose.</summary>
        public void Invoke(Document document, int layoutIndex, IntPtr owner)
        {
            Document = document;
            LayoutIndex = layoutIndex;
            Current = this;
            var menu = new System.Windows.Controls.ContextMenu();
            foreach (Command command in Commands)
            {
                var item = new System.Windows.Controls.MenuItem { Header = command };
                item.Click += (sender, e) => Choose(command);
                menu.Items.Add(item);
            }
            menu.IsOpen = true;
        }

        /// <summary>Runs a command of the menu: the handler's, or the host's LAYOUT command on the menu's layout.</summary>
        public bool Choose(Command command)
        {
            if (!Commands.Contains(command))
                return false;
            if (m_handler != null && m_handler(command))
                return true;
            string macro;
            if (Document == null || !s_macros.TryGetValue(command, out macro))
                return false;
            using (Transaction tr = Document.Database.TransactionManager.StartTransaction())
                Document.SendStringToExecute(string.Format(macro, CadHost.HostCommands.Layouts(Document.Database, tr)[LayoutIndex].LayoutName), true, false, true);
            return true;
        }

        private static readonly Dictionary<Command, string> s_macros = new Dictionary<Command, string>
        {
            { Command.NewLayout, "_.LAYOUT _New\n" },
            { Command.FromTemplate, "_.LAYOUT _Template\n" },
            { Command.DeleteLayout, "_.LAYOUT _Delete \"{0}\"\n" },
            { Command.MoveOrCopy, "_.LAYOUT _Copy \"{0}\"\n" },
            { Command.PageSetupManager, "_.PAGESETUP\n" },
            { Command.Plot, "_.PLOT\n" },
            { Command.HideLayoutAndModelTabs, "_.LAYOUTTAB 0\n" },
            { Command.ActivateModelTab, "'_CTAB Model\n" },
        };
    }
}

namespace Autodesk.AutoCAD.Internal.Reactors
{
    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(string workspaceName)
        {
            WorkspaceName = workspaceName;
        }

        public string WorkspaceName { get; }
    }

    public delegate void WorkspaceEventHandler(object sender, WorkspaceEventArgs e);

    /// <summary>Notices of the host's customisation: a workspace restored (WSCURRENT set to another workspace).</summary>
    public sealed class CuiEventManager
    {
        private static readonly CuiEventManager s_instance = new CuiEventManager();

        private CuiEventManager()
        {
            CoreApplication.SystemVariableChanged += (sender, e) =>
            {
                if (e.Changed && e.Name == "WSCURRENT")
                    WorkspaceRestore?.Invoke(this, new WorkspaceEventArgs((string)CoreApplication.GetSystemVariable("WSCURRENT")));
            };
        }

        public static CuiEventManager Instance() => s_instance;

        public event WorkspaceEventHandler WorkspaceRestore;
    }
}

namespace Autodesk.AutoCAD.Internal.Windows
{
    /// <summary>
    /// The menu macro behind a ribbon item: the id of its element in the customisation and its
    /// macro. Kept because the UI layer's ViewModel/Converters.cs imports this namespace.
    /// </summary>
    public class RibbonMenuMacro
    {
        public string ElementID { get; set; }

        public string Macro { get; set; }
    }
}
