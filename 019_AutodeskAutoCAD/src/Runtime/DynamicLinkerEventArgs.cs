namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Event argument class, containing the name of a module
    /// in its 'FileName' property.
    /// </summary>
    public class DynamicLinkerEventArgs : System.EventArgs
    {
        ///<summary>Constructor for the DynamicLinkerEventArgs object.</summary>
        public DynamicLinkerEventArgs(string fileName)
        {
            // Stored as given; null is not rejected.
            m_fileName = fileName;
        }

        ///<summary>Return the name of the module.</summary>

        public string FileName
        {
            get { return m_fileName; }
        }
        /// <summary>
        /// Assigned only in the constructor, so the name never changes afterwards.
        /// </summary>
        private string m_fileName;
    }
}
