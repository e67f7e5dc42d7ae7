using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsSystem;
using Autodesk.AutoCAD.Colors;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Class represents the structure created by SetFieldCodeWithChildren and GetFieldCodeWithChildren 
  /// </summary>
  public class FieldCodeWithChildren : IDisposable
  {
    /// <summary>
    /// The field code.
    /// </summary>
    internal string m_fieldCode;
    /// <summary>
    /// The array of children fields.
    /// </summary>
    internal Field[] m_children;
    #region Constructors and Destructor
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="fieldCode">Field code.</param>
    /// <param name="children">Array of child fields.</param>
    internal FieldCodeWithChildren(string fieldCode, Field[] children)
    {
      // The array reference is kept as passed, not copied. Add and Dispose both read its Length,
      // so they need a non-null array.
      m_fieldCode = fieldCode;
      m_children = children;
    }
    #endregion // Constructors and Destructor
    /// <summary>
    /// Field code.
    /// </summary>
    public string FieldCode
    {
      get
      {
        return m_fieldCode;
      }
      set
      {
        m_fieldCode = value;
      }
    }

    /// <summary>
    /// Array of child fields.
    /// </summary>
    public Field[] Children
    {
      get
      {
        // Returns the current array itself. Add replaces the array, so an array fetched earlier
        // does not see later additions.
        return m_children;
      }
    }

    /// <summary>
    /// Add a new child field.
    /// </summary>
    /// <param name="i">Index of the new child field.</param>
    /// <param name="field">The child field to be added.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// If the index is out of the array bounds.
    /// </exception>
    public void Add(int i, Field field)
    {
      if (field == null)
      {
        throw new ArgumentNullException("field");
      }
      // The index may equal Length, which appends. For example, with [a, b, c] and i = 1 the
      // result is [a, field, b, c].
      if (i >= 0 && i <= m_children.Length)
      {
        Field[] tmp = new Field[m_children.Length + 1];
        Array.Copy(m_children, 0, tmp, 0, i);
        tmp[i] = field;
        Array.Copy(m_children, i, tmp, i + 1, m_children.Length - i);
        m_children = tmp;
        GC.KeepAlive(this);
      }
      else
      {
        throw new ArgumentOutOfRangeException("i");
      }
    }
    /// <summary>
    /// This holder disposes every non-null child, so children handed to it are no longer usable
    /// after Dispose.
    /// </summary>
    private void DisposeChildren()
    {
      int i = 0;
      if (i < m_children.Length)
      {
        do
        {
          Field field = m_children[i];
          if (field != null)
          {
            field.Dispose();
          }
          i = i + 1;
        }
        while (i < m_children.Length);
      }
      GC.KeepAlive(this);
      return;
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Children are disposed only on the explicit Dispose path. With disposing false, nothing is
      // released.
      if (disposing)
      {
        DisposeChildren();
      }
      return;
    }
    public void Dispose()
    {
      Dispose(true);
      // Dispose(true) has already run, so finalization is suppressed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
      return;
    }
  }
}
