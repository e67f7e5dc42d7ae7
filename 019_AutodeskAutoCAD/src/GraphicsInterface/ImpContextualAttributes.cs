using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Not sealed, unlike the other Imp traits classes.
    /// </summary>
    internal class ImpContextualAttributes : ContextualAttributes
    {
        public ImpContextualAttributes(IntPtr unmanagedPointer, bool autoDelete) { }
    }
}
