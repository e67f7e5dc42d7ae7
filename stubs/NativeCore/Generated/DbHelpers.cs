// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points' shared
// helpers. The generated entry points (Db*.cs) read and write a native object's property bag
// through these: a getter and the setter of the same native property share one key; strings and
// values handed out by pointer stay in the object's state; arrays and iterators walk lists stored
// in the bag.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NativeCore
{
    internal static unsafe class Gen
    {
        // A null native object: reads give defaults and writes are dropped.
        private static readonly NativeState s_none = new NativeState { ClassName = "" };
        private static readonly List<Delegate> s_keep = new List<Delegate>();

        internal static readonly char* Empty = (char*)Zeroed(2);
        internal static readonly int* Errno = (int*)Zeroed(4);

        private static void* Zeroed(int size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
                p[i] = 0;
            return p;
        }

        /// <summary>The state of the process-wide native values (functions that take no object).</summary>
        internal static readonly NativeState Globals = new NativeState { ClassName = "Globals" };

        internal static NativeState St(void* p) => p == null ? s_none : NativeHeap.State(p);

        internal static NativeState St(IntPtr p) => St(p.ToPointer());

        /// <summary>The key of an indexed property: "Table.TextHeight[2,3,0]".</summary>
        internal static string K(string key, params object[] index)
        {
            var parts = new string[index.Length];
            for (int i = 0; i < index.Length; i++)
            {
                object x = index[i];
                parts[i] = x is Enum ? System.Convert.ToInt64(x).ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : x is IntPtr p ? p.ToInt64().ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : System.Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture);
            }
            return key + "[" + string.Join(",", parts) + "]";
        }

        internal static T Get<T>(NativeState s, string key)
        {
            object v;
            if (!s.Props.TryGetValue(key, out v) || v == null)
                return default(T);
            if (v is T t)
                return t;
            return Convert<T>(v);
        }

        internal static int Set(NativeState s, string key, object value)
        {
            if (s != s_none)
                s.Props[key] = value;
            return 0;
        }

        /// <summary>A stored value of another type read back as T (an enum as int, int as bool...).</summary>
        private static T Convert<T>(object v)
        {
            Type to = typeof(T);
            try
            {
                if (v is IntPtr ip && to.IsPointer)
                    return default(T);
                if (to == typeof(IntPtr))
                    return (T)(object)new IntPtr(System.Convert.ToInt64(v is Enum ? (object)System.Convert.ToInt64(v) : v));
                object raw = v is Enum ? System.Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType())) : v;
                if (to.IsEnum)
                    return (T)Enum.ToObject(to, System.Convert.ToInt64(raw));
                if (to == typeof(bool))
                    return (T)(object)(System.Convert.ToInt64(raw) != 0);
                if (raw is bool b)
                    raw = b ? 1 : 0;
                if (raw is IConvertible && (to.IsPrimitive || to == typeof(decimal)))
                    return (T)System.Convert.ChangeType(raw, to);
            }
            catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException)
            {
            }
            return default(T);
        }

        /// <summary>A string property as a native string that stays valid while the object keeps the value.</summary>
        internal static char* Str(NativeState s, string key)
        {
            string value = Get<string>(s, key) ?? "";
            string cacheKey = "~str:" + key;
            object cached;
            if (s.Props.TryGetValue(cacheKey, out cached) && cached is KeyValuePair<string, IntPtr> c)
            {
                if (c.Key == value)
                    return (char*)c.Value;
                Marshal.FreeHGlobal(c.Value);
            }
            IntPtr text = Marshal.StringToHGlobalUni(value);
            if (s != s_none)
                s.Props[cacheKey] = new KeyValuePair<string, IntPtr>(value, text);
            return (char*)text;
        }

        private static readonly Dictionary<string, IntPtr> s_constants = new Dictionary<string, IntPtr>();

        /// <summary>A native string constant, allocated once for the life of the process.</summary>
        internal static char* Const(string text)
        {
            lock (s_constants)
            {
                IntPtr p;
                if (!s_constants.TryGetValue(text, out p))
                    s_constants[text] = p = Marshal.StringToHGlobalUni(text);
                return (char*)p;
            }
        }

        internal static string FromStr(char* text) => text == null ? "" : new string(text);

        /// <summary>A value property handed out by pointer: a buffer of the object that holds a copy.</summary>
        internal static void* Buf<T>(NativeState s, string key, T value) where T : struct
        {
            string cacheKey = "~buf:" + key;
            object cached;
            IntPtr buffer;
            if (s.Props.TryGetValue(cacheKey, out cached) && cached is BufferBox box)
                buffer = box.Memory;
            else
            {
                buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
                if (s != s_none)
                    s.Props[cacheKey] = new BufferBox { Memory = buffer };
            }
            Marshal.StructureToPtr(value, buffer, false);
            return buffer.ToPointer();
        }

        private sealed class BufferBox
        {
            public IntPtr Memory;
        }

        /// <summary>A native object passed by value (a colour, a material map): a copy of its state.</summary>
        internal static NativeState Snap(void* p)
        {
            if (p == null)
                return null;
            NativeState from = St(p), copy = new NativeState { ClassName = from.ClassName };
            foreach (var prop in from.Props)
                if (!prop.Key.StartsWith("~", StringComparison.Ordinal))
                    copy.Props[prop.Key] = prop.Value;
            return copy;
        }

        internal static NativeState Snap(IntPtr p) => Snap(p.ToPointer());

        /// <summary>Fills a native object passed to be filled with a copy taken by Snap.</summary>
        internal static void Fill(void* p, object stored)
        {
            var from = stored as NativeState;
            if (p == null || from == null)
                return;
            NativeState to = St(p);
            foreach (var prop in from.Props)
                to.Props[prop.Key] = prop.Value;
        }

        internal static void Fill(IntPtr p, object stored) => Fill(p.ToPointer(), stored);

        internal static void Free(void* p) => NativeHeap.Delete(p);

        internal static IntPtr New(string nativeClass) => NativeHeap.New(nativeClass);

        /// <summary>Two native objects are equal when they are one object or hold the same properties.</summary>
        internal static bool Same(void* a, void* b)
        {
            if (a == b)
                return true;
            if (a == null || b == null)
                return false;
            NativeState x = St(a), y = St(b);
            if (x.ClassName != y.ClassName || x.Props.Count != y.Props.Count)
                return false;
            foreach (var p in x.Props)
            {
                object o;
                if (p.Key.StartsWith("~", StringComparison.Ordinal))
                    continue;
                if (!y.Props.TryGetValue(p.Key, out o) || !Equals(p.Value, o))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The host's load path of a file: the file next to the running program or in the current
        /// folder, else the name unchanged (loading it then fails as the caller expects).
        /// </summary>
        internal static string FindFile(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            foreach (string dir in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
            {
                string path = System.IO.Path.Combine(dir ?? "", name);
                if (System.IO.File.Exists(path))
                    return System.IO.Path.GetFullPath(path);
            }
            return name;
        }

        /// <summary>A list of native pointers kept in a bag (made on first use).</summary>
        internal static List<IntPtr> List(NativeState s, string key)
        {
            var list = s.Get<List<IntPtr>>(key);
            if (list == null)
                s.Set(key, list = new List<IntPtr>());
            return list;
        }

        // ---- arrays: the items of a native array are kept in its bag
        internal static List<IntPtr> Items(void* array) => List(St(array), "Array.Items");

        internal static void SetLength(void* array, int length)
        {
            List<IntPtr> items = Items(array);
            if (length < items.Count)
                items.RemoveRange(length, items.Count - length);
            while (items.Count < length)
                items.Add(IntPtr.Zero);
        }

        /// <summary>Inserts an item after another (at the start when that one is null or absent).</summary>
        internal static void InsertAfter(List<IntPtr> items, IntPtr after, IntPtr item)
        {
            int at = after == IntPtr.Zero ? -1 : items.IndexOf(after);
            items.Insert(at + 1, item);
        }

        // ---- iterators: an iterator block holds "Iterator.Index" and walks "Iterator.Items", a
        // copy of its owner's list taken when it was made; iterators made by the object table
        // (which hold "Iterator.Owner") walk the owner's entities or records.
        internal static IntPtr NewIterator(void* owner, string itemsKey)
        {
            var state = new NativeState();
            state.Set("Iterator.Owner", (IntPtr)owner);
            state.Set("Iterator.Items", new List<IntPtr>(List(St(owner), itemsKey)));
            state.Set("Iterator.Index", 0);
            return NativeHeap.New("AcDbObjectIterator", state);
        }

        private static List<IntPtr> Walked(NativeState s)
        {
            var items = s.Get<List<IntPtr>>("Iterator.Items");
            if (items != null)
                return items;
            IntPtr owner = s.Get<IntPtr>("Iterator.Owner");
            if (owner == IntPtr.Zero)
                return new List<IntPtr>();
            NativeState o = NativeHeap.State(owner);
            return o.Get<List<IntPtr>>("Block.Entities") ?? o.Get<List<IntPtr>>("Table.Records") ?? o.Get<List<IntPtr>>("Object.Items") ?? new List<IntPtr>();
        }

        internal static void Start(void* iterator) => St(iterator).Set("Iterator.Index", 0);

        internal static void Step(void* iterator)
        {
            NativeState s = St(iterator);
            s.Set("Iterator.Index", s.Get<int>("Iterator.Index") + 1);
        }

        internal static bool Done(void* iterator)
        {
            NativeState s = St(iterator);
            return s.Get<int>("Iterator.Index") >= Walked(s).Count;
        }

        /// <summary>
        /// A stored value handed out as a native object (a string or an array object that another
        /// entry point turns into a managed value): a block of the owner, holding the value under
        /// "Value".
        /// </summary>
        internal static void* Box(NativeState s, string key)
        {
            string cacheKey = "~box:" + key;
            IntPtr box = s.Get<IntPtr>(cacheKey);
            if (box == IntPtr.Zero)
            {
                box = NativeHeap.New("Box");
                if (s != s_none)
                    s.Props[cacheKey] = box;
            }
            NativeHeap.State(box).Set("Value", s.Props.TryGetValue(key, out object v) ? v : null);
            return box.ToPointer();
        }

        /// <summary>The item an iterator stands on (null past the end).</summary>
        internal static IntPtr Current(void* iterator)
        {
            NativeState s = St(iterator);
            List<IntPtr> items = Walked(s);
            int index = s.Get<int>("Iterator.Index");
            return index >= 0 && index < items.Count ? items[index] : IntPtr.Zero;
        }

        /// <summary>A process-wide native object (a manager), made on first use.</summary>
        internal static IntPtr Singleton(string nativeClass)
        {
            lock (Globals)
            {
                IntPtr p = Globals.Get<IntPtr>("Singleton." + nativeClass);
                if (p == IntPtr.Zero)
                    Globals.Set("Singleton." + nativeClass, p = NativeHeap.New(nativeClass));
                return p;
            }
        }

        /// <summary>
        /// A native function pointer for a function table: the method re-created as a delegate of
        /// the exact (private nested) delegate type the caller casts to, kept alive for the process.
        /// </summary>
        internal static IntPtr Fp(Type owner, string nestedDelegate, Type holder, string method)
        {
            try
            {
                Type t = owner.GetNestedType(nestedDelegate, BindingFlags.Public | BindingFlags.NonPublic);
                MethodInfo m = holder.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (t == null || m == null)
                    return IntPtr.Zero;
                Delegate d = Delegate.CreateDelegate(t, m);
                lock (s_keep)
                    s_keep.Add(d);
                return Marshal.GetFunctionPointerForDelegate(d);
            }
            catch (ArgumentException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
