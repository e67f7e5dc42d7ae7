/*
 * Shows the hardware acceleration setting as a status bar item. It listens for changes to the
 * HardwareAcceleration dependency property on the shared HWTunerOptions instance. On each change,
 * or when the item enters the "Init" state, it rebuilds the tooltip and picks one of the Image.On,
 * Image.Off or Image.Disabled visual states. Mouse-down is swallowed so no context menu appears.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ViewModel.HWTuner;
using Autodesk.AutoCAD.Windows;
using System.ComponentModel;
using System.Windows;

namespace Autodesk.AutoCAD.StatusBar
{
    public class HardwareAccelerationPane : HybridStatusBarItem
    {
        public HardwareAccelerationPane()
            : base()
        {
            // The descriptor lets the pane observe a dependency property it does not own; the
            // finalizer removes the same handler from the same instance.
            DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromProperty(HWTunerOptions.HardwareAccelerationProperty, typeof(HWTunerOptions));
            descriptor.AddValueChanged(HWTunerOptions.CurrentInstance, OnHardwareAccelerationChanged);
            RegistryKey = "HardwareAccelerationPane";
        }

        ~HardwareAccelerationPane()
        {
            DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromProperty(HWTunerOptions.HardwareAccelerationProperty, typeof(HWTunerOptions));
            descriptor.RemoveValueChanged(HWTunerOptions.CurrentInstance, OnHardwareAccelerationChanged);
        }

        protected override bool OnStateChanged(string state, object parameter)
        {
            // "Init" is handled here and not passed to the base class, so the tooltip and image
            // reflect the current option value from the start.
            if (state.Equals("Init"))
            {
                RegenerateToolTipAndChangeState();
                return true;
            }
            else
                return base.OnStateChanged(state, parameter);
        }
        private void OnAdaptiveDegradationChanged(object sender, EventArgs e)
        {
            RegenerateToolTipAndChangeState();
            HWTunerOptions.CurrentInstance.SaveValues();
        }

        private void OnHardwareAccelerationChanged(object sender, EventArgs e)
        {
            RegenerateToolTipAndChangeState();
        }

        private void RegenerateToolTipAndChangeState()
        {
            string header = ResxResource.GetString("HWTUNER_Statusbar_Tooltip_H1");
            string state2 = ResxResource.GetString("HWTUNER_Statusbar_Tooltip_H2");
            string content = ResxResource.GetString("HWTUNER_Statusbar_Tooltip_C1");

            HWTunerOptions optionsRef = HWTunerOptions.CurrentInstance;
            // When acceleration is unavailable, the Disabled text and image are used whatever the
            // flag says, although HighlightState still follows the flag.
            if (optionsRef.HardwareAccelerationAvailable)
            {
                ToolTip = new StatusBarToolTip
                {
                    Header = header,
                    State = optionsRef.HardwareAcceleration ? ResxResource.GetString("HWTUNER_Statusbar_Tooltip_On") : ResxResource.GetString("HWTUNER_Statusbar_Tooltip_Off"),
                    Content = content,
                    HighlightState = optionsRef.HardwareAcceleration,
                };
                // Example: available and enabled gives the On text, highlighted, and the Image.On
                // state.
                GoToState(optionsRef.HardwareAcceleration ? "Image.On" : "Image.Off");
            }
            else
            {
                ToolTip = new StatusBarToolTip
                {
                    Header = header,
                    State = ResxResource.GetString("HWTUNER_Statusbar_Tooltip_Disabled"),
                    Content = content,
                    HighlightState = optionsRef.HardwareAcceleration,
                };
                GoToState("Image.Disabled");
            }


        }

        /// <summary>
        /// Marking the event handled stops further mouse-down processing for this pane.
        /// </summary>
        public override void OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //Do not show context menu for this pane until we have any value to show.
            e.Handled = true;
        }

    }
}
