/*
 * Declares a DBDictionary subclass bound by the Wrapper attribute to a native dictionary type,
 * with a DefaultId setter and a constructor that hands an existing pointer and autoDelete flag to
 * the base.
 */
using Autodesk.AutoCAD.Runtime;
using System.Reflection;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDictionaryWithDefault")]
    [DefaultMember("Item")]
    public class DictionaryWithDefaultDictionary : DBDictionary
    {
        public DictionaryWithDefaultDictionary() { }
        protected internal DictionaryWithDefaultDictionary(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public ObjectId DefaultId { set { } }
    }
}
