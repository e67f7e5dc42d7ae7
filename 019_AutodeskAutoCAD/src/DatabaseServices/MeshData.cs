using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Provides an aggregate structure for mesh faceter data used to convert Zpr/Ncl
    /// data into interior faceted mesh data.  
    /// </summary>
    public struct MeshFaceterData
    {   
        /// <summary>
        /// Struct constructor.  Allows all members to be initialized to their respective
        /// values.
        /// </summary>
        public MeshFaceterData(double surface, double normal, double gRatio, double eLength,
            UInt16 numGrid, UInt16 uGrid, UInt16 vGrid, Int16 mType)
        {
            // No argument is checked or clamped here; any range rules for deviations, ratio or
            // grid limits are left to whatever consumes the struct.
            devSurface = surface;
            devNormal = normal;
            gridRatio = gRatio;
            maxEdgeLength = eLength;
            maxGrid = numGrid;
            minUGrid = uGrid;
            minVGrid = vGrid;
            meshType = mType;
        }

        #region PublicProperties

        /// <summary>
        /// This is a mutable struct, so setting a property on a copy leaves the original unchanged.
        /// Assign through a variable or field, not through a value returned from a method or
        /// property.
        /// </summary>
        public double FaceterDevSurface
        {
            get { return this.devSurface; } 
            set { this.devSurface = value; }
        }

        public double FaceterDevNormal
        {
            get { return this.devNormal; }
            set { this.devNormal = value; }
        }

        public double FaceterGridRatio
        {
            get { return this.gridRatio; }
            set { this.gridRatio = value; }
        }

        public double FaceterMaxEdgeLength
        {
            get { return this.maxEdgeLength; }
            set { this.maxEdgeLength = value; }
        }

        /// <summary>
        /// The grid limits are UInt16, so the range is 0 to 65535. A value above that must be
        /// narrowed by the caller before it can be stored.
        /// </summary>
        public UInt16 FaceterMaxGrid
        {
            get { return this.maxGrid; }
            set { this.maxGrid = value; }
        }

        public UInt16 FaceterMinUGrid
        {
            get { return this.minUGrid; }
            set { this.minUGrid = value; }
        }

        public UInt16 FaceterMinVGrid
        {
            get { return this.minVGrid; }
            set { this.minVGrid = value; }
        }

        /// <summary>
        /// Unlike the grid limits, the mesh type is signed Int16, so negative values can be stored.
        /// </summary>
        public Int16 FaceterMeshType
        {
            get { return this.meshType; }
            set { this.meshType = value; }
        }

        #endregion // PublicProperties

        #region PrivateMemberVariables

        // member variables
        // NOTE: all local member variables are internal to allow native AutoCAD code 
        //       to populate its own local variables from a struct object 
        internal double devSurface;
        internal double devNormal;
        internal double gridRatio;
        internal double maxEdgeLength;
        internal UInt16 maxGrid;
        internal UInt16 minUGrid;
        internal UInt16 minVGrid;
        internal Int16 meshType;

        #endregion // PrivateMemberVariables

    }

    /// <summary>
    /// Provides an aggregate structure for mesh data used by database-resident mesh 
    /// entities.
    /// </summary>
    public struct MeshDataCollection
    {
        /// <summary>
        /// Struct constructor.  Allows all members to be initialized to their respective
        /// values.
        /// </summary>
        public MeshDataCollection(
            Geometry.Point3dCollection pts, Geometry.Int32Collection faces, 
            Colors.EntityColorCollection colors, ObjectIdCollection materialIds)
        {
            // The struct stores these collection references as given, so every copy of this struct
            // shares the same collections, and later changes to one collection show through all
            // copies.
            vertexArray = pts;
            faceArray   = faces;
            colorArray  = colors;
            materialIdArray = materialIds;
        }

        #region PublicProperties

        /// <summary>
        /// A default-constructed MeshDataCollection has null in all four collections, so readers
        /// should expect null as well as empty.
        /// </summary>
        public Geometry.Point3dCollection VertexArray
        {
            get { return this.vertexArray; }
            set { this.vertexArray = value; }
        }

        /// <summary>
        /// The face list is a flat Int32Collection, and nothing here checks that its entries stay
        /// in range of VertexArray.
        /// </summary>
        public Geometry.Int32Collection FaceArray
        {
            get { return this.faceArray; }
            set { this.faceArray = value; }
        }

        public Colors.EntityColorCollection ColorArray
        {
            get { return this.colorArray; }
            set { this.colorArray = value; }
        }

        public ObjectIdCollection MaterialIdArray
        {
            get { return this.materialIdArray; }
            set { this.materialIdArray = value; }
        }

        #endregion // PublicProperties

        #region PrivateMemberVariables

        // member variables
        // NOTE: all local member variables are accessible to allow native AutoCAD code 
        //       to populate its own local variables from a struct object 
        internal Geometry.Point3dCollection  vertexArray;
        /// <summary>
        /// These fields are internal, so code in the same assembly can bypass the properties, which
        /// add no logic beyond plain get and set.
        /// </summary>
        internal Geometry.Int32Collection    faceArray;
        internal Colors.EntityColorCollection     colorArray;
        internal ObjectIdCollection          materialIdArray;

        #endregion // PrivateMemberVariables

    } // MeshDataCollection
}
