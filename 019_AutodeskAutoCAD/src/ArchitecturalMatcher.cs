/*
 * Match evaluators that reformat regex matches: AddFeet puts a zero-feet part in front, so "6"
 * becomes "0' 6", and AddInch adds an inch mark, so "6" becomes 6".
 */
using System;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Geometry;

class ArchitecturalMatcher
{
    public static String AddFeet (Match m)
    {
        return "0' " + m.ToString();
    }
    public static String AddInch (Match m)
    {
        String inch = "\"";
        return m.ToString() + inch;
    }

    public static MatchEvaluator AddFeetEvaluator = null;
    public static MatchEvaluator AddInchEvaluator = null;
}
