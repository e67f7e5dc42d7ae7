namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The kinds of drawable (the native drawable types, in their order).</summary>
    public enum DrawableType
    {
        Geometry = 0, DistantLight, PointLight, SpotLight, AmbientLight, SolidBackground, GradientBackground,
        ImageBackground, GroundPlaneBackground, Viewport, WebLight, SkyBackground, ImageBasedLightingBackground,
    }
}
