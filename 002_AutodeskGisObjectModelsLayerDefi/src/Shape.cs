namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Shape of a mark symbol, written and read by member name; it holds the one member the code
   /// names, the default.
   /// </summary>
   public enum Shape
   {
      Circle,
   }

} // End of rootnamespace namespace
