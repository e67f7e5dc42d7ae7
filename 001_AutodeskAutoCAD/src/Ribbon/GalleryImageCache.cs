/*
 * Base class for gallery image providers that keep rendered images in a two-level cache, keyed by
 * database and then by object id, and refresh those images when items change. GetImage runs Setup
 * on first use, which subscribes to document destruction and to the items source's change
 * notifications; after that it serves images from the cache or renders missing ones through the
 * subclass's single-id CreateImage. Change notifications collect ids into a dirty set and attach
 * one idle handler. On idle the handler re-renders the active document's dirty ids in one batch,
 * replaces only entries that are already cached, and invalidates each matching item's "Preview"
 * property. BackgroundColor is bound to the COLORTHEME system variable, and any change to it
 * clears the whole cache.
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
    using Autodesk.AutoCAD.Windows.Data;
    using System.ComponentModel;
    using Autodesk.AutoCAD.ApplicationServices;

    public abstract class GalleryImageCache : DependencyObject, IImageCache
    {
        /// <summary>
        /// ItemsSource must be set before the first GetImage, because Setup subscribes to its
        /// change notifications at that point.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IList<ICustomTypeDescriptor>), typeof(GalleryImageCache));
        /// <summary>
        /// The change callback clears the cache, so images are re-rendered against the new
        /// background.
        /// </summary>
        public static readonly DependencyProperty BackgroundColorProperty = DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(GalleryImageCache), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnBackgroundColorChanged)));

        /// <summary>
        /// Defaults to 48 pixels. Changing the size later does not invalidate cached images, so
        /// existing entries keep the size they were rendered at.
        /// </summary>
        private int mImageWidth = 48;
        private int mImageHeight = 48;
        /// <summary>
        /// Ids waiting for the idle refresh. When the set is not empty, the idle handler is already
        /// attached.
        /// </summary>
        private HashSet<ObjectId> mDirtyObjects = new HashSet<ObjectId>();
        /// <summary>
        /// Cache from database to object id to image; a null image may be stored for an id that
        /// failed to render.
        /// </summary>
        private Dictionary<Database, Dictionary<ObjectId, ImageSource>> mCachedImages = new Dictionary<Database, Dictionary<ObjectId, ImageSource>>();
        /// <summary>
        /// Set once by Setup on the first GetImage and never cleared, so Setup runs at most once.
        /// </summary>
        private bool mIsInUse = false;
        /// <summary>
        /// True while OnIdle invalidates item previews, so any item change notifications raised
        /// during that loop are not queued again.
        /// </summary>
        private bool mIsUpdating = false;

        /// <summary>
        /// The background binds only when the COLORTHEME variable exists; otherwise BackgroundColor
        /// keeps its default until something sets it.
        /// </summary>
        public GalleryImageCache()
        {
            //We assume that _apStudio is initialized at this point,
            //because we're in its background thread.
            SystemVariable sysVar = Application.UIBindings.SystemVariables["COLORTHEME"];

            if (sysVar != null)
            {
                Binding colorThemeBinding = new Binding("Value");
                colorThemeBinding.Source = sysVar;
                colorThemeBinding.Converter = new ColorThemeConverter();
                BindingOperations.SetBinding(this, GalleryImageCache.BackgroundColorProperty, colorThemeBinding);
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
        /// Renders one image for Append. It may return null, and that null is then cached.
        /// </summary>
        protected abstract ImageSource CreateImage(ObjectId id, int width, int height, Color backgroundColor);
        /// <summary>
        /// Batch render for RefreshDirtyImages, which writes each result into dict keyed by id.
        /// </summary>
        protected abstract void CreateImage(Dictionary<ObjectId, ImageSource> dict, ICollection<ObjectId> ids, int width, int height, Color backgroundColor);

        //Called when BackgroundColor has changed.
        //Override to change what this imagecache does when this happens.
        //One option is to discard the bitmap cache.
        protected virtual void OnBackgroundColorChanged()
        {
            // Clears every database's images, so the next GetImage for any id renders again with
            // the current color.
            mCachedImages.Clear();
        }

        /// <summary>
        /// Static dependency-property callback that forwards to the overridable instance method.
        /// </summary>
        private static void OnBackgroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var iv = d as GalleryImageCache;
            if (d != null)
            {
                iv.OnBackgroundColorChanged();
            }
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // The handler detaches itself first, so it runs once per batch; OnItemsChanged
            // attaches it again when the next dirty id arrives after the set is cleared.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= OnIdle;
            try
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // With no active document, all pending ids are dropped and no images are
                // refreshed.
                if (doc == null)
                {
                    //No active document
                    mDirtyObjects.Clear();
                    return;
                }
                else
                {
                    //Remove any objectids that don't belong to the active document
                    mDirtyObjects.RemoveWhere((id) => id.Database != doc.Database);
                }
                if (mDirtyObjects.Count == 0)
                {
                    return;
                }
                // Images are re-rendered before the previews are invalidated, so the preview
                // reread finds the new image in the cache.
                RefreshDirtyImages(mDirtyObjects);
                //Refresh the image for each dirty layer
                mIsUpdating = true;
                // Every item in ItemsSource must be an IDataItem for this loop, and each dirty
                // item must also implement IInvalidateProperty.
                foreach (IDataItem item in this.ItemsSource)
                {
                    if (mDirtyObjects.Contains(item.ObjectId))
                    {
                        IInvalidateProperty layerInvalidate = item as IInvalidateProperty;
                        layerInvalidate.InvalidateProperty("Preview");
                    }
                }
            }
            finally
            {
                //Restore state
                mIsUpdating = false;
                // Runs on every path, including the early returns, so the dirty set is empty again
                // and the next change notification attaches the idle handler anew.
                mDirtyObjects.Clear();
            }
        }

        /// <summary>
        /// Renders all dirty ids but stores only the ones already cached. For example, with dirty
        /// ids A and B and only A cached, A's image is replaced and B's render is discarded; B is
        /// rendered later through GetImage when it is first requested.
        /// </summary>
        private void RefreshDirtyImages(ICollection<ObjectId> dirtyIds)
        {
            if (dirtyIds.Count == 0)
            {
                return;
            }
            Dictionary<ObjectId, ImageSource> dict = new Dictionary<ObjectId, ImageSource>();
            CreateImage(dict, dirtyIds, ImageWidth, ImageHeight, BackgroundColor);
            foreach (var pair in dict)
            {
                Database db = pair.Key.Database;
                if (mCachedImages.ContainsKey(db))
                {
                    Dictionary<ObjectId, ImageSource> cache = mCachedImages[db];
                    if (cache.ContainsKey(pair.Key))
                    {
                        cache[pair.Key] = pair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the per-database dictionary on demand, and renders and stores the image only
        /// when no entry for the id exists yet.
        /// </summary>
        private ImageSource Append(ObjectId id)
        {
            Dictionary<ObjectId, ImageSource> currCache = null;
            Database db = id.Database;
            if (!mCachedImages.TryGetValue(db, out currCache))
            {
                currCache = new Dictionary<ObjectId, ImageSource>();
                mCachedImages.Add(db, currCache);
            }
            ImageSource image = null;
            // A cached null counts as present here, so an id that failed to render keeps returning
            // null until a refresh or a cache clear.
            if (!currCache.TryGetValue(id, out image))
            {
                image = CreateImage(id, ImageWidth, ImageHeight, BackgroundColor);
                currCache.Add(id, image);
            }
            return image;
        }

        /// <summary>
        /// Returns null when the database is missing, the id is missing, or the stored image is
        /// null, so callers cannot tell these cases apart.
        /// </summary>
        private ImageSource GetImageFromBuffer(ObjectId id)
        {
            Dictionary<ObjectId, ImageSource> currCache;
            if (!mCachedImages.TryGetValue(id.Database, out currCache))
            {
                return null;
            }
            ImageSource image;
            if (!currCache.TryGetValue(id, out image))
            {
                return null;
            }
            return image;
        }

        //Get an image of this block.
        //If the image has already been generated once, it is retrieved from cache.
        //Otherwise, this function will generate the image, and retrive it from cache afterwards.
        public ImageSource GetImage(ObjectId id)
        {
            // Lazy one-time setup on the first request.
            if (!mIsInUse)
            {
                Setup();
            }
            ImageSource image = GetImageFromBuffer(id);
            if (image == null)
            {
                image = Append(id);
            }
            return image;
        }

        /// <summary>
        /// The in-use flag is set before the subscriptions; until it is set, OnItemsChanged ignores
        /// notifications.
        /// </summary>
        private void Setup()
        {
            mIsInUse = true;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
            // ItemsSource must implement INotifyCollectionItemsChanged for this subscription.
            INotifyCollectionItemsChanged notifier = this.ItemsSource as INotifyCollectionItemsChanged;
            notifier.ItemsChanged += OnItemsChanged;
        }

        private void OnDocumentToBeDestroyed(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            // Only this document's database cache is dropped. Dirty ids from that database are
            // discarded at idle by the active-document filter.
            mCachedImages.Remove(e.Document.Database);
        }

        private void OnItemsChanged(object sender, NotifyCollectionItemsChangedEventArgs e)
        {
            // Notifications are ignored before first use, during the preview invalidation loop,
            // and when they carry no items.
            if (!mIsInUse || mIsUpdating || e.Items == null)
            {
                return;
            }
            // The idle handler is attached only when the set goes from empty to non-empty, so it
            // is never attached twice.
            if (mDirtyObjects.Count == 0)
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += OnIdle;
            }
            foreach (IDataItem item in e.Items)
            {
                mDirtyObjects.Add(item.ObjectId);
            }
        }
    }
}
