/*
 * Value holder for viewport, window and viewport-object ids plus a native contextual-colors
 * pointer; the ids are stored as long but read and written as int.
 */
using System;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.GraphicsSystem;

[Wrapper("AcGsClientViewInfo")]
public struct ClientViewInfo
{
	internal long m_viewportId;

	internal long m_acadWindowId;

	internal long m_viewportObjectId;

	internal unsafe AcGiContextualColors* m_contextColors;

	internal unsafe void init()
	{
		m_viewportId = 0L;
		m_acadWindowId = 0L;
		m_viewportObjectId = 0L;
		m_contextColors = null;
	}

	public ClientViewInfo()
	{
		init();
	}

	public int ViewportId
	{
		get
		{
			// Convert.ToInt32 throws OverflowException when the stored long lies outside the int
			// range, which internal code can cause by writing the fields directly.
			return Convert.ToInt32(m_viewportId);
		}
		set
		{
			m_viewportId = value;
		}
	}

	public int AcadWindowId
	{
		get
		{
			return Convert.ToInt32(m_acadWindowId);
		}
		set
		{
			m_acadWindowId = value;
		}
	}

	public int ViewportObjectId
	{
		get
		{
			return Convert.ToInt32(m_viewportObjectId);
		}
		set
		{
			m_viewportObjectId = value;
		}
	}
}
