/*
 * Managed wrapper for a native associative edge action parameter. Its only additions are a
 * constructor and a typed view of the native pointer, and it inherits Name from AssocActionParam.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;
using System;
using System.Runtime;
using System.Diagnostics.CodeAnalysis;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;

#pragma warning disable 1591 // disabling warnings until we can provide full documentation

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbAssocEdgeActionParam")]
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocEdgeActionParam, acdbmgd]], acdbmgd")]
    public class AssocEdgeActionParam : AssocActionParam
    {
        /// <summary>
        /// Hides the base accessor with new so internal callers get the edge-specific native type.
        /// The cast is unchecked, so it is only valid when the wrapper was built over that native
        /// type.
        /// </summary>
        internal new unsafe AcDbAssocEdgeActionParam* GetImpObj()
        {
            return (AcDbAssocEdgeActionParam*)base.GetImpObj();
        }

        protected internal AssocEdgeActionParam(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
