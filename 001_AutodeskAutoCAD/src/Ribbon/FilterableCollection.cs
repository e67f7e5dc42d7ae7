/*
 * Provides a collection view that hides items listed explicitly and items whose named property
 * equals a given value. A derived view also hides the block currently open in the block editor.
 * The base handler is attached in the constructor, before any handler the subclass adds, and the
 * subclass handler checks e.Accepted so that earlier rejections stand. The derived view watches
 * the BLOCKEDITOR system variable and attaches or detaches its extra handler as that value
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// Wraps one object to hide; it is matched against view items with Object.Equals.
    /// </summary>
    internal class FilterItem
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// A property name and a value; items whose property of that name equals the value are hidden.
    /// </summary>
    internal class FilterDescription
    {
        public string PropertyName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// A filtered collection view source that hides listed items and items matching property filters.
    /// </summary>
    internal class FilterableCollection : CollectionViewSource
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public FilterableCollection()
        {
            FilteredItems = new List<FilterItem>();
            FilterDescriptions = new List<FilterDescription>();
            Filter += new FilterEventHandler(FilteredCollection_Filter);
        }

        /// <summary>
        /// FilterEventHandler delegate
        /// </summary>
        private void FilteredCollection_Filter(object sender, FilterEventArgs e)
        {
            // Items start accepted, and the first matching rule hides them.
            e.Accepted = true;

            foreach (var item in FilteredItems)
            {
                if (Object.Equals(e.Item, item.Value))
                {
                    e.Accepted = false;
                    return;
                }
            }

            if (FilterDescriptions.Count == 0)
            {
                return;
            }

            // Property filters apply only to items that supply their own type descriptor; other
            // items pass once the explicit list has been checked.
            System.ComponentModel.ICustomTypeDescriptor typeDescriptor = e.Item as System.ComponentModel.ICustomTypeDescriptor;
            if (typeDescriptor == null)
            {
                return;
            }

            var properties = typeDescriptor.GetProperties();
            if (properties == null)
            {
                return;
            }
            foreach (FilterDescription filterDescript in FilterDescriptions)
            {
                // The lookup is case-sensitive. A filter naming a property the item lacks is
                // skipped rather than hiding the item.
                var property = properties.Find(filterDescript.PropertyName, false);
                if (property != null && Object.Equals(property.GetValue(e.Item), filterDescript.Value))
                {
                    e.Accepted = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The Filter
        /// </summary>
        public List<FilterItem> FilteredItems { get; set; }
        public List<FilterDescription> FilterDescriptions { get; set; }
    }

    internal class BlockCollectionView : FilterableCollection
    {
        /// <summary>
        /// Cached BLOCKEDITOR variable; a value of 1 is what enables hiding the edited block.
        /// </summary>
        private SystemVariable blockEditor;

        /// <summary>
        /// Id of the block open in the editor, refreshed whenever the variable turns to 1; item ids
        /// are compared against it.
        /// </summary>
        private ObjectId currentEditBlock;

        public BlockCollectionView()
            : base()
        {
            blockEditor = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["BLOCKEDITOR"];

            if (blockEditor != null)
            {
                blockEditor.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(blockEditor_PropertyChanged);

                // A view created while the editor is already open gets the extra filter at once
                // instead of waiting for a change.
                if ((short)blockEditor.Value == 1)
                {
                    currentEditBlock = Utils.GetCurrentEditBlock();
                    this.Filter += new FilterEventHandler(BlockEditFilter);
                }
            }
        }

        /// <summary>
        /// When the variable becomes 1, the edited block is reread and the extra filter attached;
        /// any other value detaches it.
        /// </summary>
        private void blockEditor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SystemVariable var = sender as SystemVariable;

            if ((short)var.Value == 1)
            {
                currentEditBlock = Utils.GetCurrentEditBlock();
                this.Filter += new FilterEventHandler(BlockEditFilter);
            }
            else
            {
                this.Filter -= new FilterEventHandler(BlockEditFilter);
            }
        }

        private void BlockEditFilter(object sender, FilterEventArgs e)
        {
            // Items already rejected by earlier handlers stay hidden.
            if (!e.Accepted)
            {
                return;
            }

            // Checks the variable again so that the handler has no effect once the editor is
            // closed. A null edit-block id also lets every item through.
            if (blockEditor != null && !currentEditBlock.IsNull && (short)blockEditor.Value == 1)
            {
                if(e.Item != null)
                {
                    Autodesk.AutoCAD.Windows.Data.IDataItem dataItem = e.Item as Autodesk.AutoCAD.Windows.Data.IDataItem;
                    e.Accepted = dataItem.ObjectId != currentEditBlock;
                }
            }
        }
    }
}
