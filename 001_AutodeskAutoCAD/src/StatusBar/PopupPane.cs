using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Class PopupPane.
  /// </summary>
  [ContentProperty("Items")]
  public class PopupPane : Pane
  {
    #region Items
    /// <summary>
    /// The items property
    /// </summary>
    public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(System.Collections.IList), typeof(PopupPane), new PropertyMetadata(null));
    /// <summary>
    /// When in PopupMenu mode, the item template represents the popup menu.
    /// </summary>
    /// <value>The items.</value>
    public System.Collections.IList Items
    {
      get { return (System.Collections.IList)GetValue(ItemsProperty); }
      set { SetValue(ItemsProperty, value); }
    }
    #endregion

    #region ItemTemplate

    /// <summary>
    /// The item template property
    /// </summary>
    public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(PopupPane), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets a data template used to defines how each item in the items collection is displayed.
    /// </summary>
    /// <value>The item template.</value>
    public DataTemplate ItemTemplate
    {
      get { return (DataTemplate)GetValue(ItemTemplateProperty); }
      set { SetValue(ItemTemplateProperty, value); }
    }

    #endregion
    #region ItemsProvider
    /// <summary>
    /// The items provider property
    /// </summary>
    public static readonly DependencyProperty ItemsProviderProperty = DependencyProperty.Register("ItemsProvider", typeof(IProvideItems), typeof(PopupPane), new PropertyMetadata(null, OnItemsProviderChanged));

    public IProvideItems ItemsProvider
    {
      get { return (IProvideItems)GetValue(ItemsProviderProperty); }
      set { SetValue(ItemsProviderProperty, value); }
    }
    /// <summary>
    /// Called when [items provider changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
    private static void OnItemsProviderChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      PopupPane popup = sender as PopupPane;
      if (popup != null)
      {
        popup.OnItemsProviderChanged();
      }
    }
    /// <summary>
    /// Called when [items provider changed].
    /// </summary>
    private void OnItemsProviderChanged()
    {
     
    }
    #endregion

    #region IsSplitPane

    /// <summary>
    /// The is split pane property
    /// </summary>
    public static readonly DependencyProperty IsSplitPaneProperty = DependencyProperty.Register("IsSplitPane", typeof(bool), typeof(PopupPane), new PropertyMetadata(false));
    /// <summary>
    /// Whether the popup pane is a split popup pane
    /// </summary>
    /// <value><c>true</c> if this instance is split pane; otherwise, <c>false</c>.</value>
    public bool IsSplitPane
    {
      get { return (bool)GetValue(IsSplitPaneProperty); }
      set { SetValue(IsSplitPaneProperty, value); }
    }
    #endregion
    #region IsPopupOpened
    /// <summary>
    /// The opened property
    /// </summary>
    internal static readonly DependencyProperty IsPopupOpenedProperty = DependencyProperty.Register("IsPopupOpened", typeof(bool), typeof(PopupPane), new PropertyMetadata(false));
    /// <summary>
    /// Whether the popup is currently opened (dropped down)
    /// </summary>
    /// <value><c>true</c> if this instance is opened; otherwise, <c>false</c>.</value>
    internal bool IsPopupOpened
    {
      get { return (bool)GetValue(IsPopupOpenedProperty); }
      set { SetValue(IsPopupOpenedProperty, value); }
    }
    #endregion
    #region IsCheckable

    /// <summary>
    /// The is checkable property
    /// </summary>
    public static readonly DependencyProperty IsCheckableProperty = DependencyProperty.Register("IsCheckable", typeof(bool), typeof(PopupPane), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// Gets or sets a value indicating whether this instance is checkable.
    /// </summary>
    /// <value><c>true</c> if this instance is checkable; otherwise, <c>false</c>.</value>
    public bool IsCheckable
    {
      get { return (bool)GetValue(IsCheckableProperty); }
      set { SetValue(IsCheckableProperty, value); }
    }
    #endregion
    #region SelectionMode
    /// <summary>
    /// The selection mode property
    /// </summary>
    public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(PopupPane), new PropertyMetadata(SelectionMode.Multiple));
    /// <summary>
    /// Gets or sets the selection mode.
    /// </summary>
    /// <value>The selection mode.</value>
    public SelectionMode SelectionMode
    {
      get { return (SelectionMode)GetValue(SelectionModeProperty); }
      set { SetValue(SelectionModeProperty, value); }
    }
    #endregion
    #region SelectedValuePath
    /// <summary>
    /// The selected value path property
    /// </summary>
    public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(PopupPane), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the selected value path.
    /// </summary>
    /// <value>The selected value path.</value>
    [Localizability(LocalizationCategory.NeverLocalize)]
    public string SelectedValuePath
    {
      get { return (string)GetValue(SelectedValuePathProperty); }
      set { SetValue(SelectedValuePathProperty, value); }
    }

    #endregion
    #region SelectedValue
    /// <summary>
    /// The selected value property
    /// </summary>
    public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(PopupPane), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    /// <summary>
    /// Gets or sets the selected value.
    /// </summary>
    /// <value>The selected value.</value>
    public object SelectedValue
    {
      get
      {
        return GetValue(SelectedValueProperty);
      }
      set
      {
        SetValue(SelectedValueProperty, value);
      }
    }
    #endregion

    #region ShowSelectedItem
    /// <summary>
    /// Gets or sets a value indicating whether [show selected item].
    /// </summary>
    /// <value><c>true</c> if [show selected item]; otherwise, <c>false</c>.</value>
    public bool ShowSelectedItem { get; set; }
    #endregion
    /// <summary>
    /// Exposed read-only through MenuItems; the instance is created once and never replaced.
    /// </summary>
    private IList mMenuItems = (IList)new ObservableCollection<object>();
    #region SelectionBoxTemplate

    /// <summary>
    /// The selection box template property
    /// </summary>
    public static readonly DependencyProperty SelectionBoxTemplateProperty = DependencyProperty.Register("SelectionBoxTemplate", typeof(DataTemplate), typeof(PopupPane), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the item template to be used to show the selected values.
    /// </summary>
    /// <value>The selection box template.</value>
    public DataTemplate SelectionBoxTemplate
    {
      get { return (DataTemplate)GetValue(SelectionBoxTemplateProperty); }
      set { SetValue(SelectionBoxTemplateProperty, value); }
    }

    #endregion
    #region ShowDropDownIndicator
    /// <summary>
    /// The show drop down indicator property
    /// </summary>
    public static readonly DependencyProperty ShowDropDownIndicatorProperty = DependencyProperty.Register("ShowDropDownIndicator", typeof(bool), typeof(PopupPane), new PropertyMetadata(true));
    /// <summary>
    /// Gets or sets a value indicating whether [show drop down indicator].
    /// </summary>
    /// <value><c>true</c> if [show drop down indicator]; otherwise, <c>false</c>.</value>
    public bool ShowDropDownIndicator
    {
      get { return (bool)GetValue(ShowDropDownIndicatorProperty); }
      set { SetValue(ShowDropDownIndicatorProperty, value); }
    }
    #endregion
    /// <summary>
    /// Initializes a new instance of the <see cref="PopupPane" /> class.
    /// </summary>
    public PopupPane()
    {
      // Each instance gets its own list, so panes never share the Items collection.
      this.Items = new List<object>();
      this.ShowDropDownIndicator = true;
    }
    /// <summary>
    /// Gets the menu items.
    /// </summary>
    /// <value>The menu items.</value>
    public IList MenuItems
    {
      get { return mMenuItems; }
    }
    #region PopupEvents
    /// <summary>
    /// Items are fetched again each time the popup opens, so the provider's content stays current;
    /// without a provider Items is left as it is.
    /// </summary>
    internal void OnPopupOpened()
    {
      if (this.ItemsProvider != null)
      {
        UpdateItemsFromProvider();
      }
    }
    private void UpdateItemsFromProvider()
    {
      IList list = this.ItemsProvider.GetItems();
      // If the provider hands back the same list and it raises no change notifications, Items is
      // cleared first so that setting it again counts as a property change and bindings refresh.
      if (object.ReferenceEquals(this.Items, list) && list != null && !(list is INotifyCollectionChanged))
      {
        this.Items = null;
      }
      this.Items = list;
      // Refreshes SelectedValue from its source after Items is replaced, so the selection is shown
      // against the new items.
      BindingExpression sbe = BindingOperations.GetBindingExpression(this, PopupPane.SelectedValueProperty);
      if (sbe != null)
      {
        sbe.UpdateTarget();
      }
    }
    #endregion
    #region Event handling
    /// <summary>
    /// Handles the mouse down event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
    public override void OnMouseDown(object sender, MouseButtonEventArgs e)
    {
      base.OnMouseDown(sender, e);
    }
    #endregion
  }
}
