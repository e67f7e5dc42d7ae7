/*
 * Wraps one IDataMemberTranslator, created from the type argument T, and uses it to convert single
 * objects or arrays between service contract types and their Currency counterparts. Each contract
 * class's ToService and ToCurrency call Instance() on this wrapper to translate nested members. A
 * fresh T is built on every call, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Connect.Service.Contracts
{
    public class DataMemberTranslator<T>
    {
        private IDataMemberTranslator m_dataobject;

        /// <summary>
        /// T needs a public parameterless constructor and must implement IDataMemberTranslator, or
        /// creation or the cast throws before any translation runs.
        /// </summary>
        public DataMemberTranslator()
        {
            m_dataobject = (IDataMemberTranslator)Activator.CreateInstance(typeof(T));
            if(m_dataobject == null)
            {
                throw new System.InvalidCastException("DataMember is missing IDataMemberTranslator interface.");
            }
        }

        static public DataMemberTranslator<T> Instance()
        {
            return new DataMemberTranslator<T>();
        }

        /// <summary>
        /// The translator's result is cast to TResult, so a null from the translator comes back as
        /// null for reference types.
        /// </summary>
        public TResult ToService<TResult>(object currencyobj)
        {
            return (TResult)m_dataobject.ToService(currencyobj);
        }

        public TResult ToCurrency<TResult>(object serviceobj)
        {
            return (TResult)m_dataobject.ToCurrency(serviceobj);
        }

        /// <summary>
        /// A null input yields an empty array, not null, so callers such as Entity can clone the
        /// result. Elements are translated one by one in order, and the shown translators return
        /// null for an element of the wrong type, which then sits in that slot.
        /// </summary>
        public TResult[] ToServiceArray<TResult>(object[] currencyobjs)
        {
            List<TResult> array = new List<TResult>();

            if(currencyobjs != null)
            {
                foreach (var currencyobj in currencyobjs)
                {
                    array.Add((TResult)m_dataobject.ToService(currencyobj));
                }
            }

            return array.ToArray();
        }

        public TResult[] ToCurrencyArray<TResult>(object[] serviceobjs)
        {
            List<TResult> array = new List<TResult>();

            if (serviceobjs != null)
            {
                foreach (var serviceobj in serviceobjs)
                {
                    array.Add((TResult)m_dataobject.ToCurrency(serviceobj));
                }
            }

            return array.ToArray();
        }
    }
}
