/*
 * TypedValue pairs a short type code with a value and cannot be changed once built. ResultBuffer
 * keeps these pairs in a list, in the order they are passed to the constructor or added. It hands
 * them out either as an array copy or through an enumerator over that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A value tagged with the code of its kind.</summary>
    public struct TypedValue
    {
        private readonly short m_typeCode;
        private readonly object m_value;

        public TypedValue(short typeCode, object value)
        {
            m_typeCode = typeCode;
            m_value = value;
        }

        public short TypeCode => m_typeCode;

        public object Value => m_value;

        /// <summary>
        /// Formats the pair as "(code,value)": code 1 with "abc" gives "(1,abc)", and a null value
        /// gives "(1,)".
        /// </summary>
        public override string ToString() => "(" + m_typeCode + "," + m_value + ")";
    }

    /// <summary>An ordered list of typed values.</summary>
    public sealed partial class ResultBuffer : IEnumerable
    {
        private readonly List<TypedValue> m_values = new List<TypedValue>();

        public ResultBuffer(params TypedValue[] values)
        {
            m_values.AddRange(values);
        }

        public void Add(TypedValue value) => m_values.Add(value);

        public TypedValue[] AsArray() => m_values.ToArray();

        public IEnumerator GetEnumerator() => m_values.GetEnumerator();
    }
}
