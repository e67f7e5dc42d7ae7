/*
 * Wraps native linked-data, data adapter, adapter provider and adapter manager objects as managed
 * RXObject types. Each public abstract class exposes its native pointer through a GetImpObj that
 * casts the base pointer to its own native type. The Imp subclasses implement the abstract members
 * by passing the native pointers of the object and its arguments to NativeMethods, and they turn
 * nonzero status codes into exceptions. The static manager lets callers register, unregister,
 * count and fetch providers. Providers hand out adapters by id string.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper( "AcDbLinkedData" )]
    public abstract class LinkedData : DBObject
    {
        /// <summary>
        /// Reinterprets the base class's native pointer as the linked-data type; the cast checks
        /// nothing, so the wrapper must have been built over that native type.
        /// </summary>
        internal unsafe AcDbLinkedData* GetImpObj()
        {
            return (AcDbLinkedData*)base.GetImpObj();
        }

        protected internal LinkedData( IntPtr unmanagedObjPtr, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedObjPtr, autoDelete )
        {
        }
    }

    /// <summary>
    /// Concrete subclass with no members of its own, so native linked-data pointers can be wrapped
    /// in a type that can be constructed.
    /// </summary>
    class ImpLinkedData : LinkedData
    {
        protected internal ImpLinkedData( IntPtr unmanagedObjPtr, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedObjPtr, autoDelete )
        {
        }
    }

    [Wrapper( "AcDbDataAdapter" )]
    public abstract class DataAdapter : RXObject
    {
        public abstract string DataAdapterId
        {
            get;
        }
        public abstract string Name
        {
            get;
        }
        public abstract string Description
        {
            get;
        }
        /// <summary>
        /// The result is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public abstract bool IsValid( DataLink dataLink );
        public abstract LinkedData      CreateDataObject( DataLink dataLink );
        public abstract void            Update( DataLink dataLink, LinkedData data, UpdateDirection direction, UpdateOption option );
        public abstract ArrayList       GetSourceFiles( DataLink dataLink, DataLinkGetSourceContext nContext );
        public abstract void            RepathSourceFiles( DataLink dataLink, string sBasePath, PathOption nOption );
        public abstract void            SourceFileModified( DataLink dataLink, string sModifiedFile, out UpdateAction pAction );

        internal unsafe AcDbDataAdapter* GetImpObj()
        {
            return (AcDbDataAdapter*)base.GetImpObj();
        }
        
        protected internal DataAdapter( IntPtr unmanagedObjPtr, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedObjPtr, autoDelete )
        {
        }

        /// <summary>
        /// For subclasses that start without a native object: the base gets a zero pointer with
        /// autoDelete true.
        /// </summary>
        protected DataAdapter()
            : base( IntPtr.Zero, true )
        {
        }
    }

    class ImpDataAdapter : DataAdapter
    {
        public ImpDataAdapter()
        {
        }

        internal ImpDataAdapter( IntPtr unmanagedPointer, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedPointer, autoDelete )
        {
        }

        /// <summary>
        /// Zero counts as success and returns quietly; any other value is handed to
        /// Interop.ThrowExceptionForErrorStatus to be raised as an exception.
        /// </summary>
        private static void Check( int status )
        {
            if( status != 0 )
                Interop.ThrowExceptionForErrorStatus( status );
        }

        // A native adapter: its name, id and description are the native object's, and the data
        // operations are the native adapter's.
        public override unsafe string DataAdapterId => NativeMethods.DataAdapterText(GetImpObj(), "Id");
        public override unsafe string Name => NativeMethods.DataAdapterText(GetImpObj(), "Name");
        public override unsafe string Description => NativeMethods.DataAdapterText(GetImpObj(), "Description");
        /// <summary>
        /// Each member passes this adapter's native pointer plus those of its arguments, so a null
        /// dataLink or data throws NullReferenceException before any native call is made.
        /// </summary>
        public override unsafe bool IsValid( DataLink dataLink ) => NativeMethods.DataAdapterIsValid(GetImpObj(), dataLink.GetImpObj());
        public override unsafe LinkedData CreateDataObject( DataLink dataLink ) =>
            (LinkedData)RXObject.Create(NativeMethods.DataAdapterCreateDataObject(GetImpObj(), dataLink.GetImpObj()), true);
        public override unsafe void Update( DataLink dataLink, LinkedData data, UpdateDirection direction, UpdateOption option ) =>
            Check(NativeMethods.DataAdapterUpdate(GetImpObj(), dataLink.GetImpObj(), data.GetImpObj(), direction, option));
        public override unsafe ArrayList GetSourceFiles( DataLink dataLink, DataLinkGetSourceContext nContext ) =>
            new ArrayList(NativeMethods.DataAdapterSourceFiles(GetImpObj(), dataLink.GetImpObj(), nContext));
        public override unsafe void RepathSourceFiles( DataLink dataLink, string sBasePath, PathOption nOption ) =>
            Check(NativeMethods.DataAdapterRepath(GetImpObj(), dataLink.GetImpObj(), sBasePath, nOption));
        public override unsafe void SourceFileModified( DataLink dataLink, string sModifiedFile, out UpdateAction pAction ) =>
            Check(NativeMethods.DataAdapterSourceFileModified(GetImpObj(), dataLink.GetImpObj(), sModifiedFile, out pAction));
    }

    [Wrapper( "AcDbDataAdapterProvider" )]
    public abstract class DataAdapterProvider : RXObject
    {
        public abstract DataAdapter GetDataAdapter( string adapterId );

        internal unsafe AcDbDataAdapterProvider* GetImpObj()
        {
            return (AcDbDataAdapterProvider*)base.GetImpObj();
        }
        
        protected internal DataAdapterProvider( IntPtr unmanagedObjPtr, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedObjPtr, autoDelete )
        {
        }
    }

    class ImpDataAdapterProvider : DataAdapterProvider
    {
        internal ImpDataAdapterProvider( IntPtr unmanagedPointer, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedPointer, autoDelete )
        {
        }

        /// <summary>
        /// The adapter wrapper is created with autoDelete false; the cast throws if the native
        /// object is not wrapped as a DataAdapter.
        /// </summary>
        public override unsafe DataAdapter GetDataAdapter( string adapterId ) =>
            (DataAdapter)RXObject.Create(NativeMethods.DataAdapterProviderGet(GetImpObj(), adapterId), false);
    }

    [Wrapper( "AcDbDataAdapterManager" )]
    public sealed class DataAdapterManager : RXObject
    {
        /// <summary>
        /// Fetches the native manager on every call instead of using an instance pointer, so the
        /// static members below need no manager instance.
        /// </summary>
        internal static unsafe AcDbDataAdapterManager* GetImpObj()
        {
            return NativeMethods.acdbGetDataAdapterManager();
        }

        protected internal DataAdapterManager( IntPtr unmanagedObjPtr, [MarshalAs( UnmanagedType.U1 )] bool autoDelete ) 
            : base( unmanagedObjPtr, autoDelete )
        {
        }

        public static unsafe void RegisterAdapterProvider(
            DataAdapterProvider provider 
        )
        {
            // A null provider is sent as a null native pointer; the result is read as an
            // ErrorStatus, and anything but OK throws.
            ErrorStatus es = (ErrorStatus)NativeMethods.acdbAddAdapterProvider( GetImpObj(), ( provider == null ) ? null : provider.GetImpObj() );
            
            if( es != ErrorStatus.OK )
                Interop.ThrowExceptionForErrorStatus( (int)es );
        }

        public static unsafe void UnregisterAdapterProvider(
            DataAdapterProvider provider 
        )
        {
            // Uses the same null handling and status check as registration.
            ErrorStatus es = (ErrorStatus)NativeMethods.acdbRemoveAdapterProvider( GetImpObj(), ( provider == null ) ? null : provider.GetImpObj() );
            
            if( es != ErrorStatus.OK )
                Interop.ThrowExceptionForErrorStatus( (int)es );
        }
        
        public static unsafe int AdapterProviderCount
        {
            get
            {
                // Read from the native manager on each access and not cached.
                return NativeMethods.acdbCountAdapterProviders( GetImpObj() );
            }
        }

        public static unsafe DataAdapterProvider GetAdapterProvider 
        (
            int index
        )
        {
            // The index is passed on with no range check here, and the native result is turned
            // into an IntPtr for wrapping.
            IntPtr unmanagedObjPtr = new IntPtr( NativeMethods.acdbGetAdapterProvider( GetImpObj(), index ) );
            // The wrapper is created with autoDelete false, since the native object stays owned
            // by the manager.
            return (DataAdapterProvider)Autodesk.AutoCAD.Runtime.RXObject.Create( unmanagedObjPtr, false );
        }
    }
}
