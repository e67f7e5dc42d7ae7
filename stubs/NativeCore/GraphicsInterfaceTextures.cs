// Stand-in for the CAD host's native core (README, "Stand-ins"): the constructors of the procedural
// textures of GraphicsInterface/WrapperClasses.cs, which make their native objects.
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public sealed partial class MarbleTexture
    {
        public MarbleTexture() : base(NativeHeap.New("AcGiMarbleTexture"), true)
        {
        }
    }

    public sealed partial class GenericTexture
    {
        public GenericTexture() : base(NativeHeap.New("AcGiGenericTexture"), true)
        {
        }
    }
}
