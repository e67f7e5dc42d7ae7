using System.Collections.ObjectModel;

namespace Autodesk.Gis.ObjectModels.Common
{
   /// <summary>
   /// The property mappings of a vector layer, in XML order. Add, Remove and Replace raise
   /// CollectionChanged with the items, which the owner's OnCollectionChanged subscribes to; Clear
   /// raises Reset.
   /// </summary>
   public class NameStringPairCollection : ObservableCollection<NameStringPair>
   {
   }

} // End of rootnamespace namespace
