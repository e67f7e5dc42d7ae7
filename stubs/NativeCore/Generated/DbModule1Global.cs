// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of the global Module1 that DatabaseServices calls (global::Module1.x).
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

internal static unsafe partial class Module1
{
    internal static double aeik(global::AcDbRevolveOptions* a0) => G.Get<double>(G.St(a0), "RevolveOptions.DraftAngle");
    internal static double aeij(global::AcDbRevolveOptions* a0) => G.Get<double>(G.St(a0), "RevolveOptions.TwistAngle");
    internal static bool aeii(global::AcDbRevolveOptions* a0) => G.Get<bool>(G.St(a0), "RevolveOptions.CloseToAxis");
    internal static void aeil(global::AcDbRevolveOptions* a0) { }
    internal static void aeig(global::AcDbRevolveOptions* a0, double a1) { G.Set(G.St(a0), "RevolveOptions.DraftAngle", a1); }
    internal static void aeif(global::AcDbRevolveOptions* a0, double a1) { G.Set(G.St(a0), "RevolveOptions.TwistAngle", a1); }
    internal static void aeie(global::AcDbRevolveOptions* a0, bool a1) { G.Set(G.St(a0), "RevolveOptions.CloseToAxis", a1); }
    internal static double acnn(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.DraftAngle");
    internal static double aeuh(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.StartDraftDist");
    internal static double aeug(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.EndDraftDist");
    internal static double aeuf(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.TwistAngle");
    internal static double aeue(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.ScaleFactor");
    internal static double aeud(global::AcDbSweepOptions* a0) => G.Get<double>(G.St(a0), "SweepOptions.AlignAngle");
    internal static global::AcDbSweepOptions.AlignOption aeuc(global::AcDbSweepOptions* a0) => G.Get<global::AcDbSweepOptions.AlignOption>(G.St(a0), "SweepOptions.Align");
    internal static bool aeub(global::AcDbSweepOptions* a0) => G.Get<bool>(G.St(a0), "SweepOptions.AlignStart");
    internal static bool aetz(global::AcDbSweepOptions* a0) => G.Get<bool>(G.St(a0), "SweepOptions.Bank");
    internal static bool aety(global::AcDbSweepOptions* a0) => G.Get<bool>(G.St(a0), "SweepOptions.CheckIntersections");
    internal static int aetu(global::AcDbSweepOptions* a0, global::AcDbEntity* a1, bool a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static void acno(global::AcDbSweepOptions* a0) { }
    internal static void acnm(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.DraftAngle", a1); }
    internal static void aett(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.StartDraftDist", a1); }
    internal static void aets(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.EndDraftDist", a1); }
    internal static void aetr(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.TwistAngle", a1); }
    internal static void aetq(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.ScaleFactor", a1); }
    internal static void aetp(global::AcDbSweepOptions* a0, double a1) { G.Set(G.St(a0), "SweepOptions.AlignAngle", a1); }
    internal static void aeto(global::AcDbSweepOptions* a0, global::AcDbSweepOptions.AlignOption a1) { G.Set(G.St(a0), "SweepOptions.Align", a1); }
    internal static void aetn(global::AcDbSweepOptions* a0, bool a1) { G.Set(G.St(a0), "SweepOptions.AlignStart", a1); }
    internal static void aetl(global::AcDbSweepOptions* a0, bool a1) { G.Set(G.St(a0), "SweepOptions.Bank", a1); }
    internal static void aetk(global::AcDbSweepOptions* a0, bool a1) { G.Set(G.St(a0), "SweepOptions.CheckIntersections", a1); }
    internal static int aeti(global::AcDbSweepOptions* a0, global::AcDbEntity* a1, bool a2) => G.Set(G.St(a0), G.K("SweepOptions.PathEntityTransform", (global::System.IntPtr)a1), a2);
    internal static void acjn(global::AcDbDimension* a0) { }
    internal static void acjl(global::AcDbDimension* a0, double a1, double a2) { G.Set(G.St(a0), "Dimension.TextDefinedSize" + "#0", a1); G.Set(G.St(a0), "Dimension.TextDefinedSize" + "#1", a2); }
    internal static bool acji(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.UsingDefaultTextPosition");
    internal static int acjh(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.UsingDefaultTextPosition", a1);
    internal static double acje(global::AcDbDimension* a0) => G.Get<double>(G.St(a0), "Dimension.Elevation");
    internal static int acjd(global::AcDbDimension* a0, double a1) => G.Set(G.St(a0), "Dimension.Elevation", a1);
    internal static char* vpu(global::AcDbDimension* a0) => G.Str(G.St(a0), "Dimension.DimensionText");
    internal static string WcharToString(char* a0) => G.FromStr(a0);
    internal static void wwa(void* a0) { }
    internal static double acja(global::AcDbDimension* a0) => G.Get<double>(G.St(a0), "Dimension.TextRotation");
    internal static int aciz(global::AcDbDimension* a0, double a1) => G.Set(G.St(a0), "Dimension.TextRotation", a1);
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint aciw(global::AcDbDimension* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint>(G.St(a0), "Dimension.TextAttachment");
    internal static int aciv(global::AcDbDimension* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint a1) => G.Set(G.St(a0), "Dimension.TextAttachment", a1);
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle aciu(global::AcDbDimension* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle>(G.St(a0), "Dimension.TextLineSpacingStyle");
    internal static int acit(global::AcDbDimension* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle a1) => G.Set(G.St(a0), "Dimension.TextLineSpacingStyle", a1);
    internal static double acis(global::AcDbDimension* a0) => G.Get<double>(G.St(a0), "Dimension.TextLineSpacingFactor");
    internal static int acir(global::AcDbDimension* a0, double a1) => G.Set(G.St(a0), "Dimension.TextLineSpacingFactor", a1);
    internal static int acip(global::AcDbDimension* a0, global::AcDbDimStyleTableRecord* a1) => G.Set(G.St(a0), "Dimension.DimstyleData", (global::System.IntPtr)a1);
    internal static double acio(global::AcDbDimension* a0) => G.Get<double>(G.St(a0), "Dimension.HorizontalRotation");
    internal static int acin(global::AcDbDimension* a0, double a1) => G.Set(G.St(a0), "Dimension.HorizontalRotation", a1);
    internal static int acij(global::AcDbDimension* a0, bool a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acii(global::AcDbDimension* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acig(global::AcDbDimension* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acif(global::AcDbDimension* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acie(global::AcDbDimension* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static bool acid(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.DynamicDimension");
    internal static int acic(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.DynamicDimension", a1);
    internal static bool achl(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressAngularLeadingZeros");
    internal static int acgp(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressAngularLeadingZeros", a1);
    internal static bool achk(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressAngularTrailingZeros");
    internal static int acgo(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressAngularTrailingZeros", a1);
    internal static bool achj(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressLeadingZeros");
    internal static int acgn(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressLeadingZeros", a1);
    internal static bool achi(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressTrailingZeros");
    internal static int acgm(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressTrailingZeros", a1);
    internal static bool achh(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressZeroFeet");
    internal static int acgl(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressZeroFeet", a1);
    internal static bool achg(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.SuppressZeroInches");
    internal static int acgk(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.SuppressZeroInches", a1);
    internal static bool achz(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltSuppressLeadingZeros");
    internal static int acgz(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltSuppressLeadingZeros", a1);
    internal static bool achy(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltSuppressTrailingZeros");
    internal static int acgy(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltSuppressTrailingZeros", a1);
    internal static bool achx(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltSuppressZeroFeet");
    internal static int acgx(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltSuppressZeroFeet", a1);
    internal static bool achw(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltSuppressZeroInches");
    internal static int acgw(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltSuppressZeroInches", a1);
    internal static bool achv(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltToleranceSuppressLeadingZeros");
    internal static int acgv(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltToleranceSuppressLeadingZeros", a1);
    internal static bool achu(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltToleranceSuppressTrailingZeros");
    internal static int acgu(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltToleranceSuppressTrailingZeros", a1);
    internal static bool acht(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltToleranceSuppressZeroFeet");
    internal static int acgt(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltToleranceSuppressZeroFeet", a1);
    internal static bool achs(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.AltToleranceSuppressZeroInches");
    internal static int acgs(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.AltToleranceSuppressZeroInches", a1);
    internal static bool achf(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.ToleranceSuppressLeadingZeros");
    internal static int acgj(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.ToleranceSuppressLeadingZeros", a1);
    internal static bool ache(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.ToleranceSuppressTrailingZeros");
    internal static int acgi(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.ToleranceSuppressTrailingZeros", a1);
    internal static bool achd(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.ToleranceSuppressZeroFeet");
    internal static int acgh(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.ToleranceSuppressZeroFeet", a1);
    internal static bool achc(global::AcDbDimension* a0) => G.Get<bool>(G.St(a0), "Dimension.ToleranceSuppressZeroInches");
    internal static int acgg(global::AcDbDimension* a0, bool a1) => G.Set(G.St(a0), "Dimension.ToleranceSuppressZeroInches", a1);
    internal static global::AcDbDimension.CenterMarkType achr(global::AcDbDimension* a0) => G.Get<global::AcDbDimension.CenterMarkType>(G.St(a0), "Dimension.CenterMarkType");
    internal static double achq(global::AcDbDimension* a0) => G.Get<double>(G.St(a0), "Dimension.CenterMarkSize");
    internal static void abfp(global::AcDbObjectIterator* a0, bool a1, bool a2) { G.Step(a0); }
    internal static bool abfo(global::AcDbObjectIterator* a0) => G.Done(a0);
    internal static void deleteAcRxClass(global::AcRxClass* a0) { G.Free(a0); }
}
