/*
 * Exposes a native associative dependency to managed code: its status, read/write and state flags,
 * evaluation order, the object it depends on, and comparison with other dependencies. Each member
 * gets the native pointer through GetImpObj, calls one DependencyAccessShims function, then calls
 * GC.KeepAlive(this) so the wrapper cannot be collected while the raw pointer is in use. Calls
 * that return a result code pass any nonzero code to Interop.ThrowExceptionForErrorStatus. The
 * flag and Order setters, SetDependentOnObject and Evaluate have no such check. Wrapper arguments
 * are unwrapped to native pointers, and each method handles null in its own way.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Autodesk.AutoCAD.DatabaseServices
{
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocDependency>))]
    [Wrapper("AcDbAssocDependency")]
    public class AssocDependency : DBObject
    {
        /// <summary>
        /// Casts the base RXObject pointer to the native dependency type. AssocGeomDependency
        /// declares its own GetImpObj, which casts the same pointer to its own type.
        /// </summary>
        internal unsafe AcDbAssocDependency* GetImpObj()
        {
            return (AcDbAssocDependency*)((RXObject)this).GetImpObj();
        }

        /// <summary>
        /// Passes the native pointer and autoDelete flag unchanged to DBObject. The class declares
        /// no fields, so all of its state lives on the native side.
        /// </summary>
        protected internal AssocDependency(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The setter always asks the native side to notify the owning network; use SetStatus to
        /// choose. Both directions convert between AssocStatus and the native status by numeric
        /// cast.
        /// </summary>
        public unsafe AssocStatus Status
        {
            get
            {
                AcDbAssocStatus aStatus = DependencyAccessShims.GetStatus(GetImpObj());
                GC.KeepAlive(this);
                return (AssocStatus)aStatus;
            }
            set
            {
                int num = (int)DependencyAccessShims.SetStatus(GetImpObj(), (AcDbAssocStatus)value, true);
                if (num != 0)
                {
                    Interop.ThrowExceptionForErrorStatus(num);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This makes the same native call as the Status setter but lets the caller choose the
        /// notification flag. A nonzero result code becomes an exception after the call.
        /// </summary>
        public unsafe void SetStatus(AssocStatus newStatus, [MarshalAs(UnmanagedType.U1)] bool notifyOwningNetwork)
        {
            int num = (int)DependencyAccessShims.SetStatus(GetImpObj(), (AcDbAssocStatus)newStatus, notifyOwningNetwork);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The bool getters in this class turn the native answer into 0 or 1 and compare that byte
        /// with 0, so the result is a plain true or false. The MarshalAs U1 attributes marshal
        /// these bools as a single byte.
        /// </summary>
        public unsafe bool IsReadDependency
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsReadDependency(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                DependencyAccessShims.SetIsReadDependency(GetImpObj(), (byte)(value ? 1 : 0) != 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsWriteDependency
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsWriteDependency(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                DependencyAccessShims.SetIsWriteDependency(GetImpObj(), (byte)(value ? 1 : 0) != 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsObjectStateDependent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsObjectStateDependent(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                DependencyAccessShims.SetIsObjectStateDependent(GetImpObj(), (byte)(value ? 1 : 0) != 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Get and set go straight to the native order value with no range check and no result
        /// code, so any int is passed through.
        /// </summary>
        public unsafe int Order
        {
            get
            {
                int result = DependencyAccessShims.GetOrder(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                DependencyAccessShims.SetOrder(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This flag is read-only; no setter is exposed for it.
        /// </summary>
        public unsafe bool IsDependentOnCompoundObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsDependentOnCompoundObject(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
        }

        /// <summary>
        /// A null compoundId, or one whose native pointer is null, is rejected with
        /// ArgumentNullException before the native side is touched.
        /// </summary>
        public unsafe void AttachToObject(CompoundObjectId compoundId)
        {
            int num;
            AcDbAssocDependency* impObj = GetImpObj();
            if ((object)compoundId == null || compoundId.GetImpObj() == null)
            {
                throw new ArgumentNullException();
            }

            AcDbCompoundObjectId* impObj2 = compoundId.GetImpObj();
            num = (int)DependencyAccessShims.AttachToObject(impObj, impObj2);
            // Keeps compoundId reachable until the shim has finished with its raw pointer, and
            // before any exception from a failing result code is raised.
            GC.KeepAlive(compoundId);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The native result is returned as an ErrorStatus value rather than thrown, so callers
        /// must inspect it themselves.
        /// </summary>
        public unsafe ErrorStatus DependentOnObjectStatus
        {
            get
            {
                ErrorStatus result = (ErrorStatus)DependencyAccessShims.DependentOnObjectStatus(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void DetachFromObject()
        {
            int num = (int)DependencyAccessShims.DetachFromObject(GetImpObj());
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The only argument passed is this dependency's pointer. A nonzero result code from the
        /// native update becomes an exception.
        /// </summary>
        public unsafe void UpdateDependentOnObject()
        {
            int num = (int)DependencyAccessShims.UpdateDependentOnObject(GetImpObj());
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// This applies the same null checks as AttachToObject, but the shim's return is not
        /// examined, so no status-based exception follows here.
        /// </summary>
        public unsafe void SetDependentOnObject(CompoundObjectId compoundId)
        {
            AcDbAssocDependency* impObj = GetImpObj();
            if ((object)compoundId == null || compoundId.GetImpObj() == null)
            {
                throw new ArgumentNullException();
            }

            AcDbCompoundObjectId* impObj2 = compoundId.GetImpObj();
            DependencyAccessShims.SetDependentOnObject(impObj, impObj2);
            GC.KeepAlive(compoundId);
            GC.KeepAlive(this);
        }

        public unsafe bool IsDelegatingToOwningAction
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsDelegatingToOwningAction(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                DependencyAccessShims.SetIsDelegatingToOwningAction(GetImpObj(), (byte)(value ? 1 : 0) != 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reports whether the native dependency holds a cached value. It is read-only, with no way
        /// here to set or clear it.
        /// </summary>
        public unsafe bool HasCachedValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.HasCachedValue(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
        }

        /// <summary>
        /// This is read-only. The native side decides what counts as a relevant change, and this
        /// wrapper only returns its answer.
        /// </summary>
        public unsafe bool IsRelevantChange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsRelevantChange(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
        }

        /// <summary>
        /// A null otherDependency is forwarded as a null native pointer rather than rejected. The
        /// native answer is turned into a plain true or false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDependentOnTheSameThingAs(AssocDependency otherDependency)
        {
            AcDbAssocDependency* impObj = GetImpObj();
            AcDbAssocDependency* aOther;
            if ((object)otherDependency != null)
            {
                aOther = otherDependency.GetImpObj();
            }
            else
            {
                aOther = null;
            }

            int num;
            if (DependencyAccessShims.IsDependentOnTheSameThingAs(impObj, aOther))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }

            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        public unsafe bool IsDependentOnObjectReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsDependentOnObjectReadOnly(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
        }

        /// <summary>
        /// Compares through the native IsEqualTo rather than by managed reference, so two distinct
        /// wrappers can compare true. A null argument is forwarded as a null pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEqualTo(AssocDependency otherDependency)
        {
            AcDbAssocDependency* impObj = GetImpObj();
            AcDbAssocDependency* aOther;
            if ((object)otherDependency != null)
            {
                aOther = otherDependency.GetImpObj();
            }
            else
            {
                aOther = null;
            }

            int num;
            if (DependencyAccessShims.IsEqualTo(impObj, aOther))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }

            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        /// <summary>
        /// This is a read-only query of the native state; nothing here starts or waits for an
        /// evaluation.
        /// </summary>
        public unsafe bool IsActionEvaluationInProgress
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                if (DependencyAccessShims.IsActionEvaluationInProgress(GetImpObj()))
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }

                GC.KeepAlive(this);
                return (byte)num != 0;
            }
        }

        /// <summary>
        /// The shim returns nothing that is examined, so unlike DetachFromObject no status check
        /// follows.
        /// </summary>
        public unsafe void Evaluate()
        {
            DependencyAccessShims.Evaluate(GetImpObj());
            GC.KeepAlive(this);
        }
    }
}
