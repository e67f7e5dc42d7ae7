using System;
using System.Windows;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.ViewModel.HWTuner
{
    /// <summary>
    /// The graphics options of the hardware tuner: whether hardware acceleration is on, kept in
    /// the user's registry under the product key, and whether the graphics card allows it.
    /// </summary>
    public class HWTunerOptions : DependencyObject
    {
        private static HWTunerOptions mCurrentInstance;

        public static readonly DependencyProperty HardwareAccelerationProperty = DependencyProperty.Register(
            "HardwareAcceleration", typeof(bool), typeof(HWTunerOptions), new PropertyMetadata(true));

        /// <summary>The options in use, read from the registry on first use.</summary>
        public static HWTunerOptions CurrentInstance
        {
            get
            {
                if (mCurrentInstance == null)
                {
                    mCurrentInstance = new HWTunerOptions();
                    mCurrentInstance.HardwareAcceleration = Convert.ToInt32(Registry.GetValue(KeyName, "HardwareAcceleration", 1)) != 0;
                }
                return mCurrentInstance;
            }
        }

        /// <summary>The options in use (CurrentInstance), as the UI's data source names them.</summary>
        public static HWTunerOptions Instance
        {
            get { return CurrentInstance; }
        }

        public bool HardwareAcceleration
        {
            get { return (bool)GetValue(HardwareAccelerationProperty); }
            set { SetValue(HardwareAccelerationProperty, value); }
        }

        /// <summary>False where the graphics card can't accelerate; then the option has no effect.</summary>
        public bool HardwareAccelerationAvailable { get; set; } = true;

        /// <summary>Saves the options to the registry, where CurrentInstance reads them.</summary>
        public void SaveValues()
        {
            Registry.SetValue(KeyName, "HardwareAcceleration", HardwareAcceleration ? 1 : 0, RegistryValueKind.DWord);
        }

        private static string KeyName
        {
            get { return @"HKEY_CURRENT_USER\" + DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey + @"\Graphics"; }
        }
    }
}
