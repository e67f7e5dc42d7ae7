/*
 * Adds a custom tab to the AutoCAD ribbon and wires its buttons to AutoCAD commands. Initialize
 * hooks the application's Idle event, and the first Idle callback builds the tab through
 * CreateBDCRibbonMenu and then unhooks itself. The same builder is also exposed as the
 * LATS_RIBBONMENU command, and a tab-id check keeps repeated calls from adding duplicates. Each
 * button gets a nested ICommand handler whose Execute sends a fixed command string to the active
 * document. Embedded GDI+ bitmaps are turned into WPF images by Images.getBitmap so the ribbon can
 * display them.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Windows;
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace LatsCAD_Ribbon_VC2010
{
    /// <summary>
    /// AutoCAD creates this class when the assembly loads and calls Initialize on load and
    /// Terminate on unload, because it implements IExtensionApplication.
    /// </summary>
    public class Ribbon : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {
        /// <summary>
        /// Builds nothing here and only subscribes to Idle, so the ribbon work runs later, once
        /// AutoCAD has finished its current processing.
        /// </summary>
        public void Initialize()
        {
            // Idle fires repeatedly, so the handler below must unsubscribe itself or the builder
            // would run on every idle cycle.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Runs once. The first Idle callback builds the tab and then detaches this handler.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // If ComponentManager.Ribbon is still null at this point, the builder returns without
            // a tab. Since the handler is removed right after, only a later LATS_RIBBONMENU call
            // can add the tab.
            CreateBDCRibbonMenu();

            // Removing a freshly created delegate works because delegates compare equal when they
            // share the same target instance and method.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Nothing is registered for unload. The ribbon tab and event subscriptions are left in
        /// place.
        /// </summary>
        public void Terminate()
        {

        }

        //ETC.
        public Autodesk.Windows.RibbonCombo pan1ribcombo1 = new Autodesk.Windows.RibbonCombo();
        /// <summary>
        /// Its CurrentChanged event is hooked in the constructor, so picking an item in this combo
        /// shows that item's text in an alert.
        /// </summary>
        public Autodesk.Windows.RibbonCombo pan3ribcombo = new Autodesk.Windows.RibbonCombo();

        /// <summary>
        /// The subscription is made once per Ribbon instance, at construction.
        /// </summary>
        public Ribbon()
        {
            pan3ribcombo.CurrentChanged += new EventHandler<Autodesk.Windows.RibbonPropertyChangedEventArgs>(pan3ribcombo_CurrentChanged);
        }

        /// <summary>
        /// Reads the combo's Current item rather than the event arguments. The text comes from
        /// whatever item is selected when the event fires.
        /// </summary>
        private void pan3ribcombo_CurrentChanged(object sender, Autodesk.Windows.RibbonPropertyChangedEventArgs e)
        {
            // The as-cast yields null when the current item is not a RibbonButton.
            Autodesk.Windows.RibbonButton e2 = pan3ribcombo.Current as Autodesk.Windows.RibbonButton;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(e2.Text);
        }

        //Method for creating the ribbon button. 
        public Autodesk.Windows.RibbonButton CreateButton( string sText, Bitmap bmpImage,
            Autodesk.Windows.RibbonItemSize rsItemSize, System.Windows.Controls.Orientation otTextAlign)
        {
            // Builds a large-style button in one call. CreateBDCRibbonMenu uses it for every
            // button and assigns the CommandHandler afterward.
            Autodesk.Windows.RibbonButton rb = new Autodesk.Windows.RibbonButton();
            rb.Text = sText;
            // Text and image are both shown. A "\n" in the text, as in "Main\nMenu", splits the
            // label onto two lines under the icon when the orientation is Vertical.
            rb.ShowText = true;
            rb.ShowImage = true;
            // Image and LargeImage each get their own BitmapImage, so the same bitmap is
            // PNG-encoded twice per button. The ribbon picks one of them according to Size.
            rb.Image = Images.getBitmap(bmpImage);
            rb.LargeImage = Images.getBitmap(bmpImage);
            // Vertical puts the label below the image. Horizontal would put it beside the image.
            rb.Orientation = otTextAlign;
            rb.Size = rsItemSize;
            return rb;
        }

        /// <summary>
        /// Also callable as the LATS_RIBBONMENU command at the AutoCAD prompt, for example to add
        /// the tab when it was missing after startup.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.CommandMethod("LATS_RIBBONMENU")]
        public void CreateBDCRibbonMenu()
        {
            // The ribbon control is null until AutoCAD has created its ribbon. In that case the
            // method quietly does nothing.
            Autodesk.Windows.RibbonControl ribbon = Autodesk.Windows.ComponentManager.Ribbon;

            if (ribbon == null)

                return;

            // Scans the existing tabs for the fixed id "GALRALIO_LATSCAD" and stops at the first
            // match, so running the command again never adds a second tab.
            for (int index = 0; index < ribbon.Tabs.Count; index++)

                if (ribbon.Tabs[index].Id == "GALRALIO_LATSCAD")

                    return;

            //Create Ribbon Tab
            Autodesk.Windows.RibbonTab rtab = new Autodesk.Windows.RibbonTab();
            rtab.Title = "GALRALIO LatsCAD";
            // This id must match the string checked in the loop above. If one changes without the
            // other, the duplicate check stops working.
            rtab.Id = "GALRALIO_LATSCAD";
            // The tab is attached to the ribbon first and filled afterward. Panels and items are
            // added to the same tab object, which is already in the ribbon.
            ribbon.Tabs.Add(rtab);

            //////////////////////////////////////////////////////////////////////////
            // Panel Menu Panel.. -> Add Tab1
            //////////////////////////////////////////////////////////////////////////
            //Create Section
            Autodesk.Windows.RibbonPanelSource rPanel1 = new Autodesk.Windows.RibbonPanelSource();
            // Each panel follows the same pattern: a RibbonPanelSource holds the title and items,
            // and a RibbonPanel wraps it through Source and is added to the tab.
            rPanel1.Title = "Panel Menu";
            Autodesk.Windows.RibbonPanel rP1 = new Autodesk.Windows.RibbonPanel();
            rP1.Source = rPanel1;
            // The image comes from the LatsCAD_Ribbon.Resource_main resources. Each button is
            // paired with its own handler class on the next line.
            Autodesk.Windows.RibbonButton rButton_01 = CreateButton("Main\nMenu",
                LatsCAD_Ribbon.Resource_main.MainMenu,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            // The handler instance belongs to this button. Clicking it calls Execute, which sends
            // "_LATS_PANEMENU " to the active document.
            rButton_01.CommandHandler = new RibbonCommandHandler_MainWindow();
            rPanel1.Items.Add(rButton_01);
            Autodesk.Windows.RibbonButton rButton_02 = CreateButton("Symbol\nMenu",
                LatsCAD_Ribbon.Resource_main.SymbolMenu,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton_02.CommandHandler = new RibbonCommandHandler_SymbolWindow();
            rPanel1.Items.Add(rButton_02);
            rtab.Panels.Add(rP1);            
            //////////////////////////////////////////////////////////////////////////
            // Project Manage Panel.. -> Add Tab1
            //////////////////////////////////////////////////////////////////////////
            //Create Section
            Autodesk.Windows.RibbonPanelSource rPanel2 = new Autodesk.Windows.RibbonPanelSource();
            rPanel2.Title = "Project Manage";
            Autodesk.Windows.RibbonPanel rP2 = new Autodesk.Windows.RibbonPanel();
            rP2.Source = rPanel2;
            rtab.Panels.Add(rP2);

            // A RibbonRowPanel groups the buttons so they sit together as one item inside the
            // panel source. The Project Close and SaveAs buttons go into this row.
            Autodesk.Windows.RibbonRowPanel rowPanel_01 = new Autodesk.Windows.RibbonRowPanel();
            Autodesk.Windows.RibbonButton rButton2_01 = CreateButton("Project\nClose",
                LatsCAD_Ribbon.Resource_main.ProjectClose,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton2_01.CommandHandler = new RibbonCommandHandler_ProjectClose();
            rowPanel_01.Items.Add(rButton2_01);
            Autodesk.Windows.RibbonButton rButton2_02 = CreateButton("Project\nSaveAs",
                LatsCAD_Ribbon.Resource_main.ProjectSaveAs,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton2_02.CommandHandler = new RibbonCommandHandler_ProjectSaveAs();
            rowPanel_01.Items.Add(rButton2_02);
            // The row is added to the panel source only after its buttons, so the row enters the
            // panel already populated.
            rPanel2.Items.Add(rowPanel_01);

            //////////////////////////////////////////////////////////////////////////
            // Riser Document Panel.. -> Add Tab1
            //////////////////////////////////////////////////////////////////////////
            //Create Section
            Autodesk.Windows.RibbonPanelSource rPanel3 = new Autodesk.Windows.RibbonPanelSource();
            rPanel3.Title = "Riser Diagram";
            Autodesk.Windows.RibbonPanel rP3 = new Autodesk.Windows.RibbonPanel();
            rP3.Source = rPanel3;
            rtab.Panels.Add(rP3);

            // Three buttons share this row in the Riser Diagram panel: building border, equipment
            // placement and controller placement.
            Autodesk.Windows.RibbonRowPanel rowPanel_02 = new Autodesk.Windows.RibbonRowPanel();
            Autodesk.Windows.RibbonButton rButton3_01 = CreateButton("Building\nBorder",
                LatsCAD_Ribbon.Resource_main.BuildingBorder,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton3_01.CommandHandler = new RibbonCommandHandler_BuildingBorder();
            rowPanel_02.Items.Add(rButton3_01);
            Autodesk.Windows.RibbonButton rButton3_02 = CreateButton("Equipments\nPlace",
                LatsCAD_Ribbon.Resource_main.RiserEquipment,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton3_02.CommandHandler = new RibbonCommandHandler_RiserEquipment();
            rowPanel_02.Items.Add(rButton3_02);
            Autodesk.Windows.RibbonButton rButton3_03 = CreateButton("Controllers\nPlace",
                LatsCAD_Ribbon.Resource_main.RiserController,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton3_03.CommandHandler = new RibbonCommandHandler_RiserController();
            rowPanel_02.Items.Add(rButton3_03);
            rPanel3.Items.Add(rowPanel_02);

            //////////////////////////////////////////////////////////////////////////
            // Help Panel.. -> Add Tab1
            //////////////////////////////////////////////////////////////////////////
            //Create Section
            Autodesk.Windows.RibbonPanelSource rPanel5 = new Autodesk.Windows.RibbonPanelSource();
            rPanel5.Title = "Help";
            Autodesk.Windows.RibbonPanel rP5 = new Autodesk.Windows.RibbonPanel();
            rP5.Source = rPanel5;
            rtab.Panels.Add(rP5);

            // Help panel row. The second button is labeled "System Information", uses the
            // LatsHomepage image and sends "_LATS_WHISENHP ".
            Autodesk.Windows.RibbonRowPanel rowPanel_99 = new Autodesk.Windows.RibbonRowPanel();
            Autodesk.Windows.RibbonButton rButton99_01 = CreateButton("LatsCAD\nManual",
                LatsCAD_Ribbon.Resource_main.LatsMenual,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton99_01.CommandHandler = new RibbonCommandHandler_LatsManual();
            rowPanel_99.Items.Add(rButton99_01);
            Autodesk.Windows.RibbonButton rButton99_02 = CreateButton("System\nInformation",
                LatsCAD_Ribbon.Resource_main.LatsHomepage,
                Autodesk.Windows.RibbonItemSize.Large,
                System.Windows.Controls.Orientation.Vertical);
            rButton99_02.CommandHandler = new RibbonCommandHandler_DorlatraHomepage();
            rowPanel_99.Items.Add(rButton99_02);
            rPanel5.Items.Add(rowPanel_99);
            
            // Selects the new tab, so it is the one shown after creation.
            rtab.IsActive = true;
        }

        /// <summary>
        /// Every handler class below has the same shape and differs only in the command string it
        /// sends. CanExecute always returns true, so the buttons are always enabled.
        /// </summary>
        public class RibbonCommandHandler_MainWindow : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Never raised. Because CanExecute is constant, the ribbon has no reason to re-query
            /// it.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                // Fetches the document active at click time, not at ribbon build time, so the
                // command goes to whichever drawing the user is in.
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                // Sends the command only when the parameter is a RibbonButton, as it is when a
                // ribbon button invokes the handler. Any other parameter makes Execute do nothing.
                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    // The trailing space acts as Enter to submit the command, and the leading
                    // underscore asks for the global (English) command name. The booleans are
                    // activate, wrapUpInactiveDoc and echoCommand, so the command is echoed to the
                    // command line.
                    acDoc.SendStringToExecute("_LATS_PANEMENU ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_SymbolWindow : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_PANESYM ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_BuildingBorder : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_BORDER ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_RiserEquipment : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    // Unlike the other handlers, this one passes false for echoCommand, so
                    // "_LATS_RISEREQ " runs without being echoed on the command line.
                    acDoc.SendStringToExecute("_LATS_RISEREQ ", false, false, false);
                }
            }
        }

        public class RibbonCommandHandler_RiserController : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_RISERCTRL ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_ProjectClose : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_PJTCLOSE ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_ProjectSaveAs : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_PJTSAVEAS ", false, false, true);
                }
            }
        }

        /// <summary>
        /// Has the same shape as the other handlers and sends "_LATS_BRMS ". None of the shown
        /// buttons is given this handler.
        /// </summary>
        public class RibbonCommandHandler_ExtractBRMS : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_BRMS ", false, false, true);
                }
            }
        }

        /// <summary>
        /// Sends "_LATS_TMS " the same way. None of the shown buttons is given this handler.
        /// </summary>
        public class RibbonCommandHandler_ExtractTMS : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_TMS ", false, false, true);
                }
            }
        }

        /// <summary>
        /// Sends "_LATS_PLOT " the same way. None of the shown buttons is given this handler.
        /// </summary>
        public class RibbonCommandHandler_LatsPlot : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_PLOT ", false, false, true);
                }
            }
        }

        public class RibbonCommandHandler_LatsManual : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_MANUAL ", false, false, true);
                }
            }
        }

        /// <summary>
        /// Assigned to the "System Information" button in the Help panel, despite the class name.
        /// </summary>
        public class RibbonCommandHandler_DorlatraHomepage : ICommand
        {
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                var rd = parameter as RibbonButton;
                if (rd != null)
                {
                    acDoc.SendStringToExecute("_LATS_WHISENHP ", false, false, true);
                }
            }
        }

	    //Class to convert the bitmap to the source stream
        public class Images
        {
            /// <summary>
            /// Converts a System.Drawing bitmap into a WPF BitmapImage, which the ribbon's Image
            /// and LargeImage properties accept. The result is loaded from an in-memory PNG copy.
            /// </summary>
            public static BitmapImage getBitmap(System.Drawing.Bitmap image)
            {
                // The stream is handed to the BitmapImage as its source and is neither closed nor
                // disposed here.
                MemoryStream stream = new MemoryStream();
                // PNG keeps the alpha channel, so transparent icon backgrounds survive the
                // conversion.
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                BitmapImage biImg = new BitmapImage();
                // BeginInit and EndInit bracket the property setup. The image reads StreamSource
                // when EndInit is called, so the stream must be set between the two calls.
                biImg.BeginInit();
                biImg.StreamSource = stream;
                biImg.EndInit();
                return biImg;
            }
        }
    }
}
