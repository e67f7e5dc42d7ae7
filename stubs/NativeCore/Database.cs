// Stand-in for the CAD host's native core (README, "Stand-ins"): the entry points of the drawing
// database's core (databases, ids, objects, entities, transactions, symbol tables), written over
// the object table of ObjectTable.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

internal struct AcDbObject { }
internal struct AcDbEntity { }
internal struct AcDbCurve { }
internal struct AcDbLine { }
internal struct AcDbCircle { }
internal struct AcDbText { }
internal struct AcDbDatabase { }
internal struct AcTransaction { }
internal struct AcDbImpTransaction { }
internal struct AcMgOpenCloseTransaction { }
internal struct AcDbTransactionManager { }
internal struct AcDbSymbolTable { }
internal struct AcDbSymbolTableRecord { }
internal partial struct AcDbSymbolTableIterator { }
internal struct AcDbHostApplicationServices { }
internal struct AcDbDictionaryIterator { }
internal struct AcDbTableStyle { }
internal struct AcDbDwgFiler { }
internal struct AcDbVoidPtrArray { }
internal struct AcDbDxfFiler { }

internal static unsafe partial class NativeMethods
{
    private static NativeState S(void* p) => NativeHeap.State(p);
    private static IntPtr Db(void* obj) => ObjectTable.StubDatabase(ObjectTable.ObjectStub(obj));

    // ---- databases ----

    internal static AcDbDatabase* DatabaseNew(bool buildDefaultDrawing)
    {
        IntPtr db = ObjectTable.NewDatabase();
        if (buildDefaultDrawing)
            DefaultDrawing.Build(db);
        return (AcDbDatabase*)db;
    }

    internal static void DatabaseDelete(AcDbDatabase* db) => NativeHeap.Delete(db);

    internal static IntPtr DatabaseTableId(AcDbDatabase* db, string name)
    {
        IntPtr stub;
        return ObjectTable.Tables((IntPtr)db).TryGetValue(name, out stub) ? stub : IntPtr.Zero;
    }

    internal static AcDbTransactionManager* DatabaseTransactionManager(AcDbDatabase* db) => (AcDbTransactionManager*)Transactions.Manager((IntPtr)db);

    internal static object DatabaseGetHeader(AcDbDatabase* db, string name) => S(db).Get<object>(name == "Filename" ? "Db.Filename" : "Header." + name);

    internal static void DatabaseSetHeader(AcDbDatabase* db, string name, object value) => S(db).Set("Header." + name, value);

    internal static IntPtr DatabaseClayer(AcDbDatabase* db)
    {
        IntPtr layer = S(db).Get<IntPtr>("Header.CLAYER");
        return layer != IntPtr.Zero ? layer : ObjectTable.Record(ObjectTable.StubObject(DatabaseTableId(db, "LayerTable")), "0");
    }

    internal static int DatabaseSetClayer(AcDbDatabase* db, IntPtr layer)
    {
        if (!ObjectTable.IsStub(layer) || ObjectTable.StubDatabase(layer) != (IntPtr)db)
            return (int)ErrorStatus.InvalidInput;
        return S(db).Set("Header.CLAYER", layer);
    }

    // The summary info lives in the database's own header values.
    internal static void* DatabaseSummaryInfo(AcDbDatabase* db) => db;

    internal static void DatabaseSetSummaryInfo(AcDbDatabase* db, DatabaseSummaryInfo info)
    {
        NativeState s = S(db);
        s.Set("Header.SummaryInfo.Title", info.Title);
        s.Set("Header.SummaryInfo.Subject", info.Subject);
        s.Set("Header.SummaryInfo.Author", info.Author);
        s.Set("Header.SummaryInfo.Keywords", info.Keywords);
        s.Set("Header.SummaryInfo.Comments", info.Comments);
        s.Set("Header.SummaryInfo.LastSavedBy", info.LastSavedBy);
        s.Set("Header.SummaryInfo.RevisionNumber", info.RevisionNumber);
        s.Set("Header.SummaryInfo.HyperlinkBase", info.HyperlinkBase);
        var custom = new List<string>();
        var entries = info.CustomProperties;
        while (entries.MoveNext())
            custom.Add(entries.Key + "\t" + entries.Value);
        s.Set("Header.SummaryInfo.Custom", string.Join("\n", custom));
    }

    internal static int DatabaseSaveAs(AcDbDatabase* db, string fileName)
    {
        try
        {
            ObjectTable.Save((IntPtr)db, fileName);
        }
        catch (DirectoryNotFoundException) { return (int)ErrorStatus.FileNotFound; }
        catch (UnauthorizedAccessException) { return (int)ErrorStatus.FileSharingViolation; }
        catch (IOException) { return (int)ErrorStatus.FileSharingViolation; }
        return S(db).Set("Db.Filename", Path.GetFullPath(fileName));
    }

    internal static int DatabaseReadDwgFile(AcDbDatabase* db, string fileName, FileShare share) => ObjectTable.Read((IntPtr)db, fileName, share);

    // ---- ids ----

    internal static bool ObjectIdIsValid(IntPtr id) => ObjectTable.IsStub(id) && !NativeHeap.State(id).Get<bool>("Stub.Removed");
    internal static bool ObjectIdIsErased(IntPtr id) => ObjectTable.StubErased(id);
    internal static long ObjectIdHandle(IntPtr id) => ObjectTable.StubHandle(id);
    internal static IntPtr ObjectIdDatabase(IntPtr id) => ObjectTable.StubDatabase(id);
    internal static string ObjectIdClassName(IntPtr id) => ObjectTable.StubObject(id) == IntPtr.Zero ? null : NativeHeap.State(ObjectTable.StubObject(id)).ClassName;

    // A native id array whose items are the given list (an ObjectIdCollection's own list).
    internal static IntPtr ObjectIdArrayNew(List<IntPtr> ids)
    {
        var state = new NativeState();
        state.Set("Array.Items", ids);
        return NativeHeap.New("AcDbObjectIdArray", state);
    }

    internal static void ObjectIdArrayDelete(IntPtr array) => NativeHeap.Delete(array.ToPointer());

    internal static int ObjectIdOpen(IntPtr id, OpenMode mode, bool openErased, out IntPtr obj)
    {
        obj = IntPtr.Zero;
        int status = Check(id, openErased);
        if (status != 0)
            return status;
        obj = ObjectTable.StubObject(id);
        Open(obj, mode);
        return 0;
    }

    private static int Check(IntPtr id, bool openErased)
    {
        if (id == IntPtr.Zero)
            return (int)ErrorStatus.NullObjectId;
        if (!ObjectIdIsValid(id))
            return (int)ErrorStatus.NotInDatabase;
        if (!openErased && ObjectTable.StubErased(id))
            return (int)ErrorStatus.WasErased;
        return 0;
    }

