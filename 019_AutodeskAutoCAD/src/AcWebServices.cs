public class AcWebServices
{
	/// <summary>
	/// A shared instance is created once when the type is initialized.
	/// </summary>
	public static AcWebServices Instance {
		get {
			return m_Instance;
		}
	}

	// Construct a new AcWebServices for use by client
	public AcWebServices()
	{
	}

    private static AcWebServices m_Instance = new AcWebServices();
}
