/*
 * Holds the strings, glyph and optional bitmap that describe a custom object snap mode. All values
 * are fixed by a constructor and exposed through read-only properties. The base wrapper's native
 * pointer can be read as an AcMgOsnapMode.
 */
using System;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class CustomObjectSnapMode : DisposableWrapper
    {
        string m_localMode;
        string m_globalMode;
        Glyph m_glyph;
        string m_tooltip;
        System.Drawing.Bitmap m_bitmap;
        string m_displayString;

        /// <summary>
        /// Reads the native pointer from UnmanagedObject; GC.KeepAlive keeps this wrapper reachable
        /// until that read finishes, so it cannot be finalized mid-call.
        /// </summary>
        internal unsafe AcMgOsnapMode* GetImpObj()
        {
            void* ptr = UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return ((AcMgOsnapMode*)ptr);
        }

        /// <summary>
        /// Throws InvalidOperationException whenever a native pointer is attached, so the base
        /// class cannot delete that object through this wrapper; with a null pointer it returns
        /// without doing anything.
        /// </summary>
        protected sealed override unsafe void DeleteUnmanagedObject()
        {
            if (GetImpObj() != null)
                throw new System.InvalidOperationException();
        }

        public CustomObjectSnapMode(
            string localModeString,
            string globalModeString,
            string toolTipText,
            Glyph glyph,
            System.Drawing.Bitmap bitmap,
            string displayString
            )
        {
            m_localMode = localModeString;
            m_globalMode = globalModeString;
            m_glyph = glyph;
            m_tooltip = toolTipText;
            m_bitmap = bitmap;
            m_displayString = displayString;
        }

        /// <summary>
        /// Leaves Bitmap and DisplayString null.
        /// </summary>
        public CustomObjectSnapMode(
            string localModeString,
            string globalModeString,
            string toolTipText,
            Glyph glyph
            )
        {
            m_localMode = localModeString;
            m_globalMode = globalModeString;
            m_glyph = glyph;
            m_tooltip = toolTipText;
        }

        public string LocalModeString { get { return m_localMode; } }
        public string GlobalModeString { get { return m_globalMode; } }
        public Glyph Glyph { get { return m_glyph; } }
        public string ToolTipText { get { return m_tooltip; } }
        public System.Drawing.Bitmap Bitmap { get { return m_bitmap; } }
        public string DisplayString { get { return m_displayString; } }
    }
}
