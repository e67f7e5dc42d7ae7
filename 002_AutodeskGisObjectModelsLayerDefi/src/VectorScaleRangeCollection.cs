using System.Collections.ObjectModel;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// The scale ranges of a vector layer, in XML order. Add, Remove and Replace raise
   /// CollectionChanged with the items, which the owner's OnCollectionChanged subscribes to; Clear
   /// raises Reset.
   /// </summary>
   public class VectorScaleRangeCollection : ObservableCollection<VectorScaleRange>
   {
   }

} // End of rootnamespace namespace
