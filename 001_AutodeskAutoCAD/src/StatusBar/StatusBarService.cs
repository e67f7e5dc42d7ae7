using System;
using System.Windows;

namespace Autodesk.AutoCAD.StatusBar
{
    /// <summary>
    /// The hub of the application's status bar: the status bar itself, and the requests that the
    /// status bar's controls answer (a message or progress to show, where an item is on screen).
    /// </summary>
    public static class StatusBarService
    {
        private static AppStatusBar mStatusBar;

        /// <summary>
        /// The application's status bar, whose panes and tray items the status bar control shows;
        /// made on first use, on the thread of the UI that shows it.
        /// </summary>
        public static StatusBar StatusBar
        {
            get { return mStatusBar ?? (mStatusBar = new AppStatusBar()); }
        }

        /// <summary>Whether a tray item added to the status bar plays its "Pulse" animation.</summary>
        public static bool AllowTrayItemAnimation { get; set; }

        public enum UpdateMessageType
        {
            SetMessage,
            BeginProgress,
            UpdateProgress
        }

        public class UpdateMessageEventArgs : EventArgs
        {
            public UpdateMessageType Type { get; set; }
            public string Message { get; set; }
            public double Minimum { get; set; }
            public double Maximum { get; set; }
            public double Value { get; set; }
            /// <summary>Set by the control that showed the message.</summary>
            public bool Handled { get; set; }
        }

        public class NeedItemRectEventArgs : EventArgs
        {
            public StatusBarItem Item { get; set; }
            /// <summary>The item's rectangle on screen, set by the control that shows the item.</summary>
            public Rect Rect { get; set; }
            public bool Handled { get; set; }
        }

        /// <summary>Raised for a message or progress to show; the visible status bar container answers it.</summary>
        public static event EventHandler<UpdateMessageEventArgs> UpdateMessage;

        /// <summary>Raised to find where an item is on screen; the visible status bar control answers it.</summary>
        public static event EventHandler<NeedItemRectEventArgs> NeedItemRect;

        /// <summary>Shows the message in place of the status bar's items; an empty message brings the items back. False when no status bar showed it.</summary>
        public static bool SetMessage(string message)
        {
            return RaiseUpdateMessage(new UpdateMessageEventArgs { Type = UpdateMessageType.SetMessage, Message = message });
        }

        /// <summary>Shows the message with a progress bar running from minimum to maximum.</summary>
        public static bool BeginProgress(string message, double minimum, double maximum)
        {
            return RaiseUpdateMessage(new UpdateMessageEventArgs { Type = UpdateMessageType.BeginProgress, Message = message, Minimum = minimum, Maximum = maximum });
        }

        /// <summary>Moves the progress bar begun with BeginProgress; SetMessage with an empty message ends it.</summary>
        public static bool UpdateProgress(double value)
        {
            return RaiseUpdateMessage(new UpdateMessageEventArgs { Type = UpdateMessageType.UpdateProgress, Value = value });
        }

        /// <summary>The item's rectangle on screen; Rect.Empty when no status bar shows it.</summary>
        public static Rect GetItemRect(StatusBarItem item)
        {
            var args = new NeedItemRectEventArgs { Item = item, Rect = Rect.Empty };
            EventHandler<NeedItemRectEventArgs> handler = NeedItemRect;
            if (handler != null)
                handler(null, args);
            return args.Handled ? args.Rect : Rect.Empty;
        }

        private static bool RaiseUpdateMessage(UpdateMessageEventArgs args)
        {
            EventHandler<UpdateMessageEventArgs> handler = UpdateMessage;
            if (handler != null)
                handler(null, args);
            return args.Handled;
        }
    }
}
