/*
 * Implements DrawableTraits as a forwarder with no fields of its own: most trait reads and writes
 * become Gi.Get or Gi.Set calls on this object, each under a fixed key string. Sub-entity traits
 * use keys under "AcGiSubEntityTraits.", while lights and highlight properties use keys under
 * "AcGiDrawableTraits.". The sub-entity keys match ImpSubEntityTraits exactly, so both classes
 * address each trait by the same name. Layer flags are the one member refused outright.
 */
using System;
using System.Runtime.InteropServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface;

internal sealed class ImpDrawableTraits : DrawableTraits
{
    /// <summary>
    /// Hands the native pointer and the one-byte autoDelete flag to DrawableTraits unchanged.
    /// </summary>
    public ImpDrawableTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Always throws NotSupportedException, and the sealed override cannot be replaced, so layer
    /// flags cannot be set through this class.
    /// </summary>
    protected sealed override void SetLayerFlags(LayerFlags flags)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Entity setup is delegated entirely to Gi.SetupForEntity, with this traits object passed
    /// alongside the entity.
    /// </summary>
    public override void SetupForEntity(Autodesk.AutoCAD.DatabaseServices.Entity entity)
    {
        Gi.SetupForEntity(this, entity);
    }

    /// <summary>
    /// Fetches the list held under the lights key and appends the id; no check is made here, so the
    /// id reaches Add exactly as given.
    /// </summary>
    public override void AddLight(Autodesk.AutoCAD.DatabaseServices.ObjectId lightId)
    {
        Gi.List<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiDrawableTraits.Lights").Add(lightId);
    }

    /// <summary>
    /// The key is built by appending the enum value's name, so a value named Foo gives
    /// "AcGiDrawableTraits.HighlightProperty.Foo"; a value with no named member appends its number
    /// instead.
    /// </summary>
    public override void SetHighlightProperty(DrawableTraits.HighlightProperty propertyType, object @value)
    {
        Gi.Set(this, "AcGiDrawableTraits.HighlightProperty." + propertyType, @value);
    }

    /// <summary>
    /// Uses the same key scheme as SetHighlightProperty but returns object, so the caller must cast
    /// to whatever type was stored.
    /// </summary>
    public override object GetHighlightProperty(DrawableTraits.HighlightProperty propertyType)
    {
        return Gi.Get<object>(this, "AcGiDrawableTraits.HighlightProperty." + propertyType);
    }

    /// <summary>
    /// Same key as ImpSubEntityTraits.SetSelectionMarker, so a marker written through either class
    /// lands under one name.
    /// </summary>
    public override void SetSelectionMarker(IntPtr markerId)
    {
        Gi.Set(this, "AcGiSubEntityTraits.SelectionMarker", markerId);
    }

    /// <summary>
    /// Each property below maps to exactly one key, with the type argument matching the property
    /// type; keep each key identical to its twin in ImpSubEntityTraits.
    /// </summary>
    public override short Color
    {
        get { return Gi.Get<short>(this, "AcGiSubEntityTraits.Color"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Color", value); }
    }

    public override Autodesk.AutoCAD.Colors.EntityColor TrueColor
    {
        get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiSubEntityTraits.TrueColor"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.TrueColor", value); }
    }

    public override Autodesk.AutoCAD.Colors.Transparency Transparency
    {
        get { return Gi.Get<Autodesk.AutoCAD.Colors.Transparency>(this, "AcGiSubEntityTraits.Transparency"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Transparency", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.ObjectId Layer
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiSubEntityTraits.Layer"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Layer", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.ObjectId LineType
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiSubEntityTraits.LineType"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.LineType", value); }
    }

    public override FillType FillType
    {
        get { return Gi.Get<FillType>(this, "AcGiSubEntityTraits.FillType"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.FillType", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.LineWeight LineWeight
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.LineWeight>(this, "AcGiSubEntityTraits.LineWeight"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.LineWeight", value); }
    }

    public override double LineTypeScale
    {
        get { return Gi.Get<double>(this, "AcGiSubEntityTraits.LineTypeScale"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.LineTypeScale", value); }
    }

    public override double Thickness
    {
        get { return Gi.Get<double>(this, "AcGiSubEntityTraits.Thickness"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Thickness", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.PlotStyleDescriptor PlotStyleDescriptor
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.PlotStyleDescriptor>(this, "AcGiSubEntityTraits.PlotStyleDescriptor"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.PlotStyleDescriptor", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.ObjectId Material
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiSubEntityTraits.Material"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Material", value); }
    }

    public override Mapper Mapper
    {
        get { return Gi.Get<Mapper>(this, "AcGiSubEntityTraits.Mapper"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Mapper", value); }
    }

    public override bool Sectionable
    {
        get { return Gi.Get<bool>(this, "AcGiSubEntityTraits.Sectionable"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Sectionable", value); }
    }

    public override Autodesk.AutoCAD.DatabaseServices.ObjectId VisualStyle
    {
        get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.ObjectId>(this, "AcGiSubEntityTraits.VisualStyle"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.VisualStyle", value); }
    }

    public override int DrawFlags
    {
        get { return Gi.Get<int>(this, "AcGiSubEntityTraits.DrawFlags"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.DrawFlags", value); }
    }

    public override ShadowFlags ShadowFlags
    {
        get { return Gi.Get<ShadowFlags>(this, "AcGiSubEntityTraits.ShadowFlags"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.ShadowFlags", value); }
    }

    public override bool SelectionOnlyGeometry
    {
        get { return Gi.Get<bool>(this, "AcGiSubEntityTraits.SelectionOnlyGeometry"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.SelectionOnlyGeometry", value); }
    }

    /// <summary>
    /// Fill and LinePattern carry whole wrapper objects rather than ids or numbers through the same
    /// Get and Set calls.
    /// </summary>
    public override Fill Fill
    {
        get { return Gi.Get<Fill>(this, "AcGiSubEntityTraits.Fill"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.Fill", value); }
    }

    public override Linetype LinePattern
    {
        get { return Gi.Get<Linetype>(this, "AcGiSubEntityTraits.LinePattern"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.LinePattern", value); }
    }

    /// <summary>
    /// SelectionFlags is the last trait; like every key above, it must stay identical to the one in
    /// ImpSubEntityTraits.
    /// </summary>
    public override SelectionFlags SelectionFlags
    {
        get { return Gi.Get<SelectionFlags>(this, "AcGiSubEntityTraits.SelectionFlags"); }
        set { Gi.Set(this, "AcGiSubEntityTraits.SelectionFlags", value); }
    }
}
