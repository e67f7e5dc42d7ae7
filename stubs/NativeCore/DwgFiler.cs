// Stand-in for the CAD host's native core (README, "Stand-ins"): the native filer behind
// ImpDwgFiler, a stream of the values written to it, read back in the same order.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal partial class ImpDwgFiler
    {
        private NativeState State => NativeHeap.State(UnmanagedObject);

        private List<object> Values => ObjectTable.Values(UnmanagedObject, "Filer.Values");

        private void Put(object value)
        {
            int position = (int)Position;
            if (position < Values.Count)
                Values[position] = value;
            else
                Values.Add(value);
            State.Set("Filer.Position", position + 1);
        }

        // Reading past the end, or a value of another type, sets eInvalidInput and answers the default.
        private T Next<T>()
        {
            int position = (int)Position;
            // Each value keeps its .NET type in this stub, so a read must use the type of the
            // matching write (ReadInt32 after WriteInt16 fails), whereas the host's binary filer
            // reads raw bytes with no such check.
            if (position >= Values.Count || !(Values[position] is T))
            {
                FilerStatus = ErrorStatus.InvalidInput;
                return default(T);
            }
            State.Set("Filer.Position", position + 1);
            return (T)Values[position];
        }

        public override ErrorStatus FilerStatus { get => State.Get("Filer.Status", ErrorStatus.OK); set => State.Set("Filer.Status", value); }
        public override FilerType FilerType => State.Get("Filer.Type", FilerType.FileFiler);
        public override void ResetFilerStatus() => FilerStatus = ErrorStatus.OK;
        public override long Position => State.Get<int>("Filer.Position");

        public override void Seek(long offset, int method)
        {
            long from = method == 0 ? 0 : method == 1 ? Position : Values.Count;
            State.Set("Filer.Position", (int)Math.Max(0, Math.Min(Values.Count, from + offset)));
        }

        public override ObjectId ReadHardOwnershipId() => Next<ObjectId>();
        public override void WriteHardOwnershipId(ObjectId value) => Put(value);
        public override ObjectId ReadSoftOwnershipId() => Next<ObjectId>();
        public override void WriteSoftOwnershipId(ObjectId value) => Put(value);
        public override ObjectId ReadHardPointerId() => Next<ObjectId>();
        public override void WriteHardPointerId(ObjectId value) => Put(value);
        public override ObjectId ReadSoftPointerId() => Next<ObjectId>();
        public override void WriteSoftPointerId(ObjectId value) => Put(value);
        public override string ReadString() => Next<string>();
        public override void WriteString(string value) => Put(value);
        public override Handle ReadHandle() => Next<Handle>();
        public override void WriteHandle(Handle handle) => Put(handle);
        public override long ReadInt64() => Next<long>();
        public override void WriteInt64(long value) => Put(value);
        public override int ReadInt32() => Next<int>();
        public override void WriteInt32(int value) => Put(value);
        public override short ReadInt16() => Next<short>();
        public override void WriteInt16(short value) => Put(value);
        public override ulong ReadUInt64() => Next<ulong>();
        public override void WriteUInt64(ulong value) => Put(value);
        public override uint ReadUInt32() => Next<uint>();
        public override void WriteUInt32(uint value) => Put(value);
        public override ushort ReadUInt16() => Next<ushort>();
        public override void WriteUInt16(ushort value) => Put(value);
        public override byte ReadByte() => Next<byte>();
        public override void WriteByte(byte value) => Put(value);
        public override bool ReadBoolean() => Next<bool>();
        public override double ReadDouble() => Next<double>();
        public override void WriteBoolean(bool value) => Put(value);
        public override void WriteDouble(double value) => Put(value);
        public override Point2d ReadPoint2d() => Next<Point2d>();
        public override void WritePoint2d(Point2d value) => Put(value);
        public override Point3d ReadPoint3d() => Next<Point3d>();
        public override void WritePoint3d(Point3d value) => Put(value);
        public override Vector2d ReadVector2d() => Next<Vector2d>();
        public override void WriteVector2d(Vector2d value) => Put(value);
        public override Vector3d ReadVector3d() => Next<Vector3d>();
        public override void WriteVector3d(Vector3d value) => Put(value);
        public override Scale3d ReadScale3d() => Next<Scale3d>();
        public override void WriteScale3d(Scale3d value) => Put(value);
        /// <summary>
        /// This stub takes one stored array and copies value.Length items from it, so it throws
        /// when fewer bytes were written by that one write, where a byte stream would read across
        /// writes.
        /// </summary>
        public override void ReadBytes(byte[] value) => Array.Copy(Next<byte[]>(), value, value.Length);
        public override void WriteBytes(byte[] value) => Put(value);
        public override byte[] ReadBinaryChunk() => Next<byte[]>();
        public override void WriteBinaryChunk(byte[] chunk) => Put(chunk);
        public override System.IntPtr ReadAddress() => Next<System.IntPtr>();
        public override void WriteAddress(System.IntPtr value) => Put(value);
    }
}
