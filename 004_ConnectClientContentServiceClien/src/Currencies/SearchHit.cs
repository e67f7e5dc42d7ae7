/*
 * Represents a single search result as a set of named properties. It offers typed read-outs of
 * those properties, lazily loaded thumbnail, overlay and tooltip images, and the context-menu
 * entries built from its command sections. Property values are stored in a case-insensitive
 * dictionary keyed by property ID, and nearly every accessor reads through GetProperty, which
 * yields an empty string for a missing ID. Image lookups go through ViewModel.EntityInfoManager,
 * and entity-type accessors read EntityInfo, so both must be assigned before those members are
 * read. Failures while loading images are recorded on the dispatcher captured at construction, and
 * each change raises ImageRetrievalExceptionChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Connect.Client.Utilities;
using Connect.Shared.ResourcesAndLocale;
using Connect.Client.ClientContract.Helpers;
using Connect.Shared.ResourcesAndLocale.DoNotReferenceDirectly;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.ViewModels;
using System.Collections.ObjectModel;
using Connect.Client.ClientUI;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connectivity.Request.VDrive.Request;
using Connectivity.Request.Runtime.Util;

namespace Connect.Client.ContentServiceClient.Currencies
{
	internal class SearchHit
	{
		/// <summary>
		/// Image result that also records whether the image is static and whether it is an OS icon;
		/// used as the value type of the shared overlay image cache.
		/// </summary>
		private class SearchHitGetImageResult : GetImageResult
		{
			public SearchHitGetImageResult(ImageSource imgSrc, Exception ex, bool isStaticImage, bool isOSIcon)
				: base(imgSrc, ex)
			{
				IsStaticImage = isStaticImage;
				IsOSIcon = isOSIcon;
			}

			public bool IsStaticImage {get; private set;}
			public bool IsOSIcon {get; private set;}
		}

		public class Property
		{
			public Property(string name, string id, string value, bool visible, bool isSystem)
			{
				Name = name;
				Id = id;
				Value = value;
				Visible = visible;
				IsSystem = isSystem;
			}

			public string Name { get; private set; } 
			public string Id { get; private set; }
			public object Value { get; internal set; }
			public bool Visible { get; internal set; }
			public bool IsSystem { get; internal set; }

			/// <summary>
			/// Two properties are equal when their IDs match case-insensitively; name, value and
			/// flags are ignored.
			/// </summary>
			public override bool Equals(object obj)
			{
                Property hit = obj as Property;
                if (hit == null)
                    return false;

                return String.Compare(Id, hit.Id, true) == 0;
			}

			public override int GetHashCode()
			{
                return Id.GetHashCode();
			}
		}

		public enum EntityClassEnum
		{
			Folder,
			File,
			FileElement
		}

		public static class Mapping
		{
			/// <summary>
			/// Translates a search-hit property name into the service's property moniker. Both
			/// SortableEntityTypeName and EntityType map to the class moniker. Any name not listed,
			/// including GroupByName, throws ArgumentException.
			/// </summary>
			public static string NameToServicePropertyName(string searchHitPropertyName)
			{
				switch (searchHitPropertyName)
				{
					case LocationPropertyName:
						return Properties.SysProp_Path_PropertyMoniker;
                    case NamePropertyName:
						return Properties.SysProp_Name_PropertyMoniker;
                    case ParentFileNamePropertyName:
						return Properties.SysProp_ParentFileName_PropertyMoniker;
                    case CreateDatePropertyName:
						return Properties.SysProp_DateCreated_PropertyMoniker;
                    case ModifiedDatePropertyName:
						return Properties.SysProp_DateModified_PropertyMoniker;
                    case ThumbnailPropertyName:
						return Properties.SysProp_Thumbnail_PropertyMoniker;
                    case EntityTypeNamePropertyName:
						return Properties.SysProp_SubClass_PropertyMoniker;
                    case SortableEntityTypeNamePropertyName:
                    case EntityTypePropertyName:
						return Properties.SysProp_Class_PropertyMoniker;
					default:
						throw new ArgumentException(string.Format("Mapping.NameToServicePropertyName: Unknown SearchHit property name:  {0}", searchHitPropertyName));
				}
			}
		}


		/// <summary>
		/// Note that these are the names of the search hit properties
		/// </summary>
		public const string LocationPropertyName = "Location";
		public const string NamePropertyName = "Name";
		public const string ParentFileNamePropertyName = "ParentFileName";
		public const string CreateDatePropertyName = "CreateDate";
		public const string ModifiedDatePropertyName = "ModifiedDate";
		public const string ThumbnailPropertyName = "Thumbnail";
		public const string EntityTypeNamePropertyName = "EntityTypeName";
		public const string EntityTypePropertyName = "EntityType";
		public const string SortableEntityTypeNamePropertyName = "SortableEntityTypeName";
		public const string GroupByNamePropertyName = "GroupByName";

		/// <summary>
		/// Dispatcher of the constructing thread; UpdateImageRetrievalException marshals onto it.
		/// </summary>
		Dispatcher m_dispatcher;
		/// <summary>
		/// Controls whether index-status errors and image failures produce the warning overlay.
		/// Defaults to true and is overridden by the static constructor's configuration read.
		/// </summary>
		static bool USE_UseThumbnailOverlayOnIndexStatusError_CFG = true;


		/// <summary>
		/// This class constructor should be called on the UI thread
		/// </summary>
		public SearchHit()
		{
			m_dispatcher = Dispatcher.CurrentDispatcher;
			// The case-insensitive comparer lets GetProperty find IDs regardless of casing.
			PropertiesDictionary = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);
			AllPropertiesReturned = false;
		}

        private enum ImageSourceTypeEnum
        {
            Clock_100,
            Warning_100
        }

        static object m_imageCacheLock = new object();
        /// <summary>
        /// Shared across all instances and keyed by the ImageSourceTypeEnum name, e.g. "Clock_100".
        /// It is filled once by the static constructor.
        /// </summary>
        static Dictionary<string, SearchHitGetImageResult> m_imgSrcTypeToImgSrc = new Dictionary<string, SearchHitGetImageResult>();


		/// <summary>
		/// Returns the cached image for the given image type, or null if it is not cached.
		/// </summary>
        private static SearchHitGetImageResult GetImageSource(ImageSourceTypeEnum type)
        {
            // The key must match the string form used by the static constructor when the entry was
            // stored.
            string key = type.ToString();

            SearchHitGetImageResult ret;
            // TryGetValue leaves ret null when the key is absent, so callers get null rather than
            // an exception.
            m_imgSrcTypeToImgSrc.TryGetValue(key, out ret);
            return ret;
        }


		/// <summary>
		/// Sets an image to the cache in a thread safe maner
		/// </summary>
        private static void SetImageSource(string key, SearchHitGetImageResult value)
        {
            // set cache in thread safe manner
            bool lockTaken = false;
            try
            {
                // The ref overload sets lockTaken only when the lock is actually acquired, so the
                // finally block releases only a lock it holds.
                Monitor.Enter(m_imageCacheLock, ref lockTaken);
                // Existing keys are overwritten, so storing the same image type twice replaces the
                // entry instead of throwing.
                if (m_imgSrcTypeToImgSrc.ContainsKey(key))
                {
                    m_imgSrcTypeToImgSrc[key] = value;
                }
                else
                {
                    m_imgSrcTypeToImgSrc.Add(key, value);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_imageCacheLock);
                }
            }
        }

		/// <summary>
		/// Static constructor
		/// </summary>
        static SearchHit()
        {
            ///////////////////////////////////////////////////////////////////////////////////
            //
            // Add clock and warning symbol to the cache
            Exception exceptionRetrievingImageSrc = null;
            // Any failure creating the bitmap is captured in the out exception and stored in the
            // cache entry rather than thrown.
            ImageSource imgSrc = ImageUtil.CreateImageFromBitmap(Resources.Resources.Clock_100, out exceptionRetrievingImageSrc);
            SetImageSource(ImageSourceTypeEnum.Clock_100.ToString(), new SearchHitGetImageResult(imgSrc, exceptionRetrievingImageSrc, true, false));

            Exception exceptionRetrievingImageSrcWarning = null;
            ImageSource imgSrcWarning = ImageUtil.CreateImageFromBitmap(Resources.Resources.warning_100x100, out exceptionRetrievingImageSrcWarning);
            SetImageSource(ImageSourceTypeEnum.Warning_100.ToString(), new SearchHitGetImageResult(imgSrcWarning, exceptionRetrievingImageSrcWarning, true, false));
            //
            ///////////////////////////////////////////////////////////////////////////////////


            try
            {
                // A setting of 0 turns the warning overlay off and any other integer turns it on.
                // A missing or non-numeric value fails inside the try and leaves the default of
                // true.
                int cfgSetting = int.Parse(Connectivity.Request.Runtime.Util.ConfigUtil.GetApplicationSetting("ContentExplorer.SearchHit.UseThumbnailOverlayOnIndexStatusError"));
                USE_UseThumbnailOverlayOnIndexStatusError_CFG = cfgSetting == 0 ? false : true;
            }
            catch
            {
            }
        }

		public bool IsContainer
		{
			get
			{
				// Throws if EntityInfo has not been assigned.
				return EntityInfo.IsContainer;
			}
		}

		public Guid Id
		{
			get
			{
				string idStr = GetProperty(Properties.SysProp_Id_PropertyID);
				// A missing Id property gives Guid.Empty. Any other text is parsed as a Guid and
				// throws FormatException if malformed.
				return (idStr == string.Empty) ? Guid.Empty : new Guid(idStr);
			}
		}

		public Guid ParentId
		{
			get
			{
				string idStr = GetProperty(Properties.SysProp_ParentId_PropertyID);
				return (idStr == string.Empty) ? Guid.Empty : new Guid(idStr);
			}
		}

		public string ProviderId
		{
			get
			{
				return GetProperty(Properties.SysProp_PropertyProviderId_PropertyID);
			}
		}

		public string Location
		{
			get
			{
				return Resource;
			}
		}

		public string Resource
		{
			get
			{
				return GetProperty(Properties.SysProp_Path_PropertyID);
			}
		}

		/// <summary>
		/// Plain flag that this class never reads.
		/// </summary>
		public bool Deleted { get; set; }


		public Dictionary<string, Property> PropertiesDictionary { get; set; }

		// this only returns a list of visible and unique properties (always come from ConfigCache.EntityTypeConfigMap).
        public List<Property> FilteredProperties
		{
			get
			{
				List<Property> filteredPropertyList = new List<Property>();
				// Formats the file-size value on every read. The formatted text is written back
				// into the shared Property, so GetProperty returns the formatted form afterwards.
				foreach (Property p in PropertiesDictionary.Values)
				{
					if (p.Visible == true)
					{
                        // Format the Filesize to the friendly format if it exists
                        if (p.Id.Equals("Filesize@system", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string formattedFileSize = UIUtil.ToFileSizeDisplayFormat(p.Value.ToString());
                            if (!String.IsNullOrEmpty(formattedFileSize))
                            {
                                p.Value = formattedFileSize;
                            }
                        }
                        filteredPropertyList.Add(p);
					}
				}

				return filteredPropertyList;
			}
		}

		public string Name
		{
			get
			{
				return GetProperty(Properties.SysProp_Name_PropertyID);
			}
		}

		string _nameAsTooltip;
		public string NameAsTooltip
		{
			get
			{
				// Computed once and cached; later changes to the Name property are not reflected.
				if (_nameAsTooltip == null)
					_nameAsTooltip = FixUpTooltipString(Name);
				return _nameAsTooltip;
			}
		}

		private string FixUpTooltipString(string str)
		{
			const int maxChars = 75;

			if (String.IsNullOrEmpty(str))
				return str;

			// Names shorter than 75 characters pass through unchanged. At 75 or more, e.g. 80
			// characters, the first 75 are kept plus " ..." for 79 in total.
			if (str.Length < maxChars)  // if the name length is less than maxChars, simply return the name
				return str;

			// append the '...' to the substr
			return str.Substring(0, maxChars) + " ...";
		}

		public string ParentFileName
		{
			get
			{
				return GetProperty(Properties.SysProp_ParentFileName_PropertyID);
			}
		}

		public DateTime CreateDate
		{
			get
			{
				string prop = GetProperty(Properties.SysProp_DateCreated_PropertyID);
				// A missing date yields the current time at each read rather than a stored value.
				// Non-empty text goes through DateTime.Parse under the current culture.
				return (prop.Length == 0) ? DateTime.Now : DateTime.Parse(prop);
			}
		}

		public DateTime ModifiedDate
		{
			get
			{
				string prop = GetProperty(Properties.SysProp_DateModified_PropertyID);
				return (prop.Length == 0) ? DateTime.Now : DateTime.Parse(prop);
			}
		}

		public DateTime DateIndexed
		{
			get
			{
				string prop = GetProperty(Properties.SysProp_DateIndexed_PropertyID);
				return (prop.Length == 0) ? DateTime.Now : DateTime.Parse(prop);
			}
		}


		public string ThumbnailPath
		{
			get
			{
				return GetProperty(Properties.SysProp_Thumbnail_PropertyID);
			}
		}

		public bool HasThumbnail
		{
			get
			{
				// GetProperty returns string.Empty for a missing property, so this is false when
				// the Thumbnail property is absent.
				return ThumbnailPath != string.Empty;
			}
		}

		public string IndexStatus
		{
			get
			{
				return GetProperty(Properties.SysProp_IndexStatus_PropertyID);
			}
		}


		public bool IsIndexing
		{
			get
			{
				// Any status other than completed counts as indexing, including a missing status
				// (empty string).
				return (String.Compare(IndexStatus, PropertiesResources.SysPropValue_IndexstatusCompleted, true) != 0);
			}
		}

		public string IndexStatusError
		{
			get
			{
				return GetProperty(Properties.SysProp_IndexStatusError_PropertyID);
			}
		}


		public bool HasIndexingError
		{
			get
			{
				return !string.IsNullOrEmpty(IndexStatusError);
			}
		}

		public string Class
		{
			get
			{
				return GetProperty(Properties.SysProp_Class_PropertyID);
			}
		}

		public string SubClass
		{
			get
			{
				return GetProperty(Properties.SysProp_SubClass_PropertyID);
			}
		}

		public List<string> TooltipProperties 
		{ 
			get; 
			set; 
		}

		public string ParentLocation
		{
			get
			{
				// When ParentFileName is empty, Path.Combine returns Location unchanged.
				return Path.Combine(Location, ParentFileName);
			}
		}

		/// <summary>
		/// Clears cached images and the recorded image error so the next read reloads them. The
		/// thumbnail reload uses the current ViewIconSize.
		/// </summary>
		public void ResetImages()
		{
			ThumbnailImageSource = null;
			OverlayImageSource = null;
			ImageRetrievalException = null;
			TooltipImageSource = null;
		}

		public System.Windows.Visibility ThumbnailVisibility
		{
			get;
			set;
		}

		public bool IsThumbnailImageLoaded
		{
			get
			{
				// Also counts as loaded when the manager already caches the image for
				// ThumbnailPath, even if this instance has not fetched it yet.
				return (m_thumbnailImageSource != null || (ViewModel.EntityInfoManager.IsInstanceImageInCache(ThumbnailPath)));
			}
		}

		ImageSource m_thumbnailImageSource;
		public ImageSource ThumbnailImageSource
		{
			get
			{
				// Loaded on first read at the view's icon size, truncated to int, and kept until
				// ResetImages or the setter replaces it.
				if (m_thumbnailImageSource == null)
					m_thumbnailImageSource = GetInstanceImage((int)ViewModel.ViewIconSize);
				return m_thumbnailImageSource;
			}
			set
			{
				m_thumbnailImageSource = value;
			}
		}

		public double IconSize
		{
			get
			{
				return ViewModel.ViewIconSize;
			}
		}

		/// <summary>
		/// Chooses the generic class/subclass image when there is no thumbnail path, otherwise asks
		/// the manager for the instance image. The finally block substitutes the generic image
		/// whenever the result is still null, whether from an exception or an empty result. A
		/// caught exception is recorded, but a successful load does not clear an earlier recorded
		/// exception.
		/// </summary>
		private ImageSource GetInstanceImage(int size)
		{
			ImageSource imgSrc = null;

			Exception exceptionRetrievingImageSrc = null;
			try
			{
				if (string.IsNullOrEmpty(ThumbnailPath))  // If the Thumbnail property is null/empty, ensure that we display the 'shell' icon generated with the given class and subclass, not the generic entitytype image.
				{
					imgSrc = ViewModel.EntityInfoManager.GetGenericImage(Class, SubClass, size);
				}
				else
				{
					ViewModel.EntityInfoManager.GetInstanceImage(ThumbnailPath, out imgSrc, out exceptionRetrievingImageSrc);
				}

			}
			catch (Exception ex)
			{
				exceptionRetrievingImageSrc = ex;
			}
			finally
			{
				// In either case where we have not got the ImageResource for the particular size image, an exception has occurred or we don't have a thumbnail for this element
				if (imgSrc == null)
				{
					imgSrc = ViewModel.EntityInfoManager.GetGenericImage(Class, SubClass, size);
				}
			}

			if (exceptionRetrievingImageSrc != null)
			{
				ImageRetrievalException = exceptionRetrievingImageSrc;
			}

			return imgSrc;
		}


		ImageSource m_overlayImageSource;
		public ImageSource OverlayImageSource
		{
			get
			{
				// CreateEntityOverlayImageSource returns null when no overlay applies, so the
				// overlay is recomputed on every read until one is produced.
				if (m_overlayImageSource == null)
					m_overlayImageSource = CreateEntityOverlayImageSource();
				return m_overlayImageSource;
			}
			set
			{
				m_overlayImageSource = value;
			}
		}

		public ImageSource GenericImageSource
		{
			get
			{
				return ViewModel.EntityInfoManager.GetGenericImage(Class, SubClass, (int)ViewModel.ViewIconSize);
			}
		}

		public ImageSource GenericTooltipImageSource
		{
			get
			{
				// Fixed at 100 to match the size GetInstanceImage uses for tooltip images.
				return ViewModel.EntityInfoManager.GetGenericImage(Class, SubClass, 100);
			}
		}

		private delegate void _UpdateImageRetrievalExceptionDelegate(Exception ex);
		private void UpdateImageRetrievalException(Exception ex)
		{
			// Calls from other threads are forwarded synchronously to the captured dispatcher, so
			// field writes and event handlers always run on that thread.
			if (!m_dispatcher.CheckAccess())
			{
				m_dispatcher.Invoke(new _UpdateImageRetrievalExceptionDelegate(UpdateImageRetrievalException), new object[] { ex });
				return;
			}

			// Assigning the same exception instance again raises no event.
			if (m_imageRetrievalException == ex)
				return;

			m_imageRetrievalException = ex;

			if (ImageRetrievalExceptionChanged != null)
				ImageRetrievalExceptionChanged(this, new EventArgs());
		}

		public event EventHandler<EventArgs> ImageRetrievalExceptionChanged;
		Exception m_imageRetrievalException;
		public Exception ImageRetrievalException
		{
			get
			{
				return m_imageRetrievalException;
			}

			private set
			{
				UpdateImageRetrievalException(value);
			}
		}

		public bool HasImageRetrievalException
		{
			get
			{
				return (ImageRetrievalException != null);
			}
		}

		public string ImageRetrievalExceptionString
		{
			get
			{
				// IOException and any unrecognised exception both map to the not-found message;
				// only UnauthorizedAccessException gets the access-denied text.
				if (!HasImageRetrievalException)
				{
					return string.Empty;
				}
				else if (ImageRetrievalException is IOException)
				{
					return Resources.Resources.ImageNotFound;
				}
				else if (ImageRetrievalException is UnauthorizedAccessException)
				{
					return Resources.Resources.ImageAccessDenied;
				}
				else
				{
					return Resources.Resources.ImageNotFound;
				}
			}
		}

		public string TooltipImageExceptionFile
		{
			get
			{
				// Returns the file name stored in the exception's Data under the GetImageResult
				// key. The result is null if the stored value is not a string, and empty when
				// there is no exception or no entry.
				if (HasImageRetrievalException && ImageRetrievalException.Data.Contains(GetImageResult.EXCEPTION_DATA_FILE_NAME))
				{
					object objOriginalGetImageFileLocation = ImageRetrievalException.Data[GetImageResult.EXCEPTION_DATA_FILE_NAME];
					string originalGetImageFileLocation = objOriginalGetImageFileLocation as string;
					return originalGetImageFileLocation;
				}
				return string.Empty;
			}
		}

		ImageSource m_tooltipImageSource;
		public ImageSource TooltipImageSource
		{
			get
			{
				// Always fetched at 100 pixels, independent of the view icon size.
				if (m_tooltipImageSource == null)
					m_tooltipImageSource = GetInstanceImage(100);
				return m_tooltipImageSource;
			}

			private set
			{
				m_tooltipImageSource = null;
			}
		}



		private ImageSource CreateEntityOverlayImageSource()
		{
			// Discovered or partial index status takes priority and shows the clock. Only
			// otherwise, and only when the configuration flag is on, does an index error or a
			// recorded image failure show the warning. HasImageRetrievalException reflects only
			// image loads already attempted.
			if (string.Compare(IndexStatus, PropertiesResources.SysPropValue_IndexstatusDiscovered, true) == 0 ||
				 string.Compare(IndexStatus, PropertiesResources.SysPropValue_IndexstatusPartial, true) == 0)
			{
				return GetImageSource(ImageSourceTypeEnum.Clock_100).ImageSource;
			}
			else if (USE_UseThumbnailOverlayOnIndexStatusError_CFG)
			{
				if (!string.IsNullOrEmpty(IndexStatusError) || HasImageRetrievalException)
				{
					return GetImageSource(ImageSourceTypeEnum.Warning_100).ImageSource;
				}
			}
			return null;
		}

		public string EntityTypeName
		{
			get
			{
				return EntityInfo.EntitySubClassName;
			}
		}

		public int SortOrder
		{
			get
			{
				return EntityInfo.SortOrder;
			}
		}


		internal ViewModels.EntityInfoManager.SupportedEntityInfo EntityInfo
		{
			get;
			set;
		}

		public EntityClassEnum EntityClass
		{
			get
			{
				string cls = Class;
				//note: upon comparing to connect.filesystem.element, we still use string.Compare as we do not want a minor class case change break things when fetching pages
				if (string.Compare(cls, "connect.filesystem.file", true) == 0)
					return EntityClassEnum.File;
				else if (string.Compare(cls, "connect.filesystem.folder", true) == 0)
					return EntityClassEnum.Folder;
				else
					return EntityClassEnum.FileElement;
			}
		}

		public Int32 SortableEntityTypeName
		{
			get
			{
				// Folders sort as 1 and files as 2. Elements start at 3 offset by SortOrder, e.g.
				// SortOrder 1 gives 3 and SortOrder 4 gives 6.
				switch (EntityClass)
				{
					case EntityClassEnum.Folder:
						return 1;
					case EntityClassEnum.File:
						return 2;
					default:
						return 3 + (this.SortOrder - 1);
				}
			}
		}

		public string GroupByName
		{
			get;
			set;
		}

		public int GroupBySortOrder
		{
			get;
			set;
		}


		internal string GetProperty(string propertyID)
		{
			Property property;
			// Returns the value's ToString(), so non-string values come back in their default text
			// form; a missing ID gives string.Empty.
			return (PropertiesDictionary.TryGetValue(propertyID, out property)) ? property.Value.ToString() : string.Empty;
		}

		public override bool Equals(object obj)
		{
			if (obj is SearchHit)
			{
				// Identity is the Id alone, so two hits both lacking an Id property compare equal
				// through Guid.Empty.
				return Id.CompareTo(((SearchHit)obj).Id) == 0;
			}
			return false;
		}

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public ObservableCollection<Object> UIMenuItems
        {
            get
            {
                ObservableCollection<Object> observableCollection = new ObservableCollection<Object>();
                bool isFirstSection = true;
                bool isLastSectionEmpty = false;

                // Each inner list is one section of commands. A separator is added before a
                // section whenever the preceding section contained at least one command, so an
                // empty section after a non-empty one still gets a separator, possibly at the end
                // of the menu.
                foreach (List<IClientCommand> entityActions in Commands)
                {
                    if (!isFirstSection)
                    {
                        if (isLastSectionEmpty)
                        {
                            observableCollection.Add(new System.Windows.Controls.Separator());
                        }
                    }

                    isLastSectionEmpty = false;

                    foreach (IClientCommand action in entityActions)
                    {
                        observableCollection.Add(action);
                        isLastSectionEmpty = true;
                    }

                    isFirstSection = false;
                }

                return observableCollection;
            }
        }


		/// <summary>
		/// Supplies EntityInfoManager and ViewIconSize for all image members; reading those before
		/// this is set throws.
		/// </summary>
		public ContentServiceClient.ViewModels.HomeViewModel ViewModel
		{
			get;
			set;
		}

        internal List<List<IClientCommand>> Commands
        {
            get;
            set;
		}

		/// <summary>
		/// This property returns if all calls to FetchPropertiesBySearchHit generated by the search panes have returned.
		/// </summary>
		public bool AllPropertiesReturned { get; internal set; }
	}
}
