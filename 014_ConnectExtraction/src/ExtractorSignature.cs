/*
 * Identifies an extractor by name and version, with a friendly name alongside for display. The
 * hash uses only the name, so signatures that differ just by version share a hash, which still
 * agrees with Equals.
 */
using System;

namespace Connect.Extraction
{
	public class ExtractorSignature
	{
		public string Name { get; set; }
		public string FriendlyName { get; set; }
		public Version Version { get; set; }

		// Equal when name and version are (the friendly name is for display).
		public override bool Equals(object obj)
		{
			var other = obj as ExtractorSignature;
			return !ReferenceEquals(other, null) && Name == other.Name && Version == other.Version;
		}

		public override int GetHashCode()
		{
			return (Name ?? string.Empty).GetHashCode();
		}

		public static bool operator ==(ExtractorSignature a, ExtractorSignature b)
		{
			// ReferenceEquals covers two nulls; a null left side with a non-null right side gives
			// false without calling Equals.
			return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
		}

		public static bool operator !=(ExtractorSignature a, ExtractorSignature b)
		{
			return !(a == b);
		}
	}
}
