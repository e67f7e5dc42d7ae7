/*
 * Section kinds are Flags bits 1, 2 and 4, so Section2d | Section3d gives 6.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
    [Wrapper("AcDbSectionSettings::SectionType")]
    public enum SectionType
    {
        LiveSection = 1,
        Section2d = 2,
        Section3d = 4,
    }
}
