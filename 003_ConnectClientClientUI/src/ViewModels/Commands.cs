/*
 * Defines the keyboard and mouse commands for moving up and back in the client control, plus a
 * mouse gesture that can match the extra X buttons.
 */
using System.Windows.Input;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ClientUI.Windows;


namespace Connect.Client.ClientUI.ViewModels
{
    class Commands
    {
        #region keyboard and mouse commands

        /// <summary>
        /// Alt+Up triggers UpCommand, and the tooltip resource string serves as the command text.
        /// </summary>
        public static readonly RoutedUICommand
            UpCommand = new RoutedUICommand(Resources.Resources.UpButtonTooltip, "UpCommand", typeof(ClientControl),
            new InputGestureCollection(new KeyGesture[] { new KeyGesture(Key.Up, ModifierKeys.Alt) }));

        /// <summary>
        /// Backspace, Alt+Left and the first extra mouse button all trigger BackCommand.
        /// </summary>
        public static readonly RoutedUICommand BackCommand =
            new RoutedUICommand(Resources.Resources.BackButtonTooltip, "BackCommand", typeof(ClientControl),
            new InputGestureCollection(new InputGesture[]
        { 
            new KeyGesture(Key.Back),
            new KeyGesture(Key.Left, ModifierKeys.Alt),
            new ExtendedMouseGesture(MouseButton.XButton1)
        }));

        #endregion 
    }

    /// <summary>
    /// WPF's MouseAction enumeration has no X-button values, so a plain MouseGesture cannot name
    /// these buttons.
    /// </summary>
    public class ExtendedMouseGesture : MouseGesture
    {
        private readonly MouseButton m_mouseButton;

        public ExtendedMouseGesture(MouseButton mouseButton)
        {
            m_mouseButton = mouseButton;
        }

        /// <summary>
        /// Matches when the input comes from a mouse and the chosen X button is currently pressed.
        /// It reads the button state rather than the event kind, and any other button value never
        /// matches.
        /// </summary>
        public override bool Matches(object targetElement, InputEventArgs inputEventArgs)
        {
            if (inputEventArgs.Device is MouseDevice)
            {
                MouseDevice device = (MouseDevice)inputEventArgs.Device;
                switch (m_mouseButton)
                {
                    case MouseButton.XButton1:
                        if (device.XButton1 == MouseButtonState.Pressed)
                        {
                            return true;
                        }
                        break;
                    case MouseButton.XButton2:
                        if (device.XButton2 == MouseButtonState.Pressed)
                        {
                            return true;
                        }
                        break;
                }
            }

            return false;
        }
    }
}
