// Stand-in for the CAD host (README, "Stand-ins"): its main window where WPF is available. The
// ribbon, file tabs, document area, command line and the UI layer's status bar container; the
// palette sets made so far (the ribbon's, the layout tabs', the point-cloud manager), docked on
// their side; the content explorer in its own window and the welcome screen; the host's status
// bar panes, and the commands that open the UI layer's dialogs. The UI layer (part 001)
// references this program, so it is loaded at run time from its folder, like a plug-in.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Windows;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Explorer = Connect.Client.ClientApplication.Application;

namespace CadHost
{
    internal static class Frame
    {
        /// <summary>Shows the main window and runs the commands typed at its command line or queued, until QUIT or the window closes.</summary>
        internal static void Run()
        {
            // AcWindows.dll beside the host, else in part 001's build folder of the same configuration.
            string beside = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcWindows.dll");
            s_ui = Assembly.LoadFrom(File.Exists(beside) ? beside : Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("stubs", "CadHost"), "001_AutodeskAutoCAD"), "AcWindows.dll"));
            // Made first: pack URIs need it, and the content explorer uses it rather than making its own.
            var application = new System.Windows.Application { ShutdownMode = ShutdownMode.OnMainWindowClose };
            // The UI layer's default styles (its assembly can't declare ThemeInfo, README): the status bar's progress bar, the point-cloud tree's items.
            application.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/AcWindows;component/Themes/Generic.xaml") });
            // The point-cloud controls' resources, with the ribbon controls' base styles and tooltips that they take in.
            application.Resources.MergedDictionaries.Add((ResourceDictionary)Make("UserControls.PointCloudGeneric"));
            // Commands read their answers from the window's command line, not the console: one that finds none takes its default.
            Console.SetIn(TextReader.Null);
            var window = new Window { Title = Product, Width = CoreApplication.MainWindow.DeviceIndependentSize.Width, Height = CoreApplication.MainWindow.DeviceIndependentSize.Height };
            CoreApplication.MainWindow.Handle = new WindowInteropHelper(window).EnsureHandle();
            var dock = new DockPanel();
            var commandLine = new TextBox();
            s_showOpacity = opacity => commandLine.Opacity = opacity;
            commandLine.MouseEnter += (sender, e) => commandLine.Opacity = s_rolloverOpacity;
            commandLine.MouseLeave += (sender, e) => commandLine.Opacity = s_opacity;
            commandLine.KeyDown += (sender, e) =>
            {
                if (e.Key != Key.Enter)
                    return;
                CommandLine.Queue(commandLine.Text + "\n", true);
                commandLine.Clear();
                if (!CommandLine.RunQueued())
                    window.Close();
            };
            Docked(dock, (UIElement)Make("StatusBar.StatusBarContainer"), Dock.Bottom);
            Docked(dock, commandLine, Dock.Bottom);

            // The host's status bar panes with their menus: object snap (2D and 3D), polar tracking (on when bit 8 of AUTOSNAP
            // is, its angle is POLARANG: through the UI layer's converters), hardware acceleration, and the customisation menu,
            // which lists the others.
            var panes = (IList)Ui("StatusBar.StatusBar").GetProperty("Panes").GetValue(Ui("StatusBar.StatusBarService").GetProperty("StatusBar").GetValue(null));
            object Pane(object pane, string name, object items) => With(pane, ("Name", name), ("Text", name), ("ItemsProvider", items), ("IsSplitPane", items != null));
            panes.Add(With(Pane(Make("StatusBar.PopupPane"), "Object Snap", Make("Windows.ObjectSnapItemsProvider")), ("RegistryKey", "OSnap")));
            panes.Add(With(Pane(Make("StatusBar.PopupPane"), "3D Object Snap", With(Make("Windows.ObjectSnapItemsProvider"), ("Is3DOSnap", true))), ("RegistryKey", "3DOSnap")));
            object polar = With(Pane(Make("StatusBar.PopupPane"), "Polar Tracking", Make("Windows.PolarTrackingItemsProvider")), ("RegistryKey", "Polar"), ("SelectionMode", SelectionMode.Single), ("SelectedValuePath", "Value"),
                ("ItemTemplate", XamlReader.Parse("<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><TextBlock><Run Text='{Binding Header, Mode=OneWay}'/><Run Text='{Binding Sample, Mode=OneWay}'/></TextBlock></DataTemplate>")));
            var variables = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables;
            BindingOperations.SetBinding((DependencyObject)polar, (DependencyProperty)Ui("StatusBar.Pane").GetField("IsCheckedProperty").GetValue(null),
                new Binding("Value") { Source = variables["AUTOSNAP"], Converter = (IValueConverter)Make("Windows.AutoSnapToPolarTrackConverter") });
            BindingOperations.SetBinding((DependencyObject)polar, (DependencyProperty)Ui("StatusBar.PopupPane").GetField("SelectedValueProperty").GetValue(null),
                new Binding("Value") { Source = variables["POLARANG"], Converter = (IValueConverter)With(Make("ViewModel.PolarAngleSysvarConverter"), ("AutoTurnOnPolarTracking", true)) });
            panes.Add(polar);
            object hardware = Pane(Make("StatusBar.HardwareAccelerationPane"), "Hardware Acceleration", null);
            hardware.GetType().GetMethod("GoToState", new[] { typeof(string) }).Invoke(hardware, new object[] { "Init" });
            panes.Add(hardware);
            panes.Add(With(Pane(Make("StatusBar.PopupPane"), null, Make("Windows.CustomizationItemsProvider")), ("Text", "Customization")));

