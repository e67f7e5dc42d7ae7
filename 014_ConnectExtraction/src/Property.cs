namespace Connect.Extraction
{
	public class Property
	{
		public string Moniker { get; set; }
		public string DisplayName { get; set; }
		public object Value { get; set; }

		/// <summary>
		/// Value is compared with ==, which for object-typed values compares references, so equal
		/// boxed numbers count as different.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			Property other = (Property)obj;
			return Moniker == other.Moniker && Value == other.Value;
		}

		public override int GetHashCode()
		{
			// Throws when Moniker or Value is null.
			return Moniker.GetHashCode() ^ Value.GetHashCode();
		}
	}
}
