/*
 * Three toggle-button converters that split one signed short system variable by its sign: positive
 * checks Fine, zero checks Optimal and negative checks Coarse, so exactly one is checked for any
 * value. Each unboxes the value as a short, so a boxed int or any other type fails the cast.
 */
using System.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    class GeoMapResolutionFineToggleButtonConverter : SystemVariableToggleButtonConverter
    {
        protected override bool IsChecked(object value)
        {
            // For example, 3 checks only Fine, 0 only Optimal and -1 only Coarse.
            short sysvarValue = (short)value;

            return sysvarValue > 0;
        }
    }

    class GeoMapResolutionOptimalToggleButtonConverter : SystemVariableToggleButtonConverter
    {
        protected override bool IsChecked(object value)
        {
            short sysvarValue = (short)value;

            return sysvarValue == 0;
        }
    }

    class GeoMapResolutionCoarseToggleButtonConverter : SystemVariableToggleButtonConverter
    {
        protected override bool IsChecked(object value)
        {
            short sysvarValue = (short)value;

            return sysvarValue < 0;
        }
    }
}