            // The palette sets: the ribbon's (its tabs are the AdWindows ribbon's), the layout tabs and the point-cloud manager.
            var ribbon = new TabControl();
            PaletteSet ribbonSet = (PaletteSet)Ui("Ribbon.RibbonServices").GetMethod("CreateRibbonPaletteSet").Invoke(null, null);
            ribbonSet.Dock = DockSides.Top;
            ribbonSet.Visible = true;
            ribbonSet.AddVisual("Ribbon", ribbon, true);
            Ui("ViewModel.LayoutSwitch.LayoutSwitchServices").GetMethod("CreateLayoutPaletteSet").Invoke(null, null);
            var pointClouds = new PaletteSet("Point Cloud Manager", new Guid("0D6F2E59-53B8-4B5A-A3B4-8F3E2C1D9A70")) { Dock = DockSides.Right, Visible = true };
            pointClouds.AddVisual("Point Cloud Manager", (UIElement)Make("UserControls.PointCloudManagerUserControl"), true);
            foreach (PaletteSet set in PaletteSet.All.Where(set => set.Visible))
            {
                var palettes = set.Palettes.ToList();
                UIElement view = palettes.Count == 1 ? (UIElement)palettes[0].Value : new TabControl { ItemsSource = palettes.Select(palette => new TabItem { Header = palette.Key, Content = palette.Value }).ToList() };
                if (set.Dock == DockSides.None)
                    new Window { Title = set.Name, Content = view, Owner = window, Width = set.Size.Width, Height = set.Size.Height }.Show();
                else
                    Docked(dock, view, (Dock)Array.IndexOf(new[] { DockSides.Left, DockSides.Top, DockSides.Right, DockSides.Bottom }, set.Dock));
            }
            // The file tabs show the UI layer's file tabs data (its "drawingTabs").
            var fileTabs = (FrameworkElement)Make("UserControls.DocumentSwitchControl");
            fileTabs.DataContext = ((ResourceDictionary)Ui("Windows.Module").GetProperty("RibbonResources").GetValue(null))["drawingTabs"];
            Docked(dock, fileTabs, Dock.Top);
            // The document area: the stand-in draws no drawing; it names the active one.
            var documentArea = new Label { Content = CoreApplication.DocumentManager.MdiActiveDocument?.Name, HorizontalContentAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center };
            CoreApplication.DocumentManager.DocumentActivated += (sender, e) => documentArea.Content = e.Document?.Name;
            dock.Children.Add(documentArea);
            window.Content = dock;

            // Between commands: the host's Idle, then what plug-ins queued; new ribbon tabs are shown.
            ComponentDispatcher.ThreadIdle += (sender, e) =>
            {
                if (CommandLine.Running != null)
                    return;
                CommandLine.RaiseIdle();
                if (!CommandLine.RunQueued())
                    window.Close();
                if (ribbon.Items.Count != ComponentManager.Ribbon.Tabs.Count)
                    ribbon.ItemsSource = ComponentManager.Ribbon.Tabs.Select(tab => new TabItem { Header = tab.Title, Content = RibbonTabView(tab) }).ToList();
            };

