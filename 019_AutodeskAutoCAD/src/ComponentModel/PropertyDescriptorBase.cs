/*
 * Gives property descriptors a ResetValue override that leaves the component unchanged.
 */
using System.ComponentModel;

namespace Autodesk.AutoCAD.ComponentModel;

public abstract partial class PropertyDescriptorBase<TComponent, TPropertyValue> : PropertyDescriptor
{
	public override void ResetValue(object component)
	{
	}
}
