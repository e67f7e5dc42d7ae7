namespace Connect.Extraction
{
	public class Property
	{
		public string Moniker { get; set; }
		public string DisplayName { get; set; }
		public object Value { get; set; }

		/// <summary>
		/// Value is compared with object.Equals, which compares contents, so equal
		/// boxed numbers count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			Property other = (Property)obj;
			return Moniker == other.Moniker && object.Equals(Value, other.Value);
		}

		public override int GetHashCode()
		{
			// A null Moniker or Value contributes zero.
			return (Moniker == null ? 0 : Moniker.GetHashCode()) ^ (Value == null ? 0 : Value.GetHashCode());
		}
	}
}
