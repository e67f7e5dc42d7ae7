using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Event data naming the object an object event is about.</summary>
    public class ObjectEventArgs : EventArgs
    {
        private readonly DBObject m_dbObject;

        public ObjectEventArgs(DBObject dbObject)
        {
            m_dbObject = dbObject;
        }

        public DBObject DBObject => m_dbObject;
    }

    /// <summary>Event data of an erase: the object and whether it was erased or unerased.</summary>
    public class ObjectErasedEventArgs : ObjectEventArgs
    {
        private readonly bool m_erased;

        public ObjectErasedEventArgs(DBObject dbObject, bool erased) : base(dbObject)
        {
            m_erased = erased;
        }

        public bool Erased => m_erased;
    }

    /// <summary>Event data of a close: the id of the object that was closed.</summary>
    public class ObjectClosedEventArgs : EventArgs
    {
        private readonly ObjectId m_id;

        public ObjectClosedEventArgs(ObjectId id)
        {
            m_id = id;
        }

        public ObjectId Id => m_id;
    }
}
