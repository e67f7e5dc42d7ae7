/*
 * Walks an MlineStyleElementCollection forward by index, reading each element through the
 * collection's indexer and stopping at its Count.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices;

public sealed class MlineStyleElementCollectionEnumerator : IEnumerator
{
    private MlineStyleElementCollection m_col;

    private int m_i;

    object IEnumerator.Current => Current;

    public MlineStyleElement Current
    {
        get
        {
            MlineStyleElement result = m_col[m_i];
            GC.KeepAlive(this);
            return result;
        }
    }

    public MlineStyleElementCollectionEnumerator(MlineStyleElementCollection col)
    {
        m_col = col;
        // Starting at -1 puts the first MoveNext on index 0, so Current is only valid after
        // MoveNext.
        m_i = -1;
    }

    public bool MoveNext()
    {
        m_i++;
        // Count is read again on every call; with two elements, calls return true, true, then
        // false.
        bool result = m_i < m_col.Count;
        GC.KeepAlive(this);
        return result;
    }

    public void Reset()
    {
        m_i = -1;
    }
}
