/*
 * Implements ICIPRecorder as a thin adapter. Each of its three methods passes its arguments
 * unchanged to the CIP object of the running client application instance, so callers can record
 * commands and waypoints without reaching the application singleton themselves.
 */
namespace Connect.Client.ProviderFramework
{
    using System.Collections.Generic;
    using Connect.Client.ClientApplication;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;

    internal class CIPHelper: ICIPRecorder
    {
        #region Constructor
        internal CIPHelper()
        {
        }
        #endregion

        public void RecordCommand(string commandName)
        {
            Connect.Client.ClientApplication.Application.Instance.CIP.RecordCommand(commandName);
        }

        public void RecordCommand(string commandName, Dictionary<string, string> stateDetails)
        {
            Connect.Client.ClientApplication.Application.Instance.CIP.RecordCommand(commandName, stateDetails);
        }

        /// <summary>
        /// The waypoint name, state name and details are not checked here, so null or empty values
        /// reach the application's CIP as given.
        /// </summary>
        public void RecordWayPoint(string wayPointName, string statename, Dictionary<string, string> stateDetails)
        {
            Connect.Client.ClientApplication.Application.Instance.CIP.RecordWayPoint(wayPointName, statename, stateDetails);
        }
    }
}
