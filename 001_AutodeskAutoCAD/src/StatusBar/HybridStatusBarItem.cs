using System;

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Autodesk.AutoCAD.Ribbon;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Class HybridStatusBarItem.
  /// </summary>
  public class HybridStatusBarItem : PopupPane
  {
    #region ActiveImage
    /// <summary>
    /// The hot image property
    /// </summary>
    public static readonly DependencyProperty ActiveImageProperty = DependencyProperty.Register("ActiveImage", typeof(ImageSource), typeof(HybridStatusBarItem), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the hot image.
    /// </summary>
    /// <value>The hot image.</value>
    public ImageSource ActiveImage
    {
      get { return (ImageSource)GetValue(ActiveImageProperty); }
      set { SetValue(ActiveImageProperty, value); }
    }
    #endregion
    #region ActiveImageState
    /// <summary>
    /// The hot image state property
    /// </summary>
    public static readonly DependencyProperty ActiveImageStateProperty = DependencyProperty.Register("ActiveImageState", typeof(string), typeof(HybridStatusBarItem), new PropertyMetadata("", OnImageStateChanged, OnValidateImageState));
    /// <summary>
    /// Gets or sets the state of the active image.
    /// </summary>
    /// <value>The state of the active image.</value>
    public string ActiveImageState
    {
      get { return (string)GetValue(ActiveImageStateProperty); }
      set { SetValue(ActiveImageStateProperty, value); }
    }

    /// <summary>
    /// Called when [hot image state changed].
    /// </summary>
    /// <param name="obj">The obj.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
    private static void OnImageStateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      HybridStatusBarItem item = (HybridStatusBarItem)obj;
      string name = (string)e.NewValue;
      Binding binding = new Binding();
      // Throws KeyNotFoundException if the name is not in Images; validation normally prevents
      // this.
      binding.Source = item.Images[name];
      binding.Path = new PropertyPath("Image");
      BindingOperations.SetBinding(item, HybridStatusBarItem.ImageProperty, binding);
    }

    /// <summary>
    /// Called when [validate hot image state].
    /// </summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    /// <returns>System.Object.</returns>
    private static object OnValidateImageState(DependencyObject obj, object value)
    {
      // Only names registered in Images are accepted, so images must be added before the state is
      // set.
      string name = (string)value;
      HybridStatusBarItem item = (HybridStatusBarItem)obj; object result;
      if (!item.Images.TryGetValue(name, out result))
      {
        return DependencyProperty.UnsetValue;
      }
      else
      {
        return value;
      }
    }
    #endregion
    #region Images
    private readonly Dictionary<string, object> mImages = new Dictionary<string, object>();
    /// <summary>
    /// Gets the images.
    /// </summary>
    /// <value>The images.</value>
    public Dictionary<string, object> Images
    {
      get { return mImages; }
    }
    #endregion
    #region AllowsAnimation
    /// <summary>
    /// Whether the state changed from no state to a state.
    /// </summary>
    /// <value><c>true</c> if [allows animation]; otherwise, <c>false</c>.</value>
    internal bool AllowsAnimation { get; set; }

    #endregion
    /// <summary>
    /// Goes to state.
    /// </summary>
    /// <param name="state">The state.</param>
    public void GoToState(string state)
    {
      GoToState(state, null);

    }
    /// <summary>
    /// Goes to state.
    /// </summary>
    /// <param name="state">The state.</param>
    /// <param name="parameter">The parameter.</param>
    public void GoToState(string state, object parameter)
    {
      Util.VerifyNullArguments(state);
      OnStateChanged(state, parameter);
    }
    #region StateGroups
    /// <summary>
    /// Called when [state changed].
    /// </summary>
    /// <param name="state">The state.</param>
    /// <param name="parameter">The parameter.</param>
    /// <returns><c>true</c> if the state was handled, <c>false</c> otherwise</returns>
    protected virtual bool OnStateChanged(string state, object parameter)
    {
      // Only "Image.<name>" states are handled here; assigning only on change avoids a needless
      // property set, and the state is still reported as handled.
      if (state.StartsWith(ImageStateGroupName))
      {
        string name = state.Substring(ImageStateGroupName.Length);
        if (this.ActiveImageState != name)
        {
          this.ActiveImageState = name;
        }
        return true;
      }
      return false;
    }
    #endregion
    private const string ImageStateGroupName = "Image.";

  }
}
