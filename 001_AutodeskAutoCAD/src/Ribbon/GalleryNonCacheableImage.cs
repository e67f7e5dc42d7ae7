/*
 * Base class for gallery image providers keyed by object id that re-render on every request
 * instead of caching. It implements the same IImageCache interface as GalleryImageCache, so either
 * kind can serve ids to a gallery. Each GetImage call hands the id, the current width and height,
 * and the background color to the subclass's CreateImage. The background is bound to the
 * COLORTHEME system variable when that variable exists, with no change callback because there is
 * no cache to clear.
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
    using Autodesk.AutoCAD.DatabaseServices;
    using System.ComponentModel;
    using Autodesk.AutoCAD.Windows.Data;

    public abstract class GalleryNonCacheableImage : DependencyObject, IImageCache
    {
        /// <summary>
        /// Registered for binding; this class never reads it.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IList<ICustomTypeDescriptor>), typeof(GalleryNonCacheableImage));
        /// <summary>
        /// No change callback, because the color is read fresh on each render.
        /// </summary>
        public static readonly DependencyProperty BackgroundColorProperty = DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(GalleryNonCacheableImage));
        /// <summary>
        /// Defaults to 48 pixels; subclasses may scale this before rendering, as the dimension and
        /// leader style providers do.
        /// </summary>
        int mImageWidth = 48;
        int mImageHeight = 48;
        /// <summary>
        /// When COLORTHEME is missing, BackgroundColor stays at its default value unless it is set.
        /// </summary>
        public GalleryNonCacheableImage()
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
        /// Renders one image for the id; it may return null when nothing is produced.
        /// </summary>
        protected abstract ImageSource CreateImage(ObjectId id, int width, int height, Color backgroundColor);

        //Get an image of this style.
        //The image will be created every time this function is called.
        public ImageSource GetImage(Autodesk.AutoCAD.DatabaseServices.ObjectId id)
        {
            // Renders on every call, so a gallery that redraws often repeats native rendering
            // work.
            ImageSource image = CreateImage(id, mImageWidth, mImageHeight, BackgroundColor);
            return image;
        }
    }
}
