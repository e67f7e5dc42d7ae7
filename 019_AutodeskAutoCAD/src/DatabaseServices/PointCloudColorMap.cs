namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.AutoCAD.ComponentModel;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.ComponentModel;

    [Wrapper("AcDbPointCloudColorMap")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PointCloudColorMap>))]
    public class PointCloudColorMap : DBObject
    {
        /// <summary>
        /// Hides the base accessor so callers get the native color map type; the cast assumes the
        /// wrapped pointer really is that type.
        /// </summary>
        internal new unsafe AcDbPointCloudColorMap* GetImpObj() => (AcDbPointCloudColorMap*)base.GetImpObj();

        /// <summary>
        /// Only the wrapper factory and subclasses construct this; autoDelete decides whether
        /// disposing frees the native object.
        /// </summary>
        protected internal PointCloudColorMap(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        private unsafe UnmanagedPointCloudColorSchemeCollectionReactor* m_pcReactor;
    }
}
