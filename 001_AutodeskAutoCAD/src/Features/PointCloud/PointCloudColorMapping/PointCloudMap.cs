/*
 * Builds an editable, bindable model of a drawing's point-cloud color map and of one point cloud's
 * display settings, then writes the edits back. LoadDB reads every color scheme into a Ramp in L1
 * and every classification scheme into a ClassificationRamp in L2. It keeps a clone of each in
 * shadow by GUID, picks the three default schemes and, when given a cloud id, copies that cloud's
 * settings into a PointCloud in PC. AddScheme and DeleteRamp change the lists in memory, and
 * OnPropChanged marks the instance Dirty. Save stores the preferences in statics, then SaveDB
 * writes schemes, deletions, defaults and cloud settings in one transaction.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System;
using Color = System.Windows.Media.Color;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
    /// <summary>
    /// All per-instance state lives in the dependency properties registered in props. The static
    /// fields below are shared by every instance in the process and carry preferences from one
    /// instance to the next.
    /// </summary>
    public class PointCloudMap : MObject
    {
        /// <summary>
        /// Cleared at the start of both LoadSample and LoadDB, so it never carries entries from an
        /// earlier load into a new one.
        /// </summary>
        public static IList<ClassificationRamp.Spec> Selected = new List<ClassificationRamp.Spec>();
        /// <summary>
        /// These three hold the preference defaults. The constructor reads them and Save writes
        /// them back. They are declared before props, so their initial values (true, true, 0) are
        /// also what the metadata defaults in props receive.
        /// </summary>
        static bool AutoSave = true;
        static bool ShowOnly = true;
        static int Current = 0;
        /// <summary>
        /// Fallback sources for AddScheme when it is given no scheme: SavedCRamp for the
        /// classification slot, SavedRamp for the other two. LoadDB fills each only while it is
        /// still null, so the first load in the process decides them.
        /// </summary>
        static Ramp SavedRamp = null;
        static ClassificationRamp SavedCRamp = null;

        /// <summary>
        /// Freezable.Clone creates its copy through this override, so every Clone of a
        /// PointCloudMap starts as a new PointCloudMap.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new PointCloudMap();
        }

        /// <summary>
        /// Raw ObjectId of the cloud read by LoadDB. SaveDB reopens this id whenever PC is
        /// non-null. It stays zero when no cloud id was given.
        /// </summary>
        IntPtr target = IntPtr.Zero;
        /// <summary>
        /// DefaultScheme1, 2 and 3 hold the chosen entry for the intensity, elevation and
        /// classification slots. LoadDB and SaveDB address them as "DefaultScheme" + (Current + 1),
        /// so Current 0 pairs with DefaultScheme1. L1 holds color ramps, L2 classification ramps,
        /// and PC the cloud settings. Dirty starts true.
        /// </summary>
        public static readonly DependencyProperty[] props =
        {
           DependencyProperty.Register("Save", typeof(bool), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(AutoSave, FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),
            
            DependencyProperty.Register("Current", typeof(int), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(Current, FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),
            
            DependencyProperty.Register("ShowOnly", typeof(bool), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(ShowOnly, FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),

            DependencyProperty.Register("Dirty", typeof(bool), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),

            DependencyProperty.Register("PC", typeof(PointCloud), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnPropChanged)),

            DependencyProperty.Register("L1", typeof(FreezableCollection<Ramp>), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(new FreezableCollection<Ramp>(), FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),

            DependencyProperty.Register("L2", typeof(FreezableCollection<ClassificationRamp>), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(new FreezableCollection<ClassificationRamp>(), FrameworkPropertyMetadataOptions.None, OnPropChanged, CoerceProp)),

            DependencyProperty.Register("DefaultScheme3", typeof(object), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnPropChanged)),

            DependencyProperty.Register("DefaultScheme2", typeof(object), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnPropChanged)),
            
            DependencyProperty.Register("DefaultScheme1", typeof(object), typeof(PointCloudMap),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnPropChanged)),
        };

        /// <summary>
        /// Database the instance was loaded from and the one SaveDB writes into. Only LoadDB sets
        /// it.
        /// </summary>
        Database DB;

        /// <summary>
        /// Every change except to Dirty itself sets Dirty to true, with two exceptions: Current
        /// changing while no cloud is loaded or saving is off, and Save changing to false. Setting
        /// Dirty re-enters this method but stops at the first check. Assigning a non-empty L1 or L2
        /// also fills any empty default slot with the list's first entry.
        /// </summary>
        static void OnPropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DependencyProperty p = e.Property;
            if (!p.Name.Equals("Dirty"))
            {
                // PC and Save are read through dynamic member access on the changed object.
                dynamic data = d;
                // Deliberately empty: in these cases SaveDB would not write a stylization for the
                // new Current anyway, so the change does not mark the instance dirty.
                if (p.Name.Equals("Current")
                   && (data.PC == null || !(bool)data.Save))
                {
                }
                else if (!p.Name.Equals("Save") || (bool)e.NewValue == true)
                {
                    d.setProp("Dirty", true);
                }
            }
            if (p.Name.Equals("L1"))
            {
                // Uses the list's own order, not the sorted view. Example: assigning L1 = [B, A]
                // while DefaultScheme1 is null sets DefaultScheme1 to B.
                IList cl = e.NewValue as IList;
                if (cl.Count > 0)
                {
                    if (d.getProp<object>("DefaultScheme1") == null)
                        d.setProp("DefaultScheme1", cl[0]);
                    if (d.getProp<object>("DefaultScheme2") == null)
                        d.setProp("DefaultScheme2", cl[0]);
                }
            }
            else if (p.Name.Equals("L2"))
            {
                IList cl = e.NewValue as IList;
                if (cl.Count > 0)
                    if (d.getProp<object>("DefaultScheme3") == null)
                        d.setProp("DefaultScheme3", cl[0]);
            }
        }

        /// <summary>
        /// Passes every value through unchanged.
        /// </summary>
        static object CoerceProp(DependencyObject d, object value)
        {
            return value;
        }
        /// <summary>
        /// Maps a scheme GUID to a clone of that scheme as it was loaded or added. AddScheme uses
        /// it to put an edited source scheme back into its stored state.
        /// </summary>
        Dictionary<string, Freezable> shadow = new Dictionary<string, Freezable>();

        /// <summary>
        /// Schemes removed through DeleteRamp. SaveDB deletes their GUIDs from the color map, using
        /// the entry's type to pick the color or classification call.
        /// </summary>
        List<DependencyObject> deletedRamps = new List<DependencyObject>();

        /// <summary>
        /// Removes o from whichever list holds it and picks a replacement for any default slot that
        /// pointed at o. The replacement is chosen by Name order: if o sorts first, the second
        /// entry is used, otherwise the first. Example: with names C, A, B, deleting A picks B and
        /// deleting C picks A. If o is the only entry, the affected slots become null.
        /// </summary>
        internal void DeleteRamp(DependencyObject o)
        {
            if (o == null)
                return;
            var l = this.getProp<IList>("L1");

            // Any object not found in L1 is treated as an L2 entry.
            if (!l.Contains(o))
                l = this.getProp<IList>("L2");

            object rslt = null;
            if (l.Count > 1)
            {
                IList ll = l.Cast<MObject>().OrderBy(obj => obj.getProp<string>("Name")).ToList();
                int newsel = ll.IndexOf(o);
                if (newsel == 0)
                    ++newsel;
                else
                    newsel = 0;
                rslt = ll[newsel];

                var pc = this.getProp<PointCloud>("PC");
                if (pc != null)
                {
                    string s = pc.getProp<string>("Scheme");
                    // The cloud's current scheme wins over the name-based pick when it is in the
                    // same list, unless it is the scheme being deleted.
                    if (s != null
                       && !s.Equals(string.Empty))
                    {
                        // SingleOrDefault throws if more than one entry carries the cloud's scheme
                        // GUID.
                        var f = l.Cast<Freezable>().SingleOrDefault(obj => obj.getProp<string>("GUID").Equals(s));
                        if (f != null && f != rslt && f != o)
                            rslt = f;
                    }
                }
            }
            // Compares by reference, so only slots holding this exact object are reassigned.
            if (this.getProp<object>("DefaultScheme1") == o)
                setProp("DefaultScheme1", rslt);
            if (this.getProp<object>("DefaultScheme2") == o)
                setProp("DefaultScheme2", rslt);
            if (this.getProp<object>("DefaultScheme3") == o)
                setProp("DefaultScheme3", rslt);

            // Removal is in memory only; the color map entry is deleted when SaveDB walks
            // deletedRamps.
            deletedRamps.Add(o);
            l.Remove(o);
            return;
        }

        /// <summary>
        /// A null id, or one that converts to a null ObjectId, loads the working database without
        /// any cloud.
        /// </summary>
        public static PointCloudMap Load(IntPtr? p)
        {
            return LoadDB(p);
        }
        /// <summary>
        /// The three preferences are copied into the statics before writing, so later instances
        /// start from them even if the database write fails.
        /// </summary>
        public static void Save(PointCloudMap data)
        {
            AutoSave = data.getProp<bool>("Save");
            Current = data.getProp<int>("Current");
            ShowOnly = data.getProp<bool>("ShowOnly");

            SaveDB(data);
        }
        /// <summary>
        /// Matches names across both lists without regard to case, for example "Rainbow" against
        /// "RAINBOW". Returns false when neither list has a match.
        /// </summary>
        public bool HasSchemeName(string name)
        {
            var l1 = this.getProp<IList<Ramp>>("L1");

            for (int i = 0; i < l1.Count; i++)
            {
                var r = l1[i];
                var str = r.getProp<string>("Name");
                if (string.Compare(str, name, true) == 0)
                    return true;
            }
            var l2 = this.getProp<IList<ClassificationRamp>>("L2");
            for (int i = 0; i < l2.Count; i++)
            {
                var r = l2[i];
                var str = r.getProp<string>("Name");
                if (string.Compare(str, name, true) == 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Adds a renamed copy of curColorScheme with a new GUID, marked removable, and makes it
        /// the scheme for the slot named by tag. Because tag is used directly as a property name,
        /// it must be one of DefaultScheme1, 2 or 3. "DefaultScheme3" sends the copy to L2; any
        /// other tag sends it to L1. When both the argument and the fallback are null, nothing
        /// happens.
        /// </summary>
        public void AddScheme(DependencyObject curColorScheme, string name, string tag)
        {
            if (curColorScheme == null)
            {
                if (tag == "DefaultScheme3")
                    curColorScheme = PointCloudMap.SavedCRamp;
                else
                    curColorScheme = PointCloudMap.SavedRamp;
            }
            if (curColorScheme == null)
                return;

            // A null name becomes a random GUID string.
            if (name == null)
                name = Guid.NewGuid().ToString();

            // The copy takes the source's current, possibly edited values, so those edits move
            // into the new scheme.
            var f = (curColorScheme as Freezable).Clone();
            f.setProp("GUID", Guid.NewGuid().ToString());
            f.setProp("Removable", true);
            f.setProp("Name", name);
            var l = this.getProp<IList>("L1");
            if (tag == "DefaultScheme3")
                l = this.getProp<IList>("L2");
            l.Add(f);

            this.setProp(tag, f);

            string guid = curColorScheme.getProp<string>("GUID");

            Freezable bak = null;
            // When the source has a stored backup and the list held another entry, the edited
            // source is replaced by a clone of its backup. That entry goes to the end of the list.
            // Example: scheme X (GUID g) is edited and saved as "New". "New" keeps the edits,
            // while X reverts to shadow[g].
            if (shadow.TryGetValue(guid, out bak) && l.Count > 1)
            {
                l.Remove(curColorScheme);
                l.Add(bak.Clone());
            }
            // Records the new scheme's starting state so it can be restored the same way later.
            shadow[f.getProp<string>("GUID")] = f.Clone();
        }

        /// <summary>
        /// Each new instance starts from the preferences last stored by Save. Each setProp here
        /// runs OnPropChanged, so Dirty is set.
        /// </summary>
        public PointCloudMap()
        {
            setProp("Current", Current);
            setProp("Save", AutoSave);
            setProp("ShowOnly", ShowOnly);
        }

        /// <summary>
        /// Builds an instance without a database, so DB stays null. It creates five color ramps
        /// ("3" to "7", where ramp i has i colors) and fifteen classification ramps ("3" to "17",
        /// where ramp j has j specs). Channel values wrap on the byte cast: i=3, j=2 gives 600,
        /// 120, 1800 → 88, 120, 8.
        /// </summary>
        public static PointCloudMap LoadSample()
        {
            PointCloudMap obj = new PointCloudMap();

            int nc = 3;
            FreezableCollection<Ramp> l1 = new FreezableCollection<Ramp>();
            Selected.Clear();
            for (int i = nc; i < 8; i++)
            {
                var r1 = new Ramp();
                r1.SetValue(Ramp.props[0], i.ToString());
                string str = Guid.NewGuid().ToString();
                r1.setProp("GUID", str);
                r1.setProp("Removable", true);
                r1.SetValue(Ramp.props[2], i % 2 == 0);
                var cc = new Color[i];
                for (int j = 0; j < i; j++)
                {
                    cc[j] = Color.FromRgb((byte)(j * i * 100), (byte)(j * i * 20), (byte)(j * i * 300));
                }
                r1.SetValue(Ramp.props[3], cc);
                l1.Add(r1);
                // The shadow copy is taken after every value is set, so it matches the list entry.
                obj.shadow[str] = (Freezable)r1.Clone();
            }
            // Sorting the collection's default view orders bound displays by Name while the list
            // keeps insertion order. Names compare as strings, so in L2 "10" through "17" come
            // before "3".
            var v = System.Windows.Data.CollectionViewSource.GetDefaultView(l1);
            v.SortDescriptions.Add(new System.ComponentModel.SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));
            obj.setProp("L1", l1);

            nc = 3;
            FreezableCollection<ClassificationRamp> l2 = new FreezableCollection<ClassificationRamp>();
            for (int j = nc; j < 18; j++)
            {
                var r = new ClassificationRamp();
                r.SetValue(ClassificationRamp.props[0], j.ToString());
                string guid = Guid.NewGuid().ToString();
                r.setProp("GUID", guid);
                var fs = new FreezableCollection<ClassificationRamp.Spec>();
                for (int i = 0; i < j; i++)
                {
                    var o = new ClassificationRamp.Spec();
                    o.setProp("Name", i.ToString());
                    o.setProp("Index", i);
                    o.setProp("Color", Color.FromRgb((byte)(i * j * 100), (byte)(i * j * 20), (byte)(i * j * 300)));
                    o.setProp("Visible", i % 2 == 0);
                    fs.Add(o);
                }
                r.SetValue(ClassificationRamp.props[1], fs);
                l2.Add(r);
                obj.shadow[guid] = (Freezable)r.Clone();
            }
            v = System.Windows.Data.CollectionViewSource.GetDefaultView(l2);
            v.SortDescriptions.Add(new System.ComponentModel.SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));
            obj.setProp("L2", l2);
            {
                dynamic pc = new PointCloud();
                pc.MinEle = 1.0;
                pc.MaxEle = 10.0;
                pc.LimBox = false;
                pc.OutEle = 0;
                pc.setProp("MaxEle", 1.1);
                obj.setProp("PC", (PointCloud)pc);
            }

            // Unlike LoadDB, overwrites the fallback sources every time.
            SavedRamp = l1[0];
            SavedCRamp = l2[0];
            return obj;
        }

        /// <summary>
        /// Uses the working database unless targetId gives a non-null ObjectId, in which case it
        /// uses that object's database. Returns null when no database is available, so callers must
        /// check.
        /// </summary>
        static PointCloudMap LoadDB(IntPtr? targetId)
        {
            var db = HostApplicationServices.WorkingDatabase;
            if (targetId.HasValue)
            {
                var id = new ObjectId(targetId.Value);
                if (!id.IsNull)
                    db = id.Database;
            }

            if (db == null)
                return null;
            PointCloudMap data = new PointCloudMap();
            data.DB = db;
            var tm = db.TransactionManager;
            Selected.Clear();
            using (var tr = tm.StartTransaction())
            {
                // The color map is opened read-only; LoadDB writes nothing back.
                var id = PointCloudColorMap.GetColorMapId(db);
                if (tr != null)
                {
                    FreezableCollection<Ramp> l1 = new FreezableCollection<Ramp>();
                    FreezableCollection<ClassificationRamp> l2 = new FreezableCollection<ClassificationRamp>();
                    using (var colormap = tm.GetObject(id, OpenMode.ForRead, false) as PointCloudColorMap)
                    {
                        // Schemes whose GUID appears in these in-use sets are marked not
                        // removable.
                        var su = new HashSet<string>(colormap.ColorSchemeInUse());
                        var cu = new HashSet<string>(colormap.ClassificationColorSchemeInUse());
                        var gs = colormap.ColorSchemeGUIDs;
                        foreach (var guid in gs)
                        {
                            var r = new Ramp();
                            PointCloudColorRamp pr = null;
                            colormap.ColorScheme(guid, out pr);

                            r.setProp("GUID", guid);
                            r.setProp("Name", pr.Name);
                            r.setProp("Removable", !su.Contains(guid));
                            var cs = new Color[pr.NumColors];
                            for (int i = 0; i < cs.Length; i++)
                            {
                                var c = pr.Color(i);
                                cs[i] = Color.FromRgb(c.Red, c.Green, c.Blue);
                            }
                            r.setProp("Colors", cs);
                            l1.Add(r);
                            // Shadow stores the scheme exactly as read, so AddScheme can restore
                            // it later.
                            data.shadow[guid] = r.Clone();
                        }
                        // Assigning L1 here makes OnPropChanged fill DefaultScheme1 and 2 with
                        // l1[0]. The GUID lookups further down then replace those values.
                        data.setProp("L1", l1);
                        var v = System.Windows.Data.CollectionViewSource.GetDefaultView(l1);
                        v.SortDescriptions.Add(new System.ComponentModel.SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));
                        // Falls back to the last scheme read, and only when no earlier load has
                        // set it.
                        if (SavedRamp == null && l1.Count > 0)
                            SavedRamp = l1[l1.Count - 1];

                        gs = colormap.ClassificationSchemeGUIDs;
                        foreach (var guid in gs)
                        {
                            var c = new ClassificationRamp();
                            PointCloudClassificationColorRamp cr = null;
                            colormap.ClassificationScheme(guid, out cr);
                            c.setProp("GUID", guid);
                            c.setProp("Name", cr.Name);
                            c.setProp("Removable", !cu.Contains(guid));
                            var cs = new FreezableCollection<ClassificationRamp.Spec>();
                            for (int i = 0; i < cr.NumColors; i++)
                            {
                                var cl = new ClassificationRamp.Spec();
                                cl.setProp("Index", i);
                                // Classification entries are named from their index through
                                // ClassificationName.
                                cl.setProp("Name", ClassificationRamp.ClassificationName(i));
                                var cc = cr.Color(i);
                                cl.setProp("Color", Color.FromRgb(cc.Red, cc.Green, cc.Blue));
                                cl.setProp("Visible", cr.Visibility(i));
                                cs.Add(cl);
                            }
                            c.setProp("Num", cs);
                            l2.Add(c);
                            data.shadow[guid] = c.Clone();
                        }
                        data.setProp("L2", l2);
                        v = System.Windows.Data.CollectionViewSource.GetDefaultView(l2);
                        v.SortDescriptions.Add(new System.ComponentModel.SortDescription("Name", System.ComponentModel.ListSortDirection.Ascending));

                        // The stored default GUIDs select the slots. When no entry matches,
                        // FirstOrDefault leaves the slot null, replacing the first-entry value
                        // from OnPropChanged.
                        data.setProp("DefaultScheme1", l1.FirstOrDefault(oo => oo.getProp<string>("GUID").Equals(colormap.DefaultIntensityColorScheme as string)));
                        data.setProp("DefaultScheme2", l1.FirstOrDefault(oo => oo.getProp<string>("GUID").Equals(colormap.DefaultElevationColorScheme as string)));
                        data.setProp("DefaultScheme3", l2.FirstOrDefault(oo => oo.getProp<string>("GUID").Equals(colormap.DefaultClassificationColorScheme as string)));

                        if (SavedCRamp == null && l2.Count > 0)
                            SavedCRamp = l2[0];
                    }
                    // Cloud settings are read only when the caller passed a non-null cloud id.
                    if (targetId.HasValue && !(new ObjectId(targetId.Value)).IsNull)
                    {
                        var id2 = new ObjectId(targetId.Value);
                        data.target = targetId.Value;

                        using (var cloud = tm.GetObject(id2, OpenMode.ForRead, false) as PointCloudEx)
                        {
                            dynamic pc = new PointCloud();
                            var minmaxintensity = cloud.MinMaxIntensity;
                            pc.MinInt = minmaxintensity.Item1;
                            pc.MaxInt = minmaxintensity.Item2;

                            // Elevation and limit-box values are read inside a try, so a failure
                            // here leaves them unset and reading continues. When the stored
                            // elevation range is (0,0) or has min ≥ max, the limit-box bounds are
                            // used instead. Example: (5,5) uses the box and (2,8) stays 2 to 8.
                            try
                            {
                                var miele = cloud.MinMaxElevation;
                                var lb = cloud.LimitBoxBound;
                                pc.setProp("LimMinEle", lb.Item1);
                                pc.setProp("LimMaxEle", lb.Item2);

                                if (miele.Item1 == 0 && miele.Item2 == 0
                                    || miele.Item1 >= miele.Item2)
                                {
                                    pc.MaxEle = (dynamic)pc.LimMaxEle;
                                    pc.MinEle = (dynamic)pc.LimMinEle;
                                }
                                else
                                {
                                    pc.MinEle = (dynamic)miele.Item1;
                                    pc.MaxEle = (dynamic)miele.Item2;
                                }
                            }
                            catch { }
                            pc.setProp("LimBox", cloud.ElevationApplyToFixedRange);
                            pc.setProp("OutInt", (int)cloud.IntensityOutOfRangeBehavior);
                            pc.setProp("OutEle", (int)cloud.ElevationOutOfRangeBehavior);
                            pc.setProp("IntGrad", cloud.IntensityGradient);
                            pc.setProp("EleGrad", cloud.ElevationGradient);

                            pc.setProp("Style", (int)cloud.Stylization);
                            pc.setProp("Scheme", cloud.CurrentColorScheme);

                            // Ckind maps the cloud's stylization to an index. With Save on, that
                            // index becomes Current, and the cloud's current scheme, searched in
                            // both lists, goes into slot index+1. Example: index 1 sets Current 1
                            // and DefaultScheme2.
                            if (PointCloud.Ckind.Contains(cloud.Stylization))
                            {
                                if (data.getProp<bool>("Save"))
                                {
                                    var i = PointCloud.Ckind.IndexOf(cloud.Stylization);

                                    data.setProp("Current", i);

                                    if (cloud.CurrentColorScheme != null
                                       && !cloud.CurrentColorScheme.Equals(string.Empty))
                                        data.setProp("DefaultScheme" + (i + 1), l1.Union<MObject>(l2).FirstOrDefault(oo => oo.getProp<string>("GUID").Equals(cloud.CurrentColorScheme)));
                                }
                            }
                            {
                                // Runs after the step above, so a scheme set for a particular
                                // stylization overrides the current-scheme pick for that slot. A
                                // GUID with no match sets the slot to null.
                                var sname = cloud.GetColorSchemeForStylization(PointCloudStylizationType.IntensityRamp);
                                if (sname != string.Empty)
                                    data.setProp("DefaultScheme1", l1.FirstOrDefault(oo => sname.Equals(oo.getProp<string>("GUID"))));
                                sname = cloud.GetColorSchemeForStylization(PointCloudStylizationType.HeightRamp);
                                if (sname != string.Empty)
                                    data.setProp("DefaultScheme2", l1.FirstOrDefault(oo => sname.Equals(oo.getProp<string>("GUID"))));
                                sname = cloud.GetColorSchemeForStylization(PointCloudStylizationType.ClassificationRamp);
                                if (sname != string.Empty)
                                    data.setProp("DefaultScheme3", l2.FirstOrDefault(oo => sname.Equals(oo.getProp<string>("GUID"))));
                            }
                            // HasProperty returns -1 when the property is absent. Elevation is
                            // always treated as supported.
                            pc.setProp("SupportIntensity", -1 != (int)cloud.HasProperty(PointCloudProperty.Intensity));
                            pc.setProp("SupportElevation", true);
                            pc.setProp("SupportClassification", -1 != (int)cloud.HasProperty(PointCloudProperty.Classification));
                            // Example: Current 0 on a cloud without intensity becomes 1. Current 2
                            // without classification also becomes 1.
                            var current = data.getProp<int>("Current");

                            // an unsupported intensity or classification style falls back to elevation.
                            if (0 == current
                                && !pc.getProp<bool>("SupportIntensity")
                                || (2 == current
                                    && !pc.getProp<bool>("SupportClassification")))
                                data.setProp("Current", 1);
                            // PC is set last, after every cloud setting is filled in.
                            data.setProp("PC", (PointCloud)pc);
                        }
                    }
                    // Commits the transaction that was opened only for reading.
                    tr.Commit();
                }
            }

            return data;
        }

        /// <summary>
        /// Writes through data.DB, which only LoadDB sets. Every scheme in L1 and L2 is written by
        /// GUID, then deletions are applied, then defaults are set, then cloud settings if PC is
        /// set. All of it shares one transaction.
        /// </summary>
        static void SaveDB(PointCloudMap data)
        {
            var db = data.DB;
            var tm = db.TransactionManager;
            using (var tr = tm.StartTransaction())
            {
                var id = PointCloudColorMap.GetColorMapId(db);
                if (tr != null)
                {
                    IList<ClassificationRamp> l2 = data.getProp<IList<ClassificationRamp>>("L2");
                    IList<Ramp> l1 = data.getProp<IList<Ramp>>("L1");
                    using (var colormap = tm.GetObject(id, OpenMode.ForWrite, false) as PointCloudColorMap)
                    {
                        // A null L1, or a null L2 below, returns inside the using block before
                        // Commit is reached.
                        if (l1 == null)
                            return;
                        var l1c = l1.Count;
                        for (int i = 0; i < l1c; i++)
                        {
                            var cr = l1[i];
                            var name = cr.getProp<string>("Name");
                            var guid = cr.getProp<string>("GUID");

                            // The loop reads Colors[j] for every j below Num, so Colors must hold
                            // at least Num entries.
                            var nc = cr.getProp<int>("Num");

                            var pr = new PointCloudColorRamp();
                            pr.NumColors = nc;
                            pr.Name = name;
                            var cs = cr.getProp<Color[]>("Colors");
                            for (int j = 0; j < nc; j++)
                            {
                                var b = cs[j];
                                var ec = new EntityColor(b.R, b.G, b.B);
                                pr.SetColor(j, ec);
                            }
                            // Writes each scheme by its GUID, whether it was loaded or added in
                            // this session.
                            colormap.SetColorScheme(guid, pr);
                        }
                        if (l2 == null)
                            return;
                        foreach (var crami in l2)
                        {
                            // For classification ramps, "Num" holds the Spec list; each spec
                            // supplies the color and visibility for its position.
                            var cls = crami.getProp<IList<ClassificationRamp.Spec>>("Num");

                            var cr = new PointCloudClassificationColorRamp();
                            cr.Name = crami.getProp<string>("Name");
                            for (int i = 0; i < cls.Count; i++)
                            {
                                var b = cls[i].getProp<Color>("Color");
                                var ec = new EntityColor(b.R, b.G, b.B);
                                cr.SetColor(i, ec);
                                cr.SetVisibility(i, cls[i].getProp<bool>("Visible"));
                            }
                            colormap.SetClassificationScheme(crami.getProp<string>("GUID"), cr);
                        }
                        // Deletions run after all writes, so a scheme added and then deleted in
                        // the same session is written and then removed.
                        foreach (var o in data.deletedRamps)
                        {
                            var guid = o.getProp<string>("GUID");
                            if (o is Ramp)
                                colormap.DeleteColorScheme(guid);
                            else
                                colormap.DeleteClassificationScheme(guid);
                        }

                        // The default GUIDs are written only when their list has entries. A null
                        // default slot at this point is skipped.
                        if (l1.Count > 0)
                        {
                            if (data.getProp<MObject>("DefaultScheme1") != null)
                                colormap.DefaultIntensityColorScheme = data.getProp<MObject>("DefaultScheme1").getProp<string>("GUID");
                            if (data.getProp<MObject>("DefaultScheme2") != null)
                                colormap.DefaultElevationColorScheme = data.getProp<MObject>("DefaultScheme2").getProp<string>("GUID");
                        }
                        if (l2.Count > 0 && data.getProp<MObject>("DefaultScheme3") != null)
                            colormap.DefaultClassificationColorScheme = data.getProp<MObject>("DefaultScheme3").getProp<string>("GUID");
                    }
                    // Cloud settings are written only when LoadDB found a cloud and set PC.
                    var cloud = data.getProp<PointCloud>("PC");
                    if (cloud != null)
                    {
                        // Opens the same cloud LoadDB read, through the stored target id.
                        var id2 = new ObjectId(data.target);
                        using (var pcex = tm.GetObject(id2, OpenMode.ForWrite, false) as PointCloudEx)
                        {

                            try
                            {
                                // A failure setting the intensity range is ignored, and the
                                // remaining settings are still written.
                                pcex.MinMaxIntensity = new Tuple<int, int>(cloud.getProp<int>("MinInt"), cloud.getProp<int>("MaxInt"));
                            }
                            catch { }
                            pcex.IntensityOutOfRangeBehavior = (PointCloudDispOptionOutOfRange)cloud.getProp<int>("OutInt");
                            pcex.ElevationApplyToFixedRange = cloud.getProp<bool>("LimBox");
                            // The elevation range is written only when the fixed range applies. A
                            // rejected range is ignored.
                            if (pcex.ElevationApplyToFixedRange)
                            {
                                try
                                {
                                    pcex.MinMaxElevation = new Tuple<double, double>(cloud.getProp<double>("MinEle"), cloud.getProp<double>("MaxEle"));
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                            pcex.ElevationOutOfRangeBehavior = (PointCloudDispOptionOutOfRange)cloud.getProp<int>("OutEle");
                            pcex.IntensityGradient = cloud.getProp<bool>("IntGrad");
                            pcex.ElevationGradient = cloud.getProp<bool>("EleGrad");
                            // c indexes both Ckind and the slot "DefaultScheme" + (c + 1). The
                            // current scheme is set only when the cloud's stylization now equals
                            // Ckind[c]. Example: with Save off, a cloud on Ckind[0] and Current 2,
                            // neither the stylization nor the current scheme changes.
                            var c = data.getProp<int>("Current");
                            if (data.getProp<bool>("Save"))
                                pcex.Stylization = PointCloud.Ckind[c];
                            var ds = data.getProp<MObject>("DefaultScheme" + (c + 1));
                            if (ds != null)
                            {
                                var guid = ds.getProp<string>("GUID");
                                if (pcex.Stylization == PointCloud.Ckind[c])
                                    pcex.CurrentColorScheme = guid;
                            }
                            // A per-stylization scheme is written only for properties the cloud
                            // supports, and only when its list has entries and the slot is set.
                            if (l1.Count > 0)
                            {
                                if (cloud.getProp<bool>("SupportIntensity") == true && data.getProp<MObject>("DefaultScheme1") != null)
                                    pcex.SetColorSchemeForStylization(data.getProp<MObject>("DefaultScheme1").getProp<string>("GUID"), PointCloudStylizationType.IntensityRamp);
                                if (cloud.getProp<bool>("SupportElevation") == true && data.getProp<MObject>("DefaultScheme2") != null)
                                    pcex.SetColorSchemeForStylization(data.getProp<MObject>("DefaultScheme2").getProp<string>("GUID"), PointCloudStylizationType.HeightRamp);
                            }
                            if (l2.Count > 0 && cloud.getProp<bool>("SupportClassification") == true && data.getProp<MObject>("DefaultScheme3") != null)
                            {
                                pcex.SetColorSchemeForStylization(data.getProp<MObject>("DefaultScheme3").getProp<string>("GUID"), PointCloudStylizationType.ClassificationRamp);
                            }
                        }
                    }
                    // One commit covers both the color map changes and the cloud changes.
                    tr.Commit();
                }
            }
        }

    }
}
