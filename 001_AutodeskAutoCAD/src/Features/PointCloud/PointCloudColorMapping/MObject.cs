/*
 * Gives the point cloud colour mapping dialog's data objects properties that are read and written
 * by name. DepUtil finds a dependency property registered on the object's runtime type by its
 * name, then gets or sets it. MObject offers this as instance methods and as dynamic members, so
 * reading or writing a member of a dynamic MObject becomes a getProp or setProp call. Ramp,
 * ClassificationRamp, Spec and PointCloud register their properties in static props arrays, and
 * the names there are the names callers must use. Setting a Ramp's Colors resets its Num to the
 * new length, so a caller wanting a different Num sets it after Colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Expression = System.Linq.Expressions.Expression;
using Autodesk.AutoCAD.DatabaseServices;
using Color = System.Windows.Media.Color;
using Res = Autodesk.AutoCAD.Windows.Features.PointCloudColorMapping.PointCloudColorMapping;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
    /// <summary>Reads and writes a dependency property of an object by its registered name.</summary>
    public static class DepUtil
    {
        /// <summary>
        /// FromName returns null for a name not registered on the type, so an unknown name throws
        /// here instead of yielding null.
        /// </summary>
        static DependencyProperty Find(DependencyObject d, string name) =>
            DependencyPropertyDescriptor.FromName(name, d.GetType(), d.GetType()).DependencyProperty;

        /// <summary>
        /// For a value type the cast unboxes, so T must be the registered type exactly:
        /// getProp&lt;long&gt; on the int property Num throws InvalidCastException.
        /// </summary>
        public static T getProp<T>(this DependencyObject d, string name) => (T)d.GetValue(Find(d, name));

        /// <summary>
        /// SetValue checks the value against the registered type, so passing a long for the int
        /// property Num throws rather than converting.
        /// </summary>
        public static void setProp(this DependencyObject d, string name, object value) => d.SetValue(Find(d, name), value);
    }

    /// <summary>
    /// A bindable object whose state is dependency properties, read and written by name: through
    /// getProp and setProp, and as members of a dynamic.
    /// </summary>
    public abstract class MObject : Freezable, IDynamicMetaObjectProvider
    {
        public T getProp<T>(string name) => DepUtil.getProp<T>(this, name);

        public void setProp(string name, object value) => DepUtil.setProp(this, name, value);

        /// <summary>
        /// The runtime asks for this meta object whenever an MObject is used through dynamic.
        /// </summary>
        DynamicMetaObject IDynamicMetaObjectProvider.GetMetaObject(Expression parameter) => new Meta(parameter, this);

        class Meta : DynamicMetaObject
        {
            public Meta(Expression expression, MObject value) : base(expression, BindingRestrictions.Empty, value) { }

            /// <summary>
            /// Casts the receiver to DependencyObject so that it matches the first parameter of the
            /// DepUtil extension methods.
            /// </summary>
            Expression Self => Expression.Convert(Expression, typeof(DependencyObject));

            /// <summary>
            /// Ties the cached binding to the receiver's runtime type, so another MObject subclass
            /// gets its own binding.
            /// </summary>
            BindingRestrictions Restrictions => BindingRestrictions.GetTypeRestriction(Expression, LimitType);

            /// <summary>
            /// Builds a call to getProp&lt;object&gt; with the member name as a constant. A
            /// value-type property comes back boxed, which any dynamic caller can take.
            /// </summary>
            public override DynamicMetaObject BindGetMember(GetMemberBinder binder) =>
                new DynamicMetaObject(Expression.Call(typeof(DepUtil), "getProp", new[] { typeof(object) }, Self, Expression.Constant(binder.Name)), Restrictions);

            public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
            {
                // Boxes the assigned value to match setProp's object parameter.
                Expression boxed = Expression.Convert(value.Expression, typeof(object));
                // The block's last expression is the boxed value, so the assignment expression
                // yields the value just written.
                return new DynamicMetaObject(Expression.Block(Expression.Call(typeof(DepUtil), "setProp", null, Self, Expression.Constant(binder.Name), boxed), boxed), Restrictions);
            }
        }
    }

    /// <summary>An intensity or elevation colour scheme. Num is the number of its Colors in use.</summary>
    public class Ramp : MObject
    {
        public static readonly DependencyProperty[] props =
        {
            DependencyProperty.Register("Name", typeof(string), typeof(Ramp)),
            DependencyProperty.Register("GUID", typeof(string), typeof(Ramp)),
            DependencyProperty.Register("Removable", typeof(bool), typeof(Ramp)),
            DependencyProperty.Register("Colors", typeof(Color[]), typeof(Ramp), new PropertyMetadata(new Color[0], OnColorsChanged)),
            DependencyProperty.Register("Num", typeof(int), typeof(Ramp)),
        };

        /// <summary>
        /// Setting Colors to a five-colour array sets Num to 5, whatever Num was before.
        /// </summary>
        static void OnColorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => d.setProp("Num", ((Color[])e.NewValue).Length);

        /// <summary>
        /// Clone and the other Freezable copies need this to create an empty instance of the same
        /// type.
        /// </summary>
        protected override Freezable CreateInstanceCore() => new Ramp();

        /// <summary>Turns the colours in use end to end.</summary>
        public void Reverse()
        {
            var colors = getProp<Color[]>("Colors");
            int num = getProp<int>("Num");
            // With Colors [a, b, c, d] and Num 3, this gives [c, b, a, d]. The colours past Num
            // stay in place.
            var reversed = colors.Take(num).Reverse().Concat(colors.Skip(num)).ToArray();
            setProp("Colors", reversed);
            // Setting Colors just reset Num to the full length (4 in that example), so this puts
            // the count in use (3) back.
            setProp("Num", num);
        }
    }

    /// <summary>A classification colour scheme: a Spec (colour and visibility) for each class, in Num.</summary>
    public class ClassificationRamp : MObject
    {
        /// <summary>
        /// Unlike Ramp, Num here is the collection of Spec entries rather than a count.
        /// </summary>
        public static readonly DependencyProperty[] props =
        {
            DependencyProperty.Register("Name", typeof(string), typeof(ClassificationRamp)),
            DependencyProperty.Register("Num", typeof(FreezableCollection<Spec>), typeof(ClassificationRamp)),
            DependencyProperty.Register("GUID", typeof(string), typeof(ClassificationRamp)),
            DependencyProperty.Register("Removable", typeof(bool), typeof(ClassificationRamp)),
        };

        protected override Freezable CreateInstanceCore() => new ClassificationRamp();

        /// <summary>
        /// Indexed by LAS class number, so entries 10 and 11 are both Reserved. The delegates read
        /// each resource string on every call instead of once.
        /// </summary>
        static readonly Func<string>[] Names =
        {
            () => Res.Createdneverclassified, () => Res.Unclassified, () => Res.Ground, () => Res.LowVegetation,
            () => Res.MediumVegetation, () => Res.HighVegetation, () => Res.Building, () => Res.LowPointnoise,
            () => Res.ModelKeypointmasspoint, () => Res.Water, () => Res.Reserved, () => Res.Reserved, () => Res.OverlapPoints,
        };

        /// <summary>The name of a class of the LAS classification; "Reserved" past the named ones.</summary>
        public static string ClassificationName(int index) => index < Names.Length ? Names[index]() : Res.Reserved;

        public class Spec : MObject
        {
            /// <summary>
            /// Index is the class number that ClassificationName takes; Visible is the class's
            /// visibility.
            /// </summary>
            public static readonly DependencyProperty[] props =
            {
                DependencyProperty.Register("Name", typeof(string), typeof(Spec)),
                DependencyProperty.Register("Index", typeof(int), typeof(Spec)),
                DependencyProperty.Register("Color", typeof(Color), typeof(Spec)),
                DependencyProperty.Register("Visible", typeof(bool), typeof(Spec)),
            };

            protected override Freezable CreateInstanceCore() => new Spec();
        }
    }

    /// <summary>One cloud's display settings, as the dialog edits them.</summary>
    public class PointCloud : MObject
    {
        /// <summary>The stylizations of the dialog's pages, in page order.</summary>
        public static readonly List<PointCloudStylizationType> Ckind = new List<PointCloudStylizationType>
        {
            PointCloudStylizationType.IntensityRamp, PointCloudStylizationType.HeightRamp, PointCloudStylizationType.ClassificationRamp
        };

        /// <summary>
        /// Registered once, in the static initializer. The names here are the ones passed to
        /// getProp and setProp or used as dynamic members.
        /// </summary>
        public static readonly DependencyProperty[] props =
        {
            DependencyProperty.Register("MinInt", typeof(int), typeof(PointCloud)),
            DependencyProperty.Register("MaxInt", typeof(int), typeof(PointCloud)),
            DependencyProperty.Register("MinEle", typeof(double), typeof(PointCloud)),
            DependencyProperty.Register("MaxEle", typeof(double), typeof(PointCloud)),
            DependencyProperty.Register("LimMinEle", typeof(double), typeof(PointCloud)),
            DependencyProperty.Register("LimMaxEle", typeof(double), typeof(PointCloud)),
            DependencyProperty.Register("LimBox", typeof(bool), typeof(PointCloud)),
            DependencyProperty.Register("OutInt", typeof(int), typeof(PointCloud)),
            DependencyProperty.Register("OutEle", typeof(int), typeof(PointCloud)),
            DependencyProperty.Register("IntGrad", typeof(bool), typeof(PointCloud)),
            DependencyProperty.Register("EleGrad", typeof(bool), typeof(PointCloud)),
            DependencyProperty.Register("Style", typeof(int), typeof(PointCloud)),
            DependencyProperty.Register("Scheme", typeof(string), typeof(PointCloud)),
            DependencyProperty.Register("SupportIntensity", typeof(bool), typeof(PointCloud)),
            DependencyProperty.Register("SupportElevation", typeof(bool), typeof(PointCloud)),
            DependencyProperty.Register("SupportClassification", typeof(bool), typeof(PointCloud)),
        };

        /// <summary>
        /// Lets Freezable copies of a cloud's settings be made as PointCloud instances.
        /// </summary>
        protected override Freezable CreateInstanceCore() => new PointCloud();
    }
}
