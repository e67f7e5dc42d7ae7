/*
 * Converts a value string to local or global form, setting the ref flag when it converted, and
 * lists the special values.
 */
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public interface ISpecialValueConverter
    {
         string ConvertToLocal(Object o, string value, ref bool converted);
         string ConvertToGlobal(Object o, string value, ref bool converted);
         string[] GetSpecialValues(); 
    }
}
