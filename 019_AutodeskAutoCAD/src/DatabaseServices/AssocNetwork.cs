/*
 * Lets managed code add action ids to a native associative network, remove all its actions, and
 * tell it that an owned action's status changed. Each method unwraps its arguments to native
 * pointers and calls NetworkAccessShims. It passes any nonzero result code to
 * Interop.ThrowExceptionForErrorStatus and then keeps the wrapper alive.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbAssocNetwork")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocNetwork>))]
    public class AssocNetwork : AssocAction
    {
        internal unsafe AcDbAssocNetwork* GetImpObj()
        {
            return (AcDbAssocNetwork*)((RXObject)this).GetImpObj();
        }

        protected internal AssocNetwork(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// A null collection, or one with no native array, is rejected with ArgumentNullException.
        /// An empty collection is passed on as it is.
        /// </summary>
        public unsafe void AddActions(ObjectIdCollection actionIds, [MarshalAs(UnmanagedType.U1)] bool alsoSetAsDatabaseOwner)
        {
            int num;
            AcDbAssocNetwork* impObj = GetImpObj();
            if ((object)actionIds == null || actionIds.GetImpObj() == null)
            {
                throw new ArgumentNullException();
            }

            AcDbObjectIdArray* impObj2 = actionIds.GetImpObj();
            num = (int)NetworkAccessShims.AddActions(impObj, impObj2, alsoSetAsDatabaseOwner);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// alsoEraseThem is passed unchanged, and the method adds no check of its own beyond the
        /// result code.
        /// </summary>
        public unsafe void RemoveAllActions([MarshalAs(UnmanagedType.U1)] bool alsoEraseThem)
        {
            int num = (int)NetworkAccessShims.RemoveAllActions(GetImpObj(), alsoEraseThem);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// A null ownedAction is forwarded as a null pointer. previousStatus is cast by number to
        /// the native status type.
        /// </summary>
        public unsafe void OwnedActionStatusChanged(AssocAction ownedAction, AssocStatus previousStatus)
        {
            AcDbAssocNetwork* impObj = GetImpObj();
            AcDbAssocAction* ownedAction2;
            if ((object)ownedAction != null)
            {
                ownedAction2 = ownedAction.GetImpObj();
            }
            else
            {
                ownedAction2 = null;
            }

            int num = (int)NetworkAccessShims.OwnedActionStatusChanged(impObj, ownedAction2, (AcDbAssocStatus)previousStatus);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }
}
