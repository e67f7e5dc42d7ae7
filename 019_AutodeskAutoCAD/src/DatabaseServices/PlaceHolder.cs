/*
 * Sealed DBObject wrapper whose internal constructor forwards the unmanaged pointer and autoDelete
 * flag.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbPlaceHolder")]
public sealed class PlaceHolder : DBObject
{
    internal PlaceHolder(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
