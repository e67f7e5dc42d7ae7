using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The host's system variables, a native object that the host owns.</summary>
    public sealed class Variables : DisposableWrapper
    {
        internal Variables(IntPtr unmanagedPointer) : base(unmanagedPointer, false)
        {
        }
    }
}
