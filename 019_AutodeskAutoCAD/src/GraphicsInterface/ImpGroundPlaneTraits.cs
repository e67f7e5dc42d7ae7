/*
 * Concrete, sealed GroundPlaneTraits in which every property forwards to the Gi helper. Gets call
 * Gi.Get<T> and sets call Gi.Set, both with the key "AcGiGroundPlaneTraits." followed by the
 * property name. This class caches no values, so each read and write goes through Gi. The getter
 * and setter of one property must use the same key string.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using Autodesk.AutoCAD.Colors;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    internal sealed class ImpGroundPlaneTraits : GroundPlaneTraits
    {
        public ImpGroundPlaneTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override bool Reflection
        {
            // Keys are plain strings and T is chosen per call, so the compiler does not check that
            // a key is spelled right or that the type argument matches what Gi holds for that key.
            get { return Gi.Get<bool>(this, "AcGiGroundPlaneTraits.Reflection"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.Reflection", value); }
        }

        public override int ReflectionTransparency
        {
            get { return Gi.Get<int>(this, "AcGiGroundPlaneTraits.ReflectionTransparency"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.ReflectionTransparency", value); }
        }

        public override int ReflectionBlur
        {
            get { return Gi.Get<int>(this, "AcGiGroundPlaneTraits.ReflectionBlur"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.ReflectionBlur", value); }
        }

        public override int ReflectionFallOff
        {
            get { return Gi.Get<int>(this, "AcGiGroundPlaneTraits.ReflectionFallOff"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.ReflectionFallOff", value); }
        }

        public override Color ReflectionColor
        {
            get { return Gi.Get<Color>(this, "AcGiGroundPlaneTraits.ReflectionColor"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.ReflectionColor", value); }
        }

        /// <summary>
        /// ReflectionLocation is the only setting read as double; the other numeric reflection
        /// settings use int.
        /// </summary>
        public override double ReflectionLocation
        {
            get { return Gi.Get<double>(this, "AcGiGroundPlaneTraits.ReflectionLocation"); }
            set { Gi.Set(this, "AcGiGroundPlaneTraits.ReflectionLocation", value); }
        }
    }
}
