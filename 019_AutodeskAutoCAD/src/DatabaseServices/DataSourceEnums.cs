/*
 * Codes for the context of a data link source lookup and for data link options.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DataLinkGetSourceContext
    {
        Unknown,
        Etransmit,
        XrefManager,
        /// <summary>
        /// OrignalPath is 0x100 (256), while the implicit members give Unknown 0, Etransmit 1 and
        /// XrefManager 2, and FileWatcher and Other are pinned to 3 and 4.
        /// </summary>
        OrignalPath = 0x100,
        FileWatcher = 3,
        Other = 4
    }

    [Wrapper("AcDb::DataLinkOptions")]
    public enum DataLinkOption
    {
        None = 0,
        Anonymous,
        PersistCache
    }
}
