// Stand-in for the CAD host's native core (README, "Stand-ins"): the drawing database's object
// table. A database keeps handle -> stub; a stub (the native object id) points at its database,
// handle and object; objects keep their owner and open state in their property bags. Transactions
// snapshot what they open for write, so that Abort restores it. A database is saved and read back
// in the stand-in's own XML format (not DWG).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Autodesk.AutoCAD.Runtime;

namespace NativeCore
{
    /// <summary>What the host learns of its drawings: an object of a database was added or opened for write.</summary>
    public static class DatabaseEvents
    {
        /// <summary>The database's native pointer (its UnmanagedObject).</summary>
        public static event Action<IntPtr> Changed;

        internal static void RaiseChanged(IntPtr db)
        {
            if (db != IntPtr.Zero)
                Changed?.Invoke(db);
        }
    }

    internal static unsafe class ObjectTable
    {
        private static readonly HashSet<IntPtr> s_stubs = new HashSet<IntPtr>();

        internal const string FileFormat = "NativeCore drawing";

        // ---- databases and stubs ----

        internal static IntPtr NewDatabase()
        {
            var state = new NativeState();
            state.Set("Db.Stubs", new SortedDictionary<long, IntPtr>());
            state.Set("Db.NextHandle", 1L);
            state.Set("Db.Tables", new Dictionary<string, IntPtr>());
            return NativeHeap.New("AcDbDatabase", state);
        }

        internal static NativeState Db(IntPtr db) => NativeHeap.State(db);

        internal static SortedDictionary<long, IntPtr> Stubs(IntPtr db) => Db(db).Get<SortedDictionary<long, IntPtr>>("Db.Stubs");

        internal static Dictionary<string, IntPtr> Tables(IntPtr db) => Db(db).Get<Dictionary<string, IntPtr>>("Db.Tables");

        internal static bool IsStub(IntPtr p)
        {
            lock (s_stubs)
                return s_stubs.Contains(p);
        }

        private static IntPtr NewStub(IntPtr db, long handle, IntPtr obj)
        {
            var state = new NativeState();
            state.Set("Stub.Db", db);
            state.Set("Stub.Handle", handle);
            state.Set("Stub.Object", obj);
            IntPtr stub = NativeHeap.New("AcDbStub", state);
            lock (s_stubs)
                s_stubs.Add(stub);
            Stubs(db)[handle] = stub;
            if (obj != IntPtr.Zero)
                NativeHeap.State(obj).Set("Object.Id", stub);
            return stub;
        }

        /// <summary>Gives a new object an id and a handle in the database; eAlreadyInDb if it has one.</summary>
        internal static int Add(IntPtr db, IntPtr obj, IntPtr ownerStub, out IntPtr stub)
        {
            stub = IntPtr.Zero;
            NativeState state = NativeHeap.State(obj);
            if (state.Get<IntPtr>("Object.Id") != IntPtr.Zero)
                return (int)ErrorStatus.AlreadyInDb;
            long handle = Db(db).Get<long>("Db.NextHandle");
            Db(db).Set("Db.NextHandle", handle + 1);
            stub = NewStub(db, handle, obj);
            state.Set("Object.Owner", ownerStub);
            state.Set("Object.New", true);
            Transactions.RecordNew(db, stub);
            DatabaseEvents.RaiseChanged(db);
            return 0;
        }

        /// <summary>Takes a stub out of its database (an aborted append).</summary>
        internal static void Remove(IntPtr stub)
        {
            NativeState s = NativeHeap.State(stub);
            Stubs(s.Get<IntPtr>("Stub.Db")).Remove(s.Get<long>("Stub.Handle"));
            IntPtr obj = s.Get<IntPtr>("Stub.Object");
            if (obj != IntPtr.Zero)
                NativeHeap.State(obj).Set("Object.Erased", true);
            s.Set("Stub.Removed", true);
        }

        internal static IntPtr StubDatabase(IntPtr stub) => stub == IntPtr.Zero ? IntPtr.Zero : NativeHeap.State(stub).Get<IntPtr>("Stub.Db");
        internal static long StubHandle(IntPtr stub) => stub == IntPtr.Zero ? 0 : NativeHeap.State(stub).Get<long>("Stub.Handle");
        internal static IntPtr StubObject(IntPtr stub) => stub == IntPtr.Zero ? IntPtr.Zero : NativeHeap.State(stub).Get<IntPtr>("Stub.Object");

