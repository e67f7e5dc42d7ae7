/*
 * Wraps the native scene style object, which groups background, ground plane, sun, visual style,
 * shadow, exposure and grid settings. Related objects such as the background, ground plane, sun
 * and visual style are referred to by ObjectId, not held as objects. The public constructor
 * creates a native instance through NativeMethods.ObjectNew with autoDelete true, and the
 * protected internal one wraps an existing pointer.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSceneStyle")]
    public class SceneStyle : DBObject
    {
        public SceneStyle() : base(NativeMethods.ObjectNew("AcDbSceneStyle"), true) { }
        protected internal SceneStyle(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        public string Name { get; }
        public string Description { set { } }
        public ObjectId BackgroundId { set { } }
        public BackgroundType BackgroundType { set { } }
        /// <summary>
        /// Takes the background id together with a DrawableType and a forceSwitch flag;
        /// PreviousBackgroundForcedSwitch is read back on its own.
        /// </summary>
        public void SetPreviousBackgroundId(ObjectId value, DrawableType type, bool forceSwitch) { }
        public bool PreviousBackgroundForcedSwitch { get; }
        public ObjectId GroundPlaneId { set { } }
        public bool GroundPlaneOn { set { } }
        public ObjectId SunId { set { } }
        public bool SunOn { set { } }
        public ObjectId VisualStyleId { set { } }
        public VSDisplayShadowType ShadowType { set { } }
        public bool AmbientShadingOn { set { } }
        public int ShadowSoftness { set { } }
        public PhotographicExposureParameters PhotographicExposureParameters { set { } }
        public bool SkyDisplayOn { set { } }
        public bool PhotographicExposureOn { set { } }
        /// <summary>
        /// Major and minor grid lines each take their own Transparency and their own Color.
        /// </summary>
        public Transparency GridMajorTransparency { set { } }
        public Transparency GridMinorTransparency { set { } }
        public Color GridMajorColor { set { } }
        public Color GridMinorColor { set { } }
        public bool GridOn { set { } }
    }
}