    private static void Open(IntPtr obj, OpenMode mode)
    {
        NativeState s = NativeHeap.State(obj);
        if (!s.Get<bool>("Object.Open") || mode > s.Get<OpenMode>("Object.Mode"))
            s.Set("Object.Mode", mode);
        s.Set("Object.Open", true);
        if (mode == OpenMode.ForWrite)
            DatabaseEvents.RaiseChanged(Db(obj.ToPointer()));
    }

    // ---- objects ----

    // A new native object of the named class, not yet in a database.
    internal static IntPtr ObjectNew(string className) => ObjectTable.NewObject(className);

    // A stored value of an object's native class, by name; missing when it was never set.
    internal static T ObjectGet<T>(void* obj, string key, T missing) => S(obj).Get(key, missing);

    internal static int ObjectSet(void* obj, string key, object value)
    {
        Transactions.UpgradedToWrite((IntPtr)obj);
        S(obj).Set("Object.Modified", true);
        S(obj).Set(key, value);
        Notify(obj, (extender, o) => extender.raise_Modified(o, EventArgs.Empty));
        return 0;
    }

    internal static IntPtr ObjectId(AcDbObject* obj) => ObjectTable.ObjectStub(obj);
    internal static IntPtr ObjectOwnerId(AcDbObject* obj) => S(obj).Get<IntPtr>("Object.Owner");
    internal static void* ObjectDatabase(AcDbObject* obj) => Db(obj).ToPointer();
    // The reactors that are runtime objects; the event extenders' reactors are the stand-in's own.
    internal static IEnumerable<IntPtr> ObjectTransientReactors(AcDbObject* obj) =>
        S(obj).Get("Object.TransientReactors", new List<IntPtr>()).Where(r => NativeHeap.State(r).Get<object>("Managed") is RXObject || RXObject.Wrappers.ContainsKey(NativeHeap.State(r).ClassName)).ToList();

    /// <summary>The host's state; the host stand-in may set it, and it is Exterior until then.</summary>
    internal static UIState HostUIState() => s_uiState;

    internal static UIState s_uiState = UIState.Exterior;

    /// <summary>Calls the handlers the object's event extenders keep for the named event.</summary>
    private static void Notify(void* obj, Action<DBObjectEventExtender, DBObject> raise)
    {
        List<IntPtr> reactors = S(obj).Get<List<IntPtr>>("Object.TransientReactors");
        if (reactors == null)
            return;
        foreach (IntPtr reactor in reactors.ToList())
            if (NativeHeap.State(reactor).Get<object>("Reactor.Managed") is DBObjectEventExtender extender)
                raise(extender, (DBObject)RXObject.Create((IntPtr)obj, false));
    }

    internal static int ObjectErase(AcDbObject* obj, bool erasing)
    {
        if (ObjectTable.ObjectStub(obj) == IntPtr.Zero)
            return (int)ErrorStatus.NotInDatabase;
        if (S(obj).Get<bool>("Object.Erased") == erasing)
            return erasing ? (int)ErrorStatus.WasErased : 0;
        Transactions.UpgradedToWrite((IntPtr)obj);
        S(obj).Set("Object.EraseToggled", true);
        S(obj).Set("Object.Erased", erasing);
        Notify(obj, (extender, o) => extender.raise_Erased(o, new ObjectErasedEventArgs(o, erasing)));
        return 0;
    }

    internal static bool ObjectIsErased(AcDbObject* obj) => S(obj).Get<bool>("Object.Erased");
    internal static bool ObjectIsReadEnabled(AcDbObject* obj) => S(obj).Get<bool>("Object.Open");
    internal static bool ObjectIsWriteEnabled(AcDbObject* obj) => S(obj).Get<bool>("Object.Open") && S(obj).Get<OpenMode>("Object.Mode") == OpenMode.ForWrite;
    internal static bool ObjectIsNotifyEnabled(AcDbObject* obj) => S(obj).Get<bool>("Object.Open") && S(obj).Get<OpenMode>("Object.Mode") == OpenMode.ForNotify;
    internal static bool ObjectIsNewObject(AcDbObject* obj) => S(obj).Get<bool>("Object.New");

    internal static int ObjectUpgradeOpen(AcDbObject* obj)
    {
        if (!S(obj).Get<bool>("Object.Open"))
            return (int)ErrorStatus.NotApplicable;
        Transactions.UpgradedToWrite((IntPtr)obj);
        return S(obj).Set("Object.Mode", OpenMode.ForWrite);
    }

    internal static int ObjectDowngradeOpen(AcDbObject* obj)
    {
        if (!S(obj).Get<bool>("Object.Open"))
            return (int)ErrorStatus.NotApplicable;
        return S(obj).Set("Object.Mode", OpenMode.ForRead);
    }

    internal static int ObjectClose(AcDbObject* obj) => S(obj).Set("Object.Open", false);
    /// <summary>
    /// AutoCAD's closeAndPage closes the object and may page it out of memory. This stub only
    /// closes it and ignores onlyWhenClean.
    /// </summary>
    internal static int ObjectCloseAndPage(AcDbObject* obj, bool onlyWhenClean) => ObjectClose(obj);
    /// <summary>
    /// AutoCAD's cancel closes the object and drops the changes made since it was opened. This stub
    /// only closes it, so values set while the object was open stay set.
    /// </summary>
    internal static int ObjectCancel(AcDbObject* obj) => ObjectClose(obj);

    internal static IntPtr ObjectGetField(AcDbObject* obj, string propertyName) => ObjectTable.Map((IntPtr)obj, "Object.Fields").TryGetValue(propertyName, out IntPtr field) ? field : IntPtr.Zero;

    internal static int ObjectSetField(AcDbObject* obj, string propertyName, AcDbField* field, out IntPtr stub)
    {
        stub = ObjectTable.ObjectStub(field);
        if (stub == IntPtr.Zero)
        {
            IntPtr db = Db(obj);
            if (db == IntPtr.Zero)
                return (int)ErrorStatus.NotInDatabase;
            int status = ObjectTable.Add(db, (IntPtr)field, ObjectTable.ObjectStub(obj), out stub);
            if (status != 0)
                return status;
        }
        ObjectTable.Map((IntPtr)obj, "Object.Fields")[propertyName] = stub;
        return 0;
    }

    internal static int ObjectRemoveField(AcDbObject* obj, string propertyName) =>
        ObjectTable.Map((IntPtr)obj, "Object.Fields").Remove(propertyName) ? 0 : (int)ErrorStatus.KeyNotFound;

    // The filers of the CAD host's binary and text formats are not part of the stand-in.
    internal static int ObjectDwgIn(AcDbObject* obj, AcDbDwgFiler* filer) => (int)ErrorStatus.NotImplementedYet;
    internal static int ObjectDwgOut(AcDbObject* obj, AcDbDwgFiler* filer) => (int)ErrorStatus.NotImplementedYet;
    internal static int ObjectDxfIn(AcDbObject* obj, AcDbDxfFiler* filer) => (int)ErrorStatus.NotImplementedYet;
    internal static int ObjectDxfOut(AcDbObject* obj, AcDbDxfFiler* filer, bool allXdFlag, long regAppTable) => (int)ErrorStatus.NotImplementedYet;
    internal static AcDbDwgFiler* ObjectUndoFiler(AcDbObject* obj) => null;

