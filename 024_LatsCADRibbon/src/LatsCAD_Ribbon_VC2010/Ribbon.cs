/*
 * Adds a custom AutoCAD ribbon tab whose buttons each run a command on the active drawing. When
 * the assembly loads, it waits for the first Idle event, builds the tab once and then detaches the
 * handler. The same builder is also registered as the LATS_RIBBONMENU command, and a check on the
 * tab Id keeps a second call from adding the tab again. Each button gets its picture from a
 * resource Bitmap converted to a WPF BitmapImage. Each button's handler sends a command string
 * through the document's command line.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Drawing;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Windows;
using LatsCAD_Ribbon;

namespace LatsCAD_Ribbon_VC2010
{
    /// <summary>
    /// AutoCAD calls Initialize when it loads the assembly and Terminate when it shuts down,
    /// because the class implements IExtensionApplication.
    /// </summary>
    public class Ribbon : IExtensionApplication
    {
        public void Initialize()
        {
            // The ribbon is not built during load; the work is put off to the first Idle event.
            Core.Application.Idle += new EventHandler(Application_Idle);
        }
        private void Application_Idle(object sender, EventArgs e)
        {
            // If this call throws, the line that removes the handler is skipped, so the build
            // would be tried again on the next Idle event.
            CreateBDCRibbonMenu();

            // Removing the handler after the build makes the Idle path run once; the removal
            // matches because the delegate has the same target and method.
            Core.Application.Idle -= new EventHandler(Application_Idle);
        }
        public void Terminate()
        {
            // nothing
        }

        public RibbonCombo pan1ribcombo1 = new RibbonCombo();
        /// <summary>
        /// Combo box whose selection change shows the chosen button's text in an alert.
        /// </summary>
        public RibbonCombo pan3ribcombo = new RibbonCombo();

        public Ribbon()
        {
            // The handler is attached for each Ribbon instance that is constructed, before any
            // items are added to the combo.
            pan3ribcombo.CurrentChanged += pan3ribcombo_CurrentChanged;
        }

        private void pan3ribcombo_CurrentChanged(object sender, RibbonPropertyChangedEventArgs e)
        {
            // The cast uses 'as', so a Current item that is null or is not a RibbonButton gives
            // null, and reading Text then throws NullReferenceException.
            Core.Application.ShowAlertDialog(((pan3ribcombo.Current as RibbonButton).Text));
        }

        /// <summary>
        /// CanExecute always returns true, so the button is never disabled, and CanExecuteChanged
        /// is never raised. Execute acts only when the parameter is a RibbonButton, the item the
        /// ribbon passes when the button is clicked.
        /// </summary>
        public class RibbonCommandHandler_MainWindow : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                // When no drawing is open, MdiActiveDocument is null, and the SendStringToExecute
                // call below then throws.
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    // The leading underscore asks for the global (non-localized) command name, and
                    // the trailing space ends the input as Enter would. The flags mean: do not
                    // activate the document, do not wrap up an inactive document, and echo the
                    // command.
                    acDoc.SendStringToExecute("_LATS_PANEMENU ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Works like the main window handler but sends the symbol pane command.
        /// </summary>
        public class RibbonCommandHandler_SymbolWindow : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    // The trailing space submits the command; without it the text would sit
                    // unfinished on the command line.
                    acDoc.SendStringToExecute("_LATS_PANESYM ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Same pattern as the other handlers; a click sends the building border command.
        /// </summary>
        public class RibbonCommandHandler_BuildingBorder : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_BORDER ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Same pattern as the other handlers, except that the command is sent without echo.
        /// </summary>
        public class RibbonCommandHandler_RiserEquipment : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    // The last argument is false here, so this command, unlike the others, is not
                    // echoed on the command line.
                    acDoc.SendStringToExecute("_LATS_RISEREQ ", false, false, false);
                }
            }
        }
        /// <summary>
        /// A click sends the riser controller command with echo, the same way the equipment handler
        /// sends its command.
        /// </summary>
        public class RibbonCommandHandler_RiserController : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_RISERCTRL ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler for the Project Close button; a click sends the close command string.
        /// </summary>
        public class RibbonCommandHandler_ProjectClose : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_PJTCLOSE ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler for the Project SaveAs button, following the same check and send steps.
        /// </summary>
        public class RibbonCommandHandler_ProjectSaveAs : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_PJTSAVEAS ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler attached to the GERP Extract button in the Data Extraction panel.
        /// </summary>
        public class RibbonCommandHandler_ExtractGERP : System.Windows.Input.ICommand
       {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_GERP ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Same pattern; a click sends the TMS command string with echo.
        /// </summary>
        public class RibbonCommandHandler_ExtractTMS : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_TMS ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Same pattern; a click sends the plot command string.
        /// </summary>
        public class RibbonCommandHandler_LatsPlot : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_PLOT ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler for the LATSCAD Manual button in the Help panel.
        /// </summary>
        public class RibbonCommandHandler_LatsManual : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_MANUAL ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler for the System Information button; it sends its own command string like the
        /// other handlers.
        /// </summary>
        public class RibbonCommandHandler_DorlatraHomepage : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_WHISENHP ", false, false, true);
                }
            }
        }
        /// <summary>
        /// Handler for the LATS Agreement button in the Help panel.
        /// </summary>
        public class RibbonCommandHandler_PrivacyPolicy : System.Windows.Input.ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }
            public event EventHandler CanExecuteChanged;
            public void Execute(object parameter)
            {
                Document acDoc = Core.Application.DocumentManager.MdiActiveDocument;
                if (parameter is Autodesk.Windows.RibbonButton)
                {
                    acDoc.SendStringToExecute("_LATS_PRIVACY ", false, false, true);
                }
            }
        }

        /// <summary>
        /// Converts System.Drawing bitmaps from the resources into WPF images, which the ribbon's
        /// Image properties need.
        /// </summary>
        public class Images
        {
            // convert Bitmap to BitmapImage
            public static BitmapImage getBitmap(Bitmap image)
            {
                // The stream is not disposed here, because the BitmapImage reads from StreamSource
                // after it has been set.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // PNG encoding keeps the bitmap's transparency in the WPF image.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                BitmapImage bi = new BitmapImage();
                // StreamSource may only be set between BeginInit and EndInit; EndInit then loads
                // the image from the stream.
                bi.BeginInit();
                bi.StreamSource = ms;
                bi.EndInit();
                return bi;
            }
        }

        /// <summary>
        /// Builds a button that shows both text and image. The \n in the button texts makes a
        /// two-line caption in the vertical Large layout.
        /// </summary>
        public RibbonButton CreateButton(string sText, Bitmap bmpImage, RibbonItemSize rsItemSize, Orientation otTextAlign)
        {
            RibbonButton rbText = new RibbonButton();
            rbText.Text = sText;
            rbText.ShowText = true;
            rbText.ShowImage = true;
            // Image and LargeImage each get their own conversion of the same bitmap, with no
            // scaling, so both have the same pixel size.
            rbText.Image = Images.getBitmap(bmpImage);
            rbText.LargeImage = Images.getBitmap(bmpImage);
            rbText.Orientation = otTextAlign;
            rbText.Size = rsItemSize;

            return rbText;
        }

        /// <summary>
        /// //This is the command that inserts the ribbon menu within AutoCAD
        /// </summary> 

        [CommandMethod("LATS_RIBBONMENU")]
        public void CreateBDCRibbonMenu()
        {
            // create BDC RIbbon
            RibbonControl ribbon = ComponentManager.Ribbon;
            // Without a ribbon, for example when it has not been created, nothing is built.
            if (ribbon == null)
                return;

            // Matching on Id makes repeated calls, from Idle or from the command, leave the
            // existing tab alone instead of adding a second one.
            for (int i = 0; i < ribbon.Tabs.Count; i++)
            {
                if (ribbon.Tabs[i].Id == "GALRALIO_LATSCAD")
                    return;
            }

            RibbonTab rtab = new RibbonTab();
            rtab.Title = "GALRALIO LATSCAD";
            rtab.Id = "GALRALIO_LATSCAD"; // use prefix for avoding lager/vertical name wrapping on ribbon width
            // The tab is added to the ribbon first; panels added to it later still appear on it.
            ribbon.Tabs.Add(rtab);

            // create panel - menu
            RibbonPanelSource pan1sc = new RibbonPanelSource();
            pan1sc.Title = "Panel Menu";
            // A RibbonPanel shows the items of its Source, so buttons go into the
            // RibbonPanelSource, not into the panel.
            RibbonPanel pan1p = new RibbonPanel();
            pan1p.Source = pan1sc;

            // panel buttons
            RibbonButton MainMenu = CreateButton("Main\nMenu",Resource_main.MainMenu, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            // Each button gets its own handler instance; the handler decides which command string
            // is sent.
            MainMenu.CommandHandler = new RibbonCommandHandler_MainWindow();
            pan1sc.Items.Add(MainMenu);
            RibbonButton SymbolMenu = CreateButton("Symbol\nMenu", Resource_main.SymbolMenu, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            SymbolMenu.CommandHandler = new RibbonCommandHandler_SymbolWindow();
            pan1sc.Items.Add(SymbolMenu);

            // The order of the Panels.Add calls sets the order of panels from left to right: Panel
            // Menu, Project Manage, Riser Diagram, Data Extraction, Help.
            rtab.Panels.Add(pan1p);

            // create panel - Project
            RibbonPanelSource pan2sc = new RibbonPanelSource();
            pan2sc.Title = "Project Manage";
            RibbonPanel pan2p = new RibbonPanel();
            pan2p.Source = pan2sc;
            // This panel is added to the tab before its row is filled; items added to the source
            // afterwards still appear.
            rtab.Panels.Add(pan2p);

            // A RibbonRowPanel keeps its buttons side by side in one row inside the panel source.
            RibbonRowPanel p2btn = new RibbonRowPanel();
            RibbonButton ProjectClose = CreateButton("Project\nClose", Resource_main.ProjectClose, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            ProjectClose.CommandHandler = new RibbonCommandHandler_ProjectClose();
            p2btn.Items.Add(ProjectClose);
            RibbonButton ProjectSaveAs = CreateButton("Project\nSaveAs", Resource_main.ProjectSaveAs, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            ProjectSaveAs.CommandHandler = new RibbonCommandHandler_ProjectSaveAs();
            p2btn.Items.Add(ProjectSaveAs);

            // The row is added to the source as a single item that holds both project buttons.
            pan2sc.Items.Add(p2btn);

            // create panel - Riser Diagram
            RibbonPanelSource pan3sc = new RibbonPanelSource();
            pan3sc.Title = "Riser Diagram";
            RibbonPanel pan3p = new RibbonPanel();
            pan3p.Source = pan3sc;
            rtab.Panels.Add(pan3p);

            RibbonRowPanel p3btn = new RibbonRowPanel();
            // Building Border, Equipments Place and Controllers Place share one row, in the order
            // they are added.
            RibbonButton BuildingBorder = CreateButton("Building\nBorder", Resource_main.BuildingBorder, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            BuildingBorder.CommandHandler = new RibbonCommandHandler_BuildingBorder();
            p3btn.Items.Add(BuildingBorder);
            RibbonButton RiserEquipment = CreateButton("Equipments\nPlace", Resource_main.RiserEquipment, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            RiserEquipment.CommandHandler = new RibbonCommandHandler_RiserEquipment();
            p3btn.Items.Add(RiserEquipment);
            RibbonButton RiserController = CreateButton("Controllers\nPlace", Resource_main.RiserController, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            RiserController.CommandHandler = new RibbonCommandHandler_RiserController();
            p3btn.Items.Add(RiserController);

            pan3sc.Items.Add(p3btn);

            // create panel - Data Extraction
            RibbonPanelSource pan4sc = new RibbonPanelSource();
            pan4sc.Title = "Data Extraction";
            RibbonPanel pan4p = new RibbonPanel();
            pan4p.Source = pan4sc;
            rtab.Panels.Add(pan4p);

            RibbonRowPanel p4btn = new RibbonRowPanel();
            // This panel gets a single button, placed in its own row.
            RibbonButton extractGERP = CreateButton("GERP\nExtract", Resource_main.ExtractGERP, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            extractGERP.CommandHandler = new RibbonCommandHandler_ExtractGERP();
            p4btn.Items.Add(extractGERP);
            pan4sc.Items.Add(p4btn);

            // create panel - Lats 2018 Information
            RibbonPanelSource pan5sc = new RibbonPanelSource();
            pan5sc.Title = "Help";
            RibbonPanel pan5p = new RibbonPanel();
            pan5p.Source = pan5sc;
            rtab.Panels.Add(pan5p);

            RibbonRowPanel p5btn = new RibbonRowPanel();
            // The text "LATSCAD\nManual" shows on two lines; the image is the resource named
            // LatsMenual.
            RibbonButton LatsManual = CreateButton("LATSCAD\nManual", Resource_main.LatsMenual, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            LatsManual.CommandHandler = new RibbonCommandHandler_LatsManual();
            p5btn.Items.Add(LatsManual);
            RibbonButton DorlatraHomepage = CreateButton("System\nInformation", Resource_main.LatsHomepage, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            DorlatraHomepage.CommandHandler = new RibbonCommandHandler_DorlatraHomepage();
            p5btn.Items.Add(DorlatraHomepage);
            // The Help row ends with the agreement button, after the manual and system information
            // buttons.
            RibbonButton PrivacyPolicy = CreateButton("LATS\nAgreement", Resource_main.PrivacyPolicy, RibbonItemSize.Large, System.Windows.Controls.Orientation.Vertical);
            PrivacyPolicy.CommandHandler = new RibbonCommandHandler_PrivacyPolicy();
            p5btn.Items.Add(PrivacyPolicy);

            pan5sc.Items.Add(p5btn);

            // Makes the new tab the selected tab, so it is in front after it is created.
            rtab.IsActive = true;
        }
    }
}
