/*
 * Holds resources for point cloud controls; its empty constructor adds nothing itself, since the
 * base AcResourceDictionary constructor merges the shared base and tooltip dictionaries in.
 */
using Autodesk.AutoCAD.Windows;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Autodesk.AutoCAD.UserControls
{
    /// <summary>
    /// Хронология взаимодействий для PointCloudGeneric.xaml
    /// </summary>
    public partial class PointCloudGeneric : AcResourceDictionary
    {
        public PointCloudGeneric()
        {
        }
    }
}
