// Stand-in for the CAD host's native core (README, "Stand-ins"): the graphics interface's native
// objects as property bags (traits, parameters, textures, variants) and the helpers the Imp*
// wrappers use to read and write them; the overrule registry and the overrules' filters; the
// transient manager; the variant and the shadow parameter comparison (AcGi.Interop); the texture
// copies.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace NativeCore
{
    internal static unsafe partial class Gi
    {
        public static NativeState State(void* p) => NativeHeap.State(p);

        public static T Get<T>(IntPtr p, string key, T missing = default(T)) => NativeHeap.State(p).Get(key, missing);

        public static int Set(IntPtr p, string key, object value) => NativeHeap.State(p).Set(key, value);

        /// <summary>The native object of a wrapper; a disposed wrapper has none.</summary>
        private static IntPtr Imp(DisposableWrapper w)
        {
            if (w.IsDisposed)
                throw new ObjectDisposedException(w.GetType().Name);
            return w.UnmanagedObject;
        }

        /// <summary>A native property of the wrapped object; what was set last, else missing.</summary>
        public static T Get<T>(DisposableWrapper w, string key, T missing = default(T)) => Get(Imp(w), key, missing);

        public static void Set(DisposableWrapper w, string key, object value) => Set(Imp(w), key, value);

        public static List<T> List<T>(DisposableWrapper w, string key) => List<T>(Imp(w).ToPointer(), key);

        /// <summary>Sets or clears the bits of a flag word.</summary>
        public static void SetFlags(DisposableWrapper w, string key, int flags, bool set)
        {
            int value = Get<int>(w, key);
            Set(w, key, set ? value | flags : value & ~flags);
        }

        /// <summary>The list kept under the key, made empty on first use.</summary>
        public static List<T> List<T>(void* p, string key)
        {
            NativeState s = NativeHeap.State(p);
            List<T> list = s.Get<List<T>>(key);
            if (list == null)
                s.Set(key, list = new List<T>());
            return list;
        }

        /// <summary>Copies one native object's values into another (native assignment).</summary>
        public static void CopyState(void* to, void* from)
        {
            NativeState target = NativeHeap.State(to);
            target.Props.Clear();
            foreach (var pair in NativeHeap.State(from).Props)
                target.Props[pair.Key] = pair.Value;
        }

        /// <summary>Ties a native object to the managed object that implements it.</summary>
        public static void Bind(IntPtr p, object managed) => NativeHeap.State(p).Set("Managed", new WeakReference(managed));

        /// <summary>The managed object that implements the native object, or null.</summary>
        public static T Bound<T>(void* p) where T : class
        {
            WeakReference w = NativeHeap.State(p).Get<WeakReference>("Managed");
            return w == null ? null : w.Target as T;
        }

        // ---- overrules ----

        private static readonly List<KeyValuePair<string, Overrule>> s_overrules = new List<KeyValuePair<string, Overrule>>();
        public static bool Overruling;

        private static Dictionary<string, Type> s_classes;

        /// <summary>The managed class (abstract ones included) that wraps the native class.</summary>
        private static Type WrapperType(string className)
        {
            if (s_classes == null)
            {
                var map = new Dictionary<string, Type>();
                foreach (Type type in typeof(RXObject).Assembly.GetTypes())
                {
                    var wrapper = (WrapperAttribute)Attribute.GetCustomAttribute(type, typeof(WrapperAttribute), false);
                    if (wrapper != null && wrapper.WrappedClass != null && typeof(RXObject).IsAssignableFrom(type) && !map.ContainsKey(wrapper.WrappedClass))
                        map[wrapper.WrappedClass] = type;
                }
                s_classes = map;
            }
            Type result;
            return className != null && s_classes.TryGetValue(className, out result) ? result : null;
        }

        public static int AddOverrule(string className, Overrule overrule, bool addAtLast)
        {
            var entry = new KeyValuePair<string, Overrule>(className, overrule);
            lock (s_overrules)
            {
                if (s_overrules.Contains(entry))
                    return (int)ErrorStatus.InvalidInput;
                if (addAtLast)
                    s_overrules.Add(entry);
                else
                    s_overrules.Insert(0, entry);
            }
            return 0;
        }

        public static int RemoveOverrule(string className, Overrule overrule)
        {
            lock (s_overrules)
                return s_overrules.Remove(new KeyValuePair<string, Overrule>(className, overrule)) ? 0 : (int)ErrorStatus.InvalidInput;
        }

        /// <summary>
        /// The first overrule of type T registered for the subject's class or one of its base
        /// classes that applies to it; none while overruling is off.
        /// </summary>
        public static T OverruleFor<T>(RXObject subject) where T : Overrule
        {
            if (!Overruling || subject == null)
                return null;
            List<KeyValuePair<string, Overrule>> entries;
            lock (s_overrules)
                entries = new List<KeyValuePair<string, Overrule>>(s_overrules);
            foreach (var entry in entries)
            {
                T overrule = entry.Value as T;
                Type target = WrapperType(entry.Key);
                if (overrule != null && !overrule.IsDisposed && target != null && target.IsInstanceOfType(subject)
                    && overrule.IsApplicable(subject))
                    return overrule;
            }
            return null;
        }
    }
}

internal static unsafe partial class Module1
{
    // ---- transient manager ----

    private static AcGiTransientManager* s_transientManager;

