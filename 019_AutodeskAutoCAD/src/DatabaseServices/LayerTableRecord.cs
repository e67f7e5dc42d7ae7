/*
 * Wraps a native layer record and exposes its flags, colour, plot style and description. Each
 * property goes through the named-value store of DBObject under its own key. A key that was never
 * set yields the default given in the getter.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A layer: its visibility, colour, plot style and description.</summary>
    [Wrapper("AcDbLayerTableRecord")]
    public sealed class LayerTableRecord : SymbolTableRecord
    {
        public LayerTableRecord() : base(NativeMethods.ObjectNew("AcDbLayerTableRecord"), true)
        {
        }

        internal LayerTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Frozen and off are kept separately; a layer that never had either set reads as neither.
        /// </summary>
        public bool IsFrozen { get => ObjectGet("LayerTableRecord.IsFrozen", false); set => ObjectSet("LayerTableRecord.IsFrozen", value); }
        public bool IsOff { get => ObjectGet("LayerTableRecord.IsOff", false); set => ObjectSet("LayerTableRecord.IsOff", value); }

        /// <summary>The layer's colour; white (index 7) for a new layer.</summary>
        public Color Color { get => ObjectGet("LayerTableRecord.Color", new Color(ColorMethod.ByAci, 7)); set => ObjectSet("LayerTableRecord.Color", value); }

        /// <summary>
        /// An unset plot style name reads as "Normal", and an unset description reads as the empty
        /// string.
        /// </summary>
        public string PlotStyleName { get => ObjectGet("LayerTableRecord.PlotStyleName", "Normal"); set => ObjectSet("LayerTableRecord.PlotStyleName", value); }
        public string Description { get => ObjectGet("LayerTableRecord.Description", string.Empty); set => ObjectSet("LayerTableRecord.Description", value); }
    }
}
