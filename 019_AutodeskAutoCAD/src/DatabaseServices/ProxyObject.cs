/*
 * DBObject wrapper open to subclasses, adding only a typed view of the base class's native
 * pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbProxyObject")]
public class ProxyObject : DBObject
{
    internal unsafe AcDbProxyObject* GetImpObj()
    {
        // Casts the base pointer to AcDbProxyObject* without any type check.
        return (AcDbProxyObject*)(void*)base.GetImpObj();
    }

    protected internal ProxyObject(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
