using System;

namespace Autodesk.AutoCAD.LayerManager
{
	/// <summary>Defines the images used to display a layer filter.</summary>
	public struct LayerFilterDisplayImages
	{
		/// <summary>
		/// No check that the indices are valid for the image list the handle refers to.
		/// </summary>
		public LayerFilterDisplayImages(IntPtr imageListHandle, int imageIndex, int selectedImageIndex)
		{
			m_imageListHandle = imageListHandle;
			m_normalImageIndex = imageIndex;
			m_selectedImageIndex = selectedImageIndex;
		}

		/// <summary>Returns the image list handle.</summary>
		public IntPtr ImageListHandle
		{
			get { return m_imageListHandle; }
		}

		/// <summary>Returns the normal image index.</summary>
		public int ImageIndex
		{
			get { return m_normalImageIndex; }
		}

		/// <summary>Returns the selected image index.</summary>
		public int SelectedImageIndex
		{
			get { return m_selectedImageIndex; }
		}

		/// <summary>
		/// Internal fields, so this assembly can fill them directly without going through the
		/// constructor.
		/// </summary>
		internal IntPtr m_imageListHandle;
		internal int m_normalImageIndex;
		internal int m_selectedImageIndex;
	}
}
