/*
 * Splits Text into three private parts around the first case-insensitive match of SearchTerm, so
 * the matched middle can be shown apart from the text before and after it. A change to either Text
 * or SearchTerm calls UpdateDisplayText with the other property's current value, so the parts
 * always reflect both. Key-down and lost-focus events from the text box are raised again as
 * EditableTextBoxKeyDown and EditableTextBoxLostKeyboardFocus, except that a focus loss after a
 * right-button release is swallowed. Drag-enter on the text box and drag-and-drop copies out of
 * the control are blocked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Editable TextBox UserControl
    /// </summary>
    public partial class EditableTextBlock
    {
        #region Dependency Properties

        /// <summary>
        /// Defaults to an empty string; every change recomputes the three display parts through
        /// OnTextChanged.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text", typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty, OnTextChanged));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The new text is paired with the current SearchTerm; the as-cast skips any object
            // that is not an EditableTextBlock.
            string textValue = (string)e.NewValue;
            EditableTextBlock textBoxBlock = obj as EditableTextBlock;
            if (textBoxBlock != null)
            {
                string searchTermValue = textBoxBlock.SearchTerm;
                UpdateDisplayText(textBoxBlock, textValue, searchTermValue);
            }
        }

        public static readonly DependencyProperty SearchTermProperty =
            DependencyProperty.Register(
                "SearchTerm", typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty, OnSearchTermChanged));

        public string SearchTerm
        {
            get { return (string)GetValue(SearchTermProperty); }
            set { SetValue(SearchTermProperty, value); }
        }

        private static void OnSearchTermChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Mirror of OnTextChanged: the new search term is paired with the current Text.
            string searchTermValue = (string)e.NewValue;
            EditableTextBlock textBoxBlock = obj as EditableTextBlock;
            if (textBoxBlock != null)
            {
                string textValue = textBoxBlock.Text;
                UpdateDisplayText(textBoxBlock, textValue, searchTermValue);
            }
        }

        /// <summary>
        /// These three properties are registered private, so only UpdateDisplayText sets them;
        /// joined in order, left, middle and right give back Text.
        /// </summary>
        private static readonly DependencyProperty LeftPartTextProperty =
            DependencyProperty.Register(
                "LeftPartText", typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty));

        private string LeftPartText
        {
            get { return (string)GetValue(LeftPartTextProperty); }
            set { SetValue(LeftPartTextProperty, value); }
        }

        private static readonly DependencyProperty MiddlePartTextProperty =
            DependencyProperty.Register(
                "MiddlePartText", typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty));

        private string MiddlePartText
        {
            get { return (string)GetValue(MiddlePartTextProperty); }
            set { SetValue(MiddlePartTextProperty, value); }
        }

        private static readonly DependencyProperty RightPartTextProperty =
            DependencyProperty.Register(
                "RightPartText", typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty));

        private string RightPartText
        {
            get { return (string)GetValue(RightPartTextProperty); }
            set { SetValue(RightPartTextProperty, value); }
        }

        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register(
                "IsEditable", typeof(bool), typeof(EditableTextBlock), new PropertyMetadata(false));

        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        #region utility functions
        private static void UpdateDisplayText(EditableTextBlock editableTextBlock, string textValue, string searchTermValue)
        {
            if (editableTextBlock != null)
            {
                // With no search term or no text, the whole text goes to the left part and the
                // other two are cleared.
                if (string.IsNullOrEmpty(searchTermValue) || textValue == null)
                {
                    editableTextBlock.RightPartText = string.Empty;
                    editableTextBlock.MiddlePartText = string.Empty;
                    editableTextBlock.LeftPartText = textValue;
                }
                else
                {
                    // search for the first occurrence of the search term within the text
                    int searchIndex = textValue.ToLower().IndexOf(searchTermValue.ToLower());
                    if (searchIndex == -1)
                    {
                        //serch term wasn't found
                        editableTextBlock.RightPartText = string.Empty;
                        editableTextBlock.MiddlePartText = string.Empty;
                        editableTextBlock.LeftPartText = textValue;
                    }
                    else
                    {
                        // Example: Text "Hello World" with SearchTerm "wor" gives a lowered index
                        // of 6, so Left is "Hello ", Middle is "Wor" in the text's own casing, and
                        // Right is "ld" (length 11 - 6 - 3 = 2).
                        editableTextBlock.LeftPartText = textValue.Substring(0, searchIndex);
                        editableTextBlock.MiddlePartText = textValue.Substring(searchIndex, searchTermValue.Length);
                        editableTextBlock.RightPartText = textValue.Substring(searchIndex+searchTermValue.Length,
                            textValue.Length - searchIndex - searchTermValue.Length);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Events and Handlers
        /// <summary>
        /// Both events pass this control as sender rather than the inner text box.
        /// </summary>
        public delegate void TextBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e);
        public event TextBoxLostKeyboardFocus EditableTextBoxLostKeyboardFocus;

        public delegate void TextBoxKeyDown(object sender, KeyEventArgs e);
        public event TextBoxKeyDown EditableTextBoxKeyDown;
        #endregion

        /// <summary>
        /// One-shot flag: it is set on a right-button release and cleared by the next focus loss it
        /// suppresses.
        /// </summary>
        private bool IsTextBoxMouseRightButtonUp { get; set; }

        public EditableTextBlock()
        {
            InitializeComponent();

            // Focusable lets the control itself take focus; a null FocusVisualStyle removes the
            // default dashed focus rectangle.
            Focusable = true;
            FocusVisualStyle = null;
            // The copying handler cancels only drag-and-drop copies, so keyboard and menu copies
            // still go through.
            DataObject.AddCopyingHandler(this, DisableDragCopy);
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // initially the control receives focus
            var tbox = sender as TextBox;
            if (tbox != null)
            {
                tbox.Focus();
                // With everything selected, the first keystroke replaces the whole text.
                tbox.SelectAll();
            }
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (IsTextBoxMouseRightButtonUp)
            {
                // a right click on the text box (e.g. opening its context menu)
                // makes it lose keyboard focus; this must not be reported as
                // the end of editing
                e.Handled = true;
                IsTextBoxMouseRightButtonUp = false;
            }
            else if (EditableTextBoxLostKeyboardFocus != null)
            {
                // Reached only when no right-button release came before the focus loss and a
                // handler is subscribed.
                EditableTextBoxLostKeyboardFocus(this, e);
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditableTextBoxKeyDown != null)
            {
                EditableTextBoxKeyDown(this, e);
            }
        }

        private void TextBox_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsTextBoxMouseRightButtonUp = true;
        }

        private void TextBox_PreviewDragEnter(object sender, DragEventArgs e)
        {
            // Marking the tunnelling drag-enter as handled keeps the text box's own drag-enter
            // handling from running.
            e.Handled = true;
        }

        private void DisableDragCopy(object sender, DataObjectCopyingEventArgs e)
        {
            if (e.IsDragDrop)
            {
                e.CancelCommand();
            }
        }
    }
}
