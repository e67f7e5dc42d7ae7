/*
 * Wraps a native geometric tolerance frame, exposing its text through the shared named-value store
 * of DBObject.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A geometric tolerance frame and its text.</summary>
    [Wrapper("AcDbFeatureControlFrame")]
    public class FeatureControlFrame : Entity
    {
        public FeatureControlFrame() : base(NativeMethods.ObjectNew("AcDbFeatureControlFrame"), true)
        {
        }

        protected internal FeatureControlFrame(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// A frame whose text was never set reads as the empty string, not null.
        /// </summary>
        public string Text { get => ObjectGet("FeatureControlFrame.Text", string.Empty); set => ObjectSet("FeatureControlFrame.Text", value); }
    }
}
