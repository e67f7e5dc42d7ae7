/*
 * Defines small holders for drawing geometry and hatch data: a four-corner rectangle, a polyline
 * vertex with a bulge, a hatch pattern line, a hatch boundary loop and a gradient color stop. Most
 * store their constructor arguments and expose them read-only, while BulgeVertex lets both of its
 * values be changed. HatchLoop reads its loop-type flags to decide whether it keeps a bulge-vertex
 * polyline or a 2D curve collection, and creates only one of the two.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// The corners are stored exactly as given, with no check that they form a rectangle.
  /// </summary>
  public struct Rectangle3d
  {
    internal Point3d m_ul;

    internal Point3d m_ur;

    internal Point3d m_ll;

    internal Point3d m_lr;

    public Rectangle3d(Point3d upperLeft, Point3d upperRight, Point3d lowerLeft, Point3d lowerRight)
    {
      m_ul = upperLeft;
      m_ur = upperRight;
      m_ll = lowerLeft;
      m_lr = lowerRight;
    }

    public Point3d UpperLeft => m_ul;

    public Point3d UpperRight => m_ur;

    public Point3d LowerLeft => m_ll;

    public Point3d LowerRight => m_lr;

    public override string ToString()
    {
      return ToString(null);
    }

    /// <summary>
    /// The four corners are joined in the order upper-left, upper-right, lower-left, lower-right
    /// with no separator, and the provider is passed to each point's own formatting.
    /// </summary>
    public string ToString(IFormatProvider? provider)
    {
      return m_ul.ToString(null, provider) + m_ur.ToString(null, provider) + m_ll.ToString(null, provider) + m_lr.ToString(null, provider);
    }
  }

  public sealed class BulgeVertex
  {
    private Point2d m_vertex;

    private double m_bulge;

    public BulgeVertex(Point2d point, double bulge)
    {
      m_vertex = point;
      m_bulge = bulge;
    }

    public Point2d Vertex
    {
      get
      {
        return m_vertex;
      }
      set
      {
        m_vertex = value;
      }
    }

    /// <summary>
    /// The bulge is marked unitless because it is a ratio describing the arc to the next vertex,
    /// not a length.
    /// </summary>
    [UnitType(UnitType.Unitless)]
    public double Bulge
    {
      get
      {
        return m_bulge;
      }
      set
      {
        m_bulge = value;
      }
    }
  }

  public struct PatternDefinition
  {
    internal double angle;

    internal double baseX;

    internal double baseY;

    internal double offsetX;

    internal double offsetY;

    internal DoubleCollection dashes;

    /// <summary>
    /// The base point and offset vector are split into separate X and Y fields.
    /// </summary>
    public PatternDefinition(double patternAngle, Point2d basePoint, Point2d offsetVector, DoubleCollection dashOffsets)
    {
      angle = patternAngle;
      baseX = basePoint.X;
      baseY = basePoint.Y;
      offsetX = offsetVector.X;
      offsetY = offsetVector.Y;
      dashes = dashOffsets;
    }

    [UnitType(UnitType.Angle)]
    public double Angle => angle;

    [UnitType(UnitType.Distance)]
    public double BaseX => baseX;

    [UnitType(UnitType.Distance)]
    public double BaseY => baseY;

    [UnitType(UnitType.Distance)]
    public double OffsetX => offsetX;

    [UnitType(UnitType.Distance)]
    public double OffsetY => offsetY;

    public DoubleCollection GetDashes()
    {
      return dashes;
    }
  }

  public sealed class HatchLoop
  {
    private Curve2dCollection? m_curves;

    private BulgeVertexCollection? m_polyline;

    private HatchLoopTypes m_loopType;

    /// <summary>
    /// Maps the kind of a native 2D curve to the matching hatch edge kind and throws
    /// ArgumentOutOfRangeException for any other curve kind.
    /// </summary>
    private unsafe AcDbHatch.HatchEdgeType MapCurveTypeToEdgeType(AcGeCurve2d* curve)
    {
      return ((AcGeEntity2d*)curve)->type() switch
      {
        AcGe.EntityId.kNurbCurve2d => AcDbHatch.HatchEdgeType.Spline,
        AcGe.EntityId.kCircArc2d => AcDbHatch.HatchEdgeType.CircularArc,
        AcGe.EntityId.kLineSeg2d => AcDbHatch.HatchEdgeType.Line,
        AcGe.EntityId.kEllipArc2d => AcDbHatch.HatchEdgeType.EllipticArc,
        _ => throw new ArgumentOutOfRangeException(),
      };
    }

    public HatchLoop(HatchLoopTypes loopType)
    {
      m_loopType = loopType;
      // Bit 1 of the flags selects the storage: a value of 2 gives (2 >> 1) % 2 = 1, a polyline,
      // while 1 gives 0, a curve collection.
      if (((uint)m_loopType >> 1) % 2 == 1)
      {
        m_polyline = new BulgeVertexCollection();
      }
      else
      {
        m_curves = new Curve2dCollection();
      }
    }

    /// <summary>
    /// Builds a polyline loop from native vertex and bulge arrays and leaves the curve collection
    /// null.
    /// </summary>
    internal unsafe HatchLoop(int loopType, AcGePoint2d* verts, double* bulges)
    {
      m_polyline = new BulgeVertexCollection((NativePoint2dArray*)verts, (NativeDoubleArray*)bulges);
      m_loopType = (HatchLoopTypes)loopType;
    }

    /// <summary>
    /// Uses the same bit-1 test as the public constructor, so exactly one of Polyline and Curves is
    /// expected to be non-null.
    /// </summary>
    public bool IsPolyline => ((uint)m_loopType >> 1) % 2 == 1;

    public HatchLoopTypes LoopType => m_loopType;

    public BulgeVertexCollection? Polyline => m_polyline;

    public Curve2dCollection? Curves => m_curves;
  }

  public struct GradientColor
  {
    internal Color m_color;

    internal float m_value;

    public GradientColor(Color color, float value)
    {
      m_color = color;
      m_value = value;
    }

    public Color get_Color()
    {
      return m_color;
    }

    public float get_Value()
    {
      return m_value;
    }
  }
}
