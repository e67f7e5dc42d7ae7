/*
 * Holds a Matrix2d value given at construction (or the default matrix for the parameterless
 * constructor) and exposes read-only element access and the stored matrix.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  public class Matrix2dBuilder
  {
    Matrix2d m_value;
    public Matrix2dBuilder(Matrix2d value)
    {
      m_value = value;
    }

    public Matrix2dBuilder()
    {
    }

    [IndexerName("ElementAt")]
    public double this[int row, int column]
    {
      get
      {
        // GC.KeepAlive keeps this builder reachable until the element read finishes.
        try
        {
          return m_value[row, column];
        }
        finally{GC.KeepAlive(this);}
      }
    }

    public Matrix2d ToMatrix2d()
    {
      return m_value;
    }
  }
}
