/*
 * Base class for gallery image providers keyed by a name instead of an object id. It keeps no
 * cache: each GetNamedImage call renders anew through the subclass at the current width, height
 * and background color. The background is bound to the COLORTHEME system variable through
 * ColorThemeConverter when that variable exists; there is no change callback, because nothing is
 * cached to discard.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    using ImageSource = System.Windows.Media.ImageSource;
    using Bitmap = System.Windows.Media.Imaging.BitmapSource;
    using System.ComponentModel;
    using Autodesk.AutoCAD.Windows.Data;

    public abstract class GalleryNamedImage : DependencyObject, INamedImageProvider
    {
        /// <summary>
        /// Registered for binding; this class never reads it.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IList<ICustomTypeDescriptor>), typeof(GalleryNamedImage));
        /// <summary>
        /// No change callback, because every render reads the current value directly.
        /// </summary>
        public static readonly DependencyProperty BackgroundColorProperty = DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(GalleryNamedImage));
        /// <summary>
        /// Defaults to 48 pixels; a new value takes effect on the next render.
        /// </summary>
        int mImageWidth = 48;
        int mImageHeight = 48;
        /// <summary>
        /// When COLORTHEME is missing, no binding is made and BackgroundColor keeps its default.
        /// </summary>
        public GalleryNamedImage()
        {
            //We assume that _apStudio is initialized at this point,
            //because we're in its background thread.
            SystemVariable sysVar = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"];

            if (sysVar != null)
            {
                Binding colorThemeBinding = new Binding("Value");
                colorThemeBinding.Source = sysVar;
                colorThemeBinding.Converter = new ColorThemeConverter();
                BindingOperations.SetBinding(this, BackgroundColorProperty, colorThemeBinding);
            }
        }
       
        public IList<ICustomTypeDescriptor> ItemsSource
        {
            get
            {
                return (IList<ICustomTypeDescriptor>)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }
        public Color BackgroundColor
        {
            get
            {
                return (Color)GetValue(BackgroundColorProperty);
            }
            set
            {
                SetValue(BackgroundColorProperty, value);
            }
        }
        public int ImageWidth
        {
            get
            {
                return mImageWidth;
            }
            set
            {
                mImageWidth = value;
            }
        }
        public int ImageHeight
        {
            get
            {
                return mImageHeight;
            }
            set
            {
                mImageHeight = value;
            }
        }
        /// <summary>
        /// Subclasses render the named object and may return null when there is nothing to show.
        /// </summary>
        protected abstract ImageSource CreateImage(string objectName, int width, int height, Color backgroundColor);

        //Get an image of this style.
        //The image will be created every time this function is called.
        public ImageSource GetNamedImage(string objectName)
        {
            // Renders on every call, so repeated requests for the same name each do a full render.
            ImageSource image = CreateImage(objectName, mImageWidth, mImageHeight, BackgroundColor);
            return image;
        }
    }
}
