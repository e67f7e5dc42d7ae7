using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.LayerManager
{
    #region Structure
    
    /// <summary>
    /// Value type holding two filter references; a default instance has both Root and Current null.
    /// </summary>
    public struct LayerFilterTree
    {
        internal LayerFilter m_root;
        internal LayerFilter m_current;
        /// <summary>
        /// Stores both references as given, with no check that current lies under root; either may
        /// be null.
        /// </summary>
        public LayerFilterTree(LayerFilter root, LayerFilter current)
        {
            m_root = root;
            m_current = current;
        }

        /// <summary>
        /// The Root property gets the root property of LayerFilterTree
        /// </summary>
        public LayerFilter Root
        {
            get
            {
                return m_root;
            }
        }

        /// <summary>
        /// The Current property gets the current property of LayerFilterTree
        /// </summary>
        public LayerFilter Current
        {
            get
            {
                return m_current;
            }
        }
    }

    #endregion
}
