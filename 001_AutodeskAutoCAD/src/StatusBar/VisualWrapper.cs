/*
 * Hosts at most one Visual as its only visual child, so a visual built elsewhere, such as a
 * HostVisual, can take part in WPF layout.
 */
using System.Windows;
using System.Windows.Media;
using System;

namespace Autodesk.AutoCAD.StatusBar
{
	/// <summary>
	/// This class is a simple wrapper hosting a single Visual object.
	/// </summary>
	[System.Windows.Markup.ContentProperty("Child")]
	internal class VisualWrapper : FrameworkElement
	{
		private Visual mChild;

		public Visual Child
		{
			get
			{
				return this.mChild;
			}

			// The old child is detached before the new one is attached; null just clears it, and
			// the child count follows.
			set
			{
				if (this.mChild != null)
				{
					this.RemoveVisualChild(this.mChild);
				}

				this.mChild = value;

				if (this.mChild != null)
				{
					this.AddVisualChild(this.mChild);
				}
			}
		}

		protected override Visual GetVisualChild(int index)
		{
			if (mChild != null && index == 0)
			{
				return mChild;
			}
			else
			{
				throw new ArgumentOutOfRangeException("index");
			}
		}

		protected override int VisualChildrenCount
		{
			get { return (mChild == null) ? 0 : 1; }
		}
	}
}
