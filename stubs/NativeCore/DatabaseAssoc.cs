// Stand-in for the CAD host's native core (README, "Stand-ins"): the associative framework's
// persistent subentity ids and callbacks (native callback objects kept in the stand-in's heap).
using System;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;
using G = NativeCore.Gen;

internal static unsafe partial class NativeMethods
{
    // A persistent subentity id keeps the type of the subentity it names (Null until set).
    internal static SubentityType PersSubentIdType(void* id) => G.Get<SubentityType>(G.St(id), "AssocPersSubentityId.SubentType");
}

internal static unsafe partial class NativeMethods
{
    // ---- native callback objects: a callback made by managed code keeps the managed object its
    // native half calls back into
    internal static void* CallbackNew(string nativeClass, object managed)
    {
        var state = new NativeState();
        state.Set("Reactor.Managed", managed);
        return NativeHeap.New(nativeClass, state).ToPointer();
    }

    internal static void CallbackDelete(void* callback) => NativeHeap.Delete(callback);

    /// <summary>A new native object of the same class holding a copy of the object's values.</summary>
    internal static IntPtr ObjectCopy(void* obj) => NativeHeap.New(G.St(obj).ClassName, G.Snap(obj));
}

internal static unsafe partial class NativeMethods
{
    // The checks of profiles for solid and surface modelling need curve analysis (planarity,
    // closure, arc length): beyond the stand-in, they answer eNotImplementedYet.
    internal static int RevolveOptionsCheckRevolveCurve(AcDbRevolveOptions* options, AcDbEntity* curve, Autodesk.AutoCAD.Geometry.Point3d axisPnt,
        Autodesk.AutoCAD.Geometry.Vector3d axisDir, out bool closed, out bool endPointsOnAxis, out bool planar, bool displayErrorMessages)
    {
        closed = endPointsOnAxis = planar = false;
        return (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    }

    internal static int SweepOptionsCheckSweepCurve(AcDbSweepOptions* options, AcDbEntity* curve, out Planarity planarity, out Autodesk.AutoCAD.Geometry.Point3d point,
        out Autodesk.AutoCAD.Geometry.Vector3d vector, out bool closed, out double approxArcLength, bool displayErrorMessages)
    {
        planarity = default(Planarity);
        point = default(Autodesk.AutoCAD.Geometry.Point3d);
        vector = default(Autodesk.AutoCAD.Geometry.Vector3d);
        closed = false;
        approxArcLength = 0;
        return (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    }

    internal static int LoftOptionsCheckCurves(AcDbLoftOptions* options, Entity[] crossSectionCurves, Entity[] guideCurves, Entity pathCurve,
        out bool allOpen, out bool allClosed, out bool allPlanar, bool displayErrorMessages)
    {
        allOpen = allClosed = allPlanar = false;
        return (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    }
}

internal static unsafe partial class NativeMethods
{
    // The native value providers, variable callbacks and data adapters of the CAD host are not in
    // the stand-in: a value provider gives no value, a variable callback raises no objection (it
    // lets a variable be erased and finds no error in a name or expression), the callbacks of
    // actions to evaluate record nothing, and a native data adapter has no data to read or update
    // (its operations answer eNotImplementedYet).
    internal static resbuf* ValueProviderGetValue(AcDbAssocValueProviderPE* provider, AcDbObject* obj, string valueName) => null;

    internal static bool VariableCallbackCanBeErased(AcDbAssocVariableCallback* callback, AcDbAssocVariable* variable) => true;

    internal static string VariableCallbackValidate(AcDbAssocVariableCallback* callback, AcDbAssocVariable* variable, string name, string expression) => "";

    internal static void ActionsToEvaluateNeedsToEvaluate(AcDbActionsToEvaluateCallback* callback, IntPtr objectId, AssocStatus newStatus, bool ownedActionsAlso)
    {
    }

    internal static string DataAdapterText(AcDbDataAdapter* adapter, string what) => G.Get<string>(G.St(adapter), "DataAdapter." + what) ?? "";

    internal static bool DataAdapterIsValid(AcDbDataAdapter* adapter, AcDbDataLink* link) => false;

    internal static IntPtr DataAdapterCreateDataObject(AcDbDataAdapter* adapter, AcDbDataLink* link) => IntPtr.Zero;

    internal static int DataAdapterUpdate(AcDbDataAdapter* adapter, AcDbDataLink* link, AcDbLinkedData* data, UpdateDirection direction, UpdateOption option) =>
        (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;

    internal static string[] DataAdapterSourceFiles(AcDbDataAdapter* adapter, AcDbDataLink* link, DataLinkGetSourceContext context) => new string[0];

    internal static int DataAdapterRepath(AcDbDataAdapter* adapter, AcDbDataLink* link, string basePath, PathOption option) =>
        (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;

    internal static int DataAdapterSourceFileModified(AcDbDataAdapter* adapter, AcDbDataLink* link, string file, out UpdateAction action)
    {
        action = default(UpdateAction);
        return (int)Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    }

    internal static IntPtr DataAdapterProviderGet(AcDbDataAdapterProvider* provider, string adapterId) =>
        G.St(provider).Get<IntPtr>(G.K("DataAdapterProvider.Adapter", adapterId));

    internal static string HostFindFile(string fileName) => G.FindFile(fileName);
}
