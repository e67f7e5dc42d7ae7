/*
 * Lets a Run's text be data-bound: BindableText is a dependency property whose change callback
 * copies each new value into Run.Text.
 */
using System.Windows;
using System.Windows.Documents;

namespace Connect.Client.ContentServiceClient.Controls
{
    public class BindableTextRun : Run
    {
        public static readonly DependencyProperty BindableTextProperty =
        DependencyProperty.Register("BindableText", typeof(string), typeof(BindableTextRun),
        new PropertyMetadata(OnBindableTextChanged));

        /// <summary>
        /// Runs only when BindableText changes; setting Text directly does not update BindableText.
        /// </summary>
        static void OnBindableTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (Run)obj;
            textBlock.Text = (string)e.NewValue;
        }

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
