#pragma warning disable 1591

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices {
  ///<summary>
  /// Abstraction of the DWG filing operations.
  ///</summary>
  [Wrapper("AcDbDwgFiler")]
  public abstract class DwgFiler : RXObject {
    /// <summary>
    /// The base pointer is reinterpreted without a type check; it is valid only while this wrapper
    /// wraps a native filer.
    /// </summary>
    internal unsafe AcDbDwgFiler* GetImpObj() {
      return (AcDbDwgFiler*)base.GetImpObj();
    }
    /// <summary>
    /// Private protected keeps subclasses inside this assembly, so every filer wraps a native
    /// pointer supplied here.
    /// </summary>
    private protected DwgFiler(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    ///<summary>
    /// Sets and Gets the status (ErrorStatus class) of this DwgFiler object.
    ///</summary>
    public abstract ErrorStatus FilerStatus { get; set; }
    ///<summary>
    /// Gets the FilerType of this DwgFiler object.
    ///</summary>
    public abstract FilerType FilerType { get; }
    ///<summary>
    /// Resets the status of this DwgFiler object.
    ///</summary>
    public abstract void ResetFilerStatus();
    ///<summary>
    /// Reads the hard ownership ObjectId value from this DwgFiler object.
    ///</summary>
    public abstract ObjectId ReadHardOwnershipId();
    ///<summary>
    /// Writes the specified hard ownership ObjectId value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The ObjectId to write.
    ///</param>
    public abstract void WriteHardOwnershipId(ObjectId value);
    ///<summary>
    /// Reads the soft ownership ObjectId value from this DwgFiler object.
    ///</summary>
    public abstract ObjectId ReadSoftOwnershipId();
    ///<summary>
    /// Writes the specified soft ownership ObjectId value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The ObjectId to write.
    ///</param>
    public abstract void WriteSoftOwnershipId(ObjectId value);
    ///<summary>
    /// Reads the hard pointer ObjectId value from this DwgFiler object.
    ///</summary>
    public abstract ObjectId ReadHardPointerId();
    ///<summary>
    /// Writes the specified hard pointer ObjectId value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The ObjectId to write.
    ///</param>
    public abstract void WriteHardPointerId(ObjectId value);
    ///<summary>
    /// Reads the soft pointer ObjectId value from this DwgFiler object.
    ///</summary>
    public abstract ObjectId ReadSoftPointerId();
    ///<summary>
    /// Writes the specified soft pointer ObjectId value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The ObjectId to write.
    ///</param>
    public abstract void WriteSoftPointerId(ObjectId value);
    ///<summary>
    /// Reads a string value from this DwgFiler object.
    ///</summary>
    public abstract string ReadString();
    ///<summary>
    /// Writes the specified string value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The string to write.
    ///</param>
    public abstract void WriteString(string value);
    ///<summary>
    /// Reads a handle value from this DwgFiler object.
    ///</summary>
    public abstract Handle ReadHandle();
    ///<summary>
    /// Writes the specified handle value to this DwgFiler object.
    ///</summary>
    ///<param name="handle">
    /// The Handle to write.
    ///</param>
    public abstract void WriteHandle(Handle handle);
    ///<summary>
    /// Reads an Int64 value from this DwgFiler object.
    ///</summary>
    public abstract long ReadInt64();
    ///<summary>
    /// Writes the specified Int64 value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Int64 to write.
    ///</param>
    public abstract void WriteInt64(long value);
    ///<summary>
    /// Reads an Int32 value from this DwgFiler object.
    ///</summary>
    public abstract int ReadInt32();
    ///<summary>
    /// Writes the specified int value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The int to write.
    ///</param>
    public abstract void WriteInt32(int value);
    ///<summary>
    /// Reads an Int16 value from this DwgFiler object.
    ///</summary>
    public abstract short ReadInt16();
    ///<summary>
    /// Writes the specified Int16 value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Int16 to write.
    ///</param>
    public abstract void WriteInt16(short value);
    ///<summary>
    /// Reads a UInt64 value from this DwgFiler object.
    ///</summary>
    public abstract ulong ReadUInt64();
    ///<summary>
    /// Writes the specified UInt64 value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The UInt64 to write.
    ///</param>
    public abstract void WriteUInt64(ulong value);
    ///<summary>
    /// Reads a UInt32 value from this DwgFiler object.
    ///</summary>
    public abstract uint ReadUInt32();
    ///<summary>
    /// Writes the specified UInt32 value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The UInt32 to write.
    ///</param>
    public abstract void WriteUInt32(uint value);
    ///<summary>
    /// Reads a UInt16 value from this DwgFiler object.
    ///</summary>
    public abstract ushort ReadUInt16();
    ///<summary>
    /// Writes the specified UInt16 value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The UInt16 to write.
    ///</param>
    public abstract void WriteUInt16(ushort value);
    ///<summary>
    /// Reads a Byte value from this DwgFiler object.
    ///</summary>
    public abstract byte ReadByte();
    ///<summary>
    /// Writes the specified Byte value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Byte to write.
    ///</param>
    public abstract void WriteByte(byte value);
    ///<summary>
    /// Reads a bool value from this DwgFiler object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool ReadBoolean();
    ///<summary>
    /// Writes the specified bool value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The bool to write.
    ///</param>
    public abstract void WriteBoolean([MarshalAs(UnmanagedType.U1)] bool value);
    ///<summary>
    /// Reads a double value from this DwgFiler object.
    ///</summary>
    public abstract double ReadDouble();
    ///<summary>
    /// Writes the specified double value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The double to write.
    ///</param>
    public abstract void WriteDouble(double value);
    ///<summary>
    /// Reads a Point2d value from this DwgFiler object.
    ///</summary>
    public abstract Point2d ReadPoint2d();
    ///<summary>
    /// Writes the specified Point2d value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Point2d to write.
    ///</param>
    public abstract void WritePoint2d(Point2d value);
    ///<summary>
    /// Reads a Point3d value from this DwgFiler object.
    ///</summary>
    public abstract Point3d ReadPoint3d();
    ///<summary>
    /// Writes the specified Point3d value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Point3d to write.
    ///</param>
    public abstract void WritePoint3d(Point3d value);
    ///<summary>
    /// Reads a Vector2d value from this DwgFiler object.
    ///</summary>
    public abstract Vector2d ReadVector2d();
    ///<summary>
    /// Writes the specified Vector2d value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Vector2d to write.
    ///</param>
    public abstract void WriteVector2d(Vector2d value);
    ///<summary>
    /// Reads a Vector3d value from this DwgFiler object.
    ///</summary>
    public abstract Vector3d ReadVector3d();
    ///<summary>
    /// Writes the specified Vector3d value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Vector3d to write.
    ///</param>
    public abstract void WriteVector3d(Vector3d value);
    ///<summary>
    /// Reads a Scale3d value from this DwgFiler object.
    ///</summary>
    public abstract Scale3d ReadScale3d();
    ///<summary>
    /// Writes the specified Scale3d value to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The Scale3d to write.
    ///</param>
    public abstract void WriteScale3d(Scale3d value);
    ///<summary>
    /// Reads a fixed number of bytes from this DwgFiler object.
    ///</summary>
    public abstract void ReadBytes(byte[] value);
    ///<summary>
    /// Writes the specified bytes to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The bytes to write.
    ///</param>
    public abstract void WriteBytes(byte[] value);
    ///<summary>
    /// Reads a chunk of bytes from this DwgFiler object that was previously written by
    /// the DwgFiler.WriteBinaryChunk method.
    ///</summary>
    public abstract byte[] ReadBinaryChunk();
    ///<summary>
    /// Writes a chunk of bytes to this DwgFiler object. The ReadBinaryChunk method will be
    /// able to subsequently read this chunk automatically decoding the length.
    ///</summary>
    ///<param name="chunk">
    /// Byte array to write.
    ///</param>
    public abstract void WriteBinaryChunk(byte[] chunk);
    ///<summary>
    /// Reads an IntPtr address from this DwgFiler object.
    ///</summary>
    public abstract System.IntPtr ReadAddress();
    ///<summary>
    /// Writes the specified IntPtr address to this DwgFiler object.
    ///</summary>
    ///<param name="value">
    /// The IntPtr address to write.
    ///</param>
    public abstract void WriteAddress(System.IntPtr value);
    ///<summary>
    /// Moves the 'file pointer' within this DwgFiler object.
    ///</summary>
    ///<param name="offset">
    /// The amount by which to move the 'file pointer'.
    ///</param>
    ///<param name="method">
    /// Integer value specifying the starting point from which
    /// the 'file pointer' move will be made.
    /// The possible values are: 0 beginning, 1 current and 2 end.
    ///</param>
    public abstract void Seek(long offset, int method);
    ///<summary>
    /// Gets the position of the 'file pointer' within this DwgFiler object.
    ///</summary>
    public abstract long Position { get; }
  }
}
namespace Autodesk.AutoCAD.DatabaseServices {
  ///<summary>
  /// ImpDwgFiler
  ///</summary>
  internal partial class ImpDwgFiler : DwgFiler {
    /// <summary>
    /// The concrete filer used when a native filer pointer has to be exposed to managed code; it
    /// adds nothing to the base.
    /// </summary>
    public ImpDwgFiler(System.IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete) {
    }
  }
}
#pragma warning restore 1591
