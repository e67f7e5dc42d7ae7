/*
 * Declares WorldGeometry, a Geometry subtype that adds an extents setter and an attributes-segment
 * call, and ImpWorldGeometry, which implements every member by forwarding to Gi. Primitive calls
 * pass their operation name and arguments to Gi.Draw, as ImpViewportGeometry does. Nested
 * drawables use Gi.DrawNested, clip and transform calls use dedicated helpers, and 2D push
 * overloads are widened to 3D first. The implementing class has no fields, so it stores nothing
 * between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.ComponentModel.Design;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiWorldGeometry")]
    public abstract class WorldGeometry : Geometry
    { // ref(by value)(impbase) NATIVE

        public abstract void SetExtents(Extents3d extents);

        public abstract void StartAttributesSegment();


        protected WorldGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
        
        internal unsafe AcGiWorldGeometry* GetImpObj()
        {
            return (AcGiWorldGeometry*)base.GetImpObj();
        }
    }

    /// <summary>
    /// Implementation of WorldGeometry.
    /// </summary>
    internal sealed class ImpWorldGeometry : WorldGeometry
    {
        /// <summary>
        /// Built around a native pointer like the other Imp wrappers; every member below forwards
        /// through this instance.
        /// </summary>
        public ImpWorldGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Passes the extents to Gi.Set under AcGiWorldGeometry.Extents; there is no getter, and
        /// nothing here reads the value back.
        /// </summary>
        public override void SetExtents(Extents3d extents)
        {
            Gi.Set(this, "AcGiWorldGeometry.Extents", extents);
        }

        /// <summary>
        /// Uses the Gi.Draw path with a name and no further arguments. The method is void, so the
        /// bool that Gi.Draw returns to the other callers is dropped here.
        /// </summary>
        public override void StartAttributesSegment()
        {
            Gi.Draw(this, "StartAttributesSegment");
        }

        /// <summary>
        /// Uses the same operation names as ImpViewportGeometry, so a primitive reaches Gi.Draw
        /// under one name whichever wrapper drew it.
        /// </summary>
        public override bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint)
        {
            return Gi.Draw(this, "Circle", firstPoint, secondPoint, thirdPoint);
        }

        public override bool Circle(Point3d center, double radius, Vector3d normal)
        {
            return Gi.Draw(this, "Circle", center, radius, normal);
        }

        public override bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType)
        {
            return Gi.Draw(this, "CircularArc", start, point, endingPoint, arcType);
        }

        public override bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, ArcType arcType)
        {
            return Gi.Draw(this, "CircularArc", center, radius, normal, startVector, sweepAngle, arcType);
        }

        public override bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities)
        {
            return Gi.Draw(this, "PolyPolygon", numPolygonPositions, polygonPositions, numPolygonPoints, polygonPoints, outlineColors, outlineTypes, fillColors, fillOpacities);
        }

        /// <summary>
        /// Drawables nested in world geometry go to Gi.DrawNested, not to a named Gi.Draw call.
        /// </summary>
        public override bool Draw(Drawable @value)
        {
            return Gi.DrawNested(this, value);
        }

        public override bool Edge(Curve2dCollection e)
        {
            return Gi.Draw(this, "Edge", e);
        }

        public override bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
        {
            return Gi.Draw(this, "Mesh", rows, columns, points, edgeData, faceData, vertexData, bAutoGenerateNormals);
        }

        public override bool Polygon(Point3dCollection points)
        {
            return Gi.Draw(this, "Polygon", points);
        }

        /// <summary>
        /// The Polyline, Text and Image overload groups each share one name; the argument count and
        /// types tell the forms apart.
        /// </summary>
        public override bool Polyline(Autodesk.AutoCAD.DatabaseServices.Polyline @value, int fromIndex, int segments)
        {
            return Gi.Draw(this, "Polyline", @value, fromIndex, segments);
        }

        public override bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker)
        {
            return Gi.Draw(this, "Polyline", points, normal, subEntityMarker);
        }

        public override bool Polyline(Polyline polylineObj)
        {
            return Gi.Draw(this, "Polyline", polylineObj);
        }

        public override bool PolyPolyline(PolylineCollection polylineCollection)
        {
            return Gi.Draw(this, "PolyPolyline", polylineCollection);
        }

        /// <summary>
        /// PopClipBoundary gives no result, while PushClipBoundary returns whatever
        /// Gi.PushClipBoundary reports.
        /// </summary>
        public override void PopClipBoundary()
        {
            Gi.PopClipBoundary(this);
        }

        public override bool PushClipBoundary(ClipBoundary boundary)
        {
            return Gi.PushClipBoundary(this, boundary);
        }

        public override bool PushModelTransform(Matrix3d matrix)
        {
            return Gi.PushModelTransform(this, matrix);
        }

        /// <summary>
        /// Converts the normal through Gi.PlaneToWorld and reuses the matrix route, so both
        /// PushModelTransform overloads end at the same helper.
        /// </summary>
        public override bool PushModelTransform(Vector3d normal)
        {
            return Gi.PushModelTransform(this, Gi.PlaneToWorld(normal));
        }

        public override bool PopModelTransform()
        {
            return Gi.PopModelTransform(this);
        }

        public override bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
        {
            return Gi.Draw(this, "Shell", points, faces, edgeData, faceData, vertexData, bAutoGenerateNormals);
        }

        public override bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, bool raw, TextStyle textStyle)
        {
            return Gi.Draw(this, "Text", position, normal, direction, message, raw, textStyle);
        }

        public override bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message)
        {
            return Gi.Draw(this, "Text", position, normal, direction, height, width, oblique, message);
        }

        /// <summary>
        /// Widens the offset with Z 0.0, so (1.5, -2) becomes (1.5, -2, 0).
        /// </summary>
        public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset)
        {
            return Gi.PushPositionTransform(this, behavior, new Point3d(offset.X, offset.Y, 0.0));
        }

        public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset)
        {
            return Gi.PushPositionTransform(this, behavior, offset);
        }

        /// <summary>
        /// Widens the extents with Z 1.0, so (4, 4) becomes (4, 4, 1), unlike the 0.0 used for
        /// offsets above.
        /// </summary>
        public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents)
        {
            return Gi.PushScaleTransform(this, behavior, new Point3d(extents.X, extents.Y, 1.0));
        }

        public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents)
        {
            return Gi.PushScaleTransform(this, behavior, extents);
        }

        public override Matrix3d PushOrientationTransform(OrientationBehavior behavior)
        {
            return Gi.PushOrientationTransform(this, behavior);
        }

        public override bool Xline(Point3d point1, Point3d point2)
        {
            return Gi.Draw(this, "Xline", point1, point2);
        }

        public override bool Ray(Point3d point1, Point3d point2)
        {
            return Gi.Draw(this, "Ray", point1, point2);
        }

        public override bool WorldLine(Point3d startPoint, Point3d endPoint)
        {
            return Gi.Draw(this, "WorldLine", startPoint, endPoint);
        }

        public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode)
        {
            return Gi.Draw(this, "Image", imageSource, position, u, v, transparencyMode);
        }

        public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v)
        {
            return Gi.Draw(this, "Image", imageSource, position, u, v);
        }

        /// <summary>
        /// Forwards count, start and step as given, in that order.
        /// </summary>
        public override bool RowOfDots(int count, Point3d start, Vector3d step)
        {
            return Gi.Draw(this, "RowOfDots", count, start, step);
        }

        public override bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, ArcType arcType)
        {
            return Gi.Draw(this, "EllipticalArc", center, normal, majorAxisLength, minorAxisLength, startDegreeInRads, endDegreeInRads, tiltDegreeInRads, arcType);
        }

        public override bool Polypoint(Point3dCollection points, Vector3dCollection normals, IntPtrCollection subentityMarkers)
        {
            return Gi.Draw(this, "Polypoint", points, normals, subentityMarkers);
        }

        public override bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v)
        {
            return Gi.Draw(this, "OwnerDraw", gdiDrawObject, position, u, v);
        }

        public override bool Curve(Curve3d curve3d)
        {
            return Gi.Draw(this, "Curve", curve3d);
        }

        /// <summary>
        /// Fetched again from Gi.ModelToWorld on each read.
        /// </summary>
        public override Matrix3d ModelToWorldTransform
        {
            get { return Gi.ModelToWorld(this); }
        }

        /// <summary>
        /// Computed on every read by inverting a fresh ModelToWorld fetch, so this property is
        /// always derived from ModelToWorldTransform rather than stored apart from it.
        /// </summary>
        public override Matrix3d WorldToModelTransform
        {
            get { return Gi.ModelToWorld(this).Inverse(); }
        }
    }
}
