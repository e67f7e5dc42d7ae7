/*
 * Holds the text, image path and visibility for a description panel as WPF dependency properties,
 * so XAML bindings refresh when they change; the hover handlers in LinkItem set properties of
 * these names on their parent's Desc.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for DescriptionUC.xaml
    /// </summary>
    public partial class DescriptionUC : UserControl
    {
        public DescriptionUC()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A plain CLR field behind ShowDescription, so unlike the properties below, changing it
        /// raises no change notification.
        /// </summary>
        bool showDescription = false;

        public bool ShowDescription
        {
            get { return showDescription; }
            set { showDescription = value; }
        }
        /// <summary>
        /// Registered without metadata, so DescText and DescImage read null until something assigns
        /// them.
        /// </summary>
        private static readonly DependencyProperty DescTextProperty = DependencyProperty.Register("DescText", typeof(string), typeof(DescriptionUC));
        public string DescText
        {
            set { SetValue(DescTextProperty, value); }
            get { return (String)GetValue(DescTextProperty); }
        }
        private static readonly DependencyProperty DescImageProperty = DependencyProperty.Register("DescImage", typeof(string), typeof(DescriptionUC));
        public string DescImage
        {
            set { SetValue(DescImageProperty, value); }
            get { return (String)GetValue(DescImageProperty); }
        }
        /// <summary>
        /// Defaults to Hidden, so the panel keeps its layout space but shows nothing until a hover
        /// sets Visible.
        /// </summary>
        private static readonly DependencyProperty DescVisibilityProperty = DependencyProperty.Register("DescVisibility", typeof(Visibility), typeof(DescriptionUC), new PropertyMetadata(Visibility.Hidden));
        public Visibility DescVisibility
        {
            set { SetValue(DescVisibilityProperty, value); }
            get { return (Visibility)GetValue(DescVisibilityProperty); }
        }

    }
}
