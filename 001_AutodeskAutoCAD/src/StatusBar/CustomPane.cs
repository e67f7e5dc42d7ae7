using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Class CustomPane.
  /// </summary>
  [ContentProperty("Content")]
  public class CustomPane : Pane
  {
    #region Content

    /// <summary>
    /// The content property
    /// </summary>
    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(DataTemplate), typeof(CustomPane), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the content.
    /// </summary>
    /// <value>The content.</value>
    public DataTemplate Content
    {
      // Template that supplies the pane's whole visual content; it is also the XAML content
      // property.
      get { return (DataTemplate)GetValue(ContentProperty); }
      set { SetValue(ContentProperty, value); }
    }
    #endregion
  }
}
