using System;
using System.Globalization;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.Colors
{
    /// <summary>
    /// How a Color is resolved. No caller names this type yet, so it stays internal.
    /// </summary>
    internal enum ColorMethod : short
    {
        ByLayer,
        ByBlock,
        ByColor,
        ByAci,
        ByPen,
        Foreground,
        None,
    }

    /// <summary>
    /// A drawing colour: by layer, by block, a true colour (RGB), an index into the CAD host's
    /// 255-entry palette (ACI), a pen index, the foreground colour, or none; optionally named from
    /// a colour book. Instances are compared by value.
    /// </summary>
    [Wrapper("AcCmColor")]
    public sealed class Color : DisposableWrapper
    {
        // ACI values that stand for a method rather than a palette entry.
        private const short IndexByBlock = 0;
        private const short IndexForeground = 7;
        private const short IndexByLayer = 256;
        private const short IndexNone = 257;

        // The colour is a native object: its values stand in its native state, which native
        // calls fill (getters) and read (setters) through GetImpObj.
        private NativeState State => NativeHeap.State(UnmanagedObject);

        internal unsafe AcCmColor* GetImpObj() => (AcCmColor*)UnmanagedObject.ToPointer();

        private ColorMethod m_method { get => State.Get("Color.Method", ColorMethod.ByColor); set => State.Set("Color.Method", value); }

        // Palette or pen index; unused (0) for a true colour.
        private short m_index { get => State.Get<short>("Color.Index"); set => State.Set("Color.Index", value); }

        // Set only for a true colour; the other methods read their RGB from the palette.
        private byte m_red { get => State.Get<byte>("Color.Red"); set => State.Set("Color.Red", value); }
        private byte m_green { get => State.Get<byte>("Color.Green"); set => State.Set("Color.Green", value); }
        private byte m_blue { get => State.Get<byte>("Color.Blue"); set => State.Set("Color.Blue", value); }

        /// <summary>
        /// A true colour, black. The callers that use this constructor have the native side fill
        /// the colour in afterwards.
        /// </summary>
        public Color() : base(NativeHeap.New("AcCmColor"), true)
        {
            m_method = ColorMethod.ByColor;
        }

        /// <summary>
        /// An index colour; index 0, 256 and 257 given with ByAci mean by block, by layer and none,
        /// so they become those methods, as in the host.
        /// </summary>
        internal Color(ColorMethod method, short index) : this()
        {
            if (method == ColorMethod.ByColor)
            {
                throw new ArgumentException("a true colour is made with FromRgb", "method");
            }
            if (method == ColorMethod.ByAci)
            {
                if (index == IndexByBlock) method = ColorMethod.ByBlock;
                else if (index == IndexByLayer) method = ColorMethod.ByLayer;
                else if (index == IndexNone) method = ColorMethod.None;
                else if (index < 1 || index > 255) throw new ArgumentOutOfRangeException("index");
            }
            m_method = method;
            switch (method)
            {
                case ColorMethod.ByLayer: m_index = IndexByLayer; break;
                case ColorMethod.ByBlock: m_index = IndexByBlock; break;
                case ColorMethod.Foreground: m_index = IndexForeground; break;
                case ColorMethod.None: m_index = IndexNone; break;
                default: m_index = index; break;
            }
        }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            Color color = new Color();
            color.m_red = red;
            color.m_green = green;
            color.m_blue = blue;
            return color;
        }

        /// <summary>
        /// The RGB of the colour: a true colour's own, an index colour's palette entry (white for
        /// the foreground colour), black for by layer, by block and none.
        /// </summary>
        public byte Red => m_method == ColorMethod.ByColor ? m_red : PaletteComponent(m_index, 0);

        public byte Green => m_method == ColorMethod.ByColor ? m_green : PaletteComponent(m_index, 1);

        public byte Blue => m_method == ColorMethod.ByColor ? m_blue : PaletteComponent(m_index, 2);

        public System.Drawing.Color ColorValue => System.Drawing.Color.FromArgb(Red, Green, Blue);

        /// <summary>
        /// 256 by layer, 0 by block, 257 none, 7 foreground, the index of an index or pen colour,
        /// and for a true colour the index of the nearest palette entry (the lowest on a tie).
        /// </summary>
        public short ColorIndex => m_method == ColorMethod.ByColor ? NearestIndex(m_red, m_green, m_blue) : m_index;

        public bool IsByLayer => m_method == ColorMethod.ByLayer;

        public bool IsByBlock => m_method == ColorMethod.ByBlock;

        public bool IsByColor => m_method == ColorMethod.ByColor;

        public bool IsByAci => m_method == ColorMethod.ByAci;

        public bool IsNone => m_method == ColorMethod.None;

        /// <summary>
        /// Names from a colour book; null unless the native side names the colour.
        /// </summary>
        public string ColorName { get => State.Get<string>("Color.ColorName"); internal set => State.Set("Color.ColorName", value); }

        public string BookName { get => State.Get<string>("Color.BookName"); internal set => State.Set("Color.BookName", value); }

        public bool HasColorName => !string.IsNullOrEmpty(ColorName);

        public bool HasBookName => !string.IsNullOrEmpty(BookName);

        public override string ToString()
        {
            return ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// "BYLAYER", "BYBLOCK", "NONE", "FOREGROUND", the index for an index or pen colour
        /// ("1"), "r,g,b" for a true colour ("255,128,0"); numbers are written with provider.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            switch (m_method)
            {
                case ColorMethod.ByLayer: return "BYLAYER";
                case ColorMethod.ByBlock: return "BYBLOCK";
                case ColorMethod.None: return "NONE";
                case ColorMethod.Foreground: return "FOREGROUND";
                case ColorMethod.ByColor:
                    return string.Format(provider, "{0},{1},{2}", m_red, m_green, m_blue);
                default:
                    return m_index.ToString(provider);
            }
        }

        public override bool Equals(object obj)
        {
            Color other = obj as Color;
            return other != null
                && m_method == other.m_method
                && m_index == other.m_index
                && m_red == other.m_red
                && m_green == other.m_green
                && m_blue == other.m_blue
                && ColorName == other.ColorName
                && BookName == other.BookName;
        }

        public override int GetHashCode()
        {
            return ((int)m_method << 24) ^ (m_index << 16) ^ (m_red << 16) ^ (m_green << 8) ^ m_blue;
        }

        public static bool operator ==(Color a, Color b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(Color a, Color b)
        {
            return !(a == b);
        }

        // Which of red, green, blue (bits 4, 2, 1) are full in palette entries 1..7.
        private static readonly int[] PrimaryBits = { 0, 0b100, 0b110, 0b010, 0b011, 0b001, 0b101, 0b111 };

        // Brightness of the shade pairs 0-1 .. 8-9, in tenths of 255.
        private static readonly int[] ShadeTenths = { 10, 8, 6, 5, 3 };

        /// <summary>
        /// One component (0 red, 1 green, 2 blue) of a palette entry; 0 outside 1..255. The
        /// palette: 1-7 red, yellow, green, cyan, blue, magenta, white; 8 and 9 greys 128 and 192;
        /// 10-249 are 24 hues 15 degrees apart (10 red, 50 yellow, 90 green, 130 cyan, 170 blue,
        /// 210 magenta) each in 10 shades: the last digit picks the brightness, 255, 204, 153,
        /// 127 or 76 for digits 0-1, 2-3, 4-5, 6-7, 8-9, and an odd digit mixes in half white,
        /// e.g. 11 is (255,127,127) and 23 is (204,127,102); 250-255 are greys from 51 to 255 in
        /// equal steps.
        /// </summary>
        private static byte PaletteComponent(int index, int component)
        {
            if (index < 1 || index > 255)
            {
                return 0;
            }
            if (index <= 7)
            {
                int bits = PrimaryBits[index];
                return (bits & (0b100 >> component)) != 0 ? (byte)255 : (byte)0;
            }
            if (index <= 9)
            {
                return index == 8 ? (byte)128 : (byte)192;
            }
            if (index >= 250)
            {
                // 20%, 36%, 52%, 68%, 84%, 100% of 255, truncated: 51, 91, 132, 173, 214, 255.
                return (byte)(255 * (20 + 16 * (index - 250)) / 100);
            }
            int hue = index / 10 - 1;
            int shade = index % 10;
            int top = 255 * ShadeTenths[shade / 2] / 10;
            // Twice the lowest component: an odd shade mixes in half white.
            int low2 = shade % 2 == 1 ? top : 0;
            // The hue runs through six 60-degree sectors of four steps; in each, one component is
            // at the top, one at the bottom, and one moves between them by quarters.
            int sector = hue / 4;
            int step = hue % 4;
            // Where each component stands, in quarters from bottom (0) to top (4).
            int rising = step;
            int falling = 4 - step;
            int quarters;
            switch (component)
            {
                case 0: quarters = sector == 0 || sector == 5 ? 4 : sector == 1 ? falling : sector == 4 ? rising : 0; break;
                case 1: quarters = sector == 1 || sector == 2 ? 4 : sector == 0 ? rising : sector == 3 ? falling : 0; break;
                default: quarters = sector == 3 || sector == 4 ? 4 : sector == 2 ? rising : sector == 5 ? falling : 0; break;
            }
            // low + (top - low) * quarters / 4, truncated, in eighths to stay exact.
            return (byte)((4 * low2 + quarters * (2 * top - low2)) / 8);
        }

        private static short NearestIndex(byte red, byte green, byte blue)
        {
            short best = 1;
            int bestDistance = int.MaxValue;
            for (short i = 1; i <= 255; i++)
            {
                int dr = PaletteComponent(i, 0) - red;
                int dg = PaletteComponent(i, 1) - green;
                int db = PaletteComponent(i, 2) - blue;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }
            return best;
        }
    }
}
