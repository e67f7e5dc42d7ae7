#pragma warning disable 1591

using System;
using System.Collections;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// Structure to hold dictionary entry data as a pair of object ID &amp; name
	/// </summary>
	[Serializable]
	public struct DBDictionaryEntry
	{
		/// <summary>
		/// Name of object.
		/// </summary>
		public string m_key;
		/// <summary>
		/// Object ID of object.
		/// </summary>
		public ObjectId m_value;
		/// <summary>
		/// Sets both the name and object ID of this DBDictionaryEntry value object.
		/// </summary>
		/// <param name="key">
		/// The name 
		/// </param>
		/// <param name="value">
		/// The object ID value
		/// </param>
		public DBDictionaryEntry(string key,ObjectId value)
		{
			// A null key is kept as it is; nothing here validates the name.
			m_key=key;
			m_value=value;
		}
		/// <summary>
		/// Name of object.
		/// </summary>
		public string Key { set{m_key=value;} get{return m_key;}}
		/// <summary>
		/// Object ID of object.
		/// </summary>
		public ObjectId Value { set{m_value=value;} get{return m_value;}}
		/// <summary>
		/// Converts the provided DBDictionaryEntry to a DictionaryEntry (from a key/value pair of names to a key/value pair of objects
		/// </summary>
		/// <param name="entry">
		/// The DBDictionaryEntry to convert.
		/// </param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static explicit operator DictionaryEntry(DBDictionaryEntry entry)
		{
			// The key stays a string and the value an ObjectId; only the container type changes.
			DictionaryEntry de=new DictionaryEntry(entry.m_key,entry.m_value);
			return de;
		}
		/// <summary>
		/// Formats the value of the current name/object ID pair into a string value, returning this data in a form
		/// similar to a key/value pair. For example, the key could be a layer name with the value the entity object ID
		/// for the block record for the particular layer.
		/// </summary>
		/// <returns>
		/// The string value with format ({key},{value}).
		/// </returns>
		public override string ToString()
		{
			// The cast picks the IFormatProvider overload, so a null provider falls back to the
			// current culture.
			return ToString((IFormatProvider)null);
		}
		/// <summary>
		/// Formats the value of the current object ID/name pair into a string value, returning this data in a form
		/// similar to a key/value pair, using the specified format provider.
		///</summary>
		/// <param name="provider">
		/// The format to use or null to use the default format provider.
		/// </param>
		/// <returns>
		/// A string value that contains the name and object ID.
		/// </returns>
		public string ToString(IFormatProvider provider)
		{
			// A null key gives an empty first field, for example "(,value)".
			return string.Format(provider,"({0},{1})",m_key,m_value);
		}
	}
}
#pragma warning restore 1591
