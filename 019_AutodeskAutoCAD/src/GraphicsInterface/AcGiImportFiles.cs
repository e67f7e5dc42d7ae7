using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using acge = Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// The VertexData object holds vertex data for a specified number of vertices.
  /// </summary>
  [Wrapper("AcGiVertexData")]
  public sealed class VertexData
  {
    /// <summary>
    /// Each array setter stores the caller's array reference as is, so later edits to that array
    /// show through the getters, and null is accepted and returned unchanged.
    /// </summary>
    internal EntityColor[] m_entityColors;
    internal acge.Vector3d[] m_normals;
    internal OrientationType m_orientationFlag;
    internal acge.Point3d[] m_AllCoords;
    internal acge.Point3d[] m_MapCoords;

    /// <summary>
    /// The default constructor for a VertexData object.
    /// </summary>
    public VertexData()
    {
    }

    /// <summary>
    /// Sets normal vectors for a number of vertices using the vertex data object.
    /// </summary>
    /// <param name="normal">The normal vector to be set</param>
    public void SetNormalVectors(acge.Vector3d[] normal)
    {
      // Null is accepted here; GetNormalVectors then returns null.
      m_normals=normal;
    }

    /// <summary>
    /// Gets or sets the orientation type of vertices using the VertexData object. 
    /// </summary>
    public OrientationType OrientationFlag
    {
      get
      {
        return m_orientationFlag;
      }
      set
      {
        m_orientationFlag = value;
      }
    }

    /// <summary>
    /// Sets the true colors of vertices using the VertexData object.
    /// </summary>
    public void SetTrueColors( EntityColor[] colors)
    {
      m_entityColors=colors;
    }

    /// <summary>
    /// Gets all the true colors in an array of Color objects from the VertexData object.
    /// </summary>
    /// <returns>an array of true colors</returns>
    public EntityColor[] GetTrueColors()
    {
      return m_entityColors;
    }

    /// <summary>
    /// Gets the normal vectors of vertices from the vertex data object.
    /// </summary>
    /// <returns>The normal vectors</returns>
    public acge.Vector3d[] GetNormalVectors()
    {
      return m_normals;
    }

    /// <summary>
    /// Sets the 3D mapping coordinates of vertices using the VertexData object.
    /// </summary> 
    /// <param name="mapChannel">The MapChannel value</param>
    /// <param name="coords">The array of Vectors of mapping coordinates</param>
    public void set_MappingCoords(MapChannel mapChannel, acge.Point3d[] coords)
    {
      // Only AllChannels and MapChannels select storage; any other channel value is ignored,
      // leaving both arrays unchanged.
      if (MapChannel.AllChannels == mapChannel)
        m_AllCoords= coords;
      else if (MapChannel.MapChannels == mapChannel)
        m_MapCoords= coords;
    }

    /// <summary>
    /// Gets the 3D mapping coordinates of specified vertices using the VertexData object.
    /// </summary> 
    /// <param name="mapChannel">The MapChannel value</param>
    public acge.Point3d[] get_MappingCoords(MapChannel mapChannel)
    {
      // Each channel keeps its own array, so a read returns what was last set for that same
      // channel.
      if (MapChannel.AllChannels == mapChannel)
        return m_AllCoords;
      else if (MapChannel.MapChannels == mapChannel)
        return m_MapCoords;
      // Reached for any channel other than AllChannels or MapChannels, and also when the matching
      // channel was never set.
      return null;
    }
  }

  /// <summary>
  /// The EdgeData object holds possible edge data for a collection of vertices. 
  /// </summary>
  [Wrapper("AcGiEdgeData")]
  public class EdgeData
  {
    /// <summary>
    /// Index colors (short) and true colors (EntityColor) are held in separate arrays and neither
    /// setter touches the other, so both may be set at once.
    /// </summary>
    internal short[] m_colors;
    internal EntityColor[] m_entityColors;
    internal ObjectId[] m_layers;
    internal ObjectId[] m_linetypes;
    internal byte[] m_visibility;
    /// <summary>
    /// Selection markers are pointer-sized values, so their width follows the process bitness.
    /// </summary>
    internal IntPtr[] m_selectionMarkers;

    /// <summary>
    /// The default constructor for an EdgeData object.
    /// </summary>
    public EdgeData()
    {
    }

    /// <summary>
    /// Sets the true colors of vertices using the EdgeData object.
    /// </summary>
    /// <param name="colors">The array of EntityColor objects to be set</param>
    public void SetTrueColors(EntityColor[] colors)
    {
      m_entityColors=colors;
    }

    //Layers
    /// <summary>
    /// Sets the layers of vertices using the EdgeData object.
    /// </summary>
    public void SetLayers(ObjectId[] layers)
    {
      m_layers=layers;
    }

    /// <summary>
    /// Sets the line types of vertices using the EdgeData object.
    /// </summary>
    public void SetLineTypes(ObjectId[] lineTypes)
    {
      m_linetypes=lineTypes;
    }

    /// <summary>
    /// Gets all the true color information in an array of EntityColor objects from the EdgeData object.
    /// </summary>
    public EntityColor[] GetTrueColors()
    {
      return m_entityColors;
    }

    /// <summary>
    /// Gets all the layer information in an array of ObjectId objects from the EdgeData object.
    /// </summary>
    /// <returns>an array of Layer ids</returns>
    public ObjectId[] GetLayers()
    {
      return m_layers;
    }

    /// <summary>
    /// Gets all the linetype information in an array of ObjectId objects from the EdgeData object.
    /// </summary>
    /// <returns>an array of LineType objects</returns>
    public ObjectId[] GetLineTypes()
    {
      return m_linetypes;
    }

    /// <summary>
    /// Gets the selection marker in an array of selection markers from the EdgeData object.
    /// </summary>
    /// <returns>an array of selection markers</returns>
    public IntPtr[] GetSelectionMarkers()
    {
      return m_selectionMarkers;
    }

    /// <summary>
    /// Gets all the visibility settings in an array of bytes from the EdgeData object.
    /// </summary>
    /// <returns>an array of visibility</returns>
    public byte[] GetVisibility()
    {
      return m_visibility;
    }

    /// <summary>
    /// Sets the selection marker for vertices using the EdgeData object.
    /// </summary>
    /// <param name="selectionMarkers">array of selection markers to be set</param>
    public void SetSelectionMarkers(IntPtr[] selectionMarkers)
    {
      m_selectionMarkers=selectionMarkers;
    }

    /// <summary>
    /// Sets the visibility for vertices using the EdgeData object.
    /// </summary>
    public void SetVisibility(byte[] visibility)
    {
      m_visibility=visibility;
    }

    /// <summary>
    /// Sets the colors of vertices using the EdgeData object.
    /// </summary>
    /// <param name="colors">The array of short integer colors to be set</param>
    public void SetColors(short[] colors)
    {
      m_colors=colors;
    }

    /// <summary>
    /// Gets all the colors in an array of short integers from EdgeData object.
    /// </summary>
    /// <returns>an array of short integer colors</returns>
    public short[] GetColors()
    {
      return m_colors;
    }
  }

  /// <summary>
  /// Defines a structure passed to functions for faces in a specified polygon mesh.
  /// </summary>
  [Wrapper("AcGiFaceData")]
  public sealed class FaceData
  {
    //Colors
    internal short[] m_colors;
    /// <summary>
    /// As in EdgeData, index colors and true colors are stored independently and neither replaces
    /// the other.
    /// </summary>
    internal EntityColor[] m_entityColors;

    //Layers
    internal ObjectId[] m_layers;

    //Normal Vectors
    internal acge.Vector3d[] m_normals;

    //Visibility
    internal byte[] m_visibility; 

    //Access functions
    /// <summary>
    /// The default constructor for a FaceData object.
    /// </summary>
    public FaceData()
    {
    }

    /// <summary>
    /// Sets the color information using FaceData objects.
    /// </summary>
    /// <param name="colors">short integer values of colors</param>
    public void SetColors(short[] colors)
    {
      m_colors=colors;
    }

    /// <summary>
    /// Sets the true color information using FaceData objects.
    /// </summary>
    /// <param name="colors">array of EntityColor values</param>
    public void SetTrueColors( EntityColor[] colors)
    {
      m_entityColors=colors;
    }

    /// <summary>
    /// Sets the layer information using FaceData objects.
    /// </summary>
    /// <param name="layers">object Ids</param>
    public void SetLayers(ObjectId[] layers)
    {
      m_layers=layers;
    }

    /// <summary>
    /// Sets the normal vector information using FaceData objects.
    /// </summary>
    /// <param name="normal">array of normal vectors</param>
    public void SetNormalVectors(acge.Vector3d[] normal)
    {
      m_normals=normal;
    }

    /// <summary>
    /// Sets the visibility value using FaceData objects.
    /// </summary>
    /// <param name="visibility">visibility property</param>
    public void SetVisibility(byte[] visibility)
    {
      m_visibility=visibility;
    }

    /// <summary>
    /// Gets the color information using FaceData objects.
    /// </summary>
    /// <returns>an array of colors</returns>
    public short[] GetColors()
    {
      return m_colors;
    }

    /// <summary>
    /// Gets the layer information using FaceData objects.
    /// </summary>
    /// <returns>an array of layer ids</returns>
    public ObjectId[] GetLayers()
    {
      return m_layers;
    }

    /// <summary>
    /// Declared among the accessors, but it is stored and returned like the other per-face arrays.
    /// </summary>
    internal IntPtr[] m_selectionMarkers;

    /// <summary>
    /// Gets the selection marker in an array of selection markers from the FaceData object.
    /// </summary>
    /// <returns>an array of selection markers</returns>
    public IntPtr[] GetSelectionMarkers()
    {
      return m_selectionMarkers;
    }

    /// <summary>
    /// Sets the selection marker for vertices using the FaceData object.
    /// </summary>
    /// <param name="selectionMarker">array of selection markers to be set</param>
    public void SetSelectionMarkers(IntPtr[] selectionMarker)
    {
      m_selectionMarkers=selectionMarker;
    }

    /// <summary>
    /// Gets the normal vector information using FaceData objects.
    /// </summary>
    /// <returns>an array of normal vectors</returns>
    public acge.Vector3d[] GetNormalVectors()
    {
      return m_normals;
    }

    /// <summary>
    /// Gets the true color information using FaceData objects.
    /// </summary>
    /// <returns>an array of Color objects</returns>
    public EntityColor[] GetTrueColors()
    {
      return m_entityColors;
    }

    /// <summary>
    /// Gets the visibility value using FaceData objects.
    /// </summary>
    /// <returns>an array of visibility values</returns>
    public byte[] GetVisibility()
    {
      return m_visibility;
    }
    /// <summary>
    /// Materials, mappers and transparency follow the same rule as the other fields: the reference
    /// is stored, not copied, and null stays null.
    /// </summary>
    internal ObjectId[] m_materials;
    public void SetMaterials(ObjectId[] materials)
    {
        m_materials = materials;
    }
    public ObjectId[] GetMaterials()
    {
        return m_materials;
    }

    internal Mapper[] m_mappers;

    public void SetMappers(Mapper[] mappers)
    {
      m_mappers=mappers;
    }

    public Mapper[] GetMappers()
    {
        return m_mappers;
    }

    internal Autodesk.AutoCAD.Colors.Transparency[] m_transparency;

    public void SetTransparency(Autodesk.AutoCAD.Colors.Transparency[] transparency)
    {
        m_transparency = transparency;
    }

    public Autodesk.AutoCAD.Colors.Transparency[] GetTransparency()
    {
        return m_transparency;
    }
  }

  /// <summary>
  /// Defines a color value in BGRA order with 8-bits per channel.
  /// </summary>
  [Wrapper("AcGiPixelBGRA32")]
  public struct PixelBGRA32
  {
    /// <summary>
    /// Field order is blue, green, red, alpha, matching the BGRA name of this type.
    /// </summary>
    internal byte m_blue;
    internal byte m_green;
    internal byte m_red;
    internal byte m_alpha;

    /// <summary>
    /// Constructs pixel value given blue, green, red, alpha.
    /// </summary>
    public PixelBGRA32(byte blue, byte green, byte red, byte alpha)
    {
      m_blue = blue;
      m_green = green;
      m_red = red;
      m_alpha = alpha;
    }

    /// <summary>
    /// Constructs pixel value from packed uint in BGRA order w/B in high byte.
    /// </summary>
    public PixelBGRA32(uint bgra)
    {
      // Blue comes from the high byte; for example 0x11223344 gives blue 0x11, green 0x22, red
      // 0x33, alpha 0x44. The byte casts drop the higher bits after each shift.
      m_blue = (byte)(bgra >> 24);
      m_green = (byte)(bgra >> 16);
      m_red = (byte)(bgra >> 8);
      m_alpha = (byte)bgra;
    }

    /// <summary>
    /// Constructs pixel value.
    /// </summary>
    public PixelBGRA32()
    {
      // A parameterless struct constructor runs only on an explicit new PixelBGRA32();
      // default(PixelBGRA32) and array elements stay all zero, which means alpha 0, not opaque.
      init();
    }

    /// <summary>
    /// Initializes the pixel value to opaque black.
    /// </summary>
    public void init()
    {
      m_blue = 0x00;
      m_green = 0x00;
      m_red = 0x00;
      // Alpha 0xFF is fully opaque, so a freshly initialized pixel is opaque black rather than
      // transparent.
      m_alpha= 0xFF;
    }

    /// <summary>
    /// Gets/Sets the red value.
    /// </summary>
    public byte Red
    {
      get { return m_red; }
      set { m_red = value; }
    }

    /// <summary>
    /// Gets/Sets the green value.
    /// </summary>
    public byte Green
    {
      get { return m_green; }
      set { m_green = value; }
    }

    /// <summary>
    /// Gets/Sets the blue value.
    /// </summary>
    public byte Blue
    {
      get { return m_blue; }
      set { m_blue = value; }
    }

    /// <summary>
    /// Gets/Sets the alpha value.
    /// </summary>
    public byte Alpha
    {
      get { return m_alpha; }
      set { m_alpha = value; }
    }
  }

  /// <summary>
	///The Polyline object is an object that is used to hold geometry for the rendering process.
  /// </summary>
  [Wrapper("AcGiPolyline")]
  public class Polyline : DisposableWrapper
  {
    /// <summary>
    /// The pointer is read from UnmanagedObject, and KeepAlive holds this wrapper until that read
    /// is done; the caller must keep the wrapper alive for as long as it uses the returned pointer.
    /// </summary>
    internal unsafe AcGiPolyline *GetImpObj()
    {
      unsafe
      {
        AcGiPolyline *retVal = (AcGiPolyline *)((IntPtr)UnmanagedObject).ToPointer();
        GC.KeepAlive(this);
        return retVal;
      }
    }
    /// <summary>
    /// autoDelete is passed to DisposableWrapper, which decides whether disposing this wrapper also
    /// frees the native object.
    /// </summary>
    protected internal Polyline(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
  [Wrapper("AcGiPolylineArray")]
  public sealed class PolylineCollection : DisposableWrapper
  {
    /// <summary>
    /// Same pattern as Polyline.GetImpObj: KeepAlive guards only the read of the pointer, not any
    /// later use of it.
    /// </summary>
    internal unsafe AcGiPolylineArray *GetImpObj()
    {
      unsafe
      {
        AcGiPolylineArray *retVal = (AcGiPolylineArray *)((IntPtr)UnmanagedObject).ToPointer();
        GC.KeepAlive(this);
        return retVal;
      }
    }
    internal PolylineCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
  [Wrapper("AcGiClipBoundary")]
  public sealed class ClipBoundary : DisposableWrapper
  {
    /// <summary>
    /// Same pattern as Polyline.GetImpObj: KeepAlive guards only the read of the pointer, not any
    /// later use of it.
    /// </summary>
    internal unsafe AcGiClipBoundary *GetImpObj()
    {
      unsafe
      {
        AcGiClipBoundary *retVal = (AcGiClipBoundary *)((IntPtr)UnmanagedObject).ToPointer();
        GC.KeepAlive(this);
        return retVal;
      }
    }

    internal ClipBoundary(IntPtr unmanagedPointer, bool autoDelete)         
      : base(unmanagedPointer, autoDelete)
    {
    }
    public acge.Vector3d NormalVector
    {
      get
      {
        unsafe
        {
          // The native object's address is reinterpreted as an AcGeVector3d, so the normal is read
          // from the start of the native ClipBoundary.
          acge.Vector3d retVal = new acge.Vector3d((AcGeVector3d*)this.GetImpObj());
          // Keeps the wrapper, and with it the native object, alive until the vector has been
          // built from the native memory.
          GC.KeepAlive(this);
          return (retVal);
        }
      }
    }
  }
}
