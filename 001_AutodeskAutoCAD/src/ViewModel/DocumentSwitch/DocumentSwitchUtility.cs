using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.AutoCAD.ViewModel.DocumentSwitch
{
    /// <summary>
    /// The widths of tab texts in the tabs' font (Segoe UI 12), the limits of a tab's text width,
    /// and the truncation of a text to a width with "...".
    /// </summary>
    public static class DocumentSwitchUtility
    {
        public static double TabitemMaxWidthWithoutLock = 180;
        public static double TabitemMinWidthWithoutLock = 40;
        public static double LockIconWidthPlusMargin = 20;

        public static double TabitemMaxWidthWithLock
        {
            get { return TabitemMaxWidthWithoutLock - LockIconWidthPlusMargin; }
        }

        public static double TabitemMinWidthWithLock
        {
            get { return TabitemMinWidthWithoutLock; }
        }

        public static double CalculateFormattedTextWidth(string text)
        {
            return CalculateFormattedTextWidth(text, FontWeights.Normal);
        }

        private static double CalculateFormattedTextWidth(string text, FontWeight weight)
        {
            var typeface = new Typeface(new FontFamily("Segoe UI"), FontStyles.Normal, weight, FontStretches.Normal);
            return new FormattedText(text ?? "", CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, 12, Brushes.Black).WidthIncludingTrailingWhitespace;
        }

        public static string Truncate(string text, int maxWidth, FontWeight fontWeight)
        {
            return Truncate(text, fontWeight == FontWeights.Bold, maxWidth, false);
        }

        /// <summary>The text, or as much of it as fits the width followed (keepEnd: preceded) by "...".</summary>
        public static string Truncate(string text, bool bold, int maxWidth, bool keepEnd)
        {
            FontWeight weight = bold ? FontWeights.Bold : FontWeights.Normal;
            if (string.IsNullOrEmpty(text) || CalculateFormattedTextWidth(text, weight) <= maxWidth)
                return text;
            for (int length = text.Length - 1; length > 0; length--)
            {
                string cut = keepEnd ? "..." + text.Substring(text.Length - length) : text.Substring(0, length) + "...";
                if (CalculateFormattedTextWidth(cut, weight) <= maxWidth)
                    return cut;
            }
            return "...";
        }
    }

    /// <summary>What a tab's truncation delegate is given: the text, the width and the font weight.</summary>
    public class TextOperationParameters
    {
        public string OriginalText { get; set; }

        public double MaxWidth { get; set; }

        public FontWeight FontWeightValue { get; set; }
    }

    /// <summary>
    /// The file tabs' automation peer: the tab control's own, with the new tab button as a child
    /// so that accessibility tools reach it too.
    /// </summary>
    public class CustomTabControlAutomationPeer : TabControlAutomationPeer
    {
        private readonly UIElement mNewTabButton;

        public CustomTabControlAutomationPeer(TabControl owner, UIElement newTabButton)
            : base(owner)
        {
            mNewTabButton = newTabButton;
        }

        protected override List<AutomationPeer> GetChildrenCore()
        {
            List<AutomationPeer> children = base.GetChildrenCore() ?? new List<AutomationPeer>();
            AutomationPeer button = UIElementAutomationPeer.CreatePeerForElement(mNewTabButton);
            if (button != null)
                children.Add(button);
            return children;
        }
    }

    /// <summary>
    /// A tab's name: text, or an edit box while IsEditing. A single click is reported by
    /// MouseSingleClicked, a double click by MouseDoubleClick; Enter or leaving the box keeps the
    /// new text, Escape drops it, and either ends the edit (EditEnded).
    /// </summary>
    public class DoubleClickEditTextBox : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DoubleClickEditTextBox),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DoubleClickEditTextBox)d).Show()));

        public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register("IsEditing", typeof(bool), typeof(DoubleClickEditTextBox),
            new PropertyMetadata(false, (d, e) => ((DoubleClickEditTextBox)d).Show()));

        public event RoutedEventHandler MouseSingleClicked;

        public event EventHandler EditEnded;

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        private void Show()
        {
            if (!IsEditing)
            {
                Content = new TextBlock { Text = Text, VerticalAlignment = VerticalAlignment.Center };
                return;
            }
            if (Content is TextBox)
                return;
            var box = new TextBox { Text = Text };
            box.KeyDown += (sender, e) =>
            {
                if (e.Key == Key.Enter || e.Key == Key.Escape)
                    EndEdit(e.Key == Key.Enter ? box.Text : null);
            };
            box.LostKeyboardFocus += (sender, e) => EndEdit(box.Text);
            Content = box;
            box.Loaded += (sender, e) => { box.Focus(); box.SelectAll(); };
        }

        private void EndEdit(string newText)
        {
            if (!IsEditing)
                return;
            if (newText != null)
                Text = newText;
            if (EditEnded != null)
                EditEnded(this, EventArgs.Empty);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!IsEditing && e.ClickCount == 1 && MouseSingleClicked != null)
                MouseSingleClicked(this, e);
        }
    }
}
