using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A point cloud entity with its display settings: stylization, colour schemes, ranges.</summary>
    [Wrapper("AcDbPointCloudEx")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<PointCloudEx>))]
    public class PointCloudEx : Entity
    {
        protected internal PointCloudEx(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>A new point cloud, to be appended to a block; its parts are added with AddItem.</summary>
        public PointCloudEx() : base(NativeMethods.ObjectNew("AcDbPointCloudEx"), true)
        {
        }

        /// <summary>The cloud's name, as the point-cloud manager lists it.</summary>
        public string Name { get => ObjectGet("PointCloudEx.Name", string.Empty); set => ObjectSet("PointCloudEx.Name", value); }

        /// <summary>The names of the cloud's parts of the kind (its scans, its regions), in the order they were added.</summary>
        public string[] GetItems(PointCloudItemType type)
        {
            string names = ObjectGet("PointCloudEx.Items[" + type + "]", string.Empty);
            return names.Length == 0 ? new string[0] : names.Split('\n');
        }

        /// <summary>Adds a part of the kind; it shows until SetItemVisibility hides it.</summary>
        public void AddItem(PointCloudItemType type, string name) => ObjectSet("PointCloudEx.Items[" + type + "]", string.Join("\n", GetItems(type).Concat(new[] { name })));

        public bool GetItemVisibility(PointCloudItemType type, string name) => !ObjectGet("PointCloudEx.Hidden[" + type + ":" + name + "]", false);

        public void SetItemVisibility(PointCloudItemType type, string name, bool visible) => ObjectSet("PointCloudEx.Hidden[" + type + ":" + name + "]", !visible);

        public Tuple<int, int> MinMaxIntensity
        {
            get => Tuple.Create(ObjectGet("PointCloudEx.MinIntensity", 0), ObjectGet("PointCloudEx.MaxIntensity", 0));
            set { ObjectSet("PointCloudEx.MinIntensity", value.Item1); ObjectSet("PointCloudEx.MaxIntensity", value.Item2); }
        }

        public Tuple<double, double> MinMaxElevation
        {
            get => Tuple.Create(ObjectGet("PointCloudEx.MinElevation", 0.0), ObjectGet("PointCloudEx.MaxElevation", 0.0));
            set { ObjectSet("PointCloudEx.MinElevation", value.Item1); ObjectSet("PointCloudEx.MaxElevation", value.Item2); }
        }

        /// <summary>The lowest and highest elevation of the cloud's limit box.</summary>
        public Tuple<double, double> LimitBoxBound => Tuple.Create(ObjectGet("PointCloudEx.LimitBoxMinElevation", 0.0), ObjectGet("PointCloudEx.LimitBoxMaxElevation", 0.0));

        public bool ElevationApplyToFixedRange { get => ObjectGet("PointCloudEx.ElevationApplyToFixedRange", false); set => ObjectSet("PointCloudEx.ElevationApplyToFixedRange", value); }

        public PointCloudDispOptionOutOfRange IntensityOutOfRangeBehavior { get => ObjectGet("PointCloudEx.IntensityOutOfRangeBehavior", PointCloudDispOptionOutOfRange.UseMinMaxColors); set => ObjectSet("PointCloudEx.IntensityOutOfRangeBehavior", value); }

        public PointCloudDispOptionOutOfRange ElevationOutOfRangeBehavior { get => ObjectGet("PointCloudEx.ElevationOutOfRangeBehavior", PointCloudDispOptionOutOfRange.UseMinMaxColors); set => ObjectSet("PointCloudEx.ElevationOutOfRangeBehavior", value); }

        public bool IntensityGradient { get => ObjectGet("PointCloudEx.IntensityGradient", false); set => ObjectSet("PointCloudEx.IntensityGradient", value); }

        public bool ElevationGradient { get => ObjectGet("PointCloudEx.ElevationGradient", false); set => ObjectSet("PointCloudEx.ElevationGradient", value); }

        public PointCloudStylizationType Stylization { get => ObjectGet("PointCloudEx.Stylization", PointCloudStylizationType.TrueColor); set => ObjectSet("PointCloudEx.Stylization", value); }

        /// <summary>The GUID of the colour scheme the cloud shows; empty for none.</summary>
        public string CurrentColorScheme { get => ObjectGet("PointCloudEx.CurrentColorScheme", string.Empty); set => ObjectSet("PointCloudEx.CurrentColorScheme", value); }

        public string GetColorSchemeForStylization(PointCloudStylizationType type) => ObjectGet("PointCloudEx.ColorSchemeForStylization[" + (int)type + "]", string.Empty);

        public void SetColorSchemeForStylization(string guid, PointCloudStylizationType type) => ObjectSet("PointCloudEx.ColorSchemeForStylization[" + (int)type + "]", guid);

        /// <summary>Whether the cloud's points carry the property: None when no point does.</summary>
        public PointCloudPropertyState HasProperty(PointCloudProperty property) => ObjectGet("PointCloudEx.PropertyState[" + (int)property + "]", PointCloudPropertyState.None);
    }
}