        internal static bool StubErased(IntPtr stub)
        {
            if (stub == IntPtr.Zero)
                return false;
            IntPtr obj = StubObject(stub);
            return NativeHeap.State(stub).Get<bool>("Stub.Removed") || (obj != IntPtr.Zero && NativeHeap.State(obj).Get<bool>("Object.Erased"));
        }

        internal static IntPtr ObjectStub(void* obj) => NativeHeap.State(obj).Get<IntPtr>("Object.Id");

        internal static IntPtr StubOf(IntPtr db, long handle)
        {
            IntPtr stub;
            return Stubs(db).TryGetValue(handle, out stub) ? stub : IntPtr.Zero;
        }

        /// <summary>A new native object of the named class, not yet in a database.</summary>
        internal static IntPtr NewObject(string className) => NativeHeap.New(className);

        /// <summary>A new object of the named class added to the database and owned by ownerStub.</summary>
        internal static IntPtr NewObjectIn(IntPtr db, string className, IntPtr ownerStub)
        {
            IntPtr stub;
            Add(db, NewObject(className), ownerStub, out stub);
            NativeHeap.State(StubObject(stub)).Set("Object.New", false);
            return stub;
        }

        // ---- containers: symbol tables, block records, dictionaries ----

        internal static List<IntPtr> List(IntPtr obj, string key)
        {
            NativeState s = NativeHeap.State(obj);
            var list = s.Get<List<IntPtr>>(key);
            if (list == null)
                s.Set(key, list = new List<IntPtr>());
            return list;
        }

        internal static List<object> Values(IntPtr obj, string key)
        {
            NativeState s = NativeHeap.State(obj);
            var list = s.Get<List<object>>(key);
            if (list == null)
                s.Set(key, list = new List<object>());
            return list;
        }

        internal static SortedDictionary<string, IntPtr> Map(IntPtr obj, string key)
        {
            NativeState s = NativeHeap.State(obj);
            var map = s.Get<SortedDictionary<string, IntPtr>>(key);
            if (map == null)
                s.Set(key, map = new SortedDictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase));
            return map;
        }

        internal static string Name(IntPtr stub) => NativeHeap.State(StubObject(stub)).Get<string>("SymbolTableRecord.Name");

        /// <summary>The live (or all) records of a symbol table, in the order they were added.</summary>
        internal static IEnumerable<IntPtr> Records(IntPtr table, bool skipErased)
        {
            return List(table, "Table.Records").Where(r => !skipErased || !StubErased(r)).ToList();
        }

        internal static IntPtr Record(IntPtr table, string name)
        {
            return Records(table, true).FirstOrDefault(r => string.Equals(Name(r), name, StringComparison.OrdinalIgnoreCase));
        }

        // ---- saving and reading ----

        private static string Hex(long handle) => handle.ToString("X", CultureInfo.InvariantCulture);

