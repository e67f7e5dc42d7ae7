/*
 * Immutable record of a graphics driver's path, name and hardware-acceleration flag.
 */
using System.Runtime.InteropServices;


namespace Autodesk.AutoCAD.GraphicsSystem;

public struct DriverInfo
{
	internal bool m_hardwareAccelerated;

	internal string m_path;

	internal string m_driver;

	public bool HardwareAccelerated
	{
		// U1 marshals the bool as a single byte for native callers.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_hardwareAccelerated;
		}
	}

	public string Path
	{
		get
		{
			return m_path;
		}
	}

	public string Driver
	{
		get
		{
			return m_driver;
		}
	}

	public DriverInfo([MarshalAs(UnmanagedType.U1)] bool hardwareAccelerated, string path, string driver)
	{
		m_hardwareAccelerated = hardwareAccelerated;
		m_path = path;
		m_driver = driver;
	}

	/// <summary>
	/// This shorter form assumes hardware acceleration and sets the flag to true.
	/// </summary>
	public DriverInfo(string path, string driver)
	{
		m_hardwareAccelerated = true;
		m_path = path;
		m_driver = driver;
	}
}
