using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;


namespace Connect.Extraction.Extractors.AutoCADExtractor
{
  /// <summary>
  /// Dummy Host Service.  This stops the a Normal extraction from prompting user
  /// if a referenced file cannot be found. 
  /// </summary>
  class HostService : Autodesk.AutoCAD.DatabaseServices.HostApplicationServices
  {
    public override string FindFile(string fileName, Autodesk.AutoCAD.DatabaseServices.Database database, Autodesk.AutoCAD.DatabaseServices.FindFileHint hint)
    {
      // Returning null for every name reports the file as not found, instead of searching or
      // prompting.
      return null;
    }
  }
}
