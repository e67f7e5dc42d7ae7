/*
 * Defines two read-only value types that report field evaluation. One pairs a status with an error
 * code and message; the other carries how many fields were found and how many were evaluated.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public struct FieldEvaluationStatusResult
  {
    private FieldEvaluationStatus status;
    private int errorCode;
    private string errorMessage;

    /// <summary>
    /// Stores the three values as given. The message may be null, and a default instance also has a
    /// null message and a zero code.
    /// </summary>
    public FieldEvaluationStatusResult(
      FieldEvaluationStatus s,
      int e,
      string m
      )
    {
      status = s;
      errorCode = e;
      errorMessage = m;
    }

    public FieldEvaluationStatus Status
    {
      get
      {
        return status;
      }
    }

    public int ErrorCode
    {
      get 
      {
        return errorCode;
      }
    }

    public string ErrorMessage
    {
      get
      {
        return errorMessage;
      }
    }
  }

  public struct FieldEvaluationResult
  {
    /// <summary>
    /// These are internal, so only this assembly sets the counts. A default instance reports zero
    /// found and zero evaluated.
    /// </summary>
    internal int m_numFound;
    internal int m_numEvaluated;

    public int Found
    {
      get 
      {
        return m_numFound; 
      }
    }

    public int Evaluated
    {
      get 
      {
        return m_numEvaluated;
      }
    }
  }
}
