namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// What a symbol's sizes are measured in, written and read by member name; it holds the one
   /// member the code names, the default.
   /// </summary>
   public enum SizeContext
   {
      DeviceUnits,
   }

} // End of rootnamespace namespace
