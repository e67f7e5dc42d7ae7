/*
 * Selects one of four images by a numeric index and exposes it as CurrentImage for binding. The
 * selection is recomputed when Index changes and whenever the COLORTHEME system variable raises
 * PropertyChanged. Setting Image0 through Image3 does not trigger a recompute, so a new image
 * appears only after the next Index change or theme notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Markup;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.Ribbon
{
    class IndexToImageProvider : DependencyObject
    {
        /// <summary>
        /// Typed as object so any value Convert.ToInt32 accepts can be bound. The default of -1
        /// selects no image, and because a default never fires the callback, CurrentImage stays
        /// null until Index is set.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(object), typeof(IndexToImageProvider), new PropertyMetadata(-1, new PropertyChangedCallback(OnIndexChanged)));

        public object Index
        {
            get
            {
                return GetValue(IndexProperty);
            }
            set
            {
                SetValue(IndexProperty, value);
            }
        }

        /// <summary>
        /// Forwards Index changes to the recompute.
        /// </summary>
        private static void OnIndexChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((IndexToImageProvider)sender).UpdateCurrentImage();
        }

        /// <summary>
        /// Output property. Writing it directly is overwritten at the next recompute.
        /// </summary>
        public static readonly DependencyProperty CurrentImageProperty = DependencyProperty.Register("CurrentImage", typeof(ImageSource), typeof(IndexToImageProvider), new PropertyMetadata(null));

        public ImageSource CurrentImage
        {
            get
            {
                return (ImageSource)GetValue(CurrentImageProperty);
            }
            set
            {
                SetValue(CurrentImageProperty, value);
            }
        }

        /// <summary>
        /// Image for index 0, which is also what a null Index selects, because Convert.ToInt32 of
        /// null returns 0.
        /// </summary>
        public static readonly DependencyProperty Image0Property = DependencyProperty.Register("Image0", typeof(ImageSource), typeof(IndexToImageProvider), new PropertyMetadata(null));

        public ImageSource Image0
        {
            get
            {
                return (ImageSource)GetValue(Image0Property);
            }
            set
            {
                SetValue(Image0Property, value);
            }
        }

        public static readonly DependencyProperty Image1Property = DependencyProperty.Register("Image1", typeof(ImageSource), typeof(IndexToImageProvider), new PropertyMetadata(null));

        public ImageSource Image1
        {
            get
            {
                return (ImageSource)GetValue(Image1Property);
            }
            set
            {
                SetValue(Image1Property, value);
            }
        }

        public static readonly DependencyProperty Image2Property = DependencyProperty.Register("Image2", typeof(ImageSource), typeof(IndexToImageProvider), new PropertyMetadata(null));

        public ImageSource Image2
        {
            get
            {
                return (ImageSource)GetValue(Image2Property);
            }
            set
            {
                SetValue(Image2Property, value);
            }
        }

        public static readonly DependencyProperty Image3Property = DependencyProperty.Register("Image3", typeof(ImageSource), typeof(IndexToImageProvider), new PropertyMetadata(null));

        public ImageSource Image3
        {
            get
            {
                return (ImageSource)GetValue(Image3Property);
            }
            set
            {
                SetValue(Image3Property, value);
            }
        }

        /// <summary>
        /// Subscribes to every property change on the COLORTHEME variable, whatever property name
        /// it carries.
        /// </summary>
        public IndexToImageProvider()
        {
            //We assume that _apStudio is initialized at this point,
            //because we're in its background thread.
            SystemVariable sysVar =
                Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"];

            if (sysVar != null)
            {
                sysVar.PropertyChanged += new PropertyChangedEventHandler(UpdateCurrentImage);
            }
        }

        /// <summary>
        /// Both parameters default to null, so the same method serves as the event handler and as a
        /// plain call from OnIndexChanged.
        /// </summary>
        private void UpdateCurrentImage(object sender = null, PropertyChangedEventArgs e = null)
        {
            // Convert.ToInt32 accepts strings and floating values: "2" gives 2, 2.6 rounds to 3,
            // and 2.5 rounds to the even 2. A non-numeric string throws FormatException.
            int index = System.Convert.ToInt32(Index);
            switch (index)
            {
                case 0:
                    CurrentImage = Image0;
                    break;
                case 1:
                    CurrentImage = Image1;
                    break;
                case 2:
                    CurrentImage = Image2;
                    break;
                case 3:
                    CurrentImage = Image3;
                    break;
                // Any out-of-range index, such as -1 or 4, clears the image.
                default:
                    CurrentImage = null;
                    break;
            }
        }
    }
}
