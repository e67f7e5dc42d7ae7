using System;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Automation;
using System.Windows.Input;
using System.Windows.Automation.Peers;
using Microsoft.Win32;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Class Pane.
  /// </summary>
  public class Pane : StatusBarItem
  {
    /// <summary>
    /// Set only while ReadFromRegistry runs, so WriteToRegistry can skip writing back a value that
    /// is being loaded.
    /// </summary>
    private bool mbReadingRegistry;

    #region IsChecked

    /// <summary>
    /// The is checked property
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(Pane), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    /// <summary>
    /// Gets or sets a value indicating whether this instance is checked.
    /// </summary>
    /// <value>The is checked.</value>
    public bool? IsChecked
    {
      get { return (bool?)GetValue(IsCheckedProperty); }
      set { SetValue(IsCheckedProperty, value); }
    }
    /// <summary>
    /// Can be called from any thread; off the UI thread it marshals the assignment synchronously at
    /// Background priority, so the caller blocks until the dispatcher reaches it.
    /// </summary>
    public void SetIsChecked(bool isChecked)
    {
      if (Dispatcher.CheckAccess())
      {
        IsChecked = isChecked;
      }
      else
      {
        Dispatcher.Invoke(DispatcherPriority.Background, new Action<bool>(val =>
        {
          IsChecked = val;
        }), isChecked);
      }
    }

    #endregion

    #region CheckedImage

    /// <summary>
    /// The checked image property
    /// </summary>
    public static readonly DependencyProperty CheckedImageProperty = DependencyProperty.Register("CheckedImage", typeof(ImageSource), typeof(Pane), new UIPropertyMetadata(null));
    /// <summary>
    /// Gets or sets the checked image.
    /// </summary>
    /// <value>The checked image.</value>
    public ImageSource CheckedImage
    {
      get { return (ImageSource)GetValue(CheckedImageProperty); }
      set { SetValue(CheckedImageProperty, value); }
    }

    #endregion

    #region VariesImage

    /// <summary>
    /// The varies image property
    /// </summary>
    internal static readonly DependencyProperty VariesImageProperty = DependencyProperty.Register("VariesImage", typeof(ImageSource), typeof(Pane), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the varies image.
    /// </summary>
    /// <value>The varies image.</value>
    internal ImageSource VariesImage
    {
      get { return (ImageSource)GetValue(VariesImageProperty); }
      set { SetValue(VariesImageProperty, value); }
    }

    #endregion

    #region MinWidth

    /// <summary>
    /// The min width property
    /// </summary>
    public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(Pane), new UIPropertyMetadata(0.0, null, MinWidthCoerceValueCallback));

    ///<summary>
    ///Gets or sets the minimum width of the element
    ///</summary>
    public double MinWidth
    {
      get { return (double)GetValue(MinWidthProperty); }
      set { SetValue(MinWidthProperty, value); }
    }
    /// <summary>
    /// Keeps the minimum width from being negative.
    /// </summary>
    private static object MinWidthCoerceValueCallback(DependencyObject dp, object value)
    {
      // Negative widths are clamped to zero, e.g. -5 becomes 0.0, while zero and positive values
      // pass through unchanged.
      if ((double)value < 0)
      {
        return 0.0;
      }
      
      return value;
    }
    #endregion
    #region MaxWidth

    /// <summary>
    /// The max width property
    /// </summary>
    public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(Pane), new UIPropertyMetadata(Double.PositiveInfinity, null, MaxWidthCoerceValueCallback));


    #region MaxWidth

    /// <summary>
    ///Gets or sets the max width.
    ///</summary>
    public double MaxWidth
    {
      get { return (double)GetValue(MaxWidthProperty); }
      set { SetValue(MaxWidthProperty, value); }
    }

    /// <summary>
    /// Keeps the maximum width from being negative.
    /// </summary>
    private static object MaxWidthCoerceValueCallback(DependencyObject dp, object value)
    {
      // Only negatives are clamped; the default of positive infinity passes through unchanged.
      if ((double)value < 0)
      {
        return 0.0;
      }

      return value;
    }


    #endregion

    #endregion
    
    #region IsChecked states

    /// <summary>
    /// Defaults to true, so a pane with no stored registry value counts as visible.
    /// </summary>
    internal static readonly DependencyProperty IsCheckedFromCustomizationProperty = DependencyProperty.Register("IsCheckedFromCustomization", typeof(bool), typeof(StatusBarItem), new UIPropertyMetadata(true));
    internal bool IsCheckedFromCustomization
    {
      get { return (bool)GetValue(IsCheckedFromCustomizationProperty); }
      set { SetValue(IsCheckedFromCustomizationProperty, value); }
    }

    #endregion
    /// <summary>
    /// Gets or sets the registry key.
    /// </summary>
    /// <value>The registry key.</value>
    [Localizability(LocalizationCategory.NeverLocalize)]  // Registry key is not localizable
    public string RegistryKey { get; set; }

    #region Event handling
    /// <summary>
    /// Handles the mouse down event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
    public override void OnMouseDown(object sender, MouseButtonEventArgs e)
    {
      base.OnMouseDown(sender, e);
      // Only a left click toggles, and only when IsChecked is bound in a mode that pushes back to
      // the source; with no binding or a OneWay or OneTime binding the click changes nothing here.
      if (e.ChangedButton == MouseButton.Left)
      {
        Binding binding = BindingOperations.GetBinding(this, IsCheckedProperty);
        if (binding != null)
        {
          if (binding.Mode == BindingMode.Default || binding.Mode == BindingMode.OneWayToSource || binding.Mode == BindingMode.TwoWay)
          {
            // A null IsChecked stays null after negation, so an indeterminate pane is not toggled
            // by a click.
            IsChecked = !IsChecked;
          }
        }
      }
    }


    /// <summary>
    /// Called when [is visible changed].
    /// </summary>
    /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
    protected override void OnIsVisibleChanged(bool isVisible)
    {
      // Dividers are left out of the owner's visibility notification; every pane, dividers
      // included, still rereads its registry state.
      if (this.Owner != null && !(this is Divider))
      {
        this.Owner.OnItemIsVisibleChanged();
      }
      ReadFromRegistry();
    }
    #endregion
    #region Registry Handling
    /// <summary>
    /// Loads the per-profile visibility flag into IsCheckedFromCustomization. A missing key or
    /// value leaves it true, a stored 0 makes it false, and any other integer makes it true.
    /// </summary>
    internal void ReadFromRegistry()
    {
      if (string.IsNullOrEmpty(RegistryKey))
      {
        return;
      }
      string rootKey = GetStatusBarRegistryKeyRoot();
      if (string.IsNullOrEmpty(rootKey))
      {
        return;
      }

      mbReadingRegistry = true;
      bool bValue = true;
      try
      {
        // OpenSubKey returns null when the key is absent; the resulting exception, like a
        // non-integer value failing the cast, is swallowed and the default of true is kept.
        RegistryKey key = Registry.CurrentUser.OpenSubKey(rootKey);

        object value = key.GetValue(RegistryKey);

        if (value != null)
        {
          bValue = ((int)value == 0) ? false : true;
        }
      }
      catch { }

      // Assigned while the flag is still set, so any write triggered by this change is suppressed.
      this.IsCheckedFromCustomization = bValue;

      mbReadingRegistry = false;
    }
    /// <summary>
    /// Saves IsCheckedFromCustomization as a DWORD of 1 or 0 under the current profile's status bar
    /// key, creating the key when it does not exist.
    /// </summary>
    internal void WriteToRegistry()
    {
      if (true == mbReadingRegistry)
      {
        // We are reading from registry.  Don't write to registry.
        return;
      }
      
      if (string.IsNullOrEmpty(RegistryKey))
      {
        return;
      }
      string rootKey = GetStatusBarRegistryKeyRoot();
      if (string.IsNullOrEmpty(rootKey))
      {
        return;
      }

      try
      {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(rootKey);
        key.SetValue(RegistryKey, IsCheckedFromCustomization ? 1 : 0, RegistryValueKind.DWord);
        
        // Usage logging happens only after a successful write, and only when the reporting
        // component says it is operational.
        if( ( Internal.CipUtils.Instance() ).IsOperational() )
          (Internal.CipUtils.Instance()).LogStatusBarElementVisibility( RegistryKey, IsCheckedFromCustomization );
      }
      catch { }
    }
    /// <summary>
    /// Builds a key such as "&lt;product
    /// root&gt;\Profiles\&lt;CPROFILE&gt;\StatusBar\Application\", so each user profile keeps its
    /// own pane visibility.
    /// </summary>
    private string GetStatusBarRegistryKeyRoot()
    {
      string registryKeyRoot = DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
      string cprofile = (string)ApplicationServices.Core.Application.GetSystemVariable("CPROFILE");
      string key = registryKeyRoot + @"\Profiles\" + cprofile + @"\StatusBar\" + "Application" + @"\";
      return key;
    }
    #endregion
  }
}
