using System.Windows;
using System.Windows.Media;

namespace Autodesk.AutoCAD.StatusBar
{
	/// <summary>
	/// This class is used in order to dynamically set the root visual of a
	/// visual target.
	/// </summary>
	internal class VisualTargetPresentationSource : PresentationSource
	{
		private VisualTarget mVisualTarget;

		public VisualTargetPresentationSource(HostVisual hostVisual)
		{
			mVisualTarget = new VisualTarget(hostVisual);
		}

		public override Visual RootVisual
		{
			get { return mVisualTarget.RootVisual; }
			// RootChanged must run after the target's root is replaced so the new root joins this
			// source. The measure and arrange are done by hand, with no window to lay it out.
			set
			{
				Visual root = mVisualTarget.RootVisual;
				mVisualTarget.RootVisual = value;

				// This visual is now part of a visual tree.
				RootChanged(root, value);

				// Handle any layout work that needs to happen on this visual.
				UIElement rootElement = value as UIElement;
				if (rootElement != null)
				{
					rootElement.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
					rootElement.Arrange(new Rect(rootElement.DesiredSize));
				}
			}
		}

		protected override CompositionTarget GetCompositionTargetCore()
		{
			return mVisualTarget;
		}

		/// <summary>
		/// Always reported as not disposed, as this source never releases its target.
		/// </summary>
		public override bool IsDisposed
		{
			get { return false; }
		}
	}
}