    internal static int ObjectCreateExtensionDictionary(AcDbObject* obj)
    {
        if (S(obj).Get<IntPtr>("Object.ExtensionDictionary") != IntPtr.Zero)
            return 0;
        IntPtr db = Db(obj);
        if (db == IntPtr.Zero)
            return (int)ErrorStatus.NotInDatabase;
        Transactions.UpgradedToWrite((IntPtr)obj);
        return S(obj).Set("Object.ExtensionDictionary", ObjectTable.NewObjectIn(db, "AcDbDictionary", ObjectTable.ObjectStub(obj)));
    }

    // Only an empty extension dictionary is released.
    internal static int ObjectReleaseExtensionDictionary(AcDbObject* obj)
    {
        IntPtr dictionary = S(obj).Get<IntPtr>("Object.ExtensionDictionary");
        if (dictionary == IntPtr.Zero)
            return (int)ErrorStatus.NotApplicable;
        if (Entries(ObjectTable.StubObject(dictionary).ToPointer()).Count != 0)
            return (int)ErrorStatus.NotApplicable;
        ObjectTable.Remove(dictionary);
        return S(obj).Set("Object.ExtensionDictionary", IntPtr.Zero);
    }

    internal static int ObjectDowngradeToNotify(AcDbObject* obj, bool wasWritable) =>
        S(obj).Get<bool>("Object.Open") ? S(obj).Set("Object.Mode", OpenMode.ForNotify) : (int)ErrorStatus.NotApplicable;

    /// <summary>The new object takes over the id and owner of this one, which is then to be deleted.</summary>
    internal static Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus ObjectHandOverTo(AcDbObject* obj, AcDbObject* newObj, bool keepXData, bool keepExtensionDictionary)
    {
        // This stub ignores keepXData. In AutoCAD, handOverTo hands the object's extended data
        // over to the new object when keepXData is true.
        IntPtr stub = ObjectTable.ObjectStub(obj);
        if (stub == IntPtr.Zero)
            return (Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)ErrorStatus.NotInDatabase;
        NativeState from = S(obj), to = S(newObj);
        to.Set("Object.Id", stub);
        to.Set("Object.Owner", from.Get<IntPtr>("Object.Owner"));
        if (keepExtensionDictionary)
            to.Set("Object.ExtensionDictionary", from.Get<IntPtr>("Object.ExtensionDictionary"));
        NativeHeap.State(stub).Set("Stub.Object", (IntPtr)newObj);
        from.Set("Object.Id", IntPtr.Zero);
        return Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus.eObjectToBeDeleted;
    }

    internal static bool ObjectIsEraseStatusToggled(AcDbObject* obj) => S(obj).Get<bool>("Object.EraseToggled");
    internal static bool ObjectIsModified(AcDbObject* obj) => S(obj).Get<bool>("Object.Modified");
    internal static bool ObjectIsModifiedXData(AcDbObject* obj) => S(obj).Get<bool>("Object.ModifiedXData");
    internal static bool ObjectIsModifiedGraphics(AcDbObject* obj) => S(obj).Get<bool>("Object.Modified") && S(obj).ClassName != "AcDbDictionary";
    internal static bool ObjectIsNotifying(AcDbObject* obj) => S(obj).Get<bool>("Object.Notifying");
    internal static bool ObjectIsUndoing(AcDbObject* obj) => S(obj).Get<bool>("Object.Undoing");
    internal static bool ObjectIsCancelling(AcDbObject* obj) => S(obj).Get<bool>("Object.Cancelling");
    internal static bool ObjectIsReallyClosing(AcDbObject* obj) => S(obj).Get<bool>("Object.Closing");
    internal static bool ObjectIsTransactionResident(AcDbObject* obj) => S(obj).Get<bool>("Object.InTransaction");
    internal static bool ObjectIsAProxy(AcDbObject* obj) => S(obj).ClassName.StartsWith("AcDbProxy", StringComparison.Ordinal);
    internal static void ObjectDisableUndoRecording(AcDbObject* obj, bool disable) => S(obj).Set("Object.UndoDisabled", disable);
    internal static void ObjectSetObjectIdsInFlux(AcDbObject* obj) => S(obj).Set("Object.IdsInFlux", true);
    internal static bool ObjectIsObjectIdsInFlux(AcDbObject* obj) => S(obj).Get<bool>("Object.IdsInFlux");
    internal static bool ObjectHasSaveVersionOverride(AcDbObject* obj) => S(obj).Get<bool>("Object.SaveVersionOverride");
    internal static void ObjectSetHasSaveVersionOverride(AcDbObject* obj, bool value) => S(obj).Set("Object.SaveVersionOverride", value);
    internal static bool ObjectHasFields(AcDbObject* obj) => ObjectTable.Map((IntPtr)obj, "Object.Fields").Count != 0;

    // ---- entities ----

    internal static string EntityLayer(AcDbEntity* ent)
    {
        IntPtr layer = S(ent).Get<IntPtr>("Entity.LayerId");
        return layer != IntPtr.Zero ? ObjectTable.Name(layer) : S(ent).Get("Entity.LayerName", "0");
    }

    internal static int EntitySetLayer(AcDbEntity* ent, string name)
    {
        IntPtr db = Db(ent);
        if (db == IntPtr.Zero)
            return S(ent).Set("Entity.LayerName", name);
        IntPtr layer = ObjectTable.Record(ObjectTable.StubObject(ObjectTable.Tables(db)["LayerTable"]), name);
        return layer == IntPtr.Zero ? (int)ErrorStatus.KeyNotFound : S(ent).Set("Entity.LayerId", layer);
    }

    internal static IntPtr EntityLayerId(AcDbEntity* ent) => S(ent).Get<IntPtr>("Entity.LayerId");

    internal static int EntitySetLayerId(AcDbEntity* ent, IntPtr layer) =>
        ObjectTable.IsStub(layer) ? S(ent).Set("Entity.LayerId", layer) : (int)ErrorStatus.InvalidInput;

    internal static string EntityLinetype(AcDbEntity* ent) => S(ent).Get("Entity.Linetype", "ByLayer");

    internal static int EntitySetLinetype(AcDbEntity* ent, string name)
    {
        IntPtr db = Db(ent);
        if (db != IntPtr.Zero && ObjectTable.Record(ObjectTable.StubObject(ObjectTable.Tables(db)["LinetypeTable"]), name) == IntPtr.Zero)
            return (int)ErrorStatus.KeyNotFound;
        return S(ent).Set("Entity.Linetype", name);
    }

