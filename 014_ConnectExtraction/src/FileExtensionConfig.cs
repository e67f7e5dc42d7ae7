/*
 * Describes what an extractor offers for one file extension: its display name, whether deep and
 * full-contents indexing are supported, and its object types.
 */
using Connect.Utilities;

namespace Connect.Extraction
{
	public class FileExtensionConfig
	{
		public string FileExtension { get; set; }
		public string FriendlyName { get; set; }
		public bool SupportsDeepIndexing { get; set; }
		public bool SupportsFullContents { get; set; }
		public DeepIndexObjectType[] DeepIndexObjectTypes { get; set; }
	}
}
