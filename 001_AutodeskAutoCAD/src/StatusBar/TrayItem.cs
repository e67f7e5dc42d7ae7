using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.AutoCAD.StatusBar
{
  /// <summary>
  /// Wrapper whose Image property is the binding source used when a tray item switches its active
  /// image.
  /// </summary>
  internal class TrayItemStateImage : DependencyObject
  {
    #region dependency properties

    /// <summary>
    /// Provides information about the Image dependency property
    /// </summary>
    private static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(TrayItemStateImage));


    #endregion

    /// <summary>
    /// Gets or sets the image.
    /// </summary>
    /// <value>The content.</value>
    public ImageSource Image
    {
      get { return (ImageSource)GetValue(ImageProperty); }
      set { SetValue(ImageProperty, value); }
    }
  }

  /// <summary>
  /// Status bar tray item driven by state strings: "BubbleWindow.&lt;name&gt;" shows or closes a
  /// bubble, "Image.&lt;name&gt;" switches the icon, and any other string becomes InitialState.
  /// </summary>
  public class TrayItem : StatusBarItem
  {
    private const string ImageStateGroupName = "Image.";
    private const string BubbleWindowStateGroupName = "BubbleWindow.";

    private readonly Dictionary<string, BubbleWindow> mBubbleWindows = new Dictionary<string, BubbleWindow>();
    private readonly Dictionary<string, object> mImages = new Dictionary<string, object>();
    private BubbleWindow mActiveBubbleWindow;

    /// <summary>
    /// Initializes a new instance of the <see cref="TrayItem" /> class.
    /// </summary>
    public TrayItem()
    {
    }

    #region ActiveImage
    /// <summary>
    /// The hot image property
    /// </summary>
    public static readonly DependencyProperty ActiveImageProperty = DependencyProperty.Register("ActiveImage", typeof(ImageSource), typeof(TrayItem), new PropertyMetadata(null));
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

    #region InitialState
    /// <summary>
    /// The initial state property
    /// </summary>
    public static readonly DependencyProperty InitialStateProperty = DependencyProperty.Register("InitialState", typeof(string), typeof(TrayItem), new PropertyMetadata("NoAnimation"));
    /// <summary>
    /// Gets or sets the initial state.
    /// </summary>
    /// <value>The initial state.</value>
    public string InitialState
    {
      get { return (string)GetValue(InitialStateProperty); }
      set { SetValue(InitialStateProperty, value); }
    }
    #endregion

    #region ActiveImageState
    /// <summary>
    /// The hot image state property
    /// </summary>
    public static readonly DependencyProperty ActiveImageStateProperty = DependencyProperty.Register("ActiveImageState", typeof(string), typeof(TrayItem), new PropertyMetadata("", OnImageStateChanged, OnValidateImageState));
    /// <summary>
    /// Gets or sets the state of the hot image.
    /// </summary>
    /// <value>The state of the hot image.</value>
    public string ActiveImageState
    {
      get { return (string)GetValue(ActiveImageStateProperty); }
      set { SetValue(ActiveImageStateProperty, value); }
    }
    /// <summary>
    /// Sets the state of the active image.
    /// </summary>
    public void SetActiveStateImage(string imageState)
    {
      // Can be called from any thread; the assignment is marshalled synchronously to the UI thread
      // at Background priority.
      if (Dispatcher.CheckAccess())
      {
        ActiveImageState = imageState;
      }
      else
      {
        Dispatcher.Invoke(DispatcherPriority.Background, new Action<string>(val =>
        {
          ActiveImageState = val;
        }), imageState);
      }
    }

    /// <summary>
    /// Called when [hot image state changed].
    /// </summary>
    /// <param name="obj">The obj.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
    private static void OnImageStateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      // Binds the item's Image to the Image property of the entry stored under the new state name;
      // validation has already rejected names missing from Images.
      TrayItem item = (TrayItem)obj;
      string name = (string)e.NewValue;
      Binding binding = new Binding();
      binding.Source = item.Images[name];
      binding.Path = new PropertyPath("Image");
      BindingOperations.SetBinding(item, TrayItem.ImageProperty, binding);
    }

    /// <summary>
    /// Called when [validate hot image state].
    /// </summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    /// <returns>System.Object.</returns>
    private static object OnValidateImageState(DependencyObject obj, object value)
    {
      // A name that is not a key in Images returns UnsetValue, so the state can only be set to
      // names already registered in Images.
      string name = (string)value;
      TrayItem item = (TrayItem)obj; object result;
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
    /// <summary>
    /// Gets the bubble windows.
    /// </summary>
    /// <value>The bubble windows.</value>
    public Dictionary<string, BubbleWindow> BubbleWindows
    {
      get { return mBubbleWindows; }
    }
    /// <summary>
    /// Gets the images.
    /// </summary>
    /// <value>The images.</value>
    public Dictionary<string, object> Images
    {
      get { return mImages; }
    }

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

    #region Bubble Window
    /// <summary>
    /// Gets the native tray item pointer.
    /// </summary>
    /// <returns>IntPtr.</returns>
    private IntPtr GetNativeTrayItemPointer()
    {
      // Try and find the matching internal pointer for this managed tray item
      IntPtr nToolbarControlReferencePointer = LooseWrapper.GetPointer(this);
      // Reuses the native tray item already registered for this instance, so repeated calls never
      // create duplicates.
      if (nToolbarControlReferencePointer != IntPtr.Zero)
      {
        return nToolbarControlReferencePointer;
      }
      // If we don't find a matching internal pointer, create a new native tray item instance
      nToolbarControlReferencePointer = Utils.CreateNativeTrayItemInstance();
      if (nToolbarControlReferencePointer != IntPtr.Zero)
      {
        // Register the new pointer with this tray item so later lookups return it.
        LooseWrapper.Register(nToolbarControlReferencePointer, this);
        return nToolbarControlReferencePointer;
      }
      // Zero means no native tray item could be found or created; callers then skip the native
      // call.
      return IntPtr.Zero;
    }
    /// <summary>
    /// Shows the bubble window.
    /// </summary>
    /// <param name="bubbleWindow">The bubble window.</param>
    public void ShowBubbleWindow(BubbleWindow bubbleWindow)
    {
      IntPtr pNativeTrayItem = GetNativeTrayItemPointer();
      if (pNativeTrayItem != IntPtr.Zero)
      {
        Utils.BubbleWindowIconType nativeIconType = (Utils.BubbleWindowIconType)bubbleWindow.IconType;
        Utils.InvokeTrayItemShowBubbleWindow(bubbleWindow.Title,
                                              bubbleWindow.Description,
                                              nativeIconType,
                                              bubbleWindow.Hyperlink,
                                              bubbleWindow.Hypertext,
                                              bubbleWindow.Text,
                                              pNativeTrayItem);
        // Remembered so that NotifyBubbleWindowClosed can raise Closed on the bubble that was
        // actually shown.
        mActiveBubbleWindow = bubbleWindow;
      }
    }
    /// <summary>
    /// Closes the bubble windows.
    /// </summary>
    public void CloseBubbleWindows()
    {
      IntPtr pNativeTrayItem = GetNativeTrayItemPointer();
      if (pNativeTrayItem != IntPtr.Zero)
      {
        Utils.InvokeTrayItemCloseBubbleWindow(pNativeTrayItem);
      }
    }

    /// <summary>
    /// Lets the active managed bubble window know that it has closed.
    /// </summary>
    /// <param name="closedReason">Reason the bubble window was closed.</param>
    public void NotifyBubbleWindowClosed(BubbleWindowClosedReason closedReason)
    {
      if (mActiveBubbleWindow != null)
      {
        // Cleared after notifying, so a second close notification raises nothing.
        mActiveBubbleWindow.BubbleWindowBubbleWindowClosed(closedReason);
        mActiveBubbleWindow = null;
      }
    }
    #endregion

    #region StateGroups
    /// <summary>
    /// Called when [state changed].
    /// </summary>
    /// <param name="state">The state.</param>
    /// <param name="parameter">The parameter.</param>
    /// <returns><c>true</c> if the state was handled, <c>false</c> otherwise</returns>
    protected virtual bool OnStateChanged(string state, object parameter)
    {
      // The prefix is case-sensitive, e.g. "BubbleWindow.Update" looks up the key "Update". An
      // unregistered name throws KeyNotFoundException, and a registered null entry closes any open
      // bubble.
      if (state.StartsWith(BubbleWindowStateGroupName))
      {
        string name = state.Substring(BubbleWindowStateGroupName.Length);
        BubbleWindow bubbleWindow = mBubbleWindows[name];
        if (bubbleWindow != null)
        {
          ShowBubbleWindow(bubbleWindow);
        }
        else
        {
          CloseBubbleWindows();
        }
        return true;
      }
      if (state.StartsWith(ImageStateGroupName))
      {
        string name = state.Substring(ImageStateGroupName.Length);
        SetActiveStateImage(name);
        return true;
      }
      // A state outside both groups is stored as InitialState and reported as unhandled, so
      // derived classes can process it.
      InitialState = state;
      return false;
    }
    #endregion
    /// <summary>
    /// Called when [visible changed].
    /// </summary>
    /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
    protected override void OnIsVisibleChanged(bool isVisible)
    {
      if (isVisible)
      {
        AllowsAnimation = true;
        // Both branches set AllowsAnimation; becoming visible starts "Pulse", becoming hidden goes
        // to "NoAnimation".
        GoToState("Pulse");
      }
      else
      {
        AllowsAnimation = true;
        GoToState("NoAnimation");
      }
    }
  }


  /// <summary>
  /// While in "Image.PrintProgress" the icon steps every 500 ms through PrintProgress_1, _2 and _3;
  /// any other state stops the timer.
  /// </summary>
  internal class PlotTrayItem : TrayItem
  {
    private int mImageCycleIndex;
    private DispatcherTimer mImageCycleTimer;

    public PlotTrayItem()
    {
      mImageCycleTimer = new DispatcherTimer();
      mImageCycleTimer.Interval = TimeSpan.FromMilliseconds(500);
      mImageCycleTimer.Tick += new EventHandler(cycleImage_Tick);
    }

    protected override bool OnStateChanged(string state, object parameter)
    {

      // Only an exact, case-sensitive match starts the timer; the state still goes through the
      // base handler afterwards.
      if (state.CompareTo("Image.PrintProgress") == 0)
      {
        if (!mImageCycleTimer.IsEnabled)
          mImageCycleTimer.Start();
      }
      else
      {
        if (mImageCycleTimer.IsEnabled)
          mImageCycleTimer.Stop();
      }
      return base.OnStateChanged(state, parameter);
    }

    void cycleImage_Tick(object sender, EventArgs e)
    {

      try
      {
        string newImage = null;

        // The index runs 0, 1, 2 and back to 0, so the three images repeat in order.
        switch (mImageCycleIndex)
        {
          case 0:
            newImage = "PrintProgress_1";
            mImageCycleIndex++;
            break;

          case 1:
            newImage = "PrintProgress_2";
            mImageCycleIndex++;
            break;
          case 2:
            newImage = "PrintProgress_3";
            mImageCycleIndex = 0;
            break;
          default:
            newImage = "PrintProgress_1";
            break;
        }

        SetActiveStateImage(newImage);

      }
      catch (Exception)
      {
        // A failure such as an image name missing from Images stops the cycling instead of failing
        // again on every tick.
        mImageCycleTimer.Stop();
      }
    }
  }
  /// <summary>
  /// Class CustomTrayItem.
  /// </summary>
  [ContentProperty("Content")]
  public class CustomTrayItem : TrayItem
  {
    #region Content

    /// <summary>
    /// The content property
    /// </summary>
    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(DataTemplate), typeof(CustomTrayItem), new PropertyMetadata(null));
    /// <summary>
    /// Gets or sets the content.
    /// </summary>
    /// <value>The content.</value>
    public DataTemplate Content
    {
      get { return (DataTemplate)GetValue(ContentProperty); }
      set { SetValue(ContentProperty, value); }
    }
    #endregion

    protected override bool OnStateChanged(string state, object parameter)
    {
      {
        // States the base class handles stop here; the rest the base stores as InitialState,
        // which the element showing the item goes to (StatusBarHelper.InitialState) when allowed.
        AllowsAnimation = true;
        if (base.OnStateChanged(state, parameter))
          return true;

      }
      // Left to that element: the visual state manager threw when called with a null control.
      return true;
    }
  }

  /// <summary>
  /// Class ProgressTrayItem.
  /// </summary>
  public class ProgressTrayItem : TrayItem
  {

    #region StateGroups
    /// <summary>
    /// "Progress.&lt;number&gt;" sets Value, e.g. "Progress.42.5" gives 42.5 and "Progress.abc"
    /// changes nothing.
    /// </summary>
    private const string ProgressStateGroupName = "Progress.";

    /// <summary>
    /// The value property
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(ProgressTrayItem), new PropertyMetadata(0.0));
    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>The value.</value>
    public double Value
    {
      get { return (double)GetValue(ValueProperty); }
      set { SetValue(ValueProperty, value); }
    }
    /// <summary>
    /// Called when [state changed].
    /// </summary>
    /// <param name="state">The state.</param>
    /// <param name="parameter">The parameter.</param>
    /// <returns><c>true</c> if the state was handled, <c>false</c> otherwise</returns>
    protected override bool OnStateChanged(string state, object parameter)
    {
      if (base.OnStateChanged(state, parameter))
        return true;

      if (state.StartsWith(ProgressStateGroupName))
      {
        // The number is parsed using the current culture, so the decimal separator depends on
        // locale.
        string tag = state.Substring(ProgressStateGroupName.Length); double progress;
        if (double.TryParse(tag, out progress))
        {
          Value = progress;
          return true;
        }
      }
      return false;
    }
    #endregion
  }
}
