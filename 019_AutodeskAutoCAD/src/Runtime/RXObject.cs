using System;
using System.Collections.Generic;
using System.Reflection;
using NativeCore;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Managed wrapper of a native runtime object. Create picks the managed class whose [Wrapper]
    /// names the native object's class.
    /// </summary>
    public abstract class RXObject : DisposableWrapper
    {
        private static Dictionary<string, Type> s_wrappers;

        protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AcRxObject* GetImpObj()
        {
            void* imp = UnmanagedObject.ToPointer();
            if (imp == null)
                throw new ObjectDisposedException(GetType().Name);
            return (AcRxObject*)imp;
        }

        /// <summary>The runtime class of the native object.</summary>
        public unsafe RXClass GetRXClass()
        {
            return new RXClass(NativeHeap.State(GetImpObj()).ClassName);
        }

        /// <summary>
        /// Wraps a native object in the managed class that wraps its native class; null for a
        /// null pointer. A native class that no managed class wraps raises eNotImplementedYet.
        /// </summary>
        public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                return null;
            // A native object made for a managed one (a drawable, the host's services) gives it back.
            RXObject bound = NativeHeap.State(unmanagedPointer).Get<RXObject>("Managed");
            if (bound != null)
                return bound;
            Type type = RXClass.GetWrapperType(NativeHeap.State(unmanagedPointer).ClassName);
            if (type == null)
                throw new Exception(ErrorStatus.NotImplementedYet);
            return (RXObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { unmanagedPointer, autoDelete }, null);
        }

        internal static Dictionary<string, Type> Wrappers
        {
            get
            {
                if (s_wrappers == null)
                {
                    var map = new Dictionary<string, Type>();
                    foreach (Type type in typeof(RXObject).Assembly.GetTypes())
                    {
                        var wrapper = type.GetCustomAttribute<WrapperAttribute>(false);
                        if (wrapper == null || type.IsAbstract || !typeof(RXObject).IsAssignableFrom(type))
                            continue;
                        // Where a class and a class derived from it name one native class, the
                        // base wraps it.
                        Type known;
                        if (!map.TryGetValue(wrapper.WrappedClass, out known) || known.IsSubclassOf(type))
                            map[wrapper.WrappedClass] = type;
                    }
                    s_wrappers = map;
                }
                return s_wrappers;
            }
        }
    }

    /// <summary>A native runtime class: its name and the managed class that wraps it.</summary>
    public sealed class RXClass
    {
        private readonly string m_name;

        internal RXClass(string name)
        {
            m_name = name;
        }

        public string Name
        {
            get { return m_name; }
        }

        /// <summary>The managed class that wraps this native class, or null.</summary>
        public Type GetRuntimeType()
        {
            return GetWrapperType(m_name);
        }

        internal static Type GetWrapperType(string name)
        {
            Type type;
            return name != null && RXObject.Wrappers.TryGetValue(name, out type) ? type : null;
        }
    }
}
