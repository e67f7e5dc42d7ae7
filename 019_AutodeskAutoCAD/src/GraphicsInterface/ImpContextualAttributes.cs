/*
 * Concrete ContextualAttributes that answers each query with a Gi.Get call keyed by a string built
 * from the enum member name. For example, ContextualColor.GridMajor becomes
 * "AcGiContextualAttributes.Color.GridMajor", because concatenation calls the enum's ToString.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    internal class ImpContextualAttributes : ContextualAttributes
    {
        public ImpContextualAttributes(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override Autodesk.AutoCAD.Colors.Color color(ContextualColor type)
        {
            return Gi.Get<Autodesk.AutoCAD.Colors.Color>(this, "AcGiContextualAttributes.Color." + type);
        }

        public override int flag(ContextualFlag flag)
        {
            return Gi.Get<int>(this, "AcGiContextualAttributes.Flag." + flag);
        }
    }
}
