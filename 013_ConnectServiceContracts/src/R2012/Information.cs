/*
 * Publishes the namespace and version strings for the R2012 contracts as constants.
 */
using System;

namespace Connect.Service.Contracts.R2012
{
    public class Information
    {
        public const string NameSpace = "http://Autodesk/DataManagement/ContentExplorer/2012/";
        public const string Version = "2.1.0";
    }
}
