using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// Helpers of the UI layer: system variables read and written without throwing, commands sent
    /// to the active document, visual-tree searches, the screen's scale, drawing files dropped on
    /// the UI, and the focus given back to the host.
    /// </summary>
    internal static class Util
    {
        /// <summary>The drawing files the UI opens when they are dropped on it.</summary>
        private static readonly string[] DroppableExtensions = { ".dwg", ".dxf", ".dws", ".dwt" };

        /// <summary>
        /// The system variable's value as a T; defaultValue when the host doesn't know the name or
        /// the value can't be had as a T.
        /// </summary>
        public static T GetSysVarSafely<T>(string name, T defaultValue)
        {
            try
            {
                object value = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(name);
                if (value is T)
                {
                    return (T)value;
                }
                if (value == null || typeof(T) == typeof(object))
                {
                    return defaultValue;
                }
                return (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>Sets the system variable; false when the host refuses the name or the value.</summary>
        public static bool SetSysVarSafely(string name, object value)
        {
            try
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(name, value);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>Sends the command text to the active document (nothing without one).</summary>
        public static void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (document == null || string.IsNullOrEmpty(command))
            {
                return;
            }
            document.SendStringToExecute(command, activate, wrapUpInactiveDoc, echoCommand);
        }

        /// <summary>True when the sun of the current viewport is on (SUNSTATUS).</summary>
        public static bool IsSunStatusEnabled
        {
            get { return GetSysVarSafely<short>("SUNSTATUS", 0) != 0; }
        }

        /// <summary>True in a layout's paper space: TILEMODE 0 with the paper space viewport (CVPORT 1) current.</summary>
        public static bool IsInPaperSpace
        {
            get { return GetSysVarSafely<short>("TILEMODE", 1) == 0 && GetSysVarSafely<short>("CVPORT", 2) == 1; }
        }

        /// <summary>Throws ArgumentNullException when an argument is null.</summary>
        public static void VerifyNullArguments(params object[] arguments)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException("arguments");
            }
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i] == null)
                {
                    throw new ArgumentNullException("argument " + i);
                }
            }
        }

        /// <summary>Pixels per device-independent unit (1/96 inch) of the screen, across and down.</summary>
        public static Vector DeviceIndependentScale
        {
            get
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                {
                    return new Vector(graphics.DpiX / 96.0, graphics.DpiY / 96.0);
                }
            }
        }

        /// <summary>True when the dropped data holds at least one drawing file.</summary>
        public static bool IsDroppableData(DataObject data)
        {
            return DroppedDrawings(data).Count > 0;
        }

        /// <summary>Opens the drawing files of the dropped data in the host.</summary>
        public static void DropFiles(DataObject data)
        {
            foreach (string file in DroppedDrawings(data))
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(file, false);
            }
        }

        private static List<string> DroppedDrawings(DataObject data)
        {
            var drawings = new List<string>();
            if (data == null || !data.ContainsFileDropList())
            {
                return drawings;
            }
            foreach (string file in data.GetFileDropList())
            {
                if (Array.IndexOf(DroppableExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0 && File.Exists(file))
                {
                    drawings.Add(file);
                }
            }
            return drawings;
        }

        /// <summary>The first element named so below the parent (breadth first); null when none is.</summary>
        public static DependencyObject FindChildByName(DependencyObject parent, string name)
        {
            if (parent == null)
            {
                return null;
            }
            var queue = new Queue<DependencyObject>();
            queue.Enqueue(parent);
            while (queue.Count > 0)
            {
                DependencyObject current = queue.Dequeue();
                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    var element = child as FrameworkElement;
                    if (element != null && element.Name == name)
                    {
                        return child;
                    }
                    queue.Enqueue(child);
                }
            }
            return null;
        }

        /// <summary>The nearest T above the element in the visual tree; null when none is.</summary>
        public static T FindVisualParent<T>(DependencyObject element) where T : DependencyObject
        {
            DependencyObject current = element == null ? null : VisualTreeHelper.GetParent(element);
            while (current != null && !(current is T))
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as T;
        }

        /// <summary>The first T below the element in the visual tree (depth first); null when none is.</summary>
        public static T FindVisualChild<T>(DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                return null;
            }
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                T found = child as T ?? FindVisualChild<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Gives the keyboard focus back to the host's drawing view.</summary>
        public static void GiveAcadFocus()
        {
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// Adds the host's status bar menu to the items: a separator, or a status bar menu item with
        /// its text and check whose command runs its macro.
        /// </summary>
        public static void ConvertMenuItems(Autodesk.AutoCAD.Internal.StatusBar.StatusBarMenu menu, System.Collections.IList items)
        {
            foreach (Autodesk.AutoCAD.Internal.StatusBar.StatusBarMenuItem menuItem in menu)
            {
                if (menuItem.IsSeparator)
                {
                    items.Add(new System.Windows.Controls.Separator());
                    continue;
                }
                items.Add(new Autodesk.AutoCAD.StatusBar.MenuItem { Text = menuItem.Text, IsChecked = menuItem.IsChecked, Command = new MacroCommand(), CommandParameter = menuItem.Macro });
            }
        }

        /// <summary>Runs the menu macro it is given in the active document.</summary>
        private sealed class MacroCommand : System.Windows.Input.ICommand
        {
            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter)
            {
                return parameter is string;
            }

            public void Execute(object parameter)
            {
                RibbonUtil.SendStringToExecute((string)parameter, false, false, true, true, null, Autodesk.Internal.Windows.RibbonItemHost.StatusBar, true, true);
            }
        }
    }
}