    internal static Color EntityColor(AcDbEntity* ent) => S(ent).Get<Color>("Entity.Color") ?? new Color(ColorMethod.ByLayer, 256);

    internal static int EntitySetColor(AcDbEntity* ent, Color color) => color == null ? (int)ErrorStatus.InvalidInput : S(ent).Set("Entity.Color", color);

    /// <summary>When the entity joins a database, the layer it was given by name (or "0") resolves.</summary>
    internal static void EntityJoined(IntPtr ent)
    {
        NativeState s = NativeHeap.State(ent);
        if (s.Get<IntPtr>("Entity.LayerId") != IntPtr.Zero)
            return;
        IntPtr db = ObjectTable.StubDatabase(s.Get<IntPtr>("Object.Id"));
        IntPtr layer = ObjectTable.Record(ObjectTable.StubObject(ObjectTable.Tables(db)["LayerTable"]), s.Get("Entity.LayerName", "0"));
        s.Set("Entity.LayerId", layer != IntPtr.Zero ? layer : DatabaseClayer((AcDbDatabase*)db));
    }

    internal static int EntityGeometricExtents(AcDbEntity* ent, out Extents3d extents) => EntityGeometry.Extents((IntPtr)ent, out extents);

    internal static IEnumerable<IntPtr> EntityExplode(AcDbEntity* ent) => EntityGeometry.Explode((IntPtr)ent);

    // ---- blocks, references, dictionaries ----

    internal static int BlockTableRecordAppendEntity(AcDbSymbolTableRecord* block, AcDbEntity* entity, out IntPtr stub)
    {
        stub = IntPtr.Zero;
        IntPtr db = Db(block);
        if (db == IntPtr.Zero)
            return (int)ErrorStatus.NotInDatabase;
        int status = ObjectTable.Add(db, (IntPtr)entity, ObjectTable.ObjectStub(block), out stub);
        if (status != 0)
            return status;
        Transactions.UpgradedToWrite((IntPtr)block);
        ObjectTable.List((IntPtr)block, "Block.Entities").Add(stub);
        EntityJoined((IntPtr)entity);
        return 0;
    }

    /// <summary>The live block references of the database that insert the block.</summary>
    internal static IEnumerable<IntPtr> BlockTableRecordReferences(AcDbSymbolTableRecord* block)
    {
        IntPtr self = ObjectTable.ObjectStub(block);
        IntPtr db = Db(block);
        if (db == IntPtr.Zero)
            return new IntPtr[0];
        return ObjectTable.Stubs(db).Values.Where(stub =>
        {
            IntPtr obj = ObjectTable.StubObject(stub);
            return obj != IntPtr.Zero && !ObjectTable.StubErased(stub) && NativeHeap.State(obj).ClassName == "AcDbBlockReference"
                && NativeHeap.State(obj).Get<IntPtr>("BlockReference.BlockTableRecord") == self;
        }).ToList();
    }

    internal static string BlockReferenceName(AcDbEntity* reference)
    {
        IntPtr block = S(reference).Get<IntPtr>("BlockReference.BlockTableRecord");
        return block == IntPtr.Zero ? string.Empty : ObjectTable.Name(block);
    }

    internal static List<IntPtr> AttributeIds(AcDbEntity* reference) => ObjectTable.List((IntPtr)reference, "BlockReference.Attributes").Where(a => !ObjectTable.StubErased(a)).ToList();

    internal static int BlockReferenceAppendAttribute(AcDbEntity* reference, AcDbText* attribute, out IntPtr stub)
    {
        stub = IntPtr.Zero;
        IntPtr db = Db(reference);
        if (db == IntPtr.Zero)
            return (int)ErrorStatus.NotInDatabase;
        int status = ObjectTable.Add(db, (IntPtr)attribute, ObjectTable.ObjectStub(reference), out stub);
        if (status != 0)
            return status;
        Transactions.UpgradedToWrite((IntPtr)reference);
        ObjectTable.List((IntPtr)reference, "BlockReference.Attributes").Add(stub);
        EntityJoined((IntPtr)attribute);
        return 0;
    }

    private static SortedDictionary<string, IntPtr> Entries(void* dictionary) => ObjectTable.Map((IntPtr)dictionary, "Dictionary.Entries");

    internal static int DictionaryCount(AcDbObject* dictionary) => Entries(dictionary).Values.Count(e => !ObjectTable.StubErased(e));

    internal static IntPtr DictionaryGetAt(AcDbObject* dictionary, string name) =>
        Entries(dictionary).TryGetValue(name, out IntPtr stub) && !ObjectTable.StubErased(stub) ? stub : IntPtr.Zero;

    internal static int DictionarySetAt(AcDbObject* dictionary, string name, AcDbObject* value, out IntPtr stub)
    {
        stub = ObjectTable.ObjectStub(value);
        if (string.IsNullOrEmpty(name))
            return (int)ErrorStatus.InvalidInput;
        if (stub == IntPtr.Zero)
        {
            IntPtr db = Db(dictionary);
            if (db == IntPtr.Zero)
                return (int)ErrorStatus.NotInDatabase;
            int status = ObjectTable.Add(db, (IntPtr)value, ObjectTable.ObjectStub(dictionary), out stub);
            if (status != 0)
                return status;
        }
        Transactions.UpgradedToWrite((IntPtr)dictionary);
        Entries(dictionary)[name] = stub;
        return 0;
    }

    /// <summary>A layout's name is its key in the dictionary that holds it; a name another entry has is eDuplicateRecordName.</summary>
    internal static int LayoutSetName(AcDbObject* layout, string name)
    {
        IntPtr owner = ObjectTable.StubObject(S(layout).Get<IntPtr>("Object.Owner"));
        string old = S(layout).Get<string>("Layout.LayoutName");
        if (owner != IntPtr.Zero && old != null && !old.Equals(name, StringComparison.OrdinalIgnoreCase))
        {
            if (DictionaryGetAt((AcDbObject*)owner, name) != IntPtr.Zero)
                return (int)ErrorStatus.DuplicateRecordName;
            Transactions.UpgradedToWrite(owner);
            Entries((void*)owner).Remove(old);
            Entries((void*)owner)[name] = ObjectTable.ObjectStub(layout);
        }
        return ObjectSet(layout, "Layout.LayoutName", name);
    }

    /// <summary>Adds a new layout to the database's layout dictionary under its name, its entities those of the block.</summary>
    internal static int LayoutAddToDictionary(AcDbObject* layout, AcDbDatabase* db, IntPtr block)
    {
        string name = S(layout).Get<string>("Layout.LayoutName");
        IntPtr layouts = ObjectTable.StubObject(DatabaseTableId(db, "Layouts"));
        if (DictionaryGetAt((AcDbObject*)layouts, name) != IntPtr.Zero)
            return (int)ErrorStatus.DuplicateRecordName;
        S(layout).Set("Layout.BlockTableRecordId", block);
        int status = DictionarySetAt((AcDbObject*)layouts, name, layout, out IntPtr stub);
        if (status == 0)
            NativeHeap.State(ObjectTable.StubObject(block)).Set("BlockTableRecord.LayoutId", stub);
        return status;
    }

