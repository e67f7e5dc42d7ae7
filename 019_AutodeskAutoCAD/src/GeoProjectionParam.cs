/*
 * Sequential-layout struct that pairs a projection parameter name with its numeric value. Its
 * two-argument constructor is internal.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;

[Wrapper("AcDbGeoProjectionParameter")]
[StructLayout (LayoutKind.Sequential)]
public struct GeoProjectionParam
{
    public String Name;
    public double Value;
    internal GeoProjectionParam(String name, double value)
    {
        Name = name;
        Value = value;
    }
}
