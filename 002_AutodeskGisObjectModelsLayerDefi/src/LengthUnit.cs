namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Unit of a symbol's sizes, written and read by member name; it holds the one member the code
   /// names, the default.
   /// </summary>
   public enum LengthUnit
   {
      Centimeters,
   }

} // End of rootnamespace namespace
