/*
 * Managed wrapper whose accessor reinterprets the base class's unmanaged pointer as the derived
 * native type, and whose constructor passes the pointer and autoDelete flag to DBDictionary and
 * then clears the last error code.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Dictionary container object
    [Wrapper("AcDbDictionaryWithDefault")]
    [DefaultMember("Item")]
    public class DictionaryWithDefaultDictionary : DBDictionary
    {
        internal unsafe AcDbDictionaryWithDefault* GetImpObj()
        {
            return (AcDbDictionaryWithDefault*)base.GetImpObj();
        }

        protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
            base.LastKnownUnmanagedErrorCode = 0;
        }
    }
}
