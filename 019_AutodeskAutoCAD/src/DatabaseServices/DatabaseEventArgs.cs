/*
 * Immutable event-argument types that carry the names and ids of the drawing-database events to
 * their handlers. Each constructor stores its arguments once in get-only properties, so handlers
 * can read them but not change them. The layout and layer-state types build on a shared base whose
 * Name or Id fields hold the old values. The derived types add the new values alongside them.
 */
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // The event-args classes of the drawing-database API's event handler delegates.

    public sealed class SystemVariableChangingEventArgs : EventArgs
    {
        public SystemVariableChangingEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed)
        {
            Name = name;
            // Changed records whether the variable's value actually changed, separate from the
            // name of the variable that was touched.
            Changed = changed;
        }

        public string Name { get; }

        public bool Changed { get; }
    }

    public sealed class PlotStyleTableChangedEventArgs : EventArgs
    {
        public PlotStyleTableChangedEventArgs(string newName, ObjectId objectId)
        {
            NewName = newName;
            ObjectId = objectId;
        }

        public string NewName { get; }

        public ObjectId ObjectId { get; }
    }

    public sealed class ProxyResurrectionCompletedEventArgs : EventArgs
    {
        public ProxyResurrectionCompletedEventArgs(string appName, ObjectIdCollection objects)
        {
            AppName = appName;
            // The collection is stored as given, not copied, so later changes to it show through
            // this property.
            ResurrectedObjects = objects;
        }

        public string AppName { get; }

        public ObjectIdCollection ResurrectedObjects { get; }
    }

    public class LayoutEventArgs : EventArgs
    {
        public LayoutEventArgs(string name, ObjectId id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; }

        public ObjectId Id { get; }
    }

    public sealed class LayoutRenamedEventArgs : LayoutEventArgs
    {
        /// <summary>
        /// The old name goes to the base Name, so for a rename Name is the name before and NewName
        /// the name after.
        /// </summary>
        public LayoutRenamedEventArgs(string oldName, string newName, ObjectId id)
            : base(oldName, id)
        {
            NewName = newName;
        }

        public string NewName { get; }
    }

    public sealed class LayoutCopiedEventArgs : LayoutEventArgs
    {
        /// <summary>
        /// Name and Id from the base describe the source layout; the copy is reported only through
        /// NewLayoutName and NewLayoutId.
        /// </summary>
        public LayoutCopiedEventArgs(string oldName, ObjectId oldId, string newName, ObjectId newId)
            : base(oldName, oldId)
        {
            NewLayoutName = newName;
            NewLayoutId = newId;
        }

        public string NewLayoutName { get; }

        public ObjectId NewLayoutId { get; }
    }

    public class LayerStateEventArgs : EventArgs
    {
        public LayerStateEventArgs(string layerStateName)
        {
            LayerStateName = layerStateName;
        }

        public string LayerStateName { get; }
    }

    public sealed class LayerStateDeletedEventArgs : LayerStateEventArgs
    {
        public LayerStateDeletedEventArgs(string layerStateName)
            : base(layerStateName)
        {
        }
    }

    public sealed class LayerStateRenameEventArgs : LayerStateEventArgs
    {
        /// <summary>
        /// The base LayerStateName holds the old name here, and NewName holds the name after the
        /// rename.
        /// </summary>
        public LayerStateRenameEventArgs(string oldName, string newName)
            : base(oldName)
        {
            NewName = newName;
        }

        public string NewName { get; }
    }

    public sealed class IdMappingEventArgs : EventArgs
    {
        public IdMappingEventArgs(IdMapping idMapping)
        {
            IdMapping = idMapping;
        }

        public IdMapping IdMapping { get; }
    }

    public sealed class BeginInsertEventArgs : EventArgs
    {
        /// <summary>
        /// From is the database being inserted, and Transform is the matrix applied to the inserted
        /// block.
        /// </summary>
        public BeginInsertEventArgs(Database from, string blockName, Matrix3d transform)
        {
            From = from;
            BlockName = blockName;
            Transform = transform;
        }

        public Database From { get; }

        public string BlockName { get; }

        public Matrix3d Transform { get; }
    }
}
