/*
 * Turns AutoCAD status codes and reserved-value enums into text: error text comes from native
 * code, and reserved names come from a fixed table.
 */
using Acad = Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
	public class Utilities
	{
		/// <summary>
		/// The native call returns a null-terminated character pointer, which new string copies
		/// into a managed string.
		/// </summary>
		public static unsafe string GetErrorStatus(ErrorStatus eStatus) { return new string(NativeMethods.acadErrorStatusText((Acad.ErrorStatus)eStatus)); }

		/// <summary>
		/// The name of a reserved value: its language-independent form, or the one shown to the
		/// user (localized; the same text here, where no other language is loaded).
		/// </summary>
		public static string GetReservedString(Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType reservedType, bool localized)
		{
			// For example, VSXRay gives X-Ray whether localized is true or false.
			switch (reservedType)
			{
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.ByLayer: return "ByLayer";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VS2DWireframe: return "2dWireframe";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VS3DHidden: return "Hidden";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VS3DWireframe: return "Wireframe";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSConceptual: return "Conceptual";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSRealistic: return "Realistic";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSShadesOfGray: return "Shades of Gray";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSSketchy: return "Sketchy";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSXRay: return "X-Ray";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSShadedWithEdges: return "Shaded with edges";
				case Autodesk.AutoCAD.DatabaseServices.ReservedStringEnumType.VSShaded: return "Shaded";
				// Any enum value outside these eleven cases throws an AutoCAD Exception carrying
				// InvalidInput rather than returning null.
				default: throw new Exception(ErrorStatus.InvalidInput);
			}
		}
	}
}
