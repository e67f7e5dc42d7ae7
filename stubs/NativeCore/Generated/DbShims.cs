// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of the shim classes that DatabaseServices calls (Acdbmgd, DependencyAccessShims, ...).
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

internal static unsafe partial class AngleConstraintNativeMethods
{
    internal static global::AcAngleConstraint.SectorType GetSectorType(global::AcAngleConstraint* a0) => G.Get<global::AcAngleConstraint.SectorType>(G.St(a0), "AngularConstraint.SectorType");
    internal static void SetAngleMultiplier(double a0) { G.Set(G.Globals, "AngularConstraint.AngleMultiplier", a0); }
    internal static double GetAngleMultiplier() => G.Get<double>(G.Globals, "AngularConstraint.AngleMultiplier");
}

internal static unsafe partial class A2dConstraintAccessShims
{
    internal static void SetWorkPlane(global::AcDbAssoc2dConstraintGroup* a0, global::AcGePlane* a1) { G.Set(G.St(a0), "Assoc2dConstraintGroup.WorkPlane", (global::System.IntPtr)a1); }
    internal static int GetDOF(global::AcDbAssoc2dConstraintGroup* a0) => G.Get<int>(G.St(a0), "Assoc2dConstraintGroup.GetDOF");
    internal static global::AcDbAssoc2dConstraintGroup.SolutionStatus SolutionStatus(global::AcDbAssoc2dConstraintGroup* a0, bool a1) => default(global::AcDbAssoc2dConstraintGroup.SolutionStatus);
    internal static global::AcDbAssoc2dConstraintGroup.SolutionStatus GeometryStatus(global::AcDbAssoc2dConstraintGroup* a0, global::AcConstrainedGeometry* a1) => default(global::AcDbAssoc2dConstraintGroup.SolutionStatus);
    internal static global::AcDbAssoc2dConstraintGroup.SolutionStatus ConstraintStatus(global::AcDbAssoc2dConstraintGroup* a0, global::AcGeomConstraint* a1) => default(global::AcDbAssoc2dConstraintGroup.SolutionStatus);
    internal static int DeleteConstraint(global::AcDbAssoc2dConstraintGroup* a0, global::AcGeomConstraint* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static void* GetGroupNode(global::AcDbAssoc2dConstraintGroup* a0, uint a1) => (void*)G.Get<global::System.IntPtr>(G.St(a0), G.K("Assoc2dConstraintGroup.GroupNode", a1));
    internal static void RegenDimensionSystem(global::AcDbAssoc2dConstraintGroup* a0) { }
    internal static int GeometryMirrored(global::AcDbAssoc2dConstraintGroup* a0, global::AcDbAssocGeomDependency* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static global::AcDbAssoc2dConstraintCallback* GlobalCallback() => null;
}

internal static unsafe partial class DependencyAccessShims
{
    internal static global::AcDbAssocStatus GetStatus(global::AcDbAssocDependency* a0) => G.Get<global::AcDbAssocStatus>(G.St(a0), "AssocDependency.Status");
    internal static int SetStatus(global::AcDbAssocDependency* a0, global::AcDbAssocStatus a1, bool a2) => G.Set(G.St(a0), "AssocDependency.Status", a1);
    internal static bool IsReadDependency(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsReadDependency");
    internal static void SetIsReadDependency(global::AcDbAssocDependency* a0, bool a1) { G.Set(G.St(a0), "AssocDependency.IsReadDependency", a1); }
    internal static bool IsWriteDependency(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsWriteDependency");
    internal static void SetIsWriteDependency(global::AcDbAssocDependency* a0, bool a1) { G.Set(G.St(a0), "AssocDependency.IsWriteDependency", a1); }
    internal static bool IsObjectStateDependent(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsObjectStateDependent");
    internal static void SetIsObjectStateDependent(global::AcDbAssocDependency* a0, bool a1) { G.Set(G.St(a0), "AssocDependency.IsObjectStateDependent", a1); }
    internal static int GetOrder(global::AcDbAssocDependency* a0) => G.Get<int>(G.St(a0), "AssocDependency.Order");
    internal static void SetOrder(global::AcDbAssocDependency* a0, int a1) { G.Set(G.St(a0), "AssocDependency.Order", a1); }
    internal static bool IsDependentOnCompoundObject(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsDependentOnCompoundObject");
    internal static int AttachToObject(global::AcDbAssocDependency* a0, global::AcDbCompoundObjectId* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int DependentOnObjectStatus(global::AcDbAssocDependency* a0) => G.Get<int>(G.St(a0), "AssocDependency.DependentOnObjectStatus");
    internal static int DetachFromObject(global::AcDbAssocDependency* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int UpdateDependentOnObject(global::AcDbAssocDependency* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static void SetDependentOnObject(global::AcDbAssocDependency* a0, global::AcDbCompoundObjectId* a1) { G.Set(G.St(a0), "AssocDependency.DependentOnObject", (global::System.IntPtr)a1); }
    internal static bool IsDelegatingToOwningAction(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsDelegatingToOwningAction");
    internal static void SetIsDelegatingToOwningAction(global::AcDbAssocDependency* a0, bool a1) { G.Set(G.St(a0), "AssocDependency.IsDelegatingToOwningAction", a1); }
    internal static bool HasCachedValue(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.HasCachedValue");
    internal static bool IsRelevantChange(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsRelevantChange");
    internal static bool IsDependentOnTheSameThingAs(global::AcDbAssocDependency* a0, global::AcDbAssocDependency* a1) => false;
    internal static bool IsDependentOnObjectReadOnly(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsDependentOnObjectReadOnly");
    internal static bool IsEqualTo(global::AcDbAssocDependency* a0, global::AcDbAssocDependency* a1) => G.Same(a0, a1);
    internal static bool IsActionEvaluationInProgress(global::AcDbAssocDependency* a0) => G.Get<bool>(G.St(a0), "AssocDependency.IsActionEvaluationInProgress");
    internal static void Evaluate(global::AcDbAssocDependency* a0) { }
}

internal static unsafe partial class AssocGeomDependencyNativeMethods
{
    internal static void* GetPersistentSubentId(global::AcDbAssocGeomDependency* a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "AssocGeomDependency.PersistentSubentId");
    internal static uint GetSubentityType(global::AcDbAssocGeomDependency* a0) => G.Get<uint>(G.St(a0), "AssocGeomDependency.SubentityType");
    internal static int GetTransientSubentCount(global::AcDbAssocGeomDependency* a0) => G.Get<int>(G.St(a0), "AssocGeomDependency.TransientSubentCount");
    internal static bool IsCachingSubentityGeometry(global::AcDbAssocGeomDependency* a0) => G.Get<bool>(G.St(a0), "AssocGeomDependency.IsCachingSubentityGeometry");
    internal static void SetIsCachingSubentityGeometry(global::AcDbAssocGeomDependency* a0, bool a1) { G.Set(G.St(a0), "AssocGeomDependency.IsCachingSubentityGeometry", a1); }
    internal static int DependentOnObjectMirrored(global::AcDbAssocGeomDependency* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
}

internal static unsafe partial class NetworkAccessShims
{
    internal static int AddActions(global::AcDbAssocNetwork* a0, global::AcDbObjectIdArray* a1, bool a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int RemoveAllActions(global::AcDbAssocNetwork* a0, bool a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int OwnedActionStatusChanged(global::AcDbAssocNetwork* a0, global::AcDbAssocAction* a1, global::AcDbAssocStatus a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
}

internal static unsafe partial class AssocVariableNativeMethods
{
    internal static char* GetCharPointer(void* a0) => G.Str(G.St(a0), "Value");
    internal static void* GetName(global::AcDbAssocVariable* a0) => (void*)G.Box(G.St(a0), "AssocVariable.Name");
    internal static void* GetExpression(global::AcDbAssocVariable* a0) => (void*)G.Box(G.St(a0), "AssocVariable.Expression");
    internal static global::AcDbEvalVariant* CreateEvalVariant(global::Autodesk.AutoCAD.DatabaseServices.ResultBuffer a0) { G.Set(G.Globals, "AssocVariable.Value", a0); return null; }
    internal static int SetValue(global::AcDbAssocVariable* a0, global::AcDbEvalVariant* a1) => G.Set(G.St(a0), "AssocVariable.Value", (global::System.IntPtr)a1);
    internal static void* GetDescription(global::AcDbAssocVariable* a0) => (void*)G.Box(G.St(a0), "AssocVariable.Description");
    internal static void* GetEvaluatorId(global::AcDbAssocVariable* a0) => (void*)G.Box(G.St(a0), "AssocVariable.EvaluatorId");
    internal static void AddGlobalCallback(global::AcDbAssocVariableCallback* a0) { }
    internal static void RemoveGlobalCallback(global::AcDbAssocVariableCallback* a0) { }
    internal static global::AcDbAssocVariableCallback* GlobalCallback() => null;
}

internal static unsafe partial class Evvanix
{
    internal static global::AcMgObjectReactor* @new(ulong a0) => (global::AcMgObjectReactor*)G.New("AcMgObjectReactor");
    internal static global::AcMgObjectReactor* ConstructReactor(global::AcMgObjectReactor* a0, global::Autodesk.AutoCAD.DatabaseServices.DBObjectEventExtender a1) { G.Set(G.St(a0), "Reactor.Managed", a1); return a0; }
    internal static void delete(void* a0, ulong a1) { G.Free(a0); }
    internal static void AddReactor(global::AcDbObject* a0, global::AcDbObjectReactor* a1) { G.List(G.St(a0), "Object.TransientReactors").Add((global::System.IntPtr)a1); }
}

internal static unsafe partial class DistanceConstraintNativeMethods
{
    internal static global::AcDistanceConstraint.DirectionType GetDirectionType(global::AcDistanceConstraint* a0) => G.Get<global::AcDistanceConstraint.DirectionType>(G.St(a0), "DistanceConstraint.DirectionType");
    internal static uint GetConstrainedLineId(global::AcDistanceConstraint* a0) => G.Get<uint>(G.St(a0), "DistanceConstraint.ConstrainedLineId");
}

internal static unsafe partial class NativeModule
{
    internal static void delete(void* a0, ulong a1) { G.Free(a0); }
}

internal static unsafe partial class RadiusDiameterConstraintNativeMethods
{
    internal static global::AcRadiusDiameterConstraint.RadiusDiameterConstrType GetConstrType(global::AcRadiusDiameterConstraint* a0) => G.Get<global::AcRadiusDiameterConstraint.RadiusDiameterConstrType>(G.St(a0), "RadiusDiameterConstraint.ConstrType");
}

namespace Autodesk.AutoCAD.DatabaseServices
{

    internal static unsafe partial class Acad
    {
        internal static int acdbGlobalFieldEvaluationOption() => G.Get<int>(G.Globals, "FieldEngine.EvaluationOption");
        internal static void acdbSetGlobalFieldEvaluationOption(global::AcDbField.EvalOption a0) { G.Set(G.Globals, "FieldEngine.EvaluationOption", a0); }
        public enum ErrorStatus { OK = 0, eNotImplementedYet = 1, eObjectToBeDeleted = 3, eOk = 0 }
    }
}
