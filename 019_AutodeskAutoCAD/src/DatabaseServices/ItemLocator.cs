/*
 * Value type that names one array item by three integer indices: item, row and level. The
 * constructor and setters store any values, including negatives, without range checks.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbItemLocator")]
public struct ItemLocator
{
	private int mItemIndex;

	private int mRowIndex;

	private int mLevelIndex;

	public int ItemIndex
	{
		get
		{
			return mItemIndex;
		}
		set
		{
			mItemIndex = value;
		}
	}

	public int RowIndex
	{
		get
		{
			return mRowIndex;
		}
		set
		{
			mRowIndex = value;
		}
	}

	public int LevelIndex
	{
		get
		{
			return mLevelIndex;
		}
		set
		{
			mLevelIndex = value;
		}
	}

	/// <summary>
	/// Because this is a struct, assigning a copy and then changing its properties leaves the
	/// original locator unchanged.
	/// </summary>
	public ItemLocator(int itemIndex, int rowIndex, int levelIndex)
	{
		mItemIndex = itemIndex;
		mRowIndex = rowIndex;
		mLevelIndex = levelIndex;
	}
}
