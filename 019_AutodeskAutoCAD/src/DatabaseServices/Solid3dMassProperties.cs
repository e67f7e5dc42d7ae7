/*
 * Read-only mass-property values for a solid: internal fields are set within the assembly and
 * exposed by getters, with principal axes read by index.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Solid3dMassProperties
    {
        internal double volume;
        internal Point3d centroid;
        internal Vector3d momInertia;
        internal Vector3d prodInertia;
        internal Vector3d prinMoments;
        /// <summary>
        /// This is null in a default value, so the indexer then throws NullReferenceException.
        /// </summary>
        internal Vector3d[] PrinAxes;
        internal Vector3d radiiGyration;
        internal Extents3d extents;

        /// <summary>
        /// The argument is unused; calling this constructor runs init on extents, which a default
        /// struct value skips.
        /// </summary>
        public Solid3dMassProperties(int dummy)
        {
            extents.init();
        }

        [UnitType(UnitType.Volume)]
        public double Volume
        {
            get
            {
                return volume;
            }
        }

        public Point3d Centroid
        {
            get
            {
                return centroid;
            }
        }

        public Vector3d MomentsOfIntertia
        {
            get
            {
                return momInertia;
            }
        }

        public Vector3d ProductsOfIntertia
        {
            get
            {
                return prodInertia;
            }
        }

        public Vector3d PrincipalMoments
        {
            get
            {
                return prinMoments;
            }
        }

        public Vector3d RadiiOfGyration
        {
            get
            {
                return radiiGyration;
            }
        }

        public Extents3d Extents
        {
            get
            {
                return extents;
            }
        }

        /// <summary>
        /// IndexerName exposes the indexer as PrincipalAxes rather than Item; c goes straight to
        /// PrinAxes, so an out-of-range value throws IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PrincipalAxes")]
        public Vector3d this[int c]
        {
            get
            {
                return PrinAxes[c];
            }
        }
    }

}
