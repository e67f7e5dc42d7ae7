/*
 * Contract for a named parameter with an expression, description, value, value set and data type.
 * It extends IDisposable, so whoever holds an implementation is expected to dispose it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public interface IParameter : IDisposable
    {
        string Name { get; set; }
        string Expression { get; set; }
        string Description { get; set; }
        ResultBuffer Value { get; set; }

        ParameterValueSet ValueSet {get; }

        /// <summary>
        /// MarshalAs U1 marshals the bool as a single byte across native interop.
        /// </summary>
        bool  ReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; }
        DxfCode DataType {get; }

        bool  Angular { [return: MarshalAs(UnmanagedType.U1)] get; }

        DBObject ParameterObject {get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsNameUnique(String name); 



    }
}
