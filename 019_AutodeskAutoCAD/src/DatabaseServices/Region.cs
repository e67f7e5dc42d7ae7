using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Returns certain area info associated with a region.
  /// </summary>
  public struct RegionAreaProperties
  {
    internal double perimeter;
    internal double area;
    internal Geometry.Point2d centroid;
    internal Geometry.Vector2d momInertia;
    internal double prodInertia;
    internal Geometry.Vector2d prinMoments;
    /// <summary>
    /// Unlike the other fields this is an array, so a default-constructed struct leaves it null and
    /// the PrincipalAxes indexer then throws.
    /// </summary>
    internal Geometry.Vector2d[] PrinAxes;
    internal Geometry.Vector2d radiiGyration;
    internal Extents2d extents;

    /// <summary>
    /// Gets the Perimeter of a region in drawing units.
    /// </summary>
    [UnitType( UnitType.Distance )]
    public double Perimeter
    {
      get { return perimeter; }
    }
    /// <summary>
    /// Gets the area of a region in square drawing units.
    /// </summary>
    [UnitType( UnitType.Area )]
    public double Area
    {
      get { return area; }
    }
    /// <summary>
    /// Gets the centroid of a region, i.e., its center of mass in drawing units.
    /// </summary>
    public Geometry.Point2d Centroid
    {
      get { return centroid; }
    }
    /// <summary>
    /// Gets the moments of Inertia of a region, i.e., how a region's mass is 
    /// distributed around the coordinate axes in the World Coordinate System.
    /// </summary>
    public Geometry.Vector2d MomentsOfInertia
    {
      get { return momInertia; }
    }
    /// <summary>
    /// Gets the product of Inertia of a region.
    /// </summary>
    public double ProductOfInertia
    {
      get { return prodInertia; }
    }
    /// <summary>
    /// Gets the values of the principal moments of a region, that is,  
    /// the maximum and minimum moments.
    /// </summary>
    public Geometry.Vector2d PrincipalMoments
    {
      get { return prinMoments; }
    }
    /// <summary>
    /// Gets the indexer for the principal axes of a region, that is, the 
    /// region's axes of symmetry.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName( "PrincipalAxes" )]
    public Geometry.Vector2d this[int c]
    {
      // Indexes straight into the array, so an index outside its bounds throws
      // IndexOutOfRangeException.
      get { return PrinAxes[c]; }
    }
    /// <summary>
    /// Gets the radii of Gyration around the centroid axes of a region in drawing units.
    /// </summary>
    public Geometry.Vector2d RadiiOfGyration
    {
      get { return radiiGyration; }
    }
    /// <summary>
    /// Gets the extents of a region in drawing units.
    /// </summary>
    public Extents2d Extents
    {
      get { return extents; }
    }
  }

  /// <summary>
  /// Wrapper class for the AcDbRegion.
  /// </summary>
  [Wrapper("AcDbRegion")]
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Region, acdbmgd]], acdbmgd")]
  public class Region : Entity
  {
    /// <summary>
    /// Returns a pointer to the unmanaged type wrapped by this class. 
    /// </summary>
    internal unsafe AcDbRegion* GetImpObj()
    {
      return (AcDbRegion *)base.GetImpObj();
    }

    /// <summary>
    /// Only the wrapper factory or a derived wrapper should call this; autoDelete decides whether
    /// finalizing this object also deletes the unmanaged region.
    /// </summary>
    protected internal Region(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Creates a region entity from a set of curves that form a closed loop.
    /// </summary>
    /// <param name="curveSegments">
    /// The curves that form the closed loop.
    /// </param>
    /// <returns>
    /// DBObjectCollection of region(s).
    /// </returns>
    public static unsafe DBObjectCollection CreateFromCurves(DBObjectCollection curveSegments)
    {
      // Call the unmanaged code
      DBObjectCollection newRegions= new DBObjectCollection();
      // A non-zero error status becomes a managed exception, so a failed build never returns a
      // partly filled collection to the caller.
      Interop.ThrowExceptionForErrorStatus((int)Module1.aefu(curveSegments.GetImpObj(),newRegions.GetImpObj()));
      // The collection may hold several regions, one for each closed loop found among the input
      // curves; callers own the new regions and must add or dispose them.
      return newRegions;
    }
  }
}
