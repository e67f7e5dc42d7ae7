/*
 * Wraps a native associative variable so managed code can read its name, expression, description
 * and evaluator id, write its value, and manage global variable callbacks. String getters copy the
 * native text into a new managed string. The Value setter converts a ResultBuffer into a native
 * eval variant before storing it. Static members work on callbacks alone and never touch an
 * instance pointer.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Autodesk.AutoCAD.DatabaseServices
{
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocVariable>))]
    [Wrapper("AcDbAssocVariable")]
    public class AssocVariable : AssocAction
    {
        internal unsafe AcDbAssocVariable* GetImpObj()
        {
            return (AcDbAssocVariable*)((RXObject)this).GetImpObj();
        }

        protected internal AssocVariable(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe string Name
        {
            get
            {
                // new string(char*) copies characters up to the first null character, so after
                // this line the result does not depend on the native buffer.
                string result = new string(AssocVariableNativeMethods.GetCharPointer(AssocVariableNativeMethods.GetName(GetImpObj())));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Expression
        {
            get
            {
                string result = new string(AssocVariableNativeMethods.GetCharPointer(AssocVariableNativeMethods.GetExpression(GetImpObj())));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// This property is write-only. The ResultBuffer is converted by CreateEvalVariant and
        /// stored by SetValue, and a nonzero result code becomes an exception.
        /// </summary>
        public unsafe ResultBuffer Value
        {
            set
            {
                AcDbAssocVariable* impObj = GetImpObj();
                AcDbEvalVariant* value2 = AssocVariableNativeMethods.CreateEvalVariant(value);
                int num = (int)AssocVariableNativeMethods.SetValue(impObj, value2);
                if (num != 0)
                {
                    Interop.ThrowExceptionForErrorStatus(num);
                }

                GC.KeepAlive(this);
            }
        }

        public unsafe string Description
        {
            get
            {
                string result = new string(AssocVariableNativeMethods.GetCharPointer(AssocVariableNativeMethods.GetDescription(GetImpObj())));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string EvaluatorId
        {
            get
            {
                string result = new string(AssocVariableNativeMethods.GetCharPointer(AssocVariableNativeMethods.GetEvaluatorId(GetImpObj())));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// callback.GetImpObj() is called directly, so a null callback throws
        /// NullReferenceException before native code is reached.
        /// </summary>
        public unsafe static void AddGlobalCallback(AssocVariableCallback callback)
        {
            AssocVariableNativeMethods.AddGlobalCallback(callback.GetImpObj());
        }

        public unsafe static void RemoveGlobalCallback(AssocVariableCallback callback)
        {
            AssocVariableNativeMethods.RemoveGlobalCallback(callback.GetImpObj());
        }

        /// <summary>
        /// Each call returns a new ImpAssocVariableCallback around the pointer from the native
        /// side, typed as the AssocVariableCallback base.
        /// </summary>
        public unsafe static AssocVariableCallback globalCallback()
        {
            return new ImpAssocVariableCallback(AssocVariableNativeMethods.GlobalCallback(), false);
        }
    }
}
