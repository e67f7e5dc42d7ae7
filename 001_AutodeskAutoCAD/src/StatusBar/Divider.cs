using System.Windows;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Class Divider.
  /// </summary>
  public class Divider : Pane
  {
    #region IsSubDivider states
    /// <summary>
    /// Gets or sets a value indicating whether this instance is a sub divider.
    /// </summary>
    /// <value><c>true</c> if this instance is sub divider; otherwise, <c>false</c>.</value>
    public bool IsSubDivider { get; set; }
    #endregion
  }
}
