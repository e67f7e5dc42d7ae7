/*
 * Wraps a native value-provider object so managed code can read named values from a database
 * object. The abstract class declares GetValue and returns the inherited native pointer as the
 * value-provider type. The sealed internal subclass implements GetValue: it passes both native
 * pointers and the value name to a native call, then converts the returned buffer into a managed
 * ResultBuffer.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocValueProviderPE>))]
    [Wrapper("AcDbAssocValueProviderPE")]
    public abstract partial class AssocValueProviderPE : RXObject
    {
        private bool mbImpObjIsRCW;

        public abstract ResultBuffer GetValue(
            DBObject dbObj, 
            string valueName);

        unsafe internal new AcDbAssocValueProviderPE* GetImpObj()
        {
            return (AcDbAssocValueProviderPE*)base.GetImpObj();
        }

        protected internal AssocValueProviderPE(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    #region ImpAssocValueProviderPE

    internal sealed class ImpAssocValueProviderPE : AssocValueProviderPE
    {
        public ImpAssocValueProviderPE(
            IntPtr unmanagedObjPtr, 
            bool autoDelete) 
            : base(unmanagedObjPtr, autoDelete) 
        { 
        }

        public override unsafe ResultBuffer GetValue(DBObject dbObj, string valueName)
        {
            var value = (ResultBuffer)ResultBuffer.ResbufToObject(NativeMethods.ValueProviderGetValue(GetImpObj(), dbObj.GetImpObj(), valueName));
            // Keeps this wrapper reachable until the native call has returned, so the garbage
            // collector cannot collect it while its native pointer is still in use.
            GC.KeepAlive(this);
            return value;
        }
    }
    #endregion
}
