// Stand-in for the CAD host's API (README, "Stand-ins"): conversions between angles and their text
// in the host's angular units (AUNITS, AUPREC, ANGBASE, ANGDIR), with the host's formats.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The angular units (the values of AUNITS); Current stands for AUNITS itself.</summary>
    public enum AngularUnitFormat
    {
        Current = -1,
        DecimalDegrees = 0,
        DegreesMinutesSeconds = 1,
        Gradians = 2,
        Radians = 3,
        Surveyors = 4,
    }

    /// <summary>
    /// Angles (radians) to text and back. AngleToString and StringToAngle measure from ANGBASE in
    /// the ANGDIR direction, as angles shown to the user are; RawAngleToString doesn't.
    /// </summary>
    public static class Converter
    {
        private const double FullTurn = 2 * Math.PI;

        /// <summary>The angle in the current units and precision (AUNITS, AUPREC).</summary>
        public static string AngleToString(double value) => AngleToString(value, AngularUnitFormat.Current, -1);

        /// <summary>
        /// The angle in the units and precision given (Current and -1 stand for AUNITS and AUPREC),
        /// measured from ANGBASE in the ANGDIR direction and brought into one turn.
        /// </summary>
        public static string AngleToString(double value, AngularUnitFormat unitType, int precision)
        {
            string text = Format(Normalize(ToUser(value)), unitType, precision);
            // An angle that rounds up to a full turn is shown as none.
            return text == Format(FullTurn, unitType, precision) ? Format(0, unitType, precision) : text;
        }

        /// <summary>The angle as it is (no ANGBASE, ANGDIR or wrapping) in the current units and precision.</summary>
        public static string RawAngleToString(double value) => RawAngleToString(value, AngularUnitFormat.Current, -1);

        public static string RawAngleToString(double value, AngularUnitFormat unitType, int precision) => Format(value, unitType, precision);

        private static string Format(double value, AngularUnitFormat unitType, int precision)
        {
            if (unitType == AngularUnitFormat.Current)
                unitType = (AngularUnitFormat)Convert.ToInt32(CoreApplication.GetSystemVariable("AUNITS"));
            if (precision < 0)
                precision = Convert.ToInt32(CoreApplication.GetSystemVariable("AUPREC"));
            precision = Math.Min(precision, 15);
            double degrees = value * 180 / Math.PI;
            switch (unitType)
            {
                case AngularUnitFormat.DecimalDegrees:
                    return Fixed(degrees, precision);
                case AngularUnitFormat.DegreesMinutesSeconds:
                    return Sexagesimal(degrees, precision);
                case AngularUnitFormat.Gradians:
                    return Fixed(value * 200 / Math.PI, precision) + "g";
                case AngularUnitFormat.Radians:
                    return Fixed(value, precision) + "r";
                case AngularUnitFormat.Surveyors:
                    return Bearing(Normalize(value) * 180 / Math.PI, precision);
                default:
                    throw new Exception(ErrorStatus.InvalidInput);
            }
        }

        /// <summary>The angle (radians) of a text in the current units; any of the host's angle formats is read.</summary>
        public static double StringToAngle(string value) => StringToAngle(value, AngularUnitFormat.Current);

        /// <summary>
        /// The angle (radians) of a text; a number without a unit mark is in the units given
        /// (Current: AUNITS). Text that is not an angle raises eInvalidInput.
        /// </summary>
        public static double StringToAngle(string value, AngularUnitFormat unitType)
        {
            if (unitType == AngularUnitFormat.Current)
                unitType = (AngularUnitFormat)Convert.ToInt32(CoreApplication.GetSystemVariable("AUNITS"));
            double angle;
            if (value == null || !TryParse(value.Trim(), unitType, out angle))
                throw new Exception(ErrorStatus.InvalidInput);
            return FromUser(angle);
        }

        // ANGBASE and ANGDIR: the user's angles start at ANGBASE and run clockwise when ANGDIR is 1.
        private static double ToUser(double value)
        {
            double angle = value - (double)CoreApplication.GetSystemVariable("ANGBASE");
            return Convert.ToInt32(CoreApplication.GetSystemVariable("ANGDIR")) == 1 ? -angle : angle;
        }

        private static double FromUser(double angle)
        {
            if (Convert.ToInt32(CoreApplication.GetSystemVariable("ANGDIR")) == 1)
                angle = -angle;
            return Normalize(angle + (double)CoreApplication.GetSystemVariable("ANGBASE"));
        }

        /// <summary>The angle brought into [0, 2π).</summary>
        private static double Normalize(double value)
        {
            double angle = value % FullTurn;
            if (angle < 0)
                angle += FullTurn;
            // A rounding remainder next to a full turn is no turn.
            return FullTurn - angle < 1e-12 ? 0 : angle;
        }

        private static string Fixed(double value, int precision)
        {
            double rounded = Math.Round(value, precision);
            // No "-0".
            return (rounded == 0 ? 0 : rounded).ToString("F" + precision, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Degrees, minutes and seconds: precision 0 gives degrees, 1-2 adds minutes, 3-4 adds
        /// seconds, beyond 4 decimals of seconds (45d30'15.5").
        /// </summary>
        private static string Sexagesimal(double degrees, int precision)
        {
            int decimals = Math.Max(0, precision - 4);
            double unit = precision <= 0 ? 1 : precision <= 2 ? 1 / 60.0 : 1 / 3600.0;
            string sign = degrees < 0 ? "-" : string.Empty;
            double rounded = Math.Round(Math.Abs(degrees) / unit, decimals) * unit;
            int whole = (int)Math.Floor(rounded + 1e-12);
            var text = new StringBuilder(sign).Append(whole.ToString(CultureInfo.InvariantCulture)).Append('d');
            if (precision <= 0)
                return text.ToString();
            double minutes = (rounded - whole) * 60;
            int wholeMinutes = (int)Math.Floor(minutes + 1e-9);
            text.Append(wholeMinutes.ToString(CultureInfo.InvariantCulture)).Append('\'');
            if (precision <= 2)
                return text.ToString();
            double seconds = Math.Max(0, (minutes - wholeMinutes) * 60);
            return text.Append(Math.Round(seconds, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture)).Append('"').ToString();
        }

        /// <summary>A surveyor's bearing: N or S, the angle from it, E or W (N 45d E); the axes alone are N, S, E, W.</summary>
        private static string Bearing(double degrees, int precision)
        {
            if (Math.Abs(degrees) < 1e-9) return "E";
            if (Math.Abs(degrees - 90) < 1e-9) return "N";
            if (Math.Abs(degrees - 180) < 1e-9) return "W";
            if (Math.Abs(degrees - 270) < 1e-9) return "S";
            string northSouth = degrees < 180 ? "N" : "S";
            string eastWest = degrees < 90 || degrees > 270 ? "E" : "W";
            double fromAxis = degrees < 180 ? Math.Abs(90 - degrees) : Math.Abs(270 - degrees);
            return northSouth + " " + Sexagesimal(fromAxis, precision) + " " + eastWest;
        }

        private static readonly Regex s_sexagesimal = new Regex(@"^(?<sign>[-+]?)(?:(?<d>\d+(?:\.\d*)?)d)?(?:(?<m>\d+(?:\.\d*)?)')?(?:(?<s>\d+(?:\.\d*)?)"")?$", RegexOptions.IgnoreCase);
        private static readonly Regex s_bearing = new Regex(@"^(?<ns>[NS])\s*(?<angle>[^EW]*?)\s*(?<ew>[EW])$", RegexOptions.IgnoreCase);

        private static bool TryParse(string text, AngularUnitFormat unitType, out double angle)
        {
            angle = 0;
            if (text.Length == 0)
                return false;
            double number;
            char mark = char.ToLowerInvariant(text[text.Length - 1]);
            string body = text.Substring(0, text.Length - 1);
            if (mark == 'r' && double.TryParse(body, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                angle = number;
                return true;
            }
            if (mark == 'g' && double.TryParse(body, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                angle = number * Math.PI / 200;
                return true;
            }
            string upper = text.ToUpperInvariant();
            if (upper == "N" || upper == "S" || upper == "E" || upper == "W")
            {
                angle = upper == "E" ? 0 : upper == "N" ? Math.PI / 2 : upper == "W" ? Math.PI : 1.5 * Math.PI;
                return true;
            }
            Match bearing = s_bearing.Match(text);
            if (bearing.Success)
            {
                double fromAxis;
                if (!TryDegrees(bearing.Groups["angle"].Value.Replace(" ", string.Empty), out fromAxis))
                    return false;
                bool north = char.ToUpperInvariant(bearing.Groups["ns"].Value[0]) == 'N';
                bool east = char.ToUpperInvariant(bearing.Groups["ew"].Value[0]) == 'E';
                double degrees = north ? (east ? 90 - fromAxis : 90 + fromAxis) : (east ? 270 + fromAxis : 270 - fromAxis);
                angle = degrees * Math.PI / 180;
                return true;
            }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                switch (unitType)
                {
                    case AngularUnitFormat.Radians: angle = number; break;
                    case AngularUnitFormat.Gradians: angle = number * Math.PI / 200; break;
                    default: angle = number * Math.PI / 180; break;
                }
                return true;
            }
            double deg;
            if (TryDegrees(text, out deg))
            {
                angle = deg * Math.PI / 180;
                return true;
            }
            return false;
        }

        /// <summary>Degrees written as 45d30'15" (any part may be left out) or as a number.</summary>
        private static bool TryDegrees(string text, out double degrees)
        {
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out degrees))
                return true;
            Match match = s_sexagesimal.Match(text);
            if (!match.Success || text.Length == 0 || text == "-" || text == "+")
                return false;
            degrees = Part(match, "d") + Part(match, "m") / 60 + Part(match, "s") / 3600;
            if (match.Groups["sign"].Value == "-")
                degrees = -degrees;
            return true;
        }

        private static double Part(Match match, string group)
        {
            Group part = match.Groups[group];
            return part.Success ? double.Parse(part.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
        }
    }
}
