using System;

namespace Connect.Extraction
{
	/// <summary>
	/// Identifies the extractor that produced a file type's settings.
	/// </summary>
	public class ExtractorSignature
	{
		public string Name { get; set; }
		public string FriendlyName { get; set; }
		public Version Version { get; set; }
	}
}
