/*
 * Abstract wrapper for native visual style traits: GetImpObj reinterprets the base traits pointer,
 * and derived classes must implement getting and setting the VisualStyle.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AcGiVisualStyleTraits")]
    public abstract class VisualStyleTraits : DrawableTraits
    {
        internal unsafe AcGiVisualStyleTraits* GetImpObj()
        {
            return (AcGiVisualStyleTraits*)base.GetImpObj();
        }

        public abstract VisualStyle AcGiVisualStyle { get; set; }

        protected internal VisualStyleTraits(nint unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
    }
}