            // The content explorer: the host's name, help, focus and status, started and shown in its window; stopped on exit.
            Explorer explorer = Explorer.Instance;
            explorer.Host.Name = Product;
            explorer.Host.MainWindowHandle = CoreApplication.MainWindow.Handle;
            explorer.Host.ShowHelpTopic = topic => Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, topic);
            explorer.Host.ShowTopLevelHelp = () => Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, null);
            explorer.Host.SendFocusToHost = () => window.Activate();
            explorer.Host.SendStatusMessageToHost = text => Ui("StatusBar.StatusBarService").GetMethod("SetMessage").Invoke(null, new object[] { text });
            window.Loaded += (sender, e) =>
            {
                try
                {
                    explorer.Start();
                    var explorerWindow = new Connect.Client.HostFramework.Core.Windows.SelfHostWindow(explorer.ClientControl, false, "ContentExplorer.UserHelp") { Title = "Content Explorer", Owner = window };
                    explorer.Host.IsHostingWindowVisible = () => explorerWindow.IsVisible;
                    explorerWindow.Show();
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine("The content explorer could not start: " + ex.Message);
                }
                // The welcome screen, when its plug-in (part 021) is loaded and its choice says so.
                try
                {
                    if (Program.WelcomeScreenCommand != null && Program.ShowsWelcomeScreen())
                        Program.WelcomeScreenCommand.GetMethod("ShowWelcomeScreen").Invoke(null, null);
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine("The welcome screen could not start: " + (ex.InnerException ?? ex).Message);
                }
            };
            window.Closed += (sender, e) => explorer.Stop();
            application.Run(window);
        }

        private static string Product => Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.Product;

        /// <summary>The UI layer (part 001), once the frame loaded it.</summary>
        private static Assembly s_ui;

        /// <summary>Shows the command line at an opacity (no field of a WPF type: the host loads this class where WPF is missing).</summary>
        private static Action<double> s_showOpacity;

        /// <summary>The command line's opacity, and while the mouse is over it.</summary>
        private static double s_opacity = 1, s_rolloverOpacity = 1;

        /// <summary>A type of the UI layer by its name under Autodesk.AutoCAD.</summary>
        private static Type Ui(string name) => (s_ui ?? throw new InvalidOperationException("The UI layer is not loaded: WPF is not available here.")).GetType("Autodesk.AutoCAD." + name, true);

        private static object Make(string name) => Activator.CreateInstance(Ui(name), true);

        /// <summary>The point-cloud colour mapping of the cloud selected in the manager (else the drawing's defaults).</summary>
        [CommandMethod("POINTCLOUDCOLORMAP")]
        private static void PointCloudColorMapping() => Ui("Features.PointCloud.PointCloudColorMapping.PointCloudColorMappingDlg").GetMethod("LaunchPointCloudColorMappingDlg").Invoke(null, new object[] { PointClouds.SelectedCloud() });

        /// <summary>The settings of the messages the user chose not to see again.</summary>
        [CommandMethod("HIDDENMESSAGESETTINGS")]
        private static void HiddenMessageSettings() => CoreApplication.ShowModalWindow((Window)Make("Ribbon.HideableDialogSettingsDialog"));

        /// <summary>The command line's transparency, shown while the dialog's Preview is held and kept on OK.</summary>
        [CommandMethod("COMMANDLINETRANSPARENCY")]
        private static void CommandLineTransparency()
        {
            var dialog = (Window)Activator.CreateInstance(Ui("ViewModel.CommandLine.TransparencyDialog"), s_opacity, s_rolloverOpacity);
            double Chosen(string opacity) => (double)dialog.GetType().GetProperty(opacity).GetValue(dialog);
            dialog.GetType().GetEvent("PreviewStart").AddEventHandler(dialog, new EventHandler((sender, e) => s_showOpacity(Chosen("GeneralOpacity"))));
            dialog.GetType().GetEvent("PreviewEnd").AddEventHandler(dialog, new EventHandler((sender, e) => s_showOpacity(s_opacity)));
            if (CoreApplication.ShowModalWindow(dialog) != true)
                return;
            s_showOpacity(s_opacity = Chosen("GeneralOpacity"));
            s_rolloverOpacity = Chosen("RolloverOpacity");
        }

        /// <summary>The object with the properties set (the UI layer's types are known by name only).</summary>
        private static object With(object target, params (string Property, object Value)[] values)
        {
            foreach (var value in values)
                target.GetType().GetProperty(value.Property).SetValue(target, value.Value);
            return target;
        }

        private static void Docked(DockPanel dock, UIElement element, Dock side)
        {
            DockPanel.SetDock(element, side);
            dock.Children.Add(element);
        }

        /// <summary>A ribbon tab as WPF: its panels side by side, each with its items as buttons that run their command (handed the item, as the ribbon does).</summary>
        private static UIElement RibbonTabView(RibbonTab tab)
        {
            var panels = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (RibbonPanel panel in tab.Panels)
                panels.Children.Add(new GroupBox { Header = panel.Source?.Title, Content = RibbonItemsView(panel.Source?.Items ?? new RibbonItemCollection()) });
            return panels;
        }

        private static UIElement RibbonItemsView(RibbonItemCollection items)
        {
            var view = new WrapPanel { Orientation = Orientation.Vertical };
            foreach (RibbonItem item in items)
            {
                var command = item as RibbonCommandItem;
                view.Children.Add(item is RibbonRowPanel row ? RibbonItemsView(row.Items) : new Button { Content = item.Text ?? item.Id, Command = command?.CommandHandler, CommandParameter = item, IsEnabled = command?.CommandHandler != null });
            }
            return view;
        }
    }
}
