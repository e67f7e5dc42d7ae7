/*
 * Splits Text into a left part, the first case-insensitive match of SearchTerm, and a right part,
 * and hosts a TextBox whose focus-loss and key-down events are passed on through this control's
 * own events. Changing either Text or SearchTerm runs UpdateDisplayText with the current value of
 * the other, which rewrites the three private part properties. The TextBox handlers skip one focus
 * loss after a right-button release and route key-down subscriber exceptions to the global
 * handler. Drag copying out of the control and drag entry into the TextBox are both suppressed.
 */
namespace Connect.Client.ClientContract.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using Connect.Client.Utilities;

    /// <summary>
    /// Interaction logic for EditableTextBlock.xaml
    /// </summary>
    public partial class EditableTextBlock
    {
        /// <summary>
        /// The text property of the EditableTextBlock
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(EditableTextBlock),
            new PropertyMetadata(string.Empty, OnTextChanged));

        /// <summary>
        /// The search term property of the EditableTextBlock
        /// </summary>
        public static readonly DependencyProperty SearchTermProperty =
            DependencyProperty.Register(
            "SearchTerm",
            typeof(string),
            typeof(EditableTextBlock),
            new PropertyMetadata(string.Empty, OnSearchTermChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="EditableTextBlock" /> class.
        /// </summary>
        public EditableTextBlock()
        {
            InitializeComponent();
            // Focusable lets the control itself take keyboard focus, and a null FocusVisualStyle
            // means no focus rectangle is drawn when it has focus.
            Focusable = true;
            FocusVisualStyle = null;

            // The copying handler is attached to this control, so every copy that starts inside it
            // passes through DisableDragCopy, which cancels only drag-drop copies.
            DataObject.AddCopyingHandler(this, DisableDragCopy);
        }

        #region Events

        /// <summary>
        /// Represents LostKeyboardFocus event of the Textbox
        /// </summary>
        /// <param name="sender">
        /// sender that raised this event
        /// </param>
        /// <param name="e">
        /// The event argument.
        /// </param>
        public delegate void TextBoxLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e);

        /// <summary>
        /// Represents TextboxKeyDown event of the Textbox
        /// </summary>
        /// <param name="sender">
        /// sender that raised this event.
        /// </param>
        /// <param name="e">
        /// The event argument.
        /// </param>
        public delegate void TextBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e);

        /// <summary>
        /// Represents event for LostKeyboardFocus of the Textbox in EditableTextBlock
        /// </summary>
        public event TextBoxLostKeyboardFocus EditableTextBoxLostKeyboardFocus;

        /// <summary>
        /// Represents event for TextBoxKeyDown of the Textbox in EditableTextBlock
        /// </summary>
        public event TextBoxKeyDown EditableTextBoxKeyDown;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Text
        /// </summary>
        public string Text
        {
            get
            {
                return (string)this.GetValue(TextProperty);
            }
            set
            {
                this.SetValue(TextProperty, value);
            }
        }

        private static void OnTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var newText = (string)e.NewValue;
            if (obj is EditableTextBlock)
            {
                var editableTextBlock = (EditableTextBlock)obj;
                // Reading the current SearchTerm here, and the current Text in
                // OnSearchTermChanged, means the parts come out the same whichever of the two
                // properties is set first.
                var searchTermValue = editableTextBlock.SearchTerm;
                UpdateDisplayText(editableTextBlock, newText, searchTermValue);
            }
        }

        /// <summary>
        /// Gets or sets SearchTerm
        /// </summary>
        public string SearchTerm
        {
            get
            {
                return (string)this.GetValue(SearchTermProperty);
            }

            set
            {
                this.SetValue(SearchTermProperty, value);
            }
        }

        private static void OnSearchTermChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var newSearchTerm = (string)e.NewValue;
            if (obj is EditableTextBlock)
            {
                var editableTextBlock = (EditableTextBlock)obj;
                var textValue = editableTextBlock.Text;
                UpdateDisplayText(editableTextBlock, textValue, newSearchTerm);
            }
        }

        /// <summary>
        /// LeftPartText, MiddlePartText and RightPartText are written only by UpdateDisplayText;
        /// until its first run they hold their empty-string defaults.
        /// </summary>
        private static readonly DependencyProperty LeftPartTextProperty = 
             DependencyProperty.Register(
            "LeftPartText", 
            typeof(string), 
            typeof(EditableTextBlock), 
            new PropertyMetadata(string.Empty));

        private string LeftPartText
        {
            get
            {
                return (string)this.GetValue(LeftPartTextProperty);
            }

            set
            {
                this.SetValue(LeftPartTextProperty, value);
            }
        }

        private static readonly DependencyProperty MiddlePartTextProperty = 
             DependencyProperty.Register(
            "MiddlePartText",
            typeof(string), 
            typeof(EditableTextBlock), 
            new PropertyMetadata(string.Empty));

        private string MiddlePartText
        {
            get
            {
                return (string)this.GetValue(MiddlePartTextProperty);
            }

            set
            {
                this.SetValue(MiddlePartTextProperty, value);
            }
        }

        private static readonly DependencyProperty RightPartTextProperty =
             DependencyProperty.Register(
            "RightPartText", 
            typeof(string), 
            typeof(EditableTextBlock), 
            new PropertyMetadata(string.Empty));

        private string RightPartText
        {
            get
            {
                return (string)this.GetValue(RightPartTextProperty);
            }

            set
            {
                this.SetValue(RightPartTextProperty, value);
            }
        }

        public static readonly DependencyProperty IsEditableProperty = 
             DependencyProperty.Register(
            "IsEditable", 
            typeof(bool), 
            typeof(EditableTextBlock), 
            new PropertyMetadata(false));

        /// <summary>
        /// Gets or sets a value indicating whether IsEditable
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return (bool)this.GetValue(IsEditableProperty);
            }

            set
            {
                this.SetValue(IsEditableProperty, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only the first match is bolded, and matching ignores case. The bold part keeps the
        /// casing of Text. Example: Text "Hello World", term "wor": index 6 gives "Hello ", "Wor"
        /// and "ld", where the right part is 11 - 6 - 3 = 2 characters long.
        /// </summary>
        private static void UpdateDisplayText(
            EditableTextBlock editableTextBlock, string textValue, string searchTermValue)
        {
            if (editableTextBlock != null)
            {
                // A null or empty term, or a null Text, leaves the whole text in the left part and
                // clears the other two; with a null Text the left part becomes null, not empty.
                if (string.IsNullOrEmpty(searchTermValue) || textValue == null)
                {
                    editableTextBlock.RightPartText = string.Empty;
                    editableTextBlock.MiddlePartText = string.Empty;
                    editableTextBlock.LeftPartText = textValue;

                    return;
                }

                var startingIndex = textValue.ToLower().IndexOf(searchTermValue.ToLower());
                // No match is treated like an empty term: nothing is split out.
                if (startingIndex == -1)
                {
                    editableTextBlock.RightPartText = string.Empty;
                    editableTextBlock.MiddlePartText = string.Empty;
                    editableTextBlock.LeftPartText = textValue;

                    return;
                }

                editableTextBlock.LeftPartText = textValue.Substring(0, startingIndex);
                editableTextBlock.MiddlePartText = textValue.Substring(startingIndex, searchTermValue.Length);
                // The length passed is the count of characters after the match, so a match at the
                // very end gives an empty right part; for "Hello" and "lo", index 3 gives 5 - 3 -
                // 2 = 0.
                editableTextBlock.RightPartText = textValue.Substring(
                    startingIndex + searchTermValue.Length, 
                    textValue.Length - startingIndex - searchTermValue.Length);
            }
        }

        /// <summary>
        /// Set by a right-button release on the TextBox and cleared by the next focus loss, which
        /// it causes to be skipped.
        /// </summary>
        private bool IsTextBoxMouseRightButtonUp
        {
            get;
            set;
        }

        /// <summary>
        /// Focusing and selecting all text on load means that, once the TextBox appears, typing
        /// replaces the whole current value without a click first.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        private void TextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // The focus loss that follows a right-button release is marked handled and not passed
            // to subscribers; clearing the flag limits the skip to that one loss, so later losses
            // are forwarded normally.
            if (IsTextBoxMouseRightButtonUp)
            {
                e.Handled = true;
                IsTextBoxMouseRightButtonUp = false;
                return;
            }

            if (this.EditableTextBoxLostKeyboardFocus != null)
            {
                // Subscribers get this control as the sender, not the inner TextBox, together with
                // the TextBox's original event arguments.
                this.EditableTextBoxLostKeyboardFocus(this, e);
            }
        }

        private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Any exception thrown by a KeyDown subscriber is caught and passed to
            // AppHelper.GlobalExceptionHandler instead of leaving this key event handler.
            try
            {
                if (this.EditableTextBoxKeyDown != null)
                {
                    this.EditableTextBoxKeyDown(this, e);
                }
            }
            catch (System.Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }

        private void TextBox_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.IsTextBoxMouseRightButtonUp = true ;
        }

        private void TextBox_PreviewDragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Marking drag-enter as handled at the preview stage keeps handlers that ignore
            // handled events from reacting to a drag entering the TextBox.
            e.Handled = true;
        }

        private void DisableDragCopy(object sender, DataObjectCopyingEventArgs e)
        {
            // Only copies started by dragging are cancelled; other copies, such as Ctrl+C, go
            // ahead.
            if (e.IsDragDrop)
            {
                e.CancelCommand();
            }
        }
        #endregion
    }
}
