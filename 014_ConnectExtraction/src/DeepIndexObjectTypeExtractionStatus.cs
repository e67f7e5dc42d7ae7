/*
 * Holds the descriptive details of one deep-index object type, plus whether extraction of that
 * type is switched on.
 */
using System.Drawing;

namespace Connect.Extraction
{
	public class DeepIndexObjectTypeExtractionStatus
	{
		public string SystemName { get; set; }
		public string FriendlyName { get; set; }
		public string Category { get; set; }
		public bool IsContainer { get; set; }

		public bool Enabled { get; set; }

		public Bitmap[] Icons { get; set; }
	}
}
