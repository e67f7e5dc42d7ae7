/*
 * Subclasses the standard enum converter, handing the enum type straight to its base.
 */
using System;

namespace Autodesk.AutoCAD.DatabaseServices;

public class EnumConverter : System.ComponentModel.EnumConverter
{
	public EnumConverter(Type type)
		: base(type)
	{
	}
}
