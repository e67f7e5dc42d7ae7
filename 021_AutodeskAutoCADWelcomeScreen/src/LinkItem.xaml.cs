/*
 * A clickable list entry that shows MyLinkText and, on click, opens VidName. Its text is a
 * dependency property whose change callback copies the value into ListItemText. The click target,
 * player size and description are plain fields set after construction. Hovering writes the
 * description into the parent's Desc and dims the entry, and leaving undoes this. A click in a
 * 64-bit process chooses between a shell launch and InvokeHelp by reading the WBHELPTYPE and
 * WBDEFAULTBROWSER system variables; any other process sends the target to the shared player
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for LinkItem.xaml
    /// </summary>
    public partial class LinkItem : UserControl
    {
        /// <summary>
        /// The change callback means any assignment, from XAML or code, updates ListItemText at
        /// once instead of relying on a binding.
        /// </summary>
        private static readonly DependencyProperty MyLinkTextProperty = DependencyProperty.Register(
            "MyLinkText", typeof(string), typeof(LinkItem), new FrameworkPropertyMetadata(new PropertyChangedCallback(ChangeText)));
        public string MyLinkText
        {
            set { SetValue(MyLinkTextProperty, value); }
            get { return (String)GetValue(MyLinkTextProperty); }
        }

        private static readonly DependencyProperty LinkIconProperty = DependencyProperty.Register(
           "LinkIcon", typeof(string), typeof(LinkItem));

        public string LinkIcon
        {
            set { SetValue(LinkIconProperty, value); }
            get { return (String)GetValue(LinkIconProperty); }
        }

        /// <summary>
        /// The source is the LinkItem whose MyLinkText changed, because the property is registered
        /// with LinkItem as its owner.
        /// </summary>
        private static void ChangeText(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            LinkItem item = source as LinkItem;
            item.UpdateText(e.NewValue.ToString());
        }

        private void UpdateText(string NewText)
        {
            ListItemText.Text = NewText;
        }
        /// <summary>
        /// Supplies the Desc panel that the hover handlers write into; it is assigned only by the
        /// constructor.
        /// </summary>
        ucContent _parent;
        string description;
        string vidName;
        int plaheigth;
        int plawidth;
        string descriptionImage;
        public string DescriptionImage
        {
            get { return descriptionImage; }
            set { descriptionImage = value; }
        }

        public int PlayerHeight
        {
            get { return plaheigth; }
            set { plaheigth = value; }
        }


        public int PlayerWidth
        {
            get { return plawidth; }
            set { plawidth = value; }
        }
        public string VidName
        {
            get { return vidName; }
            set { vidName = value; }
        }
        public string DescriptionText
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// The only constructor takes the parent, so items are built in code and the parent must be
        /// set before any mouse event reaches the hover handlers.
        /// </summary>
        public LinkItem(ucContent parent)
        {
            InitializeComponent();
            _parent = parent;

        }
        private void LinkItemClicked(object sender, MouseButtonEventArgs e)
        {
            if (System.IntPtr.Size == 8)//AutoCAD process is 64-bit
            {
                object hyperlinkSysVarValue = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("WBHELPTYPE");
                // A null value and "0" both lead to the shell launch. For example, WBHELPTYPE 1
                // with WBDEFAULTBROWSER 0 or 1 goes to InvokeHelp, and WBHELPTYPE 1 with
                // WBDEFAULTBROWSER 2 goes back to Process.Start.
                if ((hyperlinkSysVarValue != null && (hyperlinkSysVarValue.ToString() == "0")) || hyperlinkSysVarValue == null)//Default setting
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(vidName);
                    System.Diagnostics.Process.Start(startInfo);
                }
                else
                {
                    object browserSysVarValue = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("WBDEFAULTBROWSER");
                    if (browserSysVarValue == null || (browserSysVarValue.ToString() == "0" || (browserSysVarValue.ToString() == "1")))
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(vidName, null);
                    }
                    else
                    {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(vidName);
                        System.Diagnostics.Process.Start(startInfo);
                    }

                }

            }
            else
            {
                // Passes this item's stored height and width, which size the player control inside
                // the shared window.
                WelComeScreenPlayer.ShowPlayerWindow(vidName, plaheigth, plawidth);
            }
        }
        /// <summary>
        /// Every item writes into the same Desc panel, so the last item the pointer enters decides
        /// what it shows.
        /// </summary>
        private void LinkItemMouseOver(object sender, MouseEventArgs e)
        {

            _parent.Desc.DescVisibility = Visibility.Visible;
            _parent.Desc.DescText = description;
            _parent.Desc.DescImage = descriptionImage;
            ListItemText.Opacity = 0.4;
            BorderHighlight.Visibility = System.Windows.Visibility.Visible;
        }

        private void LinkItemMouseLeave(object sender, MouseEventArgs e)
        {
            // Only hides the panel and leaves its text and image in place; the next hovered item
            // overwrites them.
            _parent.Desc.DescVisibility = Visibility.Hidden;
            ListItemText.Opacity = 1;
            BorderHighlight.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
