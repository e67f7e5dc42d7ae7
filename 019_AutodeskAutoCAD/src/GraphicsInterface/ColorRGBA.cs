/*
 * Holds four double channels for a color with opacity. Values are stored as given, with no
 * clamping. Alpha becomes 1.0 whenever a constructor does not receive it.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines rgba color.</summary>

	[Wrapper("AcGiColorRGBA")]
    public struct ColorRGBA
    {
        public ColorRGBA(double red, double green, double blue, double alpha)
        {
            m_red = red;
            m_green = green;
            m_blue = blue;
            m_alpha = alpha;
        }

        public ColorRGBA(double red, double green, double blue)
        {
            m_red = red;
            m_green = green;
            m_blue = blue;
            m_alpha = 1.0;
        }

        /// <summary>
        /// Sets black with alpha 1.0. default(ColorRGBA), or a fresh array element, does not go
        /// through this constructor path and leaves alpha at 0.0, while new ColorRGBA() gives 1.0.
        /// </summary>
        internal void init()
        {
            m_red = 0.0;
            m_green = 0.0;
            m_blue = 0.0;
            m_alpha = 1.0;
        }

        public ColorRGBA()
        {
            init();
        }

        public double Red
        {
            get { return m_red; }
            set { m_red = value; }
        }

        public double Green
        {
            get { return m_green; }
            set { m_green = value; }
        }

        public double Blue
        {
            get { return m_blue; }
            set { m_blue = value; }
        }

        public double Alpha
        {
            get { return m_alpha; }
            set { m_alpha = value; }
        }

        internal double m_red;
        internal double m_green;
        internal double m_blue;
        internal double m_alpha;
    };
}
