/*
 * Tags a class with a provider Type, fixed at construction and exposed read-only.
 */
using System;


namespace Autodesk.AutoCAD.ComponentModel;

[AttributeUsage(AttributeTargets.Class)]
public class PropertyProviderAttribute : Attribute
{
	private Type m_type;

	public Type PropertyProviderType
	{
		get
		{
			return m_type;
		}
	}

	public PropertyProviderAttribute(Type type)
	{
		m_type = type;
	}
}
