/*
 * Wraps a native home-view object, exposing its eye point, center, up vector, width, height and
 * perspective setting, plus cloning and equality. Each accessor fetches the native pointer through
 * GetImpObj and forwards to the matching AcDbHomeView call. Eye, Center and Up have no setters and
 * are built into Point3d and Vector3d values from the native results. Equality is decided by the
 * native isEqual, which Equals reaches through the == operator.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Runtime.CompilerServices;

    [Wrapper("AcDbHomeView")]

    public class DbHomeView : DisposableWrapper, ICloneable
    {
        // Constructor

        public DbHomeView(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public unsafe object Clone()
        {
            // The pointer returned by NativeMethods.ObjectCopy is wrapped with autoDelete true,
            // whatever this instance's own setting is.
            object copy = new DbHomeView(NativeMethods.ObjectCopy(GetImpObj()), true);
            GC.KeepAlive(this);
            return copy;
        }

        internal unsafe AcDbHomeView* GetImpObj()
        {
            var ret_val = (AcDbHomeView*)UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return ret_val;
        }

        public unsafe Point3d Eye
        {
            get
            {
                var ret_val = new Point3d(AcDbHomeView.eye(GetImpObj()));
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe Point3d Center
        {
            get
            {
                var ret_val = new Point3d(AcDbHomeView.center(GetImpObj()));
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe Vector3d Up
        {
            get
            {
                var ret_val = new Vector3d(AcDbHomeView.up(GetImpObj()));
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe double Width
        {
            get
            {
                var ret_val = AcDbHomeView.width(GetImpObj());
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                // Width and Height are passed straight to the native setters with no range check
                // in this wrapper.
                AcDbHomeView.setWidth(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe double Height
        {
            get
            {
                var ret_val = AcDbHomeView.height(GetImpObj());
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                AcDbHomeView.setHeight(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Perspective
        {
            get
            {
                var ret_val = AcDbHomeView.perspective(GetImpObj());
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                AcDbHomeView.setPerspective(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Alters the native settings in place; this wrapper keeps no cached values, so later
        /// property reads come from the native object.
        /// </summary>
        public unsafe void ToggleDefaultSettings()
        {
            AcDbHomeView.toggleDefaultSettings(GetImpObj());
            GC.KeepAlive(this);
        }

        public override bool Equals(Object obj)
        {
            // A null or non-DbHomeView argument is unequal; anything else is decided by == below.
            if ((object)(obj as DbHomeView) == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return this == (DbHomeView)obj;

        }

        public static unsafe bool operator ==(DbHomeView lhvw, DbHomeView rhvw)
        {
            // For two non-null operands, the result comes from the native isEqual applied to both
            // operands' native objects.
            if (ReferenceEquals(lhvw, rhvw))
                return true;
            // Reached only when exactly one side is null, since the same reference, including both
            // null, already returned true.
            if ((object)lhvw == null || (object)rhvw == null)
                return false;
            return AcDbHomeView.isEqual(lhvw.GetImpObj(), rhvw.GetImpObj());
        }

        public static bool operator !=(DbHomeView lhvm, DbHomeView rhvw)
        {
            // Negates == so null handling and the native comparison stay in one place.
            return !(lhvm == rhvw);
        }
    }
}
