//-----------------------------------------------------------------------------
//----- Autodesk.AutoCAD.ComponentModel.cs
//-----------------------------------------------------------------------------

namespace Autodesk.AutoCAD.ComponentModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Supplies property descriptors for one particular object, because GetProperties receives the
    /// instance whose properties are wanted.
    /// </summary>
    public interface IPropertyProvider
    {
        //-------------------------------------------------------------------------
        //- IPropertyProvider
        //-------------------------------------------------------------------------

        #region Public Abstract Methods

        PropertyDescriptorCollection GetProperties(
            System.Object instance);

        #endregion Public Abstract Methods
    }

    /// <summary>
    /// Holds type-level descriptors, added or removed one at a time, and a set of per-instance
    /// providers, which ModifyPropertyCollection receives along with a default collection.
    /// </summary>
    public interface ITypeDescriptor
    {
        //-------------------------------------------------------------------------
        //- ITypeDescriptor
        //-------------------------------------------------------------------------

        #region Public Properties

        bool HasPerInstancePropertyProviders
        {
            // Marshals the bool as a one-byte value for native interop instead of the default
            // four-byte Win32 BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion Public Properties

        #region Public Abstract Methods

        /// <summary>
        /// Pairs with RemovePerInstancePropertyProvider, and the same provider object is passed to
        /// each.
        /// </summary>
        void AddPerInstancePropertyProvider(
            IPropertyProvider pp);

        void AddProperty(
            PropertyDescriptor prop);

        /// <summary>
        /// Takes both the default descriptors and the instance, so the returned collection can
        /// differ from one object to the next.
        /// </summary>
        PropertyDescriptorCollection ModifyPropertyCollection(
            PropertyDescriptorCollection defaultProps,
            System.Object instance);

        void RemovePerInstancePropertyProvider(
            IPropertyProvider pp);

        void RemoveProperty(
            PropertyDescriptor prop);

        /// <summary>
        /// Callers get a ReadOnlyCollection, so they change the provider set only through the Add
        /// and Remove methods.
        /// </summary>
        ReadOnlyCollection<IPropertyProvider> GetPerInstancePropertyProviders();

        #endregion Public Abstract Methods
    }
}
