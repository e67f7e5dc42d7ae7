/*
 * Defines the abstract drawing interface that graphics code calls to emit primitives (circles,
 * arcs, polylines, polygons, meshes, shells, text, images, rays). It also pushes and pops model,
 * position, scale, orientation and clip state. ViewportGeometry adds eye and device-context calls,
 * and ImpViewportGeometry implements them without keeping any state. Most primitives forward to
 * Gi.Draw with the operation name followed by the caller's arguments in order. Nested drawables go
 * to Gi.DrawNested, and transform and clip calls each use their own Gi helper. The file also holds
 * FrontAndBackClipping, a tolerance-compared value of clip flags and distances, and ImpViewport, a
 * constructor-only wrapper.
 */
using System;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Windows;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Root of the geometry wrappers: WorldGeometry and ViewportGeometry derive from it, and each
    /// has an Imp class that overrides every abstract member. The U1 marshalling on bool returns
    /// and parameters fixes the native boolean at one byte.
    /// </summary>
    [Wrapper("AcGiGeometry")]
    public abstract class Geometry : RXObject
    { // ref(by value)(impbase) NATIVE
        /// <summary>
        /// Overloads such as the two Circle forms are forwarded under one shared operation name, so
        /// only the argument list tells them apart downstream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Circle(Point3d center, double radius, Vector3d normal);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, ArcType arcType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(Drawable value);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Edge(Curve2dCollection e);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, [MarshalAs(UnmanagedType.U1)]bool bAutoGenerateNormals);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polygon(Point3dCollection points);
        /// <summary>
        /// Polyline has three overloads: a database Polyline drawn from fromIndex for a number of
        /// segments, a point list with normal and sub-entity marker, and a single Polyline object.
        /// The unqualified Polyline in the one-argument form follows C# name lookup, which checks
        /// the enclosing GraphicsInterface namespace before imported ones. So it need not be the
        /// same type as the qualified parameter here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polyline(Autodesk.AutoCAD.DatabaseServices.Polyline value, int fromIndex, int segments);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polyline(Polyline polylineObj);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolyPolyline(PolylineCollection polylineCollection);
        /// <summary>
        /// PopClipBoundary returns nothing while PushClipBoundary returns a bool, so a caller can
        /// observe a failed push but not a failed pop.
        /// </summary>
        public abstract void PopClipBoundary();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushClipBoundary(ClipBoundary boundary);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushModelTransform(Matrix3d matrix);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PushModelTransform(Vector3d normal);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PopModelTransform();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, [MarshalAs(UnmanagedType.U1)]bool bAutoGenerateNormals);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, [MarshalAs(UnmanagedType.U1)]bool raw, TextStyle textStyle);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message);
        public abstract Matrix3d ModelToWorldTransform
        {
            get;
        }

        /// <summary>
        /// The push calls return the Matrix3d produced for the pushed state. The implementations
        /// widen Point2d arguments to Point3d before forwarding.
        /// </summary>
        public abstract Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset);
        public abstract Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset);
        public abstract Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents);
        public abstract Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents);
        public abstract Matrix3d PushOrientationTransform(OrientationBehavior behavior);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Xline(Point3d point1, Point3d point2);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Ray(Point3d point1, Point3d point2);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool WorldLine(Point3d startPoint, Point3d endPoint);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool RowOfDots(int count, Point3d start, Vector3d step);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, 
                                            double endDegreeInRads, double tiltDegreeInRads, ArcType arcType);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Polypoint(Point3dCollection points, Vector3dCollection normals, IntPtrCollection subentityMarkers);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v);
        protected Geometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
        
        /// <summary>
        /// Reinterprets the RXObject pointer as AcGiGeometry. ViewportGeometry and WorldGeometry
        /// declare their own GetImpObj, which hides this one and casts its result to the narrower
        /// type.
        /// </summary>
        internal unsafe AcGiGeometry* GetImpObj()
        {
            return (AcGiGeometry*)base.GetImpObj();
        }

        /// <summary>
        /// The implementations in this document derive this as the inverse of ModelToWorldTransform
        /// instead of reading it separately.
        /// </summary>
        public abstract Matrix3d WorldToModelTransform { get; }

        /// <summary>
        ///   Add the specified Curve3d to the world or viewport geometry.
        /// </summary>

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Curve(Autodesk.AutoCAD.Geometry.Curve3d curve3d);
    }

    /// <summary>
    /// Adds calls that exist only for viewport drawing: point-list polylines and polygons named for
    /// eye and device-context space, and a device-context raster image.
    /// </summary>
    [Wrapper("AcGiViewportGeometry")]
    public abstract class ViewportGeometry: Geometry
    {
        internal unsafe AcGiViewportGeometry* GetImpObj()
        {
            return (AcGiViewportGeometry*)base.GetImpObj();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolylineEye(Point3dCollection points);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PolygonEye(Point3dCollection points);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool DeviceContextPolyline(Point3dCollection points);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool DeviceContextPolygon(Point3dCollection points);

        /// <summary>
        /// Takes the image in its current form (origin, u, v, pixel, imageOrg, width, height) and
        /// again through the unRotated-prefixed values, plus entity id, colour depth, transparency
        /// and source. The implementation forwards all sixteen arguments in this order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool DeviceContextRasterImage(
                Point3d origin,
                Vector3d u,
                Vector3d v,
                Matrix2d pixel,
                ObjectId entityId,
                ImageOrg imageOrg,
                int imageWidth,
                int imageHeight,
                short imageColorDepth,
                [MarshalAs(UnmanagedType.U1)]bool transparency,
                ImageSource source,
                Vector3d unRotated,
                ImageOrg originalImage,
                Matrix2d unRotatedPixel,
                int unRotatedImageWidth,
                int unRotatedImageHeight);

        protected ViewportGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// Implementation of ViewportGeometry.
    /// </summary>
    internal sealed class ImpViewportGeometry : ViewportGeometry
    {
        /// <summary>
        /// ViewportDraw's Geometry and RawGeometry both build a new instance on every read, with
        /// autoDelete false.
        /// </summary>
        public ImpViewportGeometry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The four eye and device-context calls forward only the point list, tagged with their own
        /// method names.
        /// </summary>
        public override bool PolylineEye(Point3dCollection points)
        {
            return Gi.Draw(this, "PolylineEye", points);
        }

        public override bool PolygonEye(Point3dCollection points)
        {
            return Gi.Draw(this, "PolygonEye", points);
        }

        public override bool DeviceContextPolyline(Point3dCollection points)
        {
            return Gi.Draw(this, "DeviceContextPolyline", points);
        }

        public override bool DeviceContextPolygon(Point3dCollection points)
        {
            return Gi.Draw(this, "DeviceContextPolygon", points);
        }

        public override bool DeviceContextRasterImage(Point3d origin, Vector3d u, Vector3d v, Matrix2d pixel, ObjectId entityId, ImageOrg imageOrg, int imageWidth, int imageHeight, short imageColorDepth, bool transparency, ImageSource source, Vector3d unRotated, ImageOrg originalImage, Matrix2d unRotatedPixel, int unRotatedImageWidth, int unRotatedImageHeight)
        {
            // Arguments are forwarded in declaration order, so reordering them here changes what
            // the receiving call sees under this name.
            return Gi.Draw(this, "DeviceContextRasterImage", origin, u, v, pixel, entityId, imageOrg, imageWidth, imageHeight, imageColorDepth, transparency, source, unRotated, originalImage, unRotatedPixel, unRotatedImageWidth, unRotatedImageHeight);
        }

        /// <summary>
        /// Both Circle overloads send the name Circle; the three-point form and the
        /// centre-radius-normal form differ only in the arguments that follow.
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
        /// Nested drawables skip the named Gi.Draw path and go to Gi.DrawNested with this geometry
        /// as the target.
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
        /// All three Polyline overloads send the name Polyline, so fromIndex and segments appear
        /// only in the database-object form.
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
        /// Clip boundaries use dedicated Gi helpers rather than Gi.Draw, and the pop surfaces no
        /// result.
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
        /// Converts the normal with Gi.PlaneToWorld, then follows the same Gi.PushModelTransform
        /// path as the Matrix3d overload.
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
        /// Lifts a 2D offset to 3D with Z 0.0 before the 3D path. For example, (3, 4) is pushed as
        /// (3, 4, 0), exactly as if the Point3d overload had been called with that point.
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
        /// Lifts a 2D extent with Z 1.0, not the 0.0 used for offsets, so (2, 5) becomes (2, 5, 1).
        /// Changing either constant changes what the 2D overloads push compared with the 3D ones.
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
        /// Not cached: every read calls Gi.ModelToWorld for this geometry again.
        /// </summary>
        public override Matrix3d ModelToWorldTransform
        {
            get { return Gi.ModelToWorld(this); }
        }

        /// <summary>
        /// Recomputed on each read as the inverse of a fresh ModelToWorld fetch, which costs one
        /// fetch and one 4x4 inversion per access.
        /// </summary>
        public override Matrix3d WorldToModelTransform
        {
            get { return Gi.ModelToWorld(this).Inverse(); }
        }
    }

    /// <summary>
    /// Value type holding front and back clip switches and distances. Code outside the assembly
    /// cannot change it, because the fields are internal and the properties have only getters.
    /// </summary>
    public struct FrontAndBackClipping
    {
        internal bool m_clipFront;
        internal bool m_clipBack;
        internal double m_front;
        internal double m_back;

        /// <summary>
        /// Stores the four values exactly as passed, one per field.
        /// </summary>
        public FrontAndBackClipping([MarshalAs(UnmanagedType.U1)]bool clipFront, [MarshalAs(UnmanagedType.U1)]bool clipBack, double front, double back)
        {
            m_clipFront = clipFront;
            m_clipBack = clipBack;
            m_front = front;
            m_back = back;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ClipFront { get { return m_clipFront; } }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ClipBack { get { return m_clipBack; } }
        public double Front { get { return m_front; } }
        public double Back { get { return m_back; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Anything that is not a boxed FrontAndBackClipping, null included, is unequal.
            // Otherwise the unboxed copy is compared using Tolerance.Global.
            if (!(obj is FrontAndBackClipping))
                return false;

            FrontAndBackClipping fbc = (FrontAndBackClipping)obj;
            return this.IsEqualTo(fbc, Tolerance.Global);
        }

        /// <summary>
        /// Shorthand for the two-argument form using Tolerance.Global.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(FrontAndBackClipping a)
        {
            return IsEqualTo(a, Tolerance.Global);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(FrontAndBackClipping a, Tolerance tolerance)
        {
            // Flags must match exactly, and each distance must differ by strictly less than
            // tolerance.EqualPoint. With EqualPoint 0.5, fronts 2.0 and 2.25 differ by 0.25 and
            // pass, while 2.0 and 2.5 differ by exactly 0.5 and fail. Distances are compared even
            // when their clip flag is off, so two values with both flags false but different
            // distances are unequal.
            if (m_clipBack == a.m_clipBack &&
                m_clipFront == a.m_clipFront &&
                Math.Abs(m_front - a.m_front) < tolerance.EqualPoint &&
                Math.Abs(m_back - a.m_back) < tolerance.EqualPoint)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both operators use Tolerance.Global, matching Equals, and != is the exact negation of
        /// ==.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool operator !=(FrontAndBackClipping a, FrontAndBackClipping b)
        {
            return !a.IsEqualTo(b, Tolerance.Global);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public bool operator ==(FrontAndBackClipping a, FrontAndBackClipping b)
        {
            return a.IsEqualTo(b, Tolerance.Global);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Implementation of Viewport.
    /// </summary>
    internal class ImpViewport : Viewport
    {
        /// <summary>
        /// Only wraps the pointer for Viewport; ViewportDraw.Viewport creates a new one on each
        /// read with autoDelete false.
        /// </summary>
        public ImpViewport(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
    }
}
