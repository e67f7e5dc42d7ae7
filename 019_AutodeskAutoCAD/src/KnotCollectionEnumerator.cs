/*
 * Enumerates a KnotCollection by index for non-generic iteration, starting at -1, before the first
 * element. Reset returns it to that position, and Current reads the element through the IList
 * indexer.
 */
using System;
using System.Collections;

internal class KnotCollectionEnumerator : IEnumerator
{
    private Autodesk.AutoCAD.Geometry.KnotCollection m_col;
    private int m_i;

    protected internal KnotCollectionEnumerator(Autodesk.AutoCAD.Geometry.KnotCollection collection)
    {
        this.m_col = collection;
        this.m_i = -1;
    }

    public virtual bool MoveNext()
    {
        this.m_i++;
        bool hasNext = this.m_i < this.m_col.Count;
        // Keeps this enumerator reachable until the Count comparison has finished.
        GC.KeepAlive(this);
        return hasNext;
    }

    public virtual object Current
    {
        get
        {
            return ((IList)m_col)[m_i];
        }
    }

    public virtual void Reset()
    {
        this.m_i = -1;
    }
}
