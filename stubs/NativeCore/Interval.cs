// Stand-in for the CAD host's native core (README, "Stand-ins"): the native interval (AcGeInterval)
// as managed math, and the native half of the Interval wrapper (its constructors).
using System;
using NativeCore;

namespace Autodesk.AutoCAD.Geometry
{
    public sealed partial class Interval
    {
        /// <summary>An unbounded interval.</summary>
        public unsafe Interval() : base(NativeHeap.New("AcGeInterval"), true)
        {
            Module1.zjj(GetImpObj());
        }

        /// <summary>The interval [lower, upper]; bounds closer than tolerance count as equal.</summary>
        public unsafe Interval(double lower, double upper, double tolerance) : this()
        {
            Module1.SetInterval(GetImpObj(), lower, upper, tolerance);
        }
    }
}

internal static unsafe partial class Module1
{
    private const double DefaultIntervalTolerance = 1e-12;

    private static NativeState S(AcGeInterval* p) => NativeHeap.State(p);
    private static double Lower(AcGeInterval* p) => S(p).Get<double>("Interval.Lower");
    private static double Upper(AcGeInterval* p) => S(p).Get<double>("Interval.Upper");
    private static double Tol(AcGeInterval* p) => S(p).Get("Interval.Tolerance", DefaultIntervalTolerance);
    private static bool Below(AcGeInterval* p) => S(p).Get<bool>("Interval.BoundedBelow");
    private static bool Above(AcGeInterval* p) => S(p).Get<bool>("Interval.BoundedAbove");

    private static void SetBounds(AcGeInterval* p, bool below, double lower, bool above, double upper)
    {
        NativeState s = S(p);
        s.Set("Interval.BoundedBelow", below);
        s.Set("Interval.Lower", below ? lower : 0.0);
        s.Set("Interval.BoundedAbove", above);
        s.Set("Interval.Upper", above ? upper : 0.0);
    }

    internal static void SetInterval(AcGeInterval* p, double lower, double upper, double tolerance)
    {
        SetBounds(p, true, Math.Min(lower, upper), true, Math.Max(lower, upper));
        S(p).Set("Interval.Tolerance", tolerance);
    }

    // Unbounded: both bounds removed.
    internal static void zjj(AcGeInterval* p) => SetBounds(p, false, 0, false, 0);
    internal static double zji(AcGeInterval* p) => Lower(p);
    internal static double zjh(AcGeInterval* p) => Upper(p);
    // Element: a value inside the interval, the lower bound where there is one.
    internal static double zjg(AcGeInterval* p) => Below(p) ? Lower(p) : Above(p) ? Upper(p) : 0.0;
    internal static double zje(AcGeInterval* p) => Below(p) && Above(p) ? Upper(p) - Lower(p) : double.PositiveInfinity;
    internal static double zjd(AcGeInterval* p) => Tol(p);

    // GetMerge: the smallest interval that holds both.
    internal static void zjc(AcGeInterval* p, AcGeInterval* other, AcGeInterval* result)
    {
        bool below = Below(p) && Below(other), above = Above(p) && Above(other);
        SetBounds(result, below, Math.Min(Lower(p), Lower(other)), above, Math.Max(Upper(p), Upper(other)));
    }

    // Subtract: what is left of p once other is removed, in 0, 1 or 2 pieces.
    internal static int zjb(AcGeInterval* p, AcGeInterval* other, AcGeInterval* first, AcGeInterval* second)
    {
        if (Disjoint(p, other))
        {
            SetBounds(first, Below(p), Lower(p), Above(p), Upper(p));
            return 1;
        }
        int count = 0;
        AcGeInterval* target = first;
        // The piece below other: from p's lower bound up to other's lower bound.
        if (Below(other) && (!Below(p) || Lower(p) < Lower(other) - Tol(p)))
        {
            SetBounds(target, Below(p), Lower(p), true, Lower(other));
            count++;
            target = second;
        }
        // The piece above other: from other's upper bound up to p's upper bound.
        if (Above(other) && (!Above(p) || Upper(p) > Upper(other) + Tol(p)))
        {
            SetBounds(target, true, Upper(other), Above(p), Upper(p));
            count++;
        }
        return count;
    }

