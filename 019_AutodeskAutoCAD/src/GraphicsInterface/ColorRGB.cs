/*
 * A mutable value type holding three double color channels, read and written only through the Red,
 * Green and Blue properties. Both constructors set every field, and the parameterless one zeroes
 * all three through init.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines rgb color.</summary>

	[Wrapper("AcGiColorRGB")]
    public struct ColorRGB
    {
        public ColorRGB(double red, double green, double blue)
        {
            m_red = red;
            m_green = green;
            m_blue = blue;
        }

        /// <summary>
        /// Resets every channel to zero for the parameterless constructor, so new ColorRGB() gives
        /// 0, 0, 0, the same as default(ColorRGB).
        /// </summary>
        internal void init()
        {
            m_red = 0;
            m_green = 0;
            m_blue = 0;
        }

        public ColorRGB()
        {
            init();
        }

		/// <summary>Returns or sets the red component.</summary>
        public double Red
        {
            get { return m_red; }
            set { m_red = value; }
        }

		/// <summary>Returns or sets the green component.</summary>
        public double Green
        {
            get { return m_green; }
            set { m_green = value; }
        }

		/// <summary>Returns or sets the blue component.</summary>
        public double Blue
        {
            get { return m_blue; }
            set { m_blue = value; }
        }

        internal double m_red;
        internal double m_green;
        internal double m_blue;
    };
}
