using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocVariableCallback>))]
    [Wrapper("AcDbAssocVariableCallback")]
    public abstract partial class AssocVariableCallback : IDisposable
    {
        unsafe AcDbAssocVariableCallback* m_pImpObj;
        bool m_bAutoDelete;

        public abstract bool CanBeErased(AssocVariable variable);

        public abstract string ValidateNameAndExpression(
            AssocVariable variable, 
            string nameToValidate, 
            string expressionToValidate);

        /// <summary>
        /// Returns the stored pointer as is, with no null check.
        /// </summary>
        unsafe internal AcDbAssocVariableCallback* GetImpObj()
        {
            return m_pImpObj;
        }

        unsafe protected internal AssocVariableCallback(
            AcDbAssocVariableCallback* unmanagedObjPtr, 
            bool autoDelete)
        {
            m_pImpObj = unmanagedObjPtr;
        }

        ///<summary>Unmanaged Resource Disposal</summary>
        ///<remarks>Free Unmanaged resources if disposing is false. 
        ///Managed references should be removed when Dispose is called to allow for 
        ///garbage collection.  The disposing parameter is true when Dispose is directly
        ///or indirectly called by user code and false when the garbage collector invokes
        ///the finalizer.</remarks>
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the unmanaged object; the finalizer path finalizes
            // it instead, since other managed objects may already be collected by then.
            if (disposing)
            {
                ReleaseImpObj();
            }
            else
            {
                FinalizeImpObj();
            }
        }

        /// <summary>
        /// Perform application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running again after the object has been released.
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until the release above has finished, so the finalizer
            // cannot start while it is still running.
            GC.KeepAlive(this);
        }
    }

    #region ImpAssocVariableCallback

    /// <summary>
    /// Sealed concrete subclass so an existing unmanaged callback can be wrapped even though the
    /// public class is abstract.
    /// </summary>
    internal sealed class ImpAssocVariableCallback : AssocVariableCallback
    {
        unsafe public ImpAssocVariableCallback (
            AcDbAssocVariableCallback *unmanagedObjPtr, 
            bool autoDelete) 
            : base (unmanagedObjPtr, autoDelete) 
        { 
        }

        public override unsafe bool CanBeErased(AssocVariable variable)
        {
            return NativeMethods.VariableCallbackCanBeErased(GetImpObj(), variable.GetImpObj());
        }

        public override unsafe string ValidateNameAndExpression(AssocVariable variable, string nameToValidate, string expressionToValidate)
        {
            return NativeMethods.VariableCallbackValidate(GetImpObj(), variable.GetImpObj(), nameToValidate, expressionToValidate);
        }
    }
    #endregion
}