    internal static IntPtr DictionaryNewIterator(AcDbObject* dictionary)
    {
        var state = new NativeState();
        state.Set("Iterator.Owner", (IntPtr)dictionary);
        return NativeHeap.New("AcDbDictionaryIterator", state);
    }

    private static List<KeyValuePair<string, IntPtr>> Walk(AcDbDictionaryIterator* it, bool skipErased) =>
        Entries(S(it).Get<IntPtr>("Iterator.Owner").ToPointer()).Where(e => !skipErased || !ObjectTable.StubErased(e.Value)).ToList();

    internal static void DictionaryIteratorStep(AcDbDictionaryIterator* it) => S(it).Set("Iterator.Index", S(it).Get<int>("Iterator.Index") + 1);

    internal static bool DictionaryIteratorDone(AcDbDictionaryIterator* it, bool skipErased) => S(it).Get<int>("Iterator.Index") >= Walk(it, skipErased).Count;

    internal static IntPtr DictionaryIteratorEntry(AcDbDictionaryIterator* it, bool skipErased, out string name)
    {
        var entry = Walk(it, skipErased)[S(it).Get<int>("Iterator.Index")];
        name = entry.Key;
        return entry.Value;
    }

    // ---- curves ----

    /// <summary>
    /// The start or end point of a curve: a line's stored points; a circle starts and ends on its
    /// rim along the X axis from its center.
    /// </summary>
    internal static Point3d CurvePoint(AcDbCurve* curve, bool start)
    {
        NativeState s = S(curve);
        if (s.ClassName == "AcDbCircle")
            return s.Get<Point3d>("Circle.Center") + new Vector3d(s.Get<double>("Circle.Radius"), 0, 0);
        if (s.ClassName == "AcDbPolyline")
        {
            double[] v = s.Get("Polyline.Vertices", new double[0]);
            int at = v.Length == 0 ? -1 : start ? 0 : v.Length - PolylineVertexSize;
            return at < 0 ? Point3d.Origin : new Point3d(v[at], v[at + 1], s.Get<double>("Polyline.Elevation"));
        }
        return s.Get<Point3d>(start ? "Curve.StartPoint" : "Curve.EndPoint");
    }

    /// <summary>
    /// A curve made closed or open (its "Closed" value set) is what it was made; another one, but
    /// for a polyline, is closed when it ends where it starts; a circle always is.
    /// </summary>
    internal static bool CurveIsClosed(AcDbCurve* curve)
    {
        NativeState s = S(curve);
        if (s.ClassName == "AcDbCircle")
            return true;
        foreach (var p in s.Props)
            if (p.Key.EndsWith(".Closed", StringComparison.Ordinal) && p.Value is IConvertible)
                return Convert.ToBoolean(p.Value);
        // A polyline is closed only when made so.
        return s.ClassName != "AcDbPolyline" && CurvePoint(curve, true).IsEqualTo(CurvePoint(curve, false));
    }

    /// <summary>A line's end points can be set; a closed curve's are fixed by its shape (eNotApplicable).</summary>
    internal static int CurveSetPoint(AcDbCurve* curve, bool start, Point3d point)
    {
        if (S(curve).ClassName == "AcDbCircle")
            return (int)ErrorStatus.NotApplicable;
        if (S(curve).ClassName == "AcDbPolyline")
        {
            // a polyline's end points are its first and last vertices
            int count = PolylineVertexCount((AcDbPolyline*)curve);
            if (count == 0)
                return (int)ErrorStatus.NotApplicable;
            PolylineSetVertex((AcDbPolyline*)curve, start ? 0 : count - 1, 0, point.X);
            return PolylineSetVertex((AcDbPolyline*)curve, start ? 0 : count - 1, 1, point.Y);
        }
        Transactions.UpgradedToWrite((IntPtr)curve);
        return S(curve).Set(start ? "Curve.StartPoint" : "Curve.EndPoint", point);
    }

    /// <summary>A new native geometry curve for a line (a segment) or a circle (a full arc); null otherwise.</summary>
    internal static IntPtr CurveGetGeCurve(AcDbCurve* curve)
    {
        // AutoCAD's getGeCurve also turns arcs, ellipses, splines and polylines into geometry
        // curves. This stub handles only lines and circles and gives a null pointer for any other
        // curve, a polyline included.
        NativeState s = S(curve);
        switch (s.ClassName)
        {
            case "AcDbLine":
                Point3d start = s.Get<Point3d>("Curve.StartPoint");
                return Module1.GeNewLine(start, s.Get<Point3d>("Curve.EndPoint") - start, "AcGeLineSeg3d");
            case "AcDbCircle":
                Vector3d normal = s.Get("Circle.Normal", Vector3d.ZAxis);
                return Module1.GeNewArc("AcGeCircArc3d", s.Get<Point3d>("Circle.Center"), normal, GeCurves.Perpendicular(normal), s.Get<double>("Circle.Radius"), 0, 2 * Math.PI);
        }
        return IntPtr.Zero;
    }

    /// <summary>A new native line for a segment, or circle for a full arc; null for other curves.</summary>
    internal static IntPtr CurveFromGeCurve(AcGeCurve3d* geCurve)
    {
        // AutoCAD's createFromGeCurve also builds arcs, ellipses and splines from the matching
        // geometry curves. This stub builds only a line from a line segment and a circle from a
        // full circular arc, and gives a null pointer for anything else.
        string className = S(geCurve).ClassName == "AcGeLineSeg3d" ? "AcDbLine" : IsFullArc(geCurve) ? "AcDbCircle" : null;
        if (className == null)
            return IntPtr.Zero;
        IntPtr curve = ObjectTable.NewObject(className);
        CurveSetFromGeCurve((AcDbCurve*)curve, geCurve);
        return curve;
    }

    private static bool IsFullArc(AcGeCurve3d* geCurve) =>
        S(geCurve).ClassName == "AcGeCircArc3d" && Math.Abs(S(geCurve).Get<double>(GeCurves.EndAngle) - S(geCurve).Get<double>(GeCurves.StartAngle) - 2 * Math.PI) < 1e-9;

    internal static int CurveSetFromGeCurve(AcDbCurve* curve, AcGeCurve3d* geCurve)
    {
        NativeState s = S(curve), g = S(geCurve);
        if (s.ClassName == "AcDbLine" && g.ClassName == "AcGeLineSeg3d")
        {
            Point3d origin = g.Get<Point3d>(GeCurves.Origin);
            s.Set("Curve.StartPoint", origin);
            return s.Set("Curve.EndPoint", origin + g.Get<Vector3d>(GeCurves.Direction));
        }
        if (s.ClassName == "AcDbCircle" && IsFullArc(geCurve))
        {
            s.Set("Circle.Center", g.Get<Point3d>(GeCurves.Center));
            s.Set("Circle.Normal", g.Get<Vector3d>(GeCurves.Normal));
            return s.Set("Circle.Radius", g.Get<double>(GeCurves.Radius));
        }
        return (int)ErrorStatus.NotApplicable;
    }

