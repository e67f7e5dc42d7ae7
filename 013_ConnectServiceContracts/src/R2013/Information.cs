/*
 * Holds the 2013 contract namespace string and version number as constants.
 */
namespace Connect.Service.Contracts.R2013
{
    public class Information
    {
        public const string NameSpace = "http://contentservice.example/ContentService/2013/";
        /// <summary>
        /// Const values are copied into callers at compile time, so changes need caller rebuilds.
        /// </summary>
        public const string Version = "3.0.0";
    }
}
