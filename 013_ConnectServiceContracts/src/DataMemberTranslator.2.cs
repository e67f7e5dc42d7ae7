/*
 * Converts objects between two representations through a translator object chosen by the type
 * argument. The wrapper creates an instance of T with its parameterless constructor, casts it to
 * IDataMemberTranslator and forwards every conversion to it. Each result is then cast to the
 * caller's TResult. The array helpers apply the same conversion item by item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Connect.Service.Contracts
{
    public interface IDataMemberTranslator
    {
        object ToService(object currencyobj);
        object ToCurrency(object serviceobj);
    }

    public class DataMemberTranslator<T>
    {
        IDataMemberTranslator m_dataobject;

        public DataMemberTranslator()
        {
            // T must have a public parameterless constructor and implement IDataMemberTranslator,
            // or construction throws.
            m_dataobject = (IDataMemberTranslator)Activator.CreateInstance(typeof(T));

            if (m_dataobject == null)
            {
                throw new InvalidCastException("DataMember is missing IDataMemberTranslator interface.");
            }
        }
        public static DataMemberTranslator<T> Instance()
        {
            return new DataMemberTranslator<T>();
        }
        public TResult ToService<TResult>(object currencyobj)
        {
            // The result is cast, not converted, so TResult must match the type of the object the
            // translator returns.
            return (TResult)m_dataobject.ToService(currencyobj);
        }
        public TResult ToCurrency<TResult>(object serviceobj)
        {
            return (TResult)m_dataobject.ToCurrency(serviceobj);
        }

        public TResult[] ToServiceArray<TResult>(object[] currencyobjs)
        {
            List<TResult> list = new List<TResult>();
            // A null input array gives an empty array rather than null, and items keep their
            // order.
            if (currencyobjs!=null)
            {
                foreach (var item in currencyobjs)
                {
                    list.Add((TResult)m_dataobject.ToService(item));
                }
            }
            return list.ToArray();
        }

        public TResult[] ToCurrencyArray<TResult>(object[] serviceobjs)
        {
            List<TResult> list = new List<TResult>();
            if (serviceobjs != null)
            {
                foreach (var item in serviceobjs)
                {
                    list.Add((TResult)m_dataobject.ToCurrency(item));
                }
            }
            return list.ToArray();
        }
     }
}
