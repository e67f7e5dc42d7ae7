/*
 * Wraps the native ground plane object and exposes its reflection settings as setters. The public
 * constructor asks NativeMethods.ObjectNew for a new instance by class name and passes true as
 * autoDelete. The protected internal constructor wraps a pointer that already exists.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGroundPlane")]
    public class GroundPlane : DBObject
    {
        public GroundPlane() : base(NativeMethods.ObjectNew("AcDbGroundPlane"), true) { }
        protected internal GroundPlane(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public bool Reflection { set { } }
        public int ReflectionTransparency { set { } }
        public int ReflectionBlur { set { } }
        public int ReflectionFallOff { set { } }
        public Color ReflectionColor { set { } }
        public double ReflectionLocation { set { } }
    }
}
