namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Event argument class, containing the name of a module
    /// in its 'FileName' property.
    /// </summary>
    public delegate void ModuleLoadingEventHandler(object sender, DynamicLinkerEventArgs e);
    public delegate void ModuleLoadedEventHandler(object sender, DynamicLinkerEventArgs e);
    public delegate void ModuleLoadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);
    public delegate void ModuleUnloadingEventHandler(object sender, DynamicLinkerEventArgs e);
    public delegate void ModuleUnloadedEventHandler(object sender, DynamicLinkerEventArgs e);
    public delegate void ModuleUnloadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);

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
