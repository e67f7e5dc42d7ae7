/*
 * Describes one kind of object that an extractor can deep-index for a file type, with value
 * equality over all five properties.
 */
using System.Drawing;
using Connect.Utilities;

namespace Connect.Extraction
{
	public class DeepIndexObjectType
	{
		public string SystemName { get; set; }
		public string FriendlyName { get; set; }
		public string CategoryName { get; set; }
		public bool IsContainer { get; set; }
		public Bitmap[] Icons { get; set; }

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			DeepIndexObjectType other = (DeepIndexObjectType)obj;
			// Icons is compared by array reference, so two types with equal but separate icon
			// arrays are unequal; the hash mixes the icons in an order-independent way, which
			// still agrees for the same array.
			return SystemName == other.SystemName && FriendlyName == other.FriendlyName && CategoryName == other.CategoryName
				   && IsContainer == other.IsContainer && Icons == other.Icons;
		}

		public override int GetHashCode()
		{
			return 0
				.CombineHashCode(SystemName)
				.CombineHashCode(FriendlyName)
				.CombineHashCode(CategoryName)
				.CombineHashCode(IsContainer)
				.CombineHashCode(Icons.GetHashCodeForOrderNoMatterCollection());
		}
	}
}
