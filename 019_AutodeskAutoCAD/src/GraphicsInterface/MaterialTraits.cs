/*
 * Defines value structs for the compound parts of a material (diffuse, specular, opacity,
 * refraction and normal map), plus a traits wrapper whose properties read and write a native
 * material through Gi. Each struct holds two or three fields set in a constructor and exposed
 * read-only, with a provider-aware ToString and ==/!= operators. Some structs also have unsafe
 * constructors that turn a native map pointer into a MaterialMap. Equality rules differ: gloss and
 * opacity percentage compare within 1e-06, refraction index with ==, and normal-map strength with
 * double.Equals.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    /// <summary>
    /// Diffuse part of a material: a colour and a map, compared field by field with their own
    /// Equals.
    /// </summary>
    public struct MaterialDiffuseComponent {
        internal MaterialColor m_color;
        internal MaterialMap m_map;
        /// <summary>
        /// Public callers can set the fields only through this constructor, since the fields are
        /// internal and the properties have no setters.
        /// </summary>
        public MaterialDiffuseComponent(MaterialColor color, MaterialMap map) {
            m_color = color;
            m_map = map;
        }
        public MaterialColor Color { get { return m_color; } }
        public MaterialMap Map { get { return m_map; } }
        /// <summary>
        /// With a null provider, String.Format falls back to the current culture.
        /// </summary>
        public override string ToString() {
            return ToString(null);
        }
        /// <summary>
        /// The colour and map are formatted by their own parameterless ToString before
        /// String.Format sees them, so the provider never reaches them.
        /// </summary>
        public string ToString(IFormatProvider provider) {
            return String.Format(provider, "({0},{1})", m_color.ToString(), m_map.ToString());
        }
        /// <summary>
        /// Defined as the negation of == so that the two operators cannot disagree.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(MaterialDiffuseComponent a, MaterialDiffuseComponent b) {
            return ! (a == b);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MaterialDiffuseComponent a, MaterialDiffuseComponent b) {
            return a.m_color.Equals(b.m_color) && a.m_map.Equals(b.m_map);
        }
        /// <summary>
        /// Delegates to the ValueType hash rather than combining the colour and map explicitly.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Specular part of a material: a colour, a map and a gloss value.
    /// </summary>
    public struct MaterialSpecularComponent {
        internal MaterialColor m_color;
        internal MaterialMap m_map;
        internal double m_gloss;
        public MaterialSpecularComponent(MaterialColor color, MaterialMap map, double gloss) {
            m_color = color;
            m_map = map;
            m_gloss = gloss;
        }
        public MaterialColor Color { get { return m_color; } }
        public MaterialMap Map { get { return m_map; } }
        public double Gloss { get { return m_gloss; } }
        public override string ToString() {
            return ToString(null);
        }
        /// <summary>
        /// Gloss is the only argument the provider can affect. For example, 0.5 prints as 0.5 under
        /// the invariant culture but as 0,5 under a culture with a comma decimal separator, which
        /// puts an extra comma inside the parentheses.
        /// </summary>
        public string ToString(IFormatProvider provider) {
            return String.Format(provider, "({0},{1},{2})", m_color.ToString(), m_map.ToString(), m_gloss);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(MaterialSpecularComponent a, MaterialSpecularComponent b) {
            return ! (a == b);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MaterialSpecularComponent a, MaterialSpecularComponent b) {
            return a.m_color.Equals(b.m_color) && a.m_map.Equals(b.m_map) && (a.m_gloss - b.m_gloss < 1e-06)
                                                                                && (a.m_gloss - b.m_gloss > -1e-06);
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Opacity part of a material: a percentage and a map. The constructors take the percentage
    /// first, but ToString prints the map first.
    /// </summary>
    public struct MaterialOpacityComponent {
        internal double m_percentage;
        internal MaterialMap m_map;
        public MaterialOpacityComponent(double percentage, MaterialMap map) {
            m_percentage = percentage;
            m_map = map;
        }
        /// <summary>
        /// Builds the map from a native pointer via MaterialMap.FromImpObj. Being internal and
        /// unsafe, this constructor can be reached only from this assembly in an unsafe context.
        /// </summary>
        internal unsafe MaterialOpacityComponent(double percentage, AcGiMaterialMap* map) {
            m_percentage = percentage;
            m_map = MaterialMap.FromImpObj(map);
        }
        public MaterialMap Map { get { return m_map; } }
        public double Percentage { get { return m_percentage; } }
        public override string ToString() {
            return ToString(null);
        }
        public string ToString(IFormatProvider provider) {
            // Prints the map's text and then the percentage, so a percentage of 50 appears after
            // the map inside the parentheses, formatted with the provider.
            return String.Format(provider, "({0},{1})", m_map.ToString(), m_percentage);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(MaterialOpacityComponent a, MaterialOpacityComponent b) {
            return ! (a == b);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MaterialOpacityComponent a, MaterialOpacityComponent b) {
            return a.m_map.Equals(b.m_map) && (a.m_percentage - b.m_percentage < 1e-06) 
                                                && (a.m_percentage - b.m_percentage > -1e-06);
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Refraction part of a material: an index and a map.
    /// </summary>
    public struct MaterialRefractionComponent {
        internal double m_index;
        internal MaterialMap m_map;
        public MaterialRefractionComponent(double index, MaterialMap map) {
            m_index = index;
            m_map = map;
        }
        /// <summary>
        /// Converts the native map pointer through MaterialMap.FromImpObj, like the opacity
        /// struct's internal constructor.
        /// </summary>
        internal unsafe MaterialRefractionComponent(double index, AcGiMaterialMap* map) {
            m_index = index;
            m_map = MaterialMap.FromImpObj(map);
        }
        public MaterialMap Map { get { return m_map; } }
        public double Index { get { return m_index; } }
        public override string ToString() {
            return ToString(null);
        }
        public string ToString(IFormatProvider provider) {
            return String.Format(provider, "({0},{1})", m_map.ToString(), m_index);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(MaterialRefractionComponent a, MaterialRefractionComponent b) {
            return ! (a == b);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MaterialRefractionComponent a, MaterialRefractionComponent b) {
            return a.m_map.Equals(b.m_map) && a.m_index == b.m_index;
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Normal-map part of a material: a map, a method and a strength.
    /// </summary>
    public struct MaterialNormalMapComponent {
        internal MaterialMap m_map;
        internal NormalMapMethod m_method;
        internal double m_strength;
        public MaterialNormalMapComponent(MaterialMap map, NormalMapMethod method, double strength) {
            m_map = map;
            m_method = method;
            m_strength = strength;
        }
        /// <summary>
        /// Casts the native method enum to the managed one by numeric value, so the members of the
        /// two enums must keep the same underlying values.
        /// </summary>
        internal unsafe MaterialNormalMapComponent(AcGiMaterialMap* map, 
            AcGiMaterialTraits.NormalMapMethod method, double strength) {
            m_map = MaterialMap.FromImpObj(map);
            m_method = (NormalMapMethod)method;
            m_strength = strength;
        }
        public MaterialMap Map { get { return m_map; } }
        public NormalMapMethod Method { get { return m_method; } }
        public double Strength { get { return m_strength; } }
        public override string ToString() {
            return ToString(null);
        }
        /// <summary>
        /// Strength is converted with its own ToString before formatting, so it uses the current
        /// culture even when a provider is passed. The method is printed through the enum's
        /// ToString.
        /// </summary>
        public string ToString(IFormatProvider provider) {
            return String.Format(provider, "({0},{1},{2})", m_map.ToString(), m_method, m_strength.ToString());
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(MaterialNormalMapComponent a, MaterialNormalMapComponent b) {
            return ! (a == b);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(MaterialNormalMapComponent a, MaterialNormalMapComponent b) {
            return a.m_map.Equals(b.m_map) 
                    && ((NormalMapMethod)a.m_method).Equals(b.m_method) && a.m_strength.Equals(b.m_strength);
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Managed face of the native material traits; the concrete subclass decides how each property
    /// reaches the native object.
    /// </summary>
    [Wrapper("AcGiMaterialTraits")]
    public abstract class MaterialTraits : NonEntityTraits {
        /// <summary>
        /// Ambient, Reflection and Bump are single values. Diffuse, Specular, Refraction, Opacity
        /// and NormalMap are the structs above, each bundling a map with its settings.
        /// </summary>
        public abstract MaterialColor Ambient { get; set; }
        public abstract MaterialMap Reflection { get; set; }
        public abstract MaterialMap Bump { get; set; }
        public abstract double Translucence { get; set; }
        public abstract double SelfIllumination { get; set; }
        public abstract double Reflectivity { get; set; }
        /// <summary>
        /// Enum-typed properties such as IlluminationModel, ChannelFlags and Mode go through Gi
        /// with the enum itself as the generic argument.
        /// </summary>
        public abstract IlluminationModel IlluminationModel { get; set; }
        public abstract ChannelFlags ChannelFlags { get; set; }
        public abstract Mode Mode { get; set; }
        /// <summary>
        /// Compound properties get and set whole structs, and the structs have no public setters.
        /// Changing only the gloss, for example, means reading Specular, building a new struct with
        /// the same colour and map and the new gloss, and assigning it back.
        /// </summary>
        public abstract MaterialDiffuseComponent Diffuse { get; set; }
        public abstract MaterialSpecularComponent Specular { get; set; }
        public abstract MaterialRefractionComponent Refraction { get; set; }
        public abstract MaterialOpacityComponent Opacity { get; set; }
        public abstract double ColorBleedScale { get; set; }
        public abstract double IndirectBumpScale { get; set; }
        public abstract double ReflectanceScale { get; set; }
        public abstract double TransmittanceScale { get; set; }
        /// <summary>
        /// TwoSided is the only bool in this class and is marshalled as one byte.
        /// </summary>
        public abstract bool TwoSided { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract LuminanceMode LuminanceMode { get; set; }
        public abstract double Luminance { get; set; }        
        public abstract MaterialNormalMapComponent NormalMap { get; set; }
        public abstract GlobalIlluminationMode GlobalIllumination { get; set; }
        public abstract FinalGatherMode FinalGather { get; set; }

        /// <summary>
        /// Casts the base pointer to the native material traits type without checking it.
        /// </summary>
        internal unsafe AcGiMaterialTraits* GetImpObj() {
            return (AcGiMaterialTraits*)base.GetImpObj();
        }

        protected internal MaterialTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    /// <summary>
    /// Holds no fields. Every property is a Gi.Get/Gi.Set pair using the key AcGiMaterialTraits
    /// followed by the property name, with the generic type argument matching the property type.
    /// </summary>
    internal sealed class ImpMaterialTraits : MaterialTraits {
        public ImpMaterialTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        public override MaterialColor Ambient
        {
            get { return Gi.Get<MaterialColor>(this, "AcGiMaterialTraits.Ambient"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Ambient", value); }
        }

        public override MaterialMap Reflection
        {
            get { return Gi.Get<MaterialMap>(this, "AcGiMaterialTraits.Reflection"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Reflection", value); }
        }

        public override MaterialMap Bump
        {
            get { return Gi.Get<MaterialMap>(this, "AcGiMaterialTraits.Bump"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Bump", value); }
        }

        public override double Translucence
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.Translucence"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Translucence", value); }
        }

        public override double SelfIllumination
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.SelfIllumination"); }
            set { Gi.Set(this, "AcGiMaterialTraits.SelfIllumination", value); }
        }

        public override double Reflectivity
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.Reflectivity"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Reflectivity", value); }
        }

        public override IlluminationModel IlluminationModel
        {
            get { return Gi.Get<IlluminationModel>(this, "AcGiMaterialTraits.IlluminationModel"); }
            set { Gi.Set(this, "AcGiMaterialTraits.IlluminationModel", value); }
        }

        public override ChannelFlags ChannelFlags
        {
            get { return Gi.Get<ChannelFlags>(this, "AcGiMaterialTraits.ChannelFlags"); }
            set { Gi.Set(this, "AcGiMaterialTraits.ChannelFlags", value); }
        }

        public override Mode Mode
        {
            get { return Gi.Get<Mode>(this, "AcGiMaterialTraits.Mode"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Mode", value); }
        }

        /// <summary>
        /// Each read returns the struct by value, so changing the returned copy does not affect the
        /// material until it is set again.
        /// </summary>
        public override MaterialDiffuseComponent Diffuse
        {
            get { return Gi.Get<MaterialDiffuseComponent>(this, "AcGiMaterialTraits.Diffuse"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Diffuse", value); }
        }

        public override MaterialSpecularComponent Specular
        {
            get { return Gi.Get<MaterialSpecularComponent>(this, "AcGiMaterialTraits.Specular"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Specular", value); }
        }

        public override MaterialRefractionComponent Refraction
        {
            get { return Gi.Get<MaterialRefractionComponent>(this, "AcGiMaterialTraits.Refraction"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Refraction", value); }
        }

        public override MaterialOpacityComponent Opacity
        {
            get { return Gi.Get<MaterialOpacityComponent>(this, "AcGiMaterialTraits.Opacity"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Opacity", value); }
        }

        public override double ColorBleedScale
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.ColorBleedScale"); }
            set { Gi.Set(this, "AcGiMaterialTraits.ColorBleedScale", value); }
        }

        public override double IndirectBumpScale
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.IndirectBumpScale"); }
            set { Gi.Set(this, "AcGiMaterialTraits.IndirectBumpScale", value); }
        }

        public override double ReflectanceScale
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.ReflectanceScale"); }
            set { Gi.Set(this, "AcGiMaterialTraits.ReflectanceScale", value); }
        }

        public override double TransmittanceScale
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.TransmittanceScale"); }
            set { Gi.Set(this, "AcGiMaterialTraits.TransmittanceScale", value); }
        }

        public override bool TwoSided
        {
            get { return Gi.Get<bool>(this, "AcGiMaterialTraits.TwoSided"); }
            set { Gi.Set(this, "AcGiMaterialTraits.TwoSided", value); }
        }

        public override LuminanceMode LuminanceMode
        {
            get { return Gi.Get<LuminanceMode>(this, "AcGiMaterialTraits.LuminanceMode"); }
            set { Gi.Set(this, "AcGiMaterialTraits.LuminanceMode", value); }
        }

        public override double Luminance
        {
            get { return Gi.Get<double>(this, "AcGiMaterialTraits.Luminance"); }
            set { Gi.Set(this, "AcGiMaterialTraits.Luminance", value); }
        }

        /// <summary>
        /// The normal-map struct travels through Gi as one value, carrying its map, method and
        /// strength together.
        /// </summary>
        public override MaterialNormalMapComponent NormalMap
        {
            get { return Gi.Get<MaterialNormalMapComponent>(this, "AcGiMaterialTraits.NormalMap"); }
            set { Gi.Set(this, "AcGiMaterialTraits.NormalMap", value); }
        }

        public override GlobalIlluminationMode GlobalIllumination
        {
            get { return Gi.Get<GlobalIlluminationMode>(this, "AcGiMaterialTraits.GlobalIllumination"); }
            set { Gi.Set(this, "AcGiMaterialTraits.GlobalIllumination", value); }
        }

        public override FinalGatherMode FinalGather
        {
            get { return Gi.Get<FinalGatherMode>(this, "AcGiMaterialTraits.FinalGather"); }
            set { Gi.Set(this, "AcGiMaterialTraits.FinalGather", value); }
        }
    }
}
