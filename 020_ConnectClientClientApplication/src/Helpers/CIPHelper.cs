/*
 * Forwards command and waypoint metrics from the hosting program to the static CIPManager, passing
 * names and optional state details through unchanged. Application.Start sets CIPManager's info and
 * map file paths, and the helper instance is exposed as Application.Instance.CIP.
 */
using System;using System.Collections.Generic;
using System.Configuration;using System.Runtime.CompilerServices;
using Connect.Client.Utilities;

namespace Connect.Client.ClientApplication.Helpers
{
	/// <summary>
	/// This class provides hosting application ability to give metrics
	/// </summary>
	internal class CIPHelper
	{
		internal CIPHelper()
		{}
		internal void RecordCommand(string commandName)
		{
			CIPManager.RecordClientCommand(commandName);
		}
		internal void RecordWayPoint(string wayPointName, string statename, Dictionary<string, string> stateDetails)
		{
			CIPManager.RecordWayPoint(wayPointName, statename, stateDetails);
		}
		internal void RecordCommand(string commandName, Dictionary<string, string> stateDetails)
		{
			CIPManager.RecordClientCommand(commandName, stateDetails);
		}
	}
}
