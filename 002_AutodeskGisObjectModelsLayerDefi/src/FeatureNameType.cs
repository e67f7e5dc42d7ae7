namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Kind of a vector layer's feature name. The code names no member, so none is declared: the
   /// default is 0, written as "0"; Enum.Parse reads a number back and refuses any name.
   /// </summary>
   public enum FeatureNameType
   {
   }

} // End of rootnamespace namespace