    // ---- transactions ----

    internal static IntPtr OpenCloseTransactionNew() => Transactions.Start(IntPtr.Zero, "AcMgOpenCloseTransaction");
    internal static IntPtr TransactionManagerStart(AcDbTransactionManager* tm) => Transactions.Start((IntPtr)tm, "AcTransaction");
    internal static IntPtr TransactionManagerTop(AcDbTransactionManager* tm) => Transactions.Top((IntPtr)tm);
    internal static int TransactionManagerCount(AcDbTransactionManager* tm) => Transactions.Stack((IntPtr)tm).Count;
    internal static int TransactionEnd(AcTransaction* tr, bool commit) => Transactions.End((IntPtr)tr, commit);
    internal static bool TransactionIsActive(AcTransaction* tr) => Transactions.IsActive((IntPtr)tr);

    internal static bool TransactionIsTop(AcTransaction* tr)
    {
        IntPtr tm = S(tr).Get<IntPtr>("Tr.Manager");
        return tm == IntPtr.Zero || Transactions.Top(tm) == (IntPtr)tr;
    }

    internal static int TransactionManagerAddNewlyCreated(AcDbTransactionManager* tm, AcDbObject* obj, bool add)
    {
        IntPtr top = Transactions.Top((IntPtr)tm);
        if (top == IntPtr.Zero)
            return (int)ErrorStatus.NoActiveTransactions;
        return OpenCloseAdd(top, (IntPtr)obj, add);
    }

    internal static int OpenCloseAdd(IntPtr tr, IntPtr obj, bool add)
    {
        IntPtr stub = ObjectTable.ObjectStub(obj.ToPointer());
        if (stub == IntPtr.Zero)
            return add ? (int)ErrorStatus.NotInDatabase : 0;
        Transactions.Opened(tr, obj, false);
        if (add)
            Open(obj, OpenMode.ForWrite);
        return 0;
    }

    /// <summary>Opens through a transaction, or through the top transaction of a manager.</summary>
    internal static int TransactionGetObject(void* owner, IntPtr id, OpenMode mode, bool openErased, out IntPtr obj)
    {
        obj = IntPtr.Zero;
        IntPtr tr = (IntPtr)owner;
        if (owner != null && S(owner).ClassName == "AcDbTransactionManager")
            tr = Transactions.Top(tr);
        if (tr == IntPtr.Zero || !Transactions.IsActive(tr))
            return (int)ErrorStatus.NoActiveTransactions;
        int status = Check(id, openErased);
        if (status != 0)
            return status;
        obj = ObjectTable.StubObject(id);
        Open(obj, mode);
        Transactions.Opened(tr, obj, mode == OpenMode.ForWrite);
        return 0;
    }

    // ---- symbol tables ----

    internal static IntPtr SymbolTableGetAt(AcDbSymbolTable* table, string name) => ObjectTable.Record((IntPtr)table, name);

    internal static int SymbolTableAdd(AcDbSymbolTable* table, AcDbSymbolTableRecord* record, out IntPtr stub)
    {
        stub = IntPtr.Zero;
        string name = S(record).Get<string>("SymbolTableRecord.Name");
        if (string.IsNullOrEmpty(name))
            return (int)ErrorStatus.InvalidInput;
        if (ObjectTable.Record((IntPtr)table, name) != IntPtr.Zero)
            return (int)ErrorStatus.DuplicateRecordName;
        IntPtr db = Db(table);
        int status = ObjectTable.Add(db, (IntPtr)record, ObjectTable.ObjectStub(table), out stub);
        if (status != 0)
            return status;
        Transactions.UpgradedToWrite((IntPtr)table);
        ObjectTable.List((IntPtr)table, "Table.Records").Add(stub);
        return 0;
    }

    internal static IntPtr SymbolTableNewIterator(AcDbSymbolTable* table)
    {
        var state = new NativeState();
        state.Set("Iterator.Owner", (IntPtr)table);
        return NativeHeap.New("AcDbSymbolTableIterator", state);
    }

    private static List<IntPtr> Walk(void* iterator, bool skipErased)
    {
        IntPtr owner = S(iterator).Get<IntPtr>("Iterator.Owner");
        string key = NativeHeap.State(owner).ClassName == "AcDbBlockTableRecord" ? "Block.Entities" : "Table.Records";
        return ObjectTable.List(owner, key).Where(r => !skipErased || !ObjectTable.StubErased(r)).ToList();
    }

    internal static void SymbolTableIteratorStart(AcDbSymbolTableIterator* it, bool atBeginning, bool skipErased)
    {
        S(it).Set("Iterator.SkipErased", skipErased);
        S(it).Set("Iterator.Index", atBeginning ? 0 : Walk(it, skipErased).Count - 1);
    }

    internal static void SymbolTableIteratorStep(AcDbSymbolTableIterator* it, bool forward, bool skipErased)
    {
        S(it).Set("Iterator.SkipErased", skipErased);
        S(it).Set("Iterator.Index", S(it).Get<int>("Iterator.Index") + (forward ? 1 : -1));
    }

    internal static bool SymbolTableIteratorDone(AcDbSymbolTableIterator* it)
    {
        int index = S(it).Get<int>("Iterator.Index");
        return index < 0 || index >= Walk(it, S(it).Get("Iterator.SkipErased", true)).Count;
    }

    internal static IntPtr SymbolTableIteratorGetRecordId(AcDbSymbolTableIterator* it)
    {
        List<IntPtr> records = Walk(it, S(it).Get("Iterator.SkipErased", true));
        int index = S(it).Get<int>("Iterator.Index");
        return index >= 0 && index < records.Count ? records[index] : IntPtr.Zero;
    }

    internal static string EntityBlockName(AcDbEntity* entity)
    {
        IntPtr owner = S(entity).Get<IntPtr>("Object.Owner");
        return owner == IntPtr.Zero ? string.Empty : ObjectTable.Name(owner) ?? string.Empty;
    }

    internal static string SymbolTableRecordName(AcDbSymbolTableRecord* record) => S(record).Get("SymbolTableRecord.Name", string.Empty);

    internal static int SymbolTableRecordSetName(AcDbSymbolTableRecord* record, string name)
    {
        if (string.IsNullOrEmpty(name))
            return (int)ErrorStatus.InvalidInput;
        IntPtr owner = S(record).Get<IntPtr>("Object.Owner");
        if (owner != IntPtr.Zero)
        {
            IntPtr other = ObjectTable.Record(ObjectTable.StubObject(owner), name);
            if (other != IntPtr.Zero && other != ObjectTable.ObjectStub(record))
                return (int)ErrorStatus.DuplicateRecordName;
        }
        return S(record).Set("SymbolTableRecord.Name", name);
    }

