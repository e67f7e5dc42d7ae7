/*
 * Holds an ObjectId and, once opened, the managed DBObject for it, so callers can open and close
 * the same wrapper repeatedly and bind to it dynamically through DbObjectProxy.
 */
using System;
using System.Dynamic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal class DynamicObjectId : IDynamicMetaObjectProvider
    {
        private DBObject m_obj = null;
        private ObjectId m_id = new ObjectId();
        private bool m_autoDelete;

        public DynamicObjectId(ObjectId id)
        {
            m_id = id;
            m_obj = null;
        }

        public DynamicObjectId(DBObject obj, bool close)
        {
            m_obj = obj;
            m_id = obj.ObjectId;
            if (close)
            {
                Close(true);
            }
        }

        public DBObject Open(OpenMode mode)
        {
            if (m_obj == null)
            {
                m_obj = m_id.Open(mode, true, true);
            }
            else
            {
                // Reuses the existing wrapper, reattaching it to the newly opened native object
                // with the AutoDelete value that Close recorded.
                m_obj.Attach(m_id.OpenWorker(mode, true, true), m_autoDelete);
            }
            GC.KeepAlive(this);
            return m_obj;
        }

        public void Close(bool commit)
        {
            // Recorded before closing so that a later Open can restore it; m_obj must already be
            // set.
            m_autoDelete = m_obj.AutoDelete;
            if (commit)
            {
                // A null id means the object is not in a database, so it is disposed rather than
                // closed.
                if (m_obj.ObjectId.IsNull)
                {
                    ((IDisposable)m_obj).Dispose();
                }
                else
                {
                    m_obj.Close();
                }
            }
            else
            {
                m_obj.Cancel();
            }
            GC.KeepAlive(this);
        }

        public virtual DynamicMetaObject GetMetaObject(System.Linq.Expressions.Expression parameter)
        {
            return new DbObjectProxy(parameter, this);
        }

        public ObjectId Id
        {
            get
            {
                return m_id;
            }
        }

		/// <summary>
		/// A null val throws here.
		/// </summary>
		static public implicit operator ObjectId(DynamicObjectId val)
		{
			return val.m_id;
		}
    }
}
