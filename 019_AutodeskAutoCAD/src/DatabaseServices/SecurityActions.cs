/*
 * Flags actions sit at 1, 2, 16 and 32, so EncryptData | SignData gives 17.
 */
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
	public enum SecurityActions
	{
		EncryptData = 1,
		EncryptProperties = 2,
		SignData = 16,
		AddTimeStamp = 32
	}
}