        /// <summary>Writes every live object of the database to path.</summary>
        internal static void Save(IntPtr db, string path)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartElement("drawing");
                w.WriteAttributeString("format", FileFormat);
                WriteProps(w, Db(db), k => k.StartsWith("Header.", StringComparison.Ordinal));
                foreach (var table in Tables(db))
                {
                    w.WriteStartElement("table");
                    w.WriteAttributeString("name", table.Key);
                    w.WriteAttributeString("handle", Hex(StubHandle(table.Value)));
                    w.WriteEndElement();
                }
                foreach (var entry in Stubs(db))
                {
                    IntPtr obj = StubObject(entry.Value);
                    if (obj == IntPtr.Zero || StubErased(entry.Value))
                        continue;
                    NativeState s = NativeHeap.State(obj);
                    w.WriteStartElement("object");
                    w.WriteAttributeString("handle", Hex(entry.Key));
                    w.WriteAttributeString("class", s.ClassName);
                    WriteProps(w, s, k => !k.StartsWith("Object.", StringComparison.Ordinal));
                    WriteValue(w, "Object.Owner", s.Get<IntPtr>("Object.Owner"));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        private static void WriteProps(XmlWriter w, NativeState s, Func<string, bool> which)
        {
            foreach (var prop in s.Props.Where(p => which(p.Key)).OrderBy(p => p.Key, StringComparer.Ordinal))
                WriteValue(w, prop.Key, prop.Value);
        }

        private static void WriteValue(XmlWriter w, string key, object value)
        {
            string type, text;
            if (!Encode(value, out type, out text))
                return;
            w.WriteStartElement("p");
            w.WriteAttributeString("k", key);
            w.WriteAttributeString("t", type);
            w.WriteString(text);
            w.WriteEndElement();
        }

        /// <summary>
        /// The text form of a stored value: primitives, strings, enums, structs of doubles, arrays of
        /// doubles, object references by handle, lists and maps of references, byte arrays and bitmaps
        /// (as PNG) in base64. Other values are not saved.
        /// </summary>
        private static bool Encode(object value, out string type, out string text)
        {
            type = text = null;
            switch (value)
            {
                case null: return false;
                case string s: type = "string"; text = s; return true;
                case bool b: type = "bool"; text = b ? "1" : "0"; return true;
                case IntPtr p:
                    if (!IsStub(p) && p != IntPtr.Zero)
                        return false;
                    type = "ref"; text = p == IntPtr.Zero ? "" : Hex(StubHandle(p)); return true;
                case List<IntPtr> list when list.All(IsStub):
                    type = "refs"; text = string.Join(" ", list.Select(x => Hex(StubHandle(x)))); return true;
                case Autodesk.AutoCAD.Colors.Color color:
                    NativeState c = NativeHeap.State(color.UnmanagedObject);
                    type = "color";
                    text = string.Join("|", (int)c.Get<Autodesk.AutoCAD.Colors.ColorMethod>("Color.Method"), c.Get<short>("Color.Index"), c.Get<byte>("Color.Red"),
                        c.Get<byte>("Color.Green"), c.Get<byte>("Color.Blue"), c.Get<string>("Color.ColorName"), c.Get<string>("Color.BookName"));
                    return true;
                case double[] doubles:
                    type = "doubles"; text = string.Join(" ", doubles.Select(v => v.ToString("R", CultureInfo.InvariantCulture))); return true;
                case SortedDictionary<string, IntPtr> map when map.Values.All(IsStub):
                    type = "refmap"; text = string.Join("\n", map.Select(e => Hex(StubHandle(e.Value)) + " " + e.Key)); return true;
                case byte[] bytes:
                    type = "bytes"; text = Convert.ToBase64String(bytes); return true;
                case System.Drawing.Bitmap bitmap:
                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        type = "bitmap"; text = Convert.ToBase64String(stream.ToArray()); return true;
                    }
            }
            Type t = value.GetType();
            if (t.IsEnum)
            {
                type = "enum:" + t.AssemblyQualifiedName;
                text = Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                return true;
            }
            if (t.IsPrimitive)
            {
                type = t.FullName;
                text = Convert.ToString(value, CultureInfo.InvariantCulture);
                return true;
            }
            if (t.IsValueType && t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).All(f => f.FieldType == typeof(double)))
            {
                int count = Marshal.SizeOf(t) / sizeof(double);
                var values = new double[count];
                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(t));
                try
                {
                    Marshal.StructureToPtr(value, buffer, false);
                    Marshal.Copy(buffer, values, 0, count);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
                type = "struct:" + t.AssemblyQualifiedName;
                text = string.Join(" ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a file written by Save into the (empty) database; a file of another format is
        /// refused with eBadDwgHeader, a missing one with eFileNotFound.
        /// </summary>
        internal static int Read(IntPtr db, string path, FileShare share)
        {
            var doc = new XmlDocument();
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, share))
                    doc.Load(stream);
            }
            catch (FileNotFoundException) { return (int)ErrorStatus.FileNotFound; }
            catch (DirectoryNotFoundException) { return (int)ErrorStatus.FileNotFound; }
            catch (IOException) { return (int)ErrorStatus.FileSharingViolation; }
            catch (XmlException) { return (int)ErrorStatus.BadDwgHeader; }
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "drawing" || root.GetAttribute("format") != FileFormat)
                return (int)ErrorStatus.BadDwgHeader;

            Stubs(db).Clear();
            Tables(db).Clear();
            var byHandle = new Dictionary<string, IntPtr>();
            var pending = new List<KeyValuePair<NativeState, XmlElement>>();
            long next = 1;
            foreach (XmlElement e in root.GetElementsByTagName("object"))
            {
                long handle = long.Parse(e.GetAttribute("handle"), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                IntPtr obj = NativeHeap.New(e.GetAttribute("class"));
                byHandle[e.GetAttribute("handle")] = NewStub(db, handle, obj);
                pending.Add(new KeyValuePair<NativeState, XmlElement>(NativeHeap.State(obj), e));
                next = Math.Max(next, handle + 1);
            }
            Db(db).Set("Db.NextHandle", next);
            foreach (var item in pending)
                foreach (XmlElement p in item.Value.GetElementsByTagName("p"))
                    item.Key.Set(p.GetAttribute("k"), Decode(p.GetAttribute("t"), p.InnerText, byHandle));
            foreach (XmlElement p in root.ChildNodes.OfType<XmlElement>().Where(x => x.Name == "p"))
                Db(db).Set(p.GetAttribute("k"), Decode(p.GetAttribute("t"), p.InnerText, byHandle));
            foreach (XmlElement t in root.GetElementsByTagName("table"))
                Tables(db)[t.GetAttribute("name")] = byHandle[t.GetAttribute("handle")];
            Db(db).Set("Db.Filename", Path.GetFullPath(path));
            return 0;
        }

        private static object Decode(string type, string text, Dictionary<string, IntPtr> byHandle)
        {
            IntPtr stub;
            switch (type)
            {
                case "string": return text;
                case "bool": return text == "1";
                case "ref": return byHandle.TryGetValue(text, out stub) ? stub : IntPtr.Zero;
                case "refs":
                    return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Where(byHandle.ContainsKey).Select(h => byHandle[h]).ToList();
                case "color":
                    string[] parts = text.Split('|');
                    var color = new Autodesk.AutoCAD.Colors.Color();
                    NativeState c = NativeHeap.State(color.UnmanagedObject);
                    c.Set("Color.Method", (Autodesk.AutoCAD.Colors.ColorMethod)int.Parse(parts[0], CultureInfo.InvariantCulture));
                    c.Set("Color.Index", short.Parse(parts[1], CultureInfo.InvariantCulture));
                    c.Set("Color.Red", byte.Parse(parts[2], CultureInfo.InvariantCulture));
                    c.Set("Color.Green", byte.Parse(parts[3], CultureInfo.InvariantCulture));
                    c.Set("Color.Blue", byte.Parse(parts[4], CultureInfo.InvariantCulture));
                    c.Set("Color.ColorName", parts[5].Length == 0 ? null : parts[5]);
                    c.Set("Color.BookName", parts[6].Length == 0 ? null : parts[6]);
                    return color;
                case "doubles":
                    return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                case "refmap":
                    var map = new SortedDictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int space = line.IndexOf(' ');
                        if (byHandle.TryGetValue(line.Substring(0, space), out stub))
                            map[line.Substring(space + 1)] = stub;
                    }
                    return map;
                case "bytes": return Convert.FromBase64String(text);
                case "bitmap": return new System.Drawing.Bitmap(new MemoryStream(Convert.FromBase64String(text)));
            }
            if (type.StartsWith("enum:", StringComparison.Ordinal))
                return Enum.ToObject(Type.GetType(type.Substring(5), true), long.Parse(text, CultureInfo.InvariantCulture));
            if (type.StartsWith("struct:", StringComparison.Ordinal))
            {
                Type t = Type.GetType(type.Substring(7), true);
                double[] values = text.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(t));
                try
                {
                    Marshal.Copy(values, 0, buffer, values.Length);
                    return Marshal.PtrToStructure(buffer, t);
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            return Convert.ChangeType(text, Type.GetType(type, true), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The transactions of a database's transaction manager: a stack; each keeps a snapshot of the
    /// bag of every object it opened for write and the ids it added.
    /// </summary>
    internal static unsafe class Transactions
    {
        internal static IntPtr Manager(IntPtr db)
        {
            NativeState s = ObjectTable.Db(db);
            IntPtr tm = s.Get<IntPtr>("Db.TransactionManager");
            if (tm == IntPtr.Zero)
            {
                tm = NativeHeap.New("AcDbTransactionManager");
                NativeHeap.State(tm).Set("Tm.Db", db);
                NativeHeap.State(tm).Set("Tm.Stack", new List<IntPtr>());
                s.Set("Db.TransactionManager", tm);
            }
            return tm;
        }

        internal static List<IntPtr> Stack(IntPtr tm) => NativeHeap.State(tm).Get<List<IntPtr>>("Tm.Stack");

        internal static IntPtr Top(IntPtr tm)
        {
            List<IntPtr> stack = Stack(tm);
            return stack.Count == 0 ? IntPtr.Zero : stack[stack.Count - 1];
        }

        internal static IntPtr Start(IntPtr tm, string className)
        {
            var state = new NativeState();
            state.Set("Tr.Manager", tm);
            state.Set("Tr.Snapshots", new Dictionary<IntPtr, Dictionary<string, object>>());
            state.Set("Tr.Opened", new List<IntPtr>());
            state.Set("Tr.New", new List<IntPtr>());
            IntPtr tr = NativeHeap.New(className, state);
            if (tm != IntPtr.Zero)
                Stack(tm).Add(tr);
            return tr;
        }

        internal static bool IsActive(IntPtr tr) => !NativeHeap.State(tr).Get<bool>("Tr.Done");

        private static Dictionary<IntPtr, Dictionary<string, object>> Snapshots(IntPtr tr) => NativeHeap.State(tr).Get<Dictionary<IntPtr, Dictionary<string, object>>>("Tr.Snapshots");

        /// <summary>Records an object opened through the transaction; for write, a snapshot to undo to.</summary>
        internal static void Opened(IntPtr tr, IntPtr obj, bool forWrite)
        {
            var opened = NativeHeap.State(tr).Get<List<IntPtr>>("Tr.Opened");
            if (!opened.Contains(obj))
                opened.Add(obj);
            NativeHeap.State(obj).Set("Object.InTransaction", true);
            if (forWrite && !Snapshots(tr).ContainsKey(obj))
                Snapshots(tr)[obj] = Copy(NativeHeap.State(obj).Props);
        }

        /// <summary>An object upgraded to write: the top transaction that opened it snapshots it.</summary>
        internal static void UpgradedToWrite(IntPtr obj)
        {
            IntPtr stub = ObjectTable.ObjectStub(obj.ToPointer());
            IntPtr db = ObjectTable.StubDatabase(stub);
            if (db == IntPtr.Zero)
                return;
            DatabaseEvents.RaiseChanged(db);
            IntPtr top = Top(Manager(db));
            if (top != IntPtr.Zero)
                Opened(top, obj, true);
        }

        internal static void RecordNew(IntPtr db, IntPtr stub)
        {
            IntPtr top = Top(Manager(db));
            if (top != IntPtr.Zero)
                NativeHeap.State(top).Get<List<IntPtr>>("Tr.New").Add(stub);
        }

        private static Dictionary<string, object> Copy(Dictionary<string, object> props)
        {
            var copy = new Dictionary<string, object>();
            foreach (var p in props)
            {
                object v = p.Value;
                if (v is List<IntPtr> list)
                    v = new List<IntPtr>(list);
                else if (v is SortedDictionary<string, IntPtr> map)
                    v = new SortedDictionary<string, IntPtr>(map, StringComparer.OrdinalIgnoreCase);
                else if (v is ICloneable c && !(v is string))
                    v = c.Clone();
                copy[p.Key] = v;
            }
            return copy;
        }

        /// <summary>
        /// Ends a transaction. Commit hands its undo records to the enclosing transaction, if any;
        /// Abort restores every snapshot and takes the added ids out of the database.
        /// </summary>
        internal static int End(IntPtr tr, bool commit)
        {
            NativeState s = NativeHeap.State(tr);
            if (s.Get<bool>("Tr.Done"))
                return (int)ErrorStatus.NotApplicable;
            IntPtr tm = s.Get<IntPtr>("Tr.Manager");
            if (tm != IntPtr.Zero && Top(tm) != tr)
                return (int)ErrorStatus.NotTopTransaction;
            if (tm != IntPtr.Zero)
                Stack(tm).Remove(tr);
            var news = s.Get<List<IntPtr>>("Tr.New");
            if (commit)
            {
                IntPtr outer = tm == IntPtr.Zero ? IntPtr.Zero : Top(tm);
                if (outer != IntPtr.Zero)
                {
                    foreach (var snap in Snapshots(tr))
                        if (!Snapshots(outer).ContainsKey(snap.Key))
                            Snapshots(outer)[snap.Key] = snap.Value;
                    NativeHeap.State(outer).Get<List<IntPtr>>("Tr.New").AddRange(news);
                }
                foreach (IntPtr stub in news)
                    NativeHeap.State(ObjectTable.StubObject(stub)).Set("Object.New", false);
            }
            else
            {
                foreach (var snap in Snapshots(tr))
                {
                    Dictionary<string, object> props = NativeHeap.State(snap.Key).Props;
                    props.Clear();
                    foreach (var p in snap.Value)
                        props[p.Key] = p.Value;
                }
                foreach (IntPtr stub in news)
                    ObjectTable.Remove(stub);
            }
            s.Set("Tr.Done", true);
            return 0;
        }
    }
}
