using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// The traits a drawable sets in SetAttributes: the sub-entity traits plus those that belong
    /// to the whole drawable (its entity, lights, layer state and highlighting).
    /// </summary>
    [Wrapper("AcGiDrawableTraits")]
    public abstract class DrawableTraits : SubEntityTraits
    {
        [Flags]
        public enum LayerFlags : int
        {
            None = 0,
            Off = 1,
            Frozen = 2,
            Zero = 4,
            Locked = 8,
        }

        [Wrapper("AcGiDrawableTraits::HighlightProperty")]
        public enum HighlightProperty : int
        {
            VertexRolloverHighlightSize = 0,
        }

        protected internal DrawableTraits(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiDrawableTraits* GetImpObj()
        {
            return (AcGiDrawableTraits*)base.GetImpObj();
        }

        /// <summary>Takes colour, layer, linetype and the other traits from the entity.</summary>
        public abstract void SetupForEntity(Entity entity);

        public abstract void AddLight(ObjectId lightId);

        protected abstract void SetLayerFlags(LayerFlags flags);

        public abstract void SetHighlightProperty(HighlightProperty propertyType, object value);

        public abstract object GetHighlightProperty(HighlightProperty propertyType);
    }
}
