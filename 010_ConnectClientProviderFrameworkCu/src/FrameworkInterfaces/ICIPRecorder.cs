namespace Connect.Client.ProviderFramework.Currency.FrameworkInterfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Customer Improvement Process Recorder interface
    /// </summary>
    public interface ICIPRecorder
    {
        /// <summary>
        /// Record a command usage.
        /// </summary>
        /// <param name="commandName">
        /// Name of command executed.
        /// </param>
        void RecordCommand(string commandName);

        /// <summary>
        /// Record a command usage.
        /// </summary>
        /// <param name="commandName">
        /// Name of command executed.
        /// </param>
        /// <param name="stateDetails">
        /// State details at the time the command was executed.
        /// </param>
        void RecordCommand(string commandName, Dictionary<string, string> stateDetails);

        /// <summary>
        /// Record a movement in a wizard (moving along a piece of 'wire').
        /// </summary>
        /// <param name="wayPointName">
        /// Name of wayPoint destination being arrived at.
        /// </param>
        /// <param name="statename">
        /// Name of state for this wayPoint.
        /// </param>
        /// <param name="stateDetails">
        /// Current state details at the time the wayPoint name is reached.
        /// </param>
        void RecordWayPoint(string wayPointName, string statename, Dictionary<string, string> stateDetails);
    }
}
