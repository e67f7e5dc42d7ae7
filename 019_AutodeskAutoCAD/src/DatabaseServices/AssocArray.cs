/*
 * Holds the pair of object ids that links an array entity to its action body. IsAssociativeArray
 * reports true only when GetAssociativeArray returns a non-null AssocArray for the given entity
 * id.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

public sealed partial class AssocArray
{
	private ObjectId mEntityId;

	private ObjectId mActionBodyId;

	public ObjectId EntityId => mEntityId;

	internal ObjectId ActionBodyId => mActionBodyId;

	/// <summary>
	/// The constructor is internal, so only code in this assembly creates instances, and both ids
	/// are stored exactly as passed, with no validation.
	/// </summary>
	internal AssocArray(ObjectId entity, ObjectId actionBody)
	{
		mEntityId = entity;
		mActionBodyId = actionBody;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsAssociativeArray(ObjectId entity)
	{
		return null != GetAssociativeArray(entity);
	}
}
