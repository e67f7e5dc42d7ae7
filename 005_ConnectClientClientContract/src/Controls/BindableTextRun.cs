using System.Windows;
using System.Windows.Documents;

namespace Connect.Client.ClientContract.Controls
{
    /// <summary>
    /// A <see cref="Run"/> whose text can be set through a binding.
    /// </summary>
    public class BindableTextRun : Run
    {
        /// <summary>
        /// Run.Text is not meant to be bound directly, so this property carries the bound value and
        /// copies it into Text on every change.
        /// </summary>
        public static readonly DependencyProperty BindableTextProperty =
            DependencyProperty.Register(
                "BindableText",
                typeof(string),
                typeof(BindableTextRun),
                new PropertyMetadata(new PropertyChangedCallback(OnBindableTextChanged)));

        /// <summary>
        /// Runs only when the value changes, so Text is not set until BindableText is first given a
        /// value different from its default.
        /// </summary>
        private static void OnBindableTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((Run)obj).Text = (string)e.NewValue;
        }

        /// <summary>
        /// Gets or sets the text shown by this run.
        /// </summary>
        public string BindableText
        {
            get
            {
                return (string)GetValue(BindableTextProperty);
            }
            set
            {
                SetValue(BindableTextProperty, value);
            }
        }
    }
}
