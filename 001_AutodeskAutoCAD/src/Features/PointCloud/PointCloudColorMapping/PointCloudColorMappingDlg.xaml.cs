/*
 * Modal editor for point cloud color mapping schemes, bound to a PointCloudMap loaded for the
 * target handle when the window loads. A static constructor installs class-wide handlers that
 * commit text box edits when focus moves. A text box whose value fails validation keeps the focus,
 * and clicks and context menus elsewhere are blocked while it does. These handlers act through the
 * static _instance, which the constructor sets and the Closed event clears, so they do nothing
 * while no dialog is open. Apply and OK save through SaveDB. Name buttons open ColorSchemeNameDlg,
 * and grid selection is mirrored into PointCloudMap.Selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Features.PointCloudColorMapping;
using Autodesk.AutoCAD.Windows.Properties;
using Autodesk.Windows;
using System.Collections;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
  public partial class PointCloudColorMappingDlg : Window
  {

    // UI should use this launch method for showing the PointCloudColorMappingDlg dialog
    public static void LaunchPointCloudColorMappingDlg( System.IntPtr p)
    {
      // The object initializer sets target after the constructor but before the Loaded event, so
      // Reload sees it.
      Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow( new PointCloudColorMappingDlg() { target = p});
    }

    /* Editing is accepted when
     *     User clicks OK button
     *     User presses Enter key
     *     User selects the help button
     *     Another Text Box is clicked
     *     Another Text Box is selected through tab navigation
    */
    static PointCloudColorMappingDlg()
    { // This is quirk way to ensure contents in Text Box is up to date
      // Class handlers fire for every instance of these types in the process, not just this
      // window, which is why each handler first checks _instance.
      EventManager.RegisterClassHandler(typeof(TextBox),
          UIElement.PreviewLostKeyboardFocusEvent,
          new RoutedEventHandler(OnLostFocus));

      EventManager.RegisterClassHandler(typeof(TextBox),
           UIElement.PreviewMouseRightButtonDownEvent,
            new RoutedEventHandler(CheckClick));

      EventManager.RegisterClassHandler(typeof(TextBox),             
          FrameworkElement.ContextMenuOpeningEvent,
          new RoutedEventHandler(CheckContext));

      EventManager.RegisterClassHandler(typeof(ColorRamp), 
          FrameworkElement.ContextMenuOpeningEvent,
          new RoutedEventHandler(CheckContextRamp));

      EventManager.RegisterClassHandler(typeof(TextBox),
          TextBoxBase.TextChangedEvent,
          new RoutedEventHandler(TextInputHandler));

      EventManager.RegisterClassHandler(typeof(ButtonBase),
          ButtonBase.ClickEvent,
          new RoutedEventHandler(CheckClick));

      EventManager.RegisterClassHandler(typeof(ButtonBase),
          UIElement.PreviewMouseLeftButtonDownEvent,
          new RoutedEventHandler(CheckClick));

      EventManager.RegisterClassHandler(typeof(ComboBox),
          UIElement.PreviewMouseLeftButtonDownEvent,
          new RoutedEventHandler(CheckClick));

      EventManager.RegisterClassHandler( typeof(ColorRamp),
          UIElement.PreviewMouseLeftButtonDownEvent,
          new RoutedEventHandler( CheckClick));

      // Raising the default show duration for all elements keeps tooltips open until the pointer
      // leaves.
      ToolTipService.ShowDurationProperty.OverrideMetadata( typeof( DependencyObject),
          new FrameworkPropertyMetadata(Int32.MaxValue));
    }
    protected internal static PointCloudColorMappingDlg _instance = null;
    IntPtr? target;
    HelpProvider m_helpProvider;

    static void TextInputHandler(object sender, RoutedEventArgs e)
    {
      if( _instance == null) { // For safety
        return;
      }
      // Resolved at run time, so the DataContext must expose a settable Dirty property. Any text
      // change, typed or bound, marks the map as modified.
      dynamic x = _instance.DataContext;
      x.Dirty = true;
    }

    static void OnLostFocus(object sender, RoutedEventArgs e)
    {
      if( _instance == null) { // For safety
        return;
      }
      var tb = sender as TextBox;
      Validation.SetErrorTemplate( tb, null); // Don't show red boundary of Text Box
      if (tb != null)
      {
        var exp = BindingOperations.GetBindingExpressionBase( tb, TextBox.TextProperty);
        if (exp != null)
        {
          // Pushes the text to the model right away instead of waiting for the binding's normal
          // trigger.
          exp.UpdateSource();
          if (exp.HasError || exp.Status == BindingStatus.UpdateSourceError)
          {
            exp.UpdateTarget();  // Put back the row value
            Validation.MarkInvalid(exp, new ValidationError(new DataErrorValidationRule(), exp));
            tb.SelectAll();  // Make contents of anomalous Text Box easy to see
            // Handling the preview lost-focus event cancels the focus change, so the invalid text
            // box keeps the keyboard focus.
            e.Handled = true;
          }
        }
      }
    }

    static void CheckClick(object sender, RoutedEventArgs e)
    {
      if( _instance == null) { // For safety
        return;
      }
      var b = sender as UIElement;
      if (b != null)
      {
        var bt = b as Button;
        if (bt != null)
        {
          // Cancel and Help stay usable even while a text box holds an invalid value.
          if ( bt.IsCancel || "Help".Equals(bt.Tag))
          {
            return;
          }
        }
        b.Focus();  // This will cause the OnLostFocus handler to execute
        var y = Keyboard.FocusedElement as UIElement;
        // If OnLostFocus refused to let focus go, the focused element is still the invalid text
        // box, and the click is swallowed.
        if (y != null && Validation.GetHasError(y))
        {
          e.Handled = true;
        }
      }
    }

    static void CheckContext(object sender, RoutedEventArgs e)
    {
      if( _instance == null) { // For safety
        return;
      }
      // Right-clicking a text box first moves focus to it through CheckClick, so only a box that
      // actually got focus opens its menu.
      var f = Keyboard.FocusedElement as UIElement;
      if( sender != f) {
        e.Handled = true; // Block the context menu of other controls besides the focused tab
      }
    }

    static void CheckContextRamp(object sender, RoutedEventArgs e)
    {
      if( _instance == null) { // For safety
        return;
      }
      var s = sender as UIElement;
      // A ramp is focused first so that any pending text box edit is validated before its menu may
      // open.
      s.Focus();
      var f = Keyboard.FocusedElement as UIElement;
      if( sender != f) {
        e.Handled = true; // Block the context menu of other controls besides the focused tab
      }
    }

    #region Constructor and Destructor

    public PointCloudColorMappingDlg()
    {
      _instance = this;
      this.InitializeComponent();
      // Loading waits until the window is loaded so that target, set by the launcher's
      // initializer, is available.
      this.Loaded += delegate( object param0, RoutedEventArgs param1) {
                        this.Reload();
                      };
      this.Closed += delegate( object param0, EventArgs param1) {
                        // Clearing the instance makes the process-wide class handlers inert once
                        // the dialog is gone.
                        PointCloudColorMappingDlg._instance = null;
                      };
      this.SourceInitialized += delegate( object param0, EventArgs param1) {
                                  // Needs the native window handle, which exists only from
                                  // SourceInitialized on.
                                  this.HideMinimizeAndMaximizeButtons();
                                };
      m_helpProvider = new HelpProvider();
      m_helpProvider.HelpTopic = "POINTCLOUDCOLORMAP";
    }

    ~PointCloudColorMappingDlg()
    {
    }

    #endregion

    #region Event handlers

    void UpdateIntensityRamp(object sender, RoutedEventArgs e)
    {
      // Setting the count to 2 and then back forces a change even when the count is unchanged; for
      // example, with 5 ranges it goes 5, 2, 5.
      var n = R1.RangeList.Count;
      R1.NumColors = 2;
      R1.NumColors = n;  // Update to show changes
    }

    void UpdateElevationRamp(object sender, RoutedEventArgs e)
    {
      var n = R2.RangeList.Count;
      R2.NumColors = 2;
      R2.NumColors = n;
    }

    void ReverseRamp(object sender, RoutedEventArgs e)
    {
      var s = sender as FrameworkElement;
      var d = s.DataContext as Ramp;
      d.Reverse();
    }
    #endregion

    #region Internal methods

    void Reload()
    {
      // Replaces the whole DataContext, which discards any text box edits that were never
      // committed.
      this.DataContext = PointCloudMap.Load(target);
    }
    #endregion

    #region OkBtn and CancelBtn Click Handlers

    void AplBtn_Click( object sender, RoutedEventArgs e)
    {
      // Saves first, then reloads, so the displayed data is what was just stored. Dirty is cleared
      // on the freshly loaded object.
      SaveDB();
      Reload(); // Removes any edit in progress within two text boxes
      dynamic d = this.DataContext;
      d.Dirty = false; // Reset to so that value is properly detected
    }

    void CancelBtn_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    void OkBtn_Click(object sender, RoutedEventArgs e)
    {
      // Closing first fires Closed, which clears _instance and disables the class handlers; SaveDB
      // still reads this window's DataContext.
      Close();
      SaveDB();
    }
    #endregion

    #region HelpBtn and Key Handler

    void HlpBtn_Click( object sender, RoutedEventArgs e)
    {
      m_helpProvider.InvokeHelp();
    }

    void Root_KeyDown(object sender, KeyEventArgs e)
    {
      if ( e.Key == Key.F1)
      {
        m_helpProvider.InvokeHelp();
      }
    }
    #endregion

    #region SaveDB

    void SaveDB()
    {
      var pointMap = this.DataContext as PointCloudMap;
      // L1 and L2 are read by property name. When either list is empty the user is told, but
      // saving still goes ahead.
      if( DepUtil.getProp<IList>( pointMap, "L1").Count == 0 || DepUtil.getProp<IList>( pointMap, "L2").Count == 0) {
        MessageBox.Show(this, Autodesk.AutoCAD.Windows.Features.PointCloudColorMapping.PointCloudColorMapping.DeleteColorSchemes, this.Title, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
      }
      // Call save here to save everything at ones.
      PointCloudMap.Save(pointMap);
    }
    #endregion

    #region Color Selection Handler

    void Select_Color(object sender, System.Windows.RoutedEventArgs e)
    {
      var data = ((Button)sender).DataContext as ClassificationRamp.Spec;
      // SelectColor returns null when the user cancels, and the color is then left unchanged.
      System.Windows.Media.Color? color = ColorSelector.SelectColor(DepUtil.getProp<System.Windows.Media.Color>(data, "Color"));
      if (color.HasValue)
      {
        DepUtil.setProp(data, "Color", color.Value);
      }
    }

    #endregion

    #region Commands for name of colors

    void CreateBtn_Click( object sender, RoutedEventArgs e)
    {
      bool? res = true;
      var currentData = this.DataContext as PointCloudMap;
      // The clicked button's DataContext and Tag identify where the new scheme is added.
      var currentTag = (sender as Button).DataContext as DependencyObject;
      string newName = null;
      var dlg = new ColorSchemeNameDlg( currentData, ColorSchemeNameDlg.DialogType.Create, null);
      res = Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow( dlg);
      // Read even when the dialog was cancelled, but used only when it returned true.
      newName = dlg.NewName;
      if (res == true) {
        currentData.AddScheme(currentTag, newName, (sender as Button).Tag as string);
      }
    }

    void DeleteBtn_Click( object sender, RoutedEventArgs e)
    {
      var currentTag = (sender as FrameworkElement).DataContext as DependencyObject;
      if ( currentTag == null) {
        return;
      }
      // The confirmation defaults to No, so pressing Enter does not delete.
      MessageBoxResult res = MessageBox.Show( this, string.Format(Autodesk.AutoCAD.Windows.Features.PointCloudColorMapping.PointCloudColorMapping.DeleteColorScheme, DepUtil.getProp<string>( currentTag, "Name")), this.Title, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
      if( res == MessageBoxResult.Yes) {
        var currentData = this.DataContext as PointCloudMap;
        currentData.DeleteRamp(currentTag);
      }
    } 

    void RenameBtn_Click( object sender, RoutedEventArgs e)
    {
      var currentData = this.DataContext as PointCloudMap;
      var currentTag = (sender as Button).DataContext as DependencyObject;
      var currentName = DepUtil.getProp< string>( currentTag, "Name");
      var dlg = new ColorSchemeNameDlg( currentData, ColorSchemeNameDlg.DialogType.Rename, currentName);
      var res = Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow( dlg);
      if (res == true) {
        // The new name was already checked against existing names by ColorSchemeNameDlg.
        DepUtil.setProp( currentTag, "Name", dlg.NewName);
      }
    }
    #endregion

    #region Classification grid

    private void ClassificationSelection(object sender, SelectionChangedEventArgs e)
    {
      var x = sender as DataGrid;
      if ( x == null) {
        return;
      }
      // The static selection is rebuilt from the grid on every change. Items that are not a
      // ClassificationRamp.Spec are added as null.
      PointCloudMap.Selected.Clear();
      foreach( object item in x.SelectedItems) {
        PointCloudMap.Selected.Add( item as ClassificationRamp.Spec);
      }
    }

    private void GridFocusChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var Grid = sender as DataGrid;
      if (Grid == null) {
        return;
      }
      if (Grid.IsKeyboardFocusWithin) {
        // The event arguments are unused, so passing null is allowed; while the grid has focus,
        // the current selection is restored.
        ClassificationSelection(Grid, null);
      }
      else {
        // Once focus leaves the grid, nothing counts as selected.
        PointCloudMap.Selected.Clear();
      }
    }
    #endregion

    #region Ramps mouse handlers

    void Rectangle_Mouse(object sender, MouseButtonEventArgs e)
    {
      var s = sender as FrameworkElement;
      // The ColorRamp to act on is stored in the clicked element's Tag.
      var t = s.Tag as ColorRamp;
      t.SelectColor( 0, 0);
    }

    void Rectangle_Mouse1(object sender, MouseButtonEventArgs e)
    {
      var s = sender as FrameworkElement;
      var t = s.Tag as ColorRamp;
      t.SelectColor( 0, 0);
    }

    void Rectangle_Mouse2(object sender, MouseButtonEventArgs e)
    {
      var s = sender as FrameworkElement;
      var t = s.Tag as ColorRamp;
      // Unlike the other two rectangle handlers, this one calls ChangeColorLast on the ramp.
      t.ChangeColorLast();
    }

    #endregion

  }
}
