// Stand-in for the CAD host's native core (README, "Stand-ins"): the point clouds' colour map. The
// drawing's colour map is an entry of its named-objects dictionary; each colour scheme is stored in
// the map as the values of a colour ramp under its GUID; a colour ramp is a native object of stored
// values. A new map holds the host's stock schemes, which the drawing's defaults name.
using System;
using System.Collections.Generic;
using System.Linq;
using NativeCore;

internal static unsafe partial class NativeMethods
{
    private const string PointCloudColorMapEntry = "ACAD_POINTCLOUD_COLORMAP";

    // The id of the drawing's colour map; the map is made, with the stock schemes, the first time it is asked for.
    internal static IntPtr PointCloudColorMapId(AcDbDatabase* db)
    {
        IntPtr named = DatabaseTableId(db, "NamedObjects");
        SortedDictionary<string, IntPtr> entries = ObjectTable.Map(ObjectTable.StubObject(named), "Dictionary.Entries");
        IntPtr stub;
        if (!entries.TryGetValue(PointCloudColorMapEntry, out stub) || ObjectTable.StubErased(stub))
        {
            entries[PointCloudColorMapEntry] = stub = ObjectTable.NewObjectIn((IntPtr)db, "AcDbPointCloudColorMap", named);
            NativeState map = NativeHeap.State(ObjectTable.StubObject(stub));
            map.Set("PointCloudColorMap.DefaultIntensityColorScheme", AddStockScheme(map, "ColorScheme", "Grayscale", 0x000000, 0xFFFFFF));
            map.Set("PointCloudColorMap.DefaultElevationColorScheme", AddStockScheme(map, "ColorScheme", "Rainbow", 0x0000FF, 0x00FFFF, 0x00FF00, 0xFFFF00, 0xFF0000));
            AddStockScheme(map, "ColorScheme", "Earth", 0x2E8B57, 0xD2B48C, 0x8B4513, 0xFFFFFF);
            // A colour a class of the LAS classification: never classified, unclassified, ground, low, medium and high
            // vegetation, building, noise, key point, water, two reserved, overlap.
            map.Set("PointCloudColorMap.DefaultClassificationColorScheme", AddStockScheme(map, "ClassificationScheme", "Classification",
                0xA0A0A0, 0xC0C0C0, 0x8B4513, 0x90EE90, 0x32CD32, 0x006400, 0xFF0000, 0xFF00FF, 0xFFFF00, 0x0000FF, 0x808080, 0x808080, 0xFFA500));
        }
        return stub;
    }

    // A stock scheme of the map: its name and its colours (0xRRGGBB, kept as true colours); its new GUID.
    private static string AddStockScheme(NativeState map, string kind, string name, params int[] colors)
    {
        string guid = Guid.NewGuid().ToString(), prefix = SchemeKey(kind, guid);
        map.Set(prefix + "Ramp.Name", name);
        map.Set(prefix + "Ramp.NumColors", colors.Length);
        for (int i = 0; i < colors.Length; i++)
            map.Set(prefix + "Ramp.Color[" + i + "]", unchecked((int)0xC2000000) | colors[i]);
        return guid;
    }

    // The prefix of a scheme's stored values in the map: "PointCloudColorMap.ColorScheme[guid].".
    private static string SchemeKey(string kind, string guid) => "PointCloudColorMap." + kind + "[" + guid + "].";

    internal static string[] PointCloudColorMapGuids(AcDbPointCloudColorMap* map, string kind)
    {
        string prefix = "PointCloudColorMap." + kind + "[", suffix = "].Ramp.Name";
        return S(map).Props.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal) && k.EndsWith(suffix, StringComparison.Ordinal))
            .Select(k => k.Substring(prefix.Length, k.Length - prefix.Length - suffix.Length)).ToArray();
    }

    // A new ramp of the named class holding the scheme's values; null when the map has no such scheme.
    internal static IntPtr PointCloudColorMapScheme(AcDbPointCloudColorMap* map, string kind, string guid, string rampClass)
    {
        string prefix = SchemeKey(kind, guid);
        if (!S(map).Props.ContainsKey(prefix + "Ramp.Name"))
            return IntPtr.Zero;
        IntPtr ramp = ObjectTable.NewObject(rampClass);
        foreach (var p in S(map).Props.Where(p => p.Key.StartsWith(prefix, StringComparison.Ordinal)))
            NativeHeap.State(ramp).Set(p.Key.Substring(prefix.Length), p.Value);
        return ramp;
    }

    // Replaces the scheme of that GUID with the ramp's values.
    internal static int PointCloudColorMapSetScheme(AcDbPointCloudColorMap* map, string kind, string guid, void* ramp)
    {
        PointCloudColorMapDeleteScheme(map, kind, guid);
        ObjectSet(map, SchemeKey(kind, guid) + "Ramp.Name", S(ramp).Get("Ramp.Name", string.Empty));
        foreach (var p in S(ramp).Props.ToList())
            ObjectSet(map, SchemeKey(kind, guid) + p.Key, p.Value);
        return 0;
    }

    // Removes the scheme's values; a GUID the map doesn't hold is no error.
    internal static int PointCloudColorMapDeleteScheme(AcDbPointCloudColorMap* map, string kind, string guid)
    {
        string prefix = SchemeKey(kind, guid);
        Transactions.UpgradedToWrite((IntPtr)map);
        foreach (string key in S(map).Props.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal)).ToList())
            S(map).Props.Remove(key);
        return 0;
    }

    // The schemes of that kind which a point cloud of the drawing shows or keeps for a stylization.
    internal static string[] PointCloudColorMapInUse(AcDbPointCloudColorMap* map, string kind)
    {
        var used = new HashSet<string>();
        foreach (IntPtr stub in ObjectTable.Stubs(Db(map)).Values)
        {
            IntPtr cloud = ObjectTable.StubObject(stub);
            if (cloud == IntPtr.Zero || ObjectTable.StubErased(stub) || NativeHeap.State(cloud).ClassName != "AcDbPointCloudEx")
                continue;
            foreach (var p in NativeHeap.State(cloud).Props)
                if (p.Key == "PointCloudEx.CurrentColorScheme" || p.Key.StartsWith("PointCloudEx.ColorSchemeForStylization", StringComparison.Ordinal))
                    used.Add(p.Value as string ?? string.Empty);
        }
        return used.Where(g => S(map).Props.ContainsKey(SchemeKey(kind, g) + "Ramp.Name")).ToArray();
    }

    internal static T PointCloudRampGet<T>(void* ramp, string key, T missing) => S(ramp).Get(key, missing);

    internal static int PointCloudRampSet(void* ramp, string key, object value) => S(ramp).Set(key, value);

    // Sets a colour; a colour past the last one lengthens the ramp.
    internal static int PointCloudRampSetColor(void* ramp, int index, int color)
    {
        if (index >= S(ramp).Get("Ramp.NumColors", 0))
            S(ramp).Set("Ramp.NumColors", index + 1);
        return S(ramp).Set("Ramp.Color[" + index + "]", color);
    }
}
