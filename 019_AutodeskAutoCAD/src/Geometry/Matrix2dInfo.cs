/*
 * Holds a scale, an angle, a mirror flag and a reflex vector, exposed read-only because the fields
 * are internal and only code in the same assembly can set them. Equals, == and != and the
 * one-argument IsEqualTo all pass Tolerance.Global to the two-argument IsEqualTo, so equality is
 * approximate, not exact.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry;

public struct Matrix2dInfo
{
    internal double scale;

    internal double angle;

    internal bool isMirror;

    internal Vector2d reflex;

    // Summary:
    //     AutoCAD scale property.
    //
    // Value:
    //     Returns the AutoCAD scale.
    public double Scale => scale;

    // Summary:
    //     AutoCAD angle property.
    //
    // Value:
    //     Returns the AutoCAD angle.
    public double Angle => angle;

    // Summary:
    //     AutoCAD isMirror property.
    //
    // Value:
    //     Returns the AutoCAD isMirror.
    public bool IsMirror
    {
        // Marshals the bool as a single unsigned byte rather than the default four-byte Windows
        // BOOL.
        [return: MarshalAs(UnmanagedType.U1)]
        get => isMirror;
    }

    // Summary:
    //     AutoCAD reflex property.
    //
    // Value:
    //     Returns the AutoCAD reflex.
    public Vector2d Reflex => reflex;

    public string ToString(IFormatProvider provider)
    {
        return string.Format(provider, "(Scale={0},Angle={1},IsMirror={2},Reflex={3})", scale, angle, isMirror, reflex);
    }

    public override string ToString()
    {
        // A null provider makes string.Format use the current culture's formatting.
        return ToString(null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // A null or any other type gives false before the unboxing cast below.
        if (!(obj is Matrix2dInfo))
        {
            return false;
        }

        Matrix2dInfo matrix2dInfo = (Matrix2dInfo)obj;
        return IsEqualTo(matrix2dInfo, Tolerance.Global);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(Matrix2dInfo a)
    {
        return IsEqualTo(a, Tolerance.Global);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(Matrix2dInfo a, Tolerance tolerance)
    {
        // Scale and angle are both checked against EqualVector with a strict less-than, so a
        // difference exactly equal to the tolerance counts as unequal; the mirror flag must match
        // exactly.
        if (isMirror == a.isMirror && Math.Abs(scale - a.scale) < tolerance.EqualVector && Math.Abs(angle - a.angle) < tolerance.EqualVector && reflex.IsEqualTo(a.reflex, tolerance))
        {
            return true;
        }

        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(Matrix2dInfo a, Matrix2dInfo b)
    {
        return !a.IsEqualTo(b, Tolerance.Global);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(Matrix2dInfo a, Matrix2dInfo b)
    {
        return a.IsEqualTo(b, Tolerance.Global);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}
