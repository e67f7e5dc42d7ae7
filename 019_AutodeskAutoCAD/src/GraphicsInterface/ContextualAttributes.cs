/*
 * Abstract RXObject wrapper whose subclasses return a Color for a ContextualColor key and an int
 * for a ContextualFlag key; ImpContextualAttributes provides them.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiContextualAttributes")]
    public abstract class ContextualAttributes : RXObject
    {
        protected ContextualAttributes(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public abstract Color color(ContextualColor type);
        public abstract int flag(ContextualFlag flag);
    }
}
