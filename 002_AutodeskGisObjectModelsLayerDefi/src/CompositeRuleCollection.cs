using System.Collections.ObjectModel;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// The rules of a CompositeTypeStyle, in XML order. Add, Remove and Replace raise
   /// CollectionChanged with the items, which the owner's OnCollectionChanged subscribes to; Clear
   /// raises Reset.
   /// </summary>
   public class CompositeRuleCollection : ObservableCollection<CompositeRule>
   {
   }

} // End of rootnamespace namespace
