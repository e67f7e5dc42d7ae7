/*
 * Supplies extra properties for data items through ExtendedPropertyManager. ExtendedPropertyInfo
 * entries are grouped by object type in ExtendedDataItem collections, held in an
 * ExtendedPropertyProvider fetched from DataProvider. After RegisterEvent, each
 * RegisterExtendedProperty request is matched by type and property name, and a new
 * ExtendedPropertyDescriptor is placed on the event args. The descriptor reads and writes a source
 * object, which is the data item or a custom source. It does this either through a WPF binding
 * held by BindingHelper or through the data item's property descriptors, applying an optional
 * converter. When the source changes, it invalidates the property on the data item.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.ViewModel
{
    /// <summary>
    /// Describes one extended property: the name and type it exposes, the SourceProperty path to
    /// read, an optional CustomSource that replaces the data item as the source, a converter and
    /// its parameter, a read-only flag, and a NotifiedProperty that is invalidated along with it.
    /// </summary>
    class ExtendedPropertyInfo : DependencyObject
    {
        public string PropertyName { get; set; }

        public Type PropertyType { get; set; }

        public string SourceProperty { get; set; }

        public object CustomSource
        {
            set { SetValue(CustomSourceProperty, value); }
            get { return GetValue(CustomSourceProperty); }
        }

        public IValueConverter Converter { get; set; }

        public object ConverterParameter
        {
            set { SetValue(ConverterParameterProperty, value); }
            get { return GetValue(ConverterParameterProperty); }
        }

        public bool IsReadOnly{get;set;}

        public string NotifiedProperty { get; set; }

        // Using a DependencyProperty as the backing store for ConverterParameter.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ConverterParameterProperty =
            DependencyProperty.Register("ConverterParameter", typeof(object), typeof(ExtendedPropertyInfo), new UIPropertyMetadata());

        // Using a DependencyProperty as the backing store for CustomSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CustomSourceProperty =
            DependencyProperty.Register("CustomSource", typeof(object), typeof(ExtendedPropertyInfo), new UIPropertyMetadata());
        
        public ExtendedPropertyInfo()
        {
            IsReadOnly = false;
        }
    }

    /// <summary>
    /// ObjectType is compared case-insensitively against the DataItemType of each request.
    /// </summary>
    class ExtendedDataItem : System.Collections.ObjectModel.ObservableCollection<ExtendedPropertyInfo>
    {
        public string ObjectType { get; set; }
    }

    class ExtendedPropertyProvider : System.Collections.ObjectModel.ObservableCollection<ExtendedDataItem>
    {
        /// <summary>
        /// UnRegisterEvent can detach this handler because delegates built from the same static
        /// method compare equal.
        /// </summary>
        public static void RegisterEvent()
        {
            ExtendedPropertyManager.RegisterExtendedProperty += new ExtendedPropertyEventHandler(ExtendedPropertyManager_RegisterExtendedProperty);
        }

        public static void UnRegisterEvent()
        {
            ExtendedPropertyManager.RegisterExtendedProperty -= new ExtendedPropertyEventHandler(ExtendedPropertyManager_RegisterExtendedProperty);
        }

        /// <summary>
        /// The provider is fetched lazily on the first request. If DataProvider has none, it stays
        /// null and the lookup is retried on the next request.
        /// </summary>
        static ExtendedPropertyProvider ms_provider;
        static void ExtendedPropertyManager_RegisterExtendedProperty(object sender, ExtendedPropertyEventArgs e)
        {
            if (ms_provider == null)
            {
                ms_provider = DataProvider.GetData<ExtendedPropertyProvider>("extendedPropertyProvider");
                if (ms_provider == null)
                {
                    return;
                }
            }

            if (e == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(e.DataItemType) || string.IsNullOrEmpty(e.PropertyName))
            {
                return;
            }

            // Both sides are upper-cased, so "Line" matches "LINE". The first matching info wins.
            // If nothing matches, PropertyDesc is left as it was.
            foreach (ExtendedDataItem item in ms_provider)
            {
                if (item == null || string.IsNullOrEmpty(item.ObjectType) || (item.ObjectType.ToUpper() != e.DataItemType.ToUpper()))
                {
                    continue;
                }


                foreach (ExtendedPropertyInfo info in item)
                {
                    if (info == null || string.IsNullOrEmpty(info.PropertyName) || (info.PropertyName.ToUpper() != e.PropertyName.ToUpper()))
                    {
                        continue;
                    }

                    e.PropertyDesc = new ExtendedPropertyDescriptor(info, e.DataItem);
                    return;
                }
            }
        }
    }

    class ExtendedPropertyDescriptor : PropertyDescriptor
    {
        private string mPropName;
        private Type mPropType;
        private object mSource;
        private ICustomTypeDescriptor mSourceDataItem;
        private string mSrcPropName;
        private IValueConverter mConverter;
        private object mConverterParameter;
        private readonly BindingHelper mBindingHelper;
        bool mIsReadOnly;
        private string mNotifiedProperty;
        /// <summary>
        /// The base is given the property name and no attributes.
        /// </summary>
        public ExtendedPropertyDescriptor(ExtendedPropertyInfo propInfo, ICustomTypeDescriptor source)
            : base(propInfo.PropertyName, null)
        {
            mPropName = propInfo.PropertyName;
            mPropType = propInfo.PropertyType;
            // mSource is the object read and written. mSourceDataItem always stays the data item,
            // and it is used for descriptor lookups and invalidation.
            mSource = source;
            if (propInfo.CustomSource != null)
            {
                mSource = propInfo.CustomSource;
            }

            mSourceDataItem = source;

            mSrcPropName = propInfo.SourceProperty;
            mConverter = propInfo.Converter;
            mConverterParameter = propInfo.ConverterParameter;
            mIsReadOnly = propInfo.IsReadOnly;

            mNotifiedProperty = propInfo.NotifiedProperty;

            // A path containing "/" is looked up as one descriptor on the data item and watched
            // with AddValueChanged. Any other path is bound on mSource, OneWay when read-only and
            // TwoWay otherwise. With no source property there is no tracking, and GetValue returns
            // the source object itself.
            if (!string.IsNullOrEmpty(mSrcPropName))
            {
                if (mSrcPropName.Contains("/"))
                {
                    PropertyDescriptorCollection propDescs = mSourceDataItem.GetProperties();
                    PropertyDescriptor propDesc = propDescs.Find(mSrcPropName, false);
                    propDesc.AddValueChanged(mSourceDataItem, OnPropertyValueChanged);
                }
                else
                {
                    mBindingHelper = new BindingHelper();
                    mBindingHelper.BindTo(mSource, mSrcPropName, propInfo.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay);
                    // The handler is attached after BindTo, so any change raised while the binding
                    // is set up reaches no handler.
                    mBindingHelper.OnValueChanged += OnPropertyValueChanged;
                }
            }
        }

        /// <summary>
        /// This only takes effect when the data item implements IInvalidateProperty; then both this
        /// property and NotifiedProperty are invalidated.
        /// </summary>
        private void OnPropertyValueChanged(object sender, EventArgs e)
        {
            IInvalidateProperty dataItem = mSourceDataItem as IInvalidateProperty;
            if (dataItem != null)
            {
                dataItem.InvalidateProperty(mPropName);
                if (!string.IsNullOrEmpty(mNotifiedProperty))
                {
                    dataItem.InvalidateProperty(mNotifiedProperty);
                }
            }
        }

       
        public override Type PropertyType
        {
            get { return mPropType; }
        }

        public override string Name
        {
            get { return mPropName; }
        }

        /// <summary>
        /// Reports the runtime type of the source, or object when there is no source.
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                if (mSource == null)
                {
                    return typeof(object);
                }
                return mSource.GetType();
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {

        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override bool IsReadOnly
        {
            get
            {
                return mIsReadOnly;
            }
        }

        /// <summary>
        /// The component argument is ignored. The value comes from the binding if there is one,
        /// else from the data item's descriptor applied to mSource, else it is mSource itself. A
        /// converter is called with PropertyType as the target and a null culture.
        /// </summary>
        public override object GetValue(object component)
        {
            if (mSource == null)
            {
                return null;
            }

            object valueToConvert = mSource;
            if (mBindingHelper != null)
            {
                valueToConvert = mBindingHelper.Value;
            }
            else if (!string.IsNullOrEmpty(mSrcPropName))
            {
                PropertyDescriptorCollection propDescs = mSourceDataItem.GetProperties();
                PropertyDescriptor propDesc = propDescs.Find(mSrcPropName, false);
                valueToConvert = propDesc.GetValue(mSource);
            }

            if (mConverter == null)
            {
                return valueToConvert;
            }

            return mConverter.Convert(valueToConvert, PropertyType, mConverterParameter, null);
        }

        /// <summary>
        /// Writes take effect only when a source property is configured; otherwise they are
        /// ignored. The current source value is read first so it can serve as the converter
        /// parameter.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            if (mSource == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(mSrcPropName))
            {
                object convertedValue = mSource;
                PropertyDescriptor propDesc = null;

                if (mBindingHelper != null)
                {
                    convertedValue = mBindingHelper.Value;
                }
                else if (!string.IsNullOrEmpty(mSrcPropName))
                {
                    PropertyDescriptorCollection propDescs = mSourceDataItem.GetProperties();
                    propDesc = propDescs.Find(mSrcPropName, false);
                    convertedValue = propDesc.GetValue(mSource);
                }

                object valueToConvert = value;
                if (mConverter != null)
                {
                    // When ConverterParameter is null, ConvertBack receives the current source
                    // value instead. This lets a converter combine the new value with the existing
                    // one.
                    valueToConvert = mConverter.ConvertBack(value, PropertyType, mConverterParameter ?? convertedValue, null);
                }

                if (mBindingHelper != null)
                {
                    // With a TwoWay binding, setting Value pushes the value back to the source
                    // property.
                    mBindingHelper.Value = valueToConvert;
                }

                else if (propDesc != null)
                {
                    propDesc.SetValue(mSource, valueToConvert);
                }

                else
                {
                    PropertyDescriptorCollection propDescs = mSourceDataItem.GetProperties();
                    PropertyDescriptor prop = propDescs.Find(mSrcPropName, false);
                    if (prop != null)
                    {
                        prop.SetValue(mSource, valueToConvert);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Serves as a binding target so that a path on any object can be read, written and watched.
    /// Value holds the bound value, and OnValueChanged is raised on each change of it.
    /// </summary>
    class BindingHelper : DependencyObject
    {
        public event EventHandler OnValueChanged;

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(BindingHelper), new PropertyMetadata(OnValueChangedCallback));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// path is a WPF property path resolved against source; setting a new binding replaces any
        /// earlier one on Value.
        /// </summary>
        public void BindTo(object source, string path, BindingMode mode)
        {
            var binding = new Binding(path);
            binding.Source = source;
            binding.Mode = mode;

            BindingOperations.SetBinding(this, ValueProperty, binding);
        }

        private void NotifyValueChanged()
        {
            if (OnValueChanged != null)
                OnValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The static metadata callback forwards to the instance, which raises OnValueChanged.
        /// </summary>
        private static void OnValueChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as BindingHelper).NotifyValueChanged();
        }
    }
}
