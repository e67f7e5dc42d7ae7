/*
 * Pairs a data type with a unit type as one value that counts as equal only when both parts match.
 * The operators, Equals and GetHashCode all read the two private fields directly.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;

  [Wrapper("AcDb::AcDataType")]
  public struct DataTypeParameter 
  {

    private DataType m_DataType;
    private UnitType m_UnitType;

    public DataTypeParameter( DataType dataType, UnitType unitType ) 
    {
      m_DataType = dataType;
      m_UnitType = unitType;
    }

    public DataType DataType 
    {
      get { return m_DataType; }
      set { m_DataType = value; }
    }

    public UnitType UnitType 
    {
      get { return m_UnitType; }
      set { m_UnitType = value; }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator==( DataTypeParameter t1, DataTypeParameter t2 ) 
    {
      return (t1.m_UnitType == t2.m_UnitType && t1.m_DataType == t2.m_DataType);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator!=( DataTypeParameter t1, DataTypeParameter t2 ) 
    {
      // Exact negation of ==, so the two operators always agree.
      return (t1.m_UnitType != t2.m_UnitType || t1.m_DataType != t2.m_DataType);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals( object other ) 
    {
      // A null or any other boxed type gives false.
      if (!(other is DataTypeParameter))
      {
        return false;
      }
      else
      {
        return this == (DataTypeParameter)other;
      }
    }

    public override int GetHashCode()
    {
      // Equal values hash alike, since both parts feed the product. Any unit type whose numeric
      // value is 0 hashes to 0 regardless of data type.
      return (int)(UnitType)m_UnitType * ((DataType)(int)m_DataType).GetHashCode();
    }
  }
}
