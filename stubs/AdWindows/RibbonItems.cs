// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the items of a ribbon
// panel. Plain: each holds what it is given. The values of WPF types (images, orientation) are
// kept as objects, so that an item can be made and used where WPF is missing: only their typed
// accessors need WPF.
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Autodesk.Windows
{
    /// <summary>The size of an item in its panel.</summary>
    public enum RibbonItemSize
    {
        Standard = 0,
        Large = 1,
    }

    public class RibbonItemCollection : Collection<RibbonItem>
    {
    }

    /// <summary>An item of a ribbon panel: its text and images.</summary>
    public class RibbonItem
    {
        private object m_image;
        private object m_largeImage;

        public string Id { get; set; }

        public string Text { get; set; }

        public bool ShowText { get; set; }

        public bool ShowImage { get; set; }

        /// <summary>The image of the standard size.</summary>
        public System.Windows.Media.ImageSource Image
        {
            get { return (System.Windows.Media.ImageSource)m_image; }
            set { m_image = value; }
        }

        /// <summary>The image of the large size.</summary>
        public System.Windows.Media.ImageSource LargeImage
        {
            get { return (System.Windows.Media.ImageSource)m_largeImage; }
            set { m_largeImage = value; }
        }

        public RibbonItemSize Size { get; set; }
    }

    /// <summary>An item that runs a command: clicking it calls CommandHandler.Execute with the item.</summary>
    public class RibbonCommandItem : RibbonItem
    {
        public ICommand CommandHandler { get; set; }

        public object CommandParameter { get; set; }
    }

    /// <summary>A button; its text is placed beside or under its image.</summary>
    public class RibbonButton : RibbonCommandItem
    {
        private object m_orientation;

        /// <summary>Horizontal: the text beside the image; Vertical: under it.</summary>
        public System.Windows.Controls.Orientation Orientation
        {
            get { return m_orientation == null ? System.Windows.Controls.Orientation.Horizontal : (System.Windows.Controls.Orientation)m_orientation; }
            set { m_orientation = value; }
        }
    }

    /// <summary>A row of items inside a panel.</summary>
    public class RibbonRowPanel : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    /// <summary>A drop-down list whose current item can change.</summary>
    public class RibbonCombo : RibbonItem
    {
        private object m_current;

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();

        /// <summary>The chosen item; setting another one raises CurrentChanged.</summary>
        public object Current
        {
            get { return m_current; }
            set
            {
                object old = m_current;
                if (Equals(old, value))
                    return;
                m_current = value;
                CurrentChanged?.Invoke(this, new RibbonPropertyChangedEventArgs(old, value));
            }
        }

        public event EventHandler<RibbonPropertyChangedEventArgs> CurrentChanged;
    }

    /// <summary>The old and new value of a changed ribbon property.</summary>
    public class RibbonPropertyChangedEventArgs : EventArgs
    {
        public RibbonPropertyChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }
}
