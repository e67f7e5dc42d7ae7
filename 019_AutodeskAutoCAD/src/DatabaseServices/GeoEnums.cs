/*
 * Codes describing a geographic coordinate system: its projection, its kind and its unit. Every
 * projection code is set explicitly. The type and unit enums rely on implicit numbering, so the
 * position of each member there fixes its value.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGeoCoordinateSystem::ProjectionCode")]
    public enum GeoCSProjectionCode
    {
        /// <summary>
        /// Members are not in numeric order and leave gaps (2, 14, 48, 50 and 52 are unnamed below
        /// 69). The explicit value, not the position, identifies each member, and a cast from an
        /// unlisted number yields an unnamed value.
        /// </summary>
        Unknown = 0,
        Alber = 4,
        Azede = 59,
        Azmea = 11,
        Azmed = 7,
        Bipolar = 31,
        Bonne = 24,
        Cassini = 22,
        Eckert4 = 25,
        Eckert6 = 26,
        Edcnc = 12,
        Edcyl = 20,
        GaussK = 46,
        Gnomonic = 19,
        Goode = 28,
        /// <summary>
        /// This block uses hex codes 0x501 to 0x504 (1281 to 1284), and the sequence continues at
        /// Rskew with 0x505 to 0x507.
        /// </summary>
        Hom1uv = 0x501,
        Hom1xy = 0x502,
        Hom2uv = 0x503,
        Hom2xy = 0x504,
        Krovak = 47,
        Krvk95 = 51,
        LL = 1,
        Lm1sp = 36,
        Lm2sp = 37,
        Lmblg = 38,
        Lmtan = 8,
        Miller = 13,
        Mndotl = 41,
        Mndott = 42,
        Modpc = 10,
        Mollweid = 27,
        Mrcat = 6,
        MrcatK = 49,
        Mstero = 15,
        Neacyl = 29,
        Nerth = 55,
        Nzealand = 16,
        OblqM = 5,
        Obqcyl = 56,
        Ortho = 18,
        Ostn02 = 60,
        Ostn97 = 58,
        Ostro = 34,
        Plycn = 9,
        Pstro = 33,
        Pstrosl = 53,
        Rskew = 0x505,
        Rskewc = 0x506,
        Rskewo = 0x507,
        Robinson = 23,
        Sinus = 17,
        Sotrm = 43,
        Sstro = 35,
        Swiss = 32,
        Sys34 = 57,
        Sys34_99 = 61,
        Teacyl = 30,
        Tm = 3,
        Trmeraf = 54,
        Trmrkrg = 62,
        Trmrs = 45,
        Vdgrntn = 21,
        Wccsl = 39,
        Wccst = 40,
        Utm = 44,
        Winkl = 63,
        Nrthsrt = 64,
        Lmbrtaf = 65,
        Sys34_01 = 66,
        EdcylE = 67,
        PlateCarree = 68,
        PvMercator = 69
    }

    [Wrapper("AcDbGeoCoordinateSystem::Type")]
    public enum GeoCSType
    {
        /// <summary>
        /// Implicit values: Arbitrary 1, Geographic 2, Projected 3.
        /// </summary>
        Unknown = 0,
        Arbitrary,
        Geographic,
        Projected
    }

    [Wrapper("AcDbGeoCoordinateSystem::Unit")]
    public enum GeoCSUnit
    {
        /// <summary>
        /// Implicit values run from Meter 1 to InternationalLink 50; adding a member anywhere
        /// before Degree would shift every later unit.
        /// </summary>
        Unknown = 0,
        Meter,
        Foot,
        Inch,
        IFoot,
        ClarkeFoot,
        IInch,
        Centimeter,
        Kilometer,
        Yard,
        SearsYard,
        Mile,
        IYard,
        IMile,
        Knot,
        NautM,
        Lat66,
        Lat83,
        Decimeter,
        Millimeter,
        Dekameter,
        Hectometer,
        GermanMeter,
        CaGrid,
        ClarkeChain,
        GunterChain,
        BenoitChain,
        SearsChain,
        ClarkeLink,
        GunterLink,
        BenoitLink,
        SearsLink,
        Rod,
        Perch,
        Pole,
        Furlong,
        Rood,
        CapeRood,
        Brealey,
        SearsFoot,
        GoldCoastFoot,
        MicroInch,
        IndianYard,
        IndianFoot,
        IndianFt37,
        IndianFt62,
        IndianFt75,
        IndianYd37,
        Decameter,
        InternationalChain,
        InternationalLink,
        /// <summary>
        /// Degree restarts the numbering at 1001, so Grad is 1002 and Millisec is 1011.
        /// </summary>
        Degree = 1001,
        Grad,
        Grade,
        MapInfo,
        Mil,
        Minute,
        Radian,
        Second,
        Decisec,
        Centisec,
        Millisec
    }
}
