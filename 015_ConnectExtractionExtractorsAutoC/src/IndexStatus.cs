using System;
using System.Collections.Generic;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
  /// <summary>
  /// How far one extraction got, and the exceptions raised along the way.
  /// </summary>
  public class IndexStatus
  {
    /// <summary>
    /// Collection of exceptions encountered during extraction.
    /// </summary>
    public List<Exception> Exceptions { get; set; }

    /// <summary>
    ///  Default Constructor
    /// </summary>
    public IndexStatus()
    {
      // Status keeps its default, Failed, and the list starts empty.
      Exceptions = new List<Exception>();
    }

    /// <summary>
    /// Constructor. Takes a status code and Exception list.
    /// </summary>
    public IndexStatus(IndexStatusCode status, List<Exception> exs)
    {
      // The list is stored as given, not copied. Passing null leaves Exceptions null.
      Exceptions = exs;
      Status = status;
    }

    /// <summary>
    /// Status code that indicates the status of the Extraction. If there were
    /// Exceptions detected then the level of extraction will be lower.
    /// </summary>
    public IndexStatusCode Status { get; set; }

    /// <summary>
    /// Lists all the possible results of the an extraction.
    /// </summary>
    public enum IndexStatusCode
    {
      /// <summary>
      /// Values rise with the extent of extraction, so comparing them numerically orders the
      /// levels.
      /// </summary>
      Failed = 0,   // No usable data was extracted
      Property = 1, // Only Property level extraction
      Deep = 2,     // Property and Deep level extraction
      Full = 3      // Full extraction
    }
  }
}
