using System.Collections.ObjectModel;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// The rules of an AreaTypeStyle, in XML order. Add, Remove and Replace raise CollectionChanged
   /// with the items, which the owner's OnCollectionChanged subscribes to; Clear raises Reset.
   /// </summary>
   public class AreaRuleCollection : ObservableCollection<AreaRule>
   {
   }

} // End of rootnamespace namespace
