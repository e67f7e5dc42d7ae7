// Stand-in for the family host's API (README, "Stand-ins"): view family types and 3D views.
using System;

namespace Autodesk.Revit.DB
{
    public enum ViewFamily
    {
        ThreeDimensional
    }

    public class ViewFamilyType : Element
    {
        internal ViewFamilyType(Document document, string name, ViewFamily viewFamily) : base(document, name) { ViewFamily = viewFamily; }

        public ViewFamily ViewFamily { get; }
    }

    public class View3D : Element
    {
        private View3D(Document document, string name) : base(document, name) { }

        /// <summary>A new isometric view of the given 3D view family type (needs an open transaction).</summary>
        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            var type = document.GetElement(viewFamilyTypeId) as ViewFamilyType;
            if (type == null || type.ViewFamily != ViewFamily.ThreeDimensional)
                throw new ArgumentException("The id is not that of a 3D view family type.", nameof(viewFamilyTypeId));
            document.RequireTransaction();
            return (View3D)document.Add(new View3D(document, type.Name));
        }
    }
}