    // A record is dependent on an external reference when its name carries the xref prefix.
    internal static bool SymbolTableRecordIsDependent(AcDbSymbolTableRecord* record) => SymbolTableRecordName(record).Contains("|");
    internal static bool SymbolTableRecordIsResolved(AcDbSymbolTableRecord* record) => !SymbolTableRecordIsDependent(record) || S(record).Get<bool>("SymbolTableRecord.Resolved");
}

/// <summary>The circle's and line's own values (radius, thickness) in the global Module1.</summary>
internal static unsafe partial class Module1
{
    internal static double abjc(AcDbCircle* circle) => NativeHeap.State(circle).Get<double>("Circle.Radius");

    // A radius must be positive.
    internal static int abjb(AcDbCircle* circle, double radius) => radius <= 0 ? (int)ErrorStatus.InvalidInput : NativeMethods.ObjectSet(circle, "Circle.Radius", radius);

    internal static double abja(AcDbCircle* circle) => NativeHeap.State(circle).Get<double>("Circle.Thickness");
    internal static int abiz(AcDbCircle* circle, double thickness) => NativeMethods.ObjectSet(circle, "Circle.Thickness", thickness);
    internal static double adda(AcDbLine* line) => NativeHeap.State(line).Get<double>("Line.Thickness");
    internal static int adcz(AcDbLine* line, double thickness) => NativeMethods.ObjectSet(line, "Line.Thickness", thickness);
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal partial class Module1
    {
        // The transaction manager of a transaction.
        internal static unsafe AcDbTransactionManager* aflb(AcDbImpTransaction* tr) => (AcDbTransactionManager*)NativeHeap.State(tr).Get<IntPtr>("Tr.Manager");

        // Commit (true) or abort (false) of an open-close transaction.
        internal static unsafe void afld(AcMgOpenCloseTransaction* tr, bool commit) => Transactions.End((IntPtr)tr, commit);

        internal static unsafe void aflc(AcMgOpenCloseTransaction* tr, AcDbObject* obj, bool add) => NativeMethods.OpenCloseAdd((IntPtr)tr, (IntPtr)obj, add);
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The native functions that DatabaseServices calls through its own Interop class; it also
    /// takes the unqualified Interop.ThrowExceptionForErrorStatus and CheckBool calls of that
    /// namespace and hands them to Runtime.Interop.
    /// </summary>
    internal static unsafe partial class Interop
    {
        private static IntPtr s_host;

        internal static void ThrowExceptionForErrorStatus(int errorStatus) => Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(errorStatus);

        internal static void CheckBool(bool result) => Autodesk.AutoCAD.Runtime.Interop.CheckBool(result);

        internal static AcDbHostApplicationServices* acdbHostApplicationServices() => (AcDbHostApplicationServices*)s_host;

        internal static int acdbSetHostApplicationServices(AcDbHostApplicationServices* host)
        {
            s_host = (IntPtr)host;
            return 0;
        }

        internal static AcDbHostApplicationServices* acdbNewHostApplicationServices() => (AcDbHostApplicationServices*)NativeHeap.New("AcDbHostApplicationServices");

        // The managed services that the native object calls back; RXObject.Create hands it out.
        internal static void acdbBindHostApplicationServices(AcDbHostApplicationServices* host, HostApplicationServices services) => NativeHeap.State(host).Set("Managed", services);

        // The working database of the host services.
        internal static void acxo(AcDbHostApplicationServices* host, AcDbDatabase* db)
        {
            if (host != null)
                NativeHeap.State(host).Set("Host.WorkingDatabase", (IntPtr)db);
        }

        // The host's product values (registry key, product and program names); empty where the
        // host has not given them.
        internal static string acdbHostServicesValue(AcDbHostApplicationServices* host, string name) => NativeHeap.State(host).Get("Host." + name, string.Empty);

        internal static AcDbDatabase* acdbHostWorkingDatabase(AcDbHostApplicationServices* host) => (AcDbDatabase*)NativeHeap.State(host).Get<IntPtr>("Host.WorkingDatabase");
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct DatabaseSummaryInfo
    {
        // The summary info of a database stands in its header values.
        internal DatabaseSummaryInfo(IntPtr unmanagedPointer)
        {
            NativeState s = NativeHeap.State(unmanagedPointer);
            m_title = s.Get("Header.SummaryInfo.Title", string.Empty);
            m_subject = s.Get("Header.SummaryInfo.Subject", string.Empty);
            m_author = s.Get("Header.SummaryInfo.Author", string.Empty);
            m_keywords = s.Get("Header.SummaryInfo.Keywords", string.Empty);
            m_comments = s.Get("Header.SummaryInfo.Comments", string.Empty);
            m_lastSavedBy = s.Get("Header.SummaryInfo.LastSavedBy", string.Empty);
            m_revisionNumber = s.Get("Header.SummaryInfo.RevisionNumber", string.Empty);
            m_hyperlinkBase = s.Get("Header.SummaryInfo.HyperlinkBase", string.Empty);
            m_custom = new Dictionary<string, string>();
            foreach (string line in s.Get("Header.SummaryInfo.Custom", string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                m_custom[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The native half of DBObjectCollection: a native array of object pointers; the managed half
    /// keeps one wrapper per slot.
    /// </summary>
    public sealed partial class DBObjectCollection
    {
        public DBObjectCollection() : base(NativeHeap.New("AcDbVoidPtrArray"), true)
        {
            m_wrappers = new List<DBObject>();
        }

        private List<IntPtr> Items => ObjectTable.List(UnmanagedObject, "Array.Items");

        public int Count => Items.Count;

        public DBObject this[int index]
        {
            get
            {
                DBObject wrapper = GetWrapper(index);
                if (wrapper == null)
                {
                    wrapper = (DBObject)RXObject.Create(Items[index], false);
                    SetWrapper(index, wrapper);
                }
                return wrapper;
            }
            set
            {
                Items[index] = value.UnmanagedObject;
                SetWrapper(index, value);
            }
        }

        public int Add(DBObject value)
        {
            Items.Add(value.UnmanagedObject);
            SetWrapper(Items.Count - 1, value);
            return Items.Count - 1;
        }

        public bool Contains(DBObject value) => IndexOf(value) >= 0;

        public int IndexOf(DBObject value) => Items.IndexOf(value.UnmanagedObject);

        public void Insert(int index, DBObject value)
        {
            Items.Insert(index, value.UnmanagedObject);
            InsertWrapper(index, value);
        }

        public void Remove(DBObject value)
        {
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
            if (index < m_wrappers.Count)
                m_wrappers.RemoveAt(index);
        }

        public void Clear()
        {
            Items.Clear();
            m_wrappers.Clear();
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The native half of DBObjectEventExtender: its reactor is released once every event has
    /// lost its last handler.
    /// </summary>
    public partial class DBObjectEventExtender
    {
        private unsafe void releaseReactor(int eventBit)
        {
            if (m_pReactor != null)
                NativeHeap.State(m_pReactor).Set("Reactor.Released", NativeHeap.State(m_pReactor).Get<int>("Reactor.Released") | eventBit);
        }

        public unsafe void OnRemove(DBObject o)
        {
            if (m_pReactor == null || NativeHeap.State(m_pReactor).Get<int>("Reactor.Released") != 0xFFF)
                return;
            ObjectTable.List(o.UnmanagedObject, "Object.TransientReactors").Remove((IntPtr)m_pReactor);
            NativeHeap.Delete(m_pReactor);
            m_pReactor = null;
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The native half of Field: its code string and its child fields.</summary>
    public partial class Field
    {
        public unsafe string GetFieldCode(FieldCodeFlags flags)
        {
            // This stub ignores the flags and returns the code exactly as it was stored. In
            // AutoCAD, GetFieldCode shapes the returned code according to the flags.
            string code = NativeHeap.State(GetImpObj()).Get("Field.Code", string.Empty);
            GC.KeepAlive(this);
            return code;
        }

        public unsafe FieldCodeWithChildren GetFieldCodeWithChildren(FieldCodeFlags flags)
        {
            var children = NativeHeap.State(GetImpObj()).Get("Field.Children", new List<IntPtr>());
            var fields = children.Select(c => (Field)RXObject.Create(c, false)).ToArray();
            GC.KeepAlive(this);
            return new FieldCodeWithChildren(GetFieldCode(flags), fields);
        }

        public unsafe void SetFieldCodeWithChildren(string fieldCode, FieldCodeFlags flags, Field[] children)
        {
            NativeState s = NativeHeap.State(GetImpObj());
            s.Set("Field.Code", fieldCode ?? string.Empty);
            s.Set("Field.Children", (children ?? new Field[0]).Select(c => c.UnmanagedObject).ToList());
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The native half of MText's text and fragment walk: the contents split at paragraph breaks
    /// and formatting codes, each run handed to the callback as a native fragment (its location,
    /// then a pointer to its text), or joined again without the codes.
    /// </summary>
    public unsafe partial class MText
    {
        private static readonly System.Text.RegularExpressions.Regex s_codes = new System.Text.RegularExpressions.Regex(
            @"\\[ACFfHQTW][^;\\{}]*;|\\[LlOoKk~]|[{}]|\\P");

        /// <summary>The contents without formatting codes; paragraph breaks become line breaks.</summary>
        public string Text => s_codes.Replace(Contents, m => m.Value == @"\P" ? "\r\n" : string.Empty);

        public void ExplodeFragments(MTextFragmentCallback enumerator, object userData, Autodesk.AutoCAD.GraphicsInterface.WorldDraw context)
        {
            // In this stub every fragment gets the MText's own location, and the drawing context
            // goes unused. AutoCAD's ExplodeFragments gives each fragment the position where it is
            // drawn, along with its text style values.
            Point3d location = Location;
            foreach (string run in s_codes.Split(Contents))
            {
                if (run.Length == 0)
                    continue;
                IntPtr fragment = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(Point3d) + IntPtr.Size);
                IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(run);
                try
                {
                    *(Point3d*)fragment = location;
                    *(IntPtr*)((byte*)fragment + sizeof(Point3d)) = text;
                    using (var wrapper = new MTextFragment(fragment))
                        if (enumerator(wrapper, userData) == MTextFragmentCallbackStatus.Terminate)
                            return;
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(fragment);
                }
            }
        }
    }

    /// <summary>The table style's values (margins, suppression, formats) in the DatabaseServices Module1.</summary>
    internal partial class Module1
    {
        private static unsafe NativeState TableStyle(AcDbTableStyle* style) => NativeHeap.State(style);
        internal static unsafe double afbj(AcDbTableStyle* s) => TableStyle(s).Get("TableStyle.HorizontalCellMargin", 0.06);
        internal static unsafe int afbi(AcDbTableStyle* s, double v) => v < 0 ? (int)ErrorStatus.InvalidInput : NativeMethods.ObjectSet(s, "TableStyle.HorizontalCellMargin", v);
        internal static unsafe double afbh(AcDbTableStyle* s) => TableStyle(s).Get("TableStyle.VerticalCellMargin", 0.06);
        internal static unsafe int afbg(AcDbTableStyle* s, double v) => v < 0 ? (int)ErrorStatus.InvalidInput : NativeMethods.ObjectSet(s, "TableStyle.VerticalCellMargin", v);
        internal static unsafe bool afbf(AcDbTableStyle* s) => TableStyle(s).Get<bool>("TableStyle.IsTitleSuppressed");
        internal static unsafe int afbe(AcDbTableStyle* s, bool v) => NativeMethods.ObjectSet(s, "TableStyle.IsTitleSuppressed", v);
        internal static unsafe bool afbd(AcDbTableStyle* s) => TableStyle(s).Get<bool>("TableStyle.IsHeaderSuppressed");
        internal static unsafe int afbc(AcDbTableStyle* s, bool v) => NativeMethods.ObjectSet(s, "TableStyle.IsHeaderSuppressed", v);
        internal static unsafe bool afay(AcDbTableStyle* s, AcDb.RowType rowType) => TableStyle(s).Get<bool>("TableStyle.BackgroundColorNone[" + (int)rowType + "]");

        // Sets the flag on every row type whose bit is in rowTypes.
        internal static unsafe int afax(AcDbTableStyle* s, bool value, int rowTypes)
        {
            for (int bit = 1; bit <= rowTypes && bit > 0; bit <<= 1)
                if ((rowTypes & bit) != 0)
                    NativeMethods.ObjectSet(s, "TableStyle.BackgroundColorNone[" + bit + "]", value);
            return 0;
        }

        internal static unsafe int afav(AcDbTableStyle* s, AcValue.DataType dataType, AcValue.UnitType unitType, int rowTypes)
        {
            for (int bit = 1; bit <= rowTypes && bit > 0; bit <<= 1)
                if ((rowTypes & bit) != 0)
                    NativeMethods.ObjectSet(s, "TableStyle.DataType[" + bit + "]", new DataTypeParameter((DataType)dataType, (UnitType)unitType));
            return 0;
        }

        internal static unsafe char* afau(AcDbTableStyle* s, AcDb.RowType rowType)
        {
            NativeState state = TableStyle(s);
            string key = "TableStyle.Format[" + (int)rowType + "]";
            IntPtr text = state.Get<IntPtr>(key + ".Native");
            if (text == IntPtr.Zero)
                state.Set(key + ".Native", text = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(state.Get(key, string.Empty)));
            return (char*)text;
        }
    }
}
