/*
 * Picks English (0) or Metric (1) measurement, tagged with a Wrapper attribute naming
 * AcDb::MeasurementValue.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::MeasurementValue")]
    public enum MeasurementValue
    {
        English = 0,
        Metric = 1,
    }
}
