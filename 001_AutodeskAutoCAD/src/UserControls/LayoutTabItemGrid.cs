/*
 * Opens a layout preview popup 0.3 seconds after the CanShowLayoutPreview dependency property
 * becomes true, and closes it again when the property turns false. OnPropertyChanged builds one
 * storyboard lazily; once the popup child named "ModelLayoutPreviewPopup" is found, the storyboard
 * animates that popup's IsOpen to true. The same storyboard and popup are shared by the property
 * callback and the CLR setter. The setter acts only when false is assigned, and it additionally
 * collapses the popup and hides the grid's tooltip.
 */
using System;
using Autodesk.AutoCAD;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Autodesk.AutoCAD.Windows;
using Autodesk.Windows;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.ViewModel.LayoutSwitch;
using Autodesk.AutoCAD.ViewModel;
using System.Windows.Controls.Primitives;

namespace Autodesk.AutoCAD.UserControls
{
	class LayoutTabItemGrid : Grid
	{
		/// <summary>
		/// Registered with a default of false, so the first change through SetValue or a binding is
		/// normally to true.
		/// </summary>
		public static readonly DependencyProperty CanShowLayoutPreviewProperty = DependencyProperty.Register("CanShowLayoutPreview", typeof(bool), typeof(LayoutTabItemGrid), new PropertyMetadata(false));

		public bool CanShowLayoutPreview
		{
			get
			{
				return (bool)GetValue(CanShowLayoutPreviewProperty);
			}
			set
			{
				// Only direct assignments through this CLR wrapper run this block. Bindings and
				// SetValue reach OnPropertyChanged instead.
				if (!value)
				{
					if (mStoryTarget != null)
					{
                        Popup target = mStoryTarget; ;
						System.Windows.Controls.ToolTip overallTooltip = ToolTip as System.Windows.Controls.ToolTip;
                        // Stopping removes the held animated IsOpen value, so the popup falls back
                        // to its base IsOpen.
                        mStoryboard.Stop(target);
                        target.Visibility = Visibility.Collapsed;
                        if (overallTooltip != null)
                        {
                            overallTooltip.Visibility = Visibility.Hidden;
                        }
					}
				}
			}
		}

		private Popup mStoryTarget;
		private Storyboard mStoryboard;
		/// <summary>
		/// Every change of CanShowLayoutPreview first makes sure the storyboard exists. It then
		/// either starts the delayed open or stops it.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.Property.Name == "CanShowLayoutPreview")
			{
				// The popup lookup is retried on each change while the popup has not been found,
				// for example before the template supplies it.
				InitializeStoryboard();
				if ((bool)e.NewValue)
				{
					if (mStoryTarget != null)
					{
						FrameworkElement target = mStoryTarget;
						System.Windows.Controls.ToolTip overallTooltip = ToolTip as System.Windows.Controls.ToolTip;
						if (overallTooltip != null)
						{
							overallTooltip.Visibility = Visibility.Visible;
						}

						// Passing true makes the storyboard controllable, which the later Stop
						// calls on this same target need.
						mStoryboard.Begin(target, true);					
					}
				}
				else if (mStoryTarget != null)
				{
					mStoryboard.Stop(mStoryTarget);
				}
			}
		}

        //attach LayoutTabStoryBoard with preview popup
        private void InitializeStoryboard()
        {
            if (mStoryboard == null)
            {
                mStoryboard = new Storyboard();
                mStoryboard.FillBehavior = FillBehavior.HoldEnd; 
            }

            if (mStoryTarget == null)
            {
                // The popup may be missing; in that case no animation is added, and the next call
                // searches again.
                Popup storyTarget = Util.FindChildByName(this, "ModelLayoutPreviewPopup") as Popup;
                mStoryTarget = storyTarget;
                if (mStoryTarget != null)
                {
                    BooleanAnimationUsingKeyFrames IsOpenAnimation = new BooleanAnimationUsingKeyFrames();
                    DiscreteBooleanKeyFrame showFrame = new DiscreteBooleanKeyFrame();
                    // The discrete frame flips IsOpen at 0.3 s. If Stop runs after 0.2 s, the
                    // popup never opens.
                    showFrame.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.3));
                    showFrame.Value = true;
                    IsOpenAnimation.KeyFrames.Add(showFrame);
                    // HoldEnd keeps IsOpen true after the key frame until Stop is called.
                    IsOpenAnimation.FillBehavior = FillBehavior.HoldEnd; 
                    Storyboard.SetTargetName(IsOpenAnimation, storyTarget.Name); 
                    Storyboard.SetTargetProperty(IsOpenAnimation, new PropertyPath(Popup.IsOpenProperty));
                    mStoryboard.Children.Add(IsOpenAnimation);
                }
            }
        }
    }

}
