/*
 * Read-only result of a hit test on a section. Index, PtOnSegment and SubItem expose internal
 * fields that other code in the assembly fills in, with -1 and SectionSubItemNone as the "nothing
 * hit" defaults.
 */
using System;
using System.Runtime;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct SectionHitTestInfo
    {
        /// <summary>
        /// A value made with default(SectionHitTestInfo), or as an array element, skips the
        /// parameterless constructor, so Index would start at 0. Calling this restores -1 and
        /// SectionSubItemNone but leaves m_ptOnSegment as it is.
        /// </summary>
        internal void init()
        {
            m_index = -1;
            m_subItem = SectionSubItem.SectionSubItemNone;
        }


        internal int m_index;
        internal Autodesk.AutoCAD.Geometry.Point3d m_ptOnSegment;
        internal SectionSubItem m_subItem;

        public SectionHitTestInfo()
        {
            m_index = -1;
            m_subItem = SectionSubItem.SectionSubItemNone;
        }

        public int Index
        {
            get
            {
                return m_index;
            }
        }

        public Autodesk.AutoCAD.Geometry.Point3d PtOnSegment
        {
            get
            {
                return m_ptOnSegment;
            }
        }

        public SectionSubItem SubItem
        {
            get
            {
                return m_subItem;
            }
        }
    };
}
