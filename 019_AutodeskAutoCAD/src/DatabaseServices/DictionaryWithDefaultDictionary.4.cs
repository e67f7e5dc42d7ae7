using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Internal;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcDbDictionaryWithDefault.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	[Autodesk.AutoCAD.Runtime.Wrapper("AcDbDictionaryWithDefault")]
	public partial class DictionaryWithDefaultDictionary : DBDictionary
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcDbDictionaryWithDefault pointer. The
	/// DefaultMember attribute names Item as the indexer inherited from DBDictionary.
	/// </summary>
	internal unsafe AcDbDictionaryWithDefault* GetImpObj()
	{
	return (AcDbDictionaryWithDefault*)base.GetImpObj();
}

		/// <summary>
		/// Constructs a new DictionaryWithDefaultDictionary instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