    // IntersectWith: false when the intervals don't meet.
    internal static bool zja(AcGeInterval* p, AcGeInterval* other, AcGeInterval* result)
    {
        if (Disjoint(p, other))
            return false;
        bool below = Below(p) || Below(other), above = Above(p) || Above(other);
        double lower = !Below(p) ? Lower(other) : !Below(other) ? Lower(p) : Math.Max(Lower(p), Lower(other));
        double upper = !Above(p) ? Upper(other) : !Above(other) ? Upper(p) : Math.Min(Upper(p), Upper(other));
        SetBounds(result, below, lower, above, upper);
        return true;
    }

    internal static bool ziz(AcGeInterval* p) => Below(p) && Above(p);
    internal static bool ziy(AcGeInterval* p) => Above(p);
    internal static bool zix(AcGeInterval* p) => Below(p);
    internal static bool ziw(AcGeInterval* p) => !Below(p) && !Above(p);
    internal static bool ziv(AcGeInterval* p) => ziz(p) && Upper(p) - Lower(p) <= Tol(p);
    internal static bool ziu(AcGeInterval* p, AcGeInterval* other) => Disjoint(p, other);

    // Disjoint: one lies wholly above the other, beyond the tolerance.
    private static bool Disjoint(AcGeInterval* p, AcGeInterval* other)
    {
        double tol = Tol(p);
        return (Above(p) && Below(other) && Upper(p) < Lower(other) - tol)
            || (Above(other) && Below(p) && Upper(other) < Lower(p) - tol);
    }

    internal static bool zit(AcGeInterval* p, double value)
    {
        double tol = Tol(p);
        return (!Below(p) || value >= Lower(p) - tol) && (!Above(p) || value <= Upper(p) + tol);
    }

    internal static bool zit(AcGeInterval* p, AcGeInterval* other)
    {
        double tol = Tol(p);
        bool lowerIn = !Below(p) || (Below(other) && Lower(other) >= Lower(p) - tol);
        bool upperIn = !Above(p) || (Above(other) && Upper(other) <= Upper(p) + tol);
        return lowerIn && upperIn;
    }

    // Continuous at upper: other starts where p ends.
    internal static bool zis(AcGeInterval* p, AcGeInterval* other) => Above(p) && Below(other) && Math.Abs(Upper(p) - Lower(other)) <= Tol(p);

    // Overlap at upper: other starts inside p and ends above it; the overlap is [other.lower, p.upper].
    internal static bool zir(AcGeInterval* p, AcGeInterval* other, AcGeInterval* overlap)
    {
        if (!Above(p) || !Below(other) || !zit(p, Lower(other)) || (Above(other) && Upper(other) <= Upper(p) + Tol(p)))
            return false;
        SetBounds(overlap, true, Lower(other), true, Upper(p));
        return true;
    }

    internal static bool ziq(AcGeInterval* p, double value) => Above(p) && Math.Abs(Upper(p) - value) <= Tol(p);
    internal static bool ziq(AcGeInterval* p, AcGeInterval* other) => Above(p) && Above(other) && Math.Abs(Upper(p) - Upper(other)) <= Tol(p);
    internal static bool zip(AcGeInterval* p, double value) => Below(p) && Math.Abs(Lower(p) - value) <= Tol(p);
    internal static bool zip(AcGeInterval* p, AcGeInterval* other) => Below(p) && Below(other) && Math.Abs(Lower(p) - Lower(other)) <= Tol(p);

    // Destructor of the native interval: it holds nothing to release.
    internal static void zin(AcGeInterval* p) { }
}
