using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcdbField.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcdbField")]</code></example>
  [Wrapper("AcdbField")]
  public partial class Field :
    DBObject
  {
    /// <summary>
    /// The base pointer is reinterpreted as a field. It is valid only for that native type.
    /// </summary>
    internal unsafe AcDbField * GetImpObj()
    {
      return (AcDbField *)base.GetImpObj();
    }

    /// <summary>
    /// Sets the field code string of this object from the given field with children.
    /// </summary>
    /// <param name="flag">Mixture of flags.</param>
    /// <param name="fieldCode">An instance of the FieldCodeWithChildren class.</param>
    public void SetFieldCodeWithChildren(FieldCodeFlags flag, FieldCodeWithChildren fieldCode)
    {
      // The holder's code string and child array are passed on directly, not copied.
      SetFieldCodeWithChildren(fieldCode.m_fieldCode, flag, fieldCode.m_children);
      GC.KeepAlive(this);
      return;
    }

    public void SetFieldCodeWithChildren(FieldCodeWithChildren fieldCode)
    {
      // default(FieldCodeFlags) means no flags set.
      SetFieldCodeWithChildren(default(FieldCodeFlags), fieldCode);
    }
    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal Field(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor
    /// <summary>
    /// The state of this object.
    /// </summary>
    public unsafe FieldState State
    {
      get
      {
        // The native state is converted by number, so FieldState must keep the native values.
        AcDbField.State result = Module1.acpx(GetImpObj());
        GC.KeepAlive(this);
        return (FieldState)result;
      }
    }
    /// <summary>
    /// Determines in which situations the field is evaluated.
    /// </summary>
    public unsafe FieldEvaluationOptions EvaluationOption
    {
      get
      {
        AcDbField.EvalOption result = Module1.acpv(GetImpObj());
        GC.KeepAlive(this);
        return (FieldEvaluationOptions)result;
      }
      set
      {
        // A nonzero native status is thrown. The same applies to FilingOption and
        // ConvertToTextField.
        int hr = (int)Module1.acpu(GetImpObj(), (AcDbField.EvalOption)value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Determines whether the field value and the field state should be stored in a file.
    /// </summary>
    public unsafe FieldFilingOptions FilingOption
    {
      get
      {
        AcDbField.FilingOption result = Module1.acpt(GetImpObj());
        GC.KeepAlive(this);
        return (FieldFilingOptions)result;
      }
      set
      {
        int hr = (int)Module1.acps(GetImpObj(), (AcDbField.FilingOption)value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// The ID of the evaluator used to evaluate the fieldcode.
    /// </summary>
    public unsafe string EvaluatorId
    {
      get
      {
        // The native text is copied into a new managed string, so the result is independent of the
        // native buffer.
        string result = new string(Module1.acpr(GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
    }
    /// <summary>
    /// If true, the field is a text field, i.e.\ its data type is VariantGroup.  Otherwise the field is a value field which is readonly.
    /// </summary>
    public unsafe bool IsTextField
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.acpp(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }
    /// <summary>
    /// Convert this AcDbField to a text field.
    /// </summary>
    /// <exception cref="Autodesk.AutoCAD.Runtime.Exception">all status != 0</exception>
    public unsafe void ConvertToTextField()
    {
      int hr = (int)Module1.acpo(GetImpObj());
      if (hr != 0)
      {
        Interop.ThrowExceptionForErrorStatus(hr);
      }
      GC.KeepAlive(this);
      return;
    }
    public string GetFieldCode()
    {
      // Reads with only the FieldCode flag set.
      return GetFieldCode(FieldCodeFlags.FieldCode);
    }

    public void SetFieldCode(string fieldCode)
    {
      // Sets the code with no flags and a null child array.
      SetFieldCodeWithChildren(fieldCode, default(FieldCodeFlags), (Field[])null);
    }

    public FieldCodeWithChildren GetFieldCodeWithChildren()
    {
      return GetFieldCodeWithChildren(default(FieldCodeFlags));
    }
    /// <summary>
    /// Returns the format string for a text field.
    /// </summary>
    public unsafe string Format
    {
      get
      {
        string result = new string(Module1.acpl(GetImpObj()));
        GC.KeepAlive(this);
        return result;
      }
    }
    /// <summary>
    /// Evaluate the field with no field options, in the current database context.
    /// </summary>
    public void Evaluate()
    {
      // No options and a null database. The database becomes a null pointer in the overload below.
      Evaluate(0, (Database)null);
    }
    /// <summary>
    /// Evaluate the field with field options, in the specified database context.
    /// </summary>
    /// <param name="evaluationOptions">Evaluate options bit masks.</param>
    /// <param name="database">The database to be used when creating the evaluation trees.</param>
    public unsafe void Evaluate(int evaluationOptions, Database database)
    {
      AcDbField * c = GetImpObj();
      int hr;
      AcDbDatabase * databasePtr;
      // A null database is passed on as a null pointer. The two trailing native arguments are
      // always null.
      if (database != null)
      {
        databasePtr = database.GetImpObj();
      }
      else
      {
        databasePtr = null;
      }
      hr = (int)Module1.acpj(c, evaluationOptions, databasePtr, null, null);
      if (hr != 0)
      {
        Interop.ThrowExceptionForErrorStatus(hr);
      }
      GC.KeepAlive(this);
      return;
    }
    /// <summary>
    /// Returns the field data type.
    /// </summary>
    public unsafe DataType DataType
    {
      get
      {
        // The native value type is converted by number to DataType.
        AcValue.DataType result = Module1.acpi(GetImpObj());
        GC.KeepAlive(this);
        return (DataType)result;
      }
    }
    /// <summary>
    /// Returns a string representation of the field value.
    /// 
    /// </summary>
    /// <returns>For the DataType interface it returns the nearest bigger data type interface. 
    /// For 'Variant group' the assoc group list is returned.</returns>
    public unsafe string GetStringValue()
    {
      // The native text is copied into a managed string before the wrapper is released for
      // collection.
      string result = new string(Module1.acph(GetImpObj()));
      GC.KeepAlive(this);
      return result;
    }
  }
}