    internal static AcGiTransientManager* acgiGetTransientManager()
    {
        if (s_transientManager == null)
            s_transientManager = (AcGiTransientManager*)NativeHeap.New("AcGiTransientManager").ToPointer();
        return s_transientManager;
    }

    internal static void acgiSetTransientManager(AcGiTransientManager* manager) => s_transientManager = manager;

    // ---- textures: copying one native texture's values into another ----

    internal static void aaah(AcGiMarbleTexture* to, AcGiMarbleTexture* from) => Gi.CopyState(to, from);

    internal static void zzu(AcGiGenericTexture* to, AcGiGenericTexture* from) => Gi.CopyState(to, from);

    // ---- overrules ----

    /// <summary>Sets the overrule's filter: the kind and the ids it accepts.</summary>
    internal static void trp(adk* overrule, OverruleFilter.Type type, ObjectId[] ids)
    {
        NativeState s = Gi.State(overrule);
        s.Set("AcRxOverrule.Filter", type);
        s.Set("AcRxOverrule.Ids", ids == null ? new ObjectId[0] : (ObjectId[])ids.Clone());
    }

    /// <summary>
    /// Whether the overrule's filter accepts the object: no filter accepts everything, an id filter
    /// the objects whose id (the database's "Object.Id") is in its list.
    /// </summary>
    internal static bool OverruleIsApplicable(AcRxObject* overrule, AcRxObject* subject)
    {
        NativeState s = Gi.State(overrule);
        switch (s.Get("AcRxOverrule.Filter", OverruleFilter.Type.None))
        {
            case OverruleFilter.Type.None:
                return true;
            case OverruleFilter.Type.List:
                ObjectId id = new ObjectId(Gi.State(subject).Get<IntPtr>("Object.Id"));
                return !id.IsNull && Array.IndexOf(s.Get<ObjectId[]>("AcRxOverrule.Ids"), id) >= 0;
            default:
                return false;
        }
    }

    internal static int AddOverrule(string className, Overrule overrule, bool addAtLast) => Gi.AddOverrule(className, overrule, addAtLast);

    internal static int RemoveOverrule(string className, Overrule overrule) => Gi.RemoveOverrule(className, overrule);

    internal static bool IsOverruling() => Gi.Overruling;

    internal static void SetOverruling(bool value) => Gi.Overruling = value;
}


internal static unsafe partial class NativeMethods
{
    internal static void AssignImageFileTexture(AcGiImageFileTexture* to, AcGiImageFileTexture* from) => Gi.CopyState(to, from);
}

/// <summary>The native graphics-interface helpers that the variant and shadow wrappers call.</summary>
internal static class AcGi
{
    internal static unsafe class Interop
    {
        private static NativeState S(AcGiVariant* v) => NativeHeap.State(v);

        // A variant holds one value and its type; setting a value of another type replaces both.
        private static void Store(AcGiVariant* v, VariantType type, object value)
        {
            S(v).Set("AcGiVariant.Type", type);
            S(v).Set("AcGiVariant.Value", value);
        }

        private static T Value<T>(AcGiVariant* v) where T : IConvertible
        {
            object value = S(v).Get<object>("AcGiVariant.Value");
            return value is IConvertible ? (T)Convert.ChangeType(value, typeof(T)) : default(T);
        }

        internal static int wvs(AcGiVariant* v) => (int)S(v).Get("AcGiVariant.Type", VariantType.Undefined);

        internal static void wvr(AcGiVariant* v, bool value) => Store(v, VariantType.Boolean, value);

        internal static void wvr(AcGiVariant* v, int value) => Store(v, VariantType.Int, value);

        internal static void wvr(AcGiVariant* v, double value) => Store(v, VariantType.Double, value);

        internal static void wvr(AcGiVariant* v, Color value) => Store(v, VariantType.Color, value);

        internal static bool wvq(AcGiVariant* v) => Value<bool>(v);

        internal static int wto(AcGiVariant* v) => Value<int>(v);

        internal static double wvp(AcGiVariant* v) => Value<double>(v);

        internal static uint wvh(AcGiVariant* v) => unchecked((uint)Value<long>(v));

        internal static sbyte wvg(AcGiVariant* v) => unchecked((sbyte)Value<int>(v));

        internal static byte wvf(AcGiVariant* v) => unchecked((byte)Value<int>(v));

        internal static short wve(AcGiVariant* v) => unchecked((short)Value<int>(v));

        internal static ushort wvd(AcGiVariant* v) => unchecked((ushort)Value<int>(v));

        internal static int wvc(AcGiVariant* v) => Value<int>(v);

        internal static uint wvb(AcGiVariant* v) => unchecked((uint)Value<long>(v));

        internal static float wva(AcGiVariant* v) => (float)Value<double>(v);

        /// <summary>The number of elements of a table variant; a variant of one value has none.</summary>
        internal static int wvk(AcGiVariant* v) => S(v).Get<List<object>>("AcGiVariant.Table")?.Count ?? 0;

        /// <summary>Shadow parameters are equal when they hold the same values.</summary>
        internal static int wuw(AcGiShadowParameters2* a, AcGiShadowParameters2* b)
        {
            var x = NativeHeap.State(a).Props;
            var y = NativeHeap.State(b).Props;
            if (x.Count != y.Count)
                return 0;
            foreach (var pair in x)
            {
                object other;
                if (!y.TryGetValue(pair.Key, out other) || !Equals(pair.Value, other))
                    return 0;
            }
            return 1;
        }
    }
}
