using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Autodesk.AutoCAD.Internal;
using System.Windows.Automation;
using Autodesk.AutoCAD.Ribbon;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Arguments for the <see cref="BubbleWindow.Closed"/> event.
  /// </summary>
  public class BubbleWindowClosedEventArgs : EventArgs
  {
    #region Constructors

    /// <summary>
    /// Creates a new event argument instance for a bubble window that has closed.
    /// </summary>
    /// <param name="reason">Reason the bubble window was closed.</param>
    internal BubbleWindowClosedEventArgs(BubbleWindowClosedReason reason)
    {
      // Set once at construction; the reason raised with Closed is the one the tray item passed
      // in.
      ClosedReason = reason;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Reason the bubble window was closed.
    /// </summary>
    public BubbleWindowClosedReason ClosedReason { get; set; }

    #endregion
  }

  /// <summary>
  /// Defines the properties and methods of a bubble window.
  /// </summary>
  public class BubbleWindow
  {
    #region Properties

    /// <summary>
    /// Gets or sets the Title of this bubble window.
    /// </summary>
    public String Title { get; set; }

    /// <summary>
    /// Gets or sets the Description of this bubble window.
    /// </summary>
    public String Description { get; set; }

    /// <summary>
    /// Gets or sets the Icon image to displayed with the text in this bubble window.
    /// </summary>
    public BubbleWindowIconType IconType { get; set; }

    /// <summary>
    /// Gets or sets the Hyperlink field of this bubble window.
    /// The field is represented in the form of a string and is the full path or
    /// URL of the hyperlink.
    /// </summary>
    public String Hyperlink { get; set; }

    /// <summary>
    /// Gets or sets the Hypertext field of this bubble window.
    /// The field is represented in the form of a string and is the display value
    /// of the hyper text that is in the title bar for the bubble window.
    /// </summary>
    public String Hypertext { get; set; }

    /// <summary>
    /// Gets or sets the Text field of this bubble window.
    /// The field is represented in the form of a string and is the displayed text
    /// of the bubble window.
    /// </summary>
    public String Text { get; set; }


    #endregion

    #region Events

    /// <summary>
    /// The Closed notification fires when the BubbleWindow has closed and provides
    /// the reason it was closed.
    /// </summary>
    public event EventHandler<BubbleWindowClosedEventArgs> Closed;

    /// <summary>
    /// Called by <see cref="TrayItem"/> when it is notified that the native bubble window
    /// has closed.
    /// </summary>
    /// <param name="closedReason">Reason the bubble window was closed.</param>
    internal void BubbleWindowBubbleWindowClosed(BubbleWindowClosedReason closedReason)
    {
      // The delegate is copied to a local first so that a handler unsubscribing on another thread
      // cannot null it between the check and the call.
      EventHandler<BubbleWindowClosedEventArgs> handler = Closed;
      if (handler != null)
      {
        handler(this, new BubbleWindowClosedEventArgs(closedReason));
      }
    }

    #endregion
  }
}
