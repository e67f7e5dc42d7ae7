/*
 * Defines four value types, each pairing a material map with the other settings of one shading
 * channel: diffuse colour, specular colour with gloss, opacity percentage, and refraction index.
 * Each is filled through its constructor and read through get-only properties, but its fields are
 * internal, so code in the same assembly can still assign them. Each parameterless ToString passes
 * a null provider to its overload, and String.Format then uses the current culture.
 */
using System;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public struct MaterialDiffuseComponent
  {
    internal MaterialColor m_color;
    internal MaterialMap m_map;

    public MaterialDiffuseComponent(
      MaterialColor color, MaterialMap map
    )
    {
      m_color = color;
      m_map = map;
    }

    public MaterialColor Color 
    {
      get { return m_color; }
    }

    public MaterialMap Map
    {
      get { return m_map; }
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public string ToString(IFormatProvider provider)
    {
      // The provider has no effect here, because the colour and map are converted with their own
      // parameterless ToString before being formatted.
      return String.Format(provider, 
        "({0},{1})", m_color.ToString(), m_map.ToString()
      );
    }
  }

  public struct MaterialSpecularComponent
  {
    internal MaterialColor m_color;
    internal MaterialMap m_map;
    internal double m_gloss;

    public MaterialSpecularComponent(
      MaterialColor color, MaterialMap map, double gloss
    )
    {
      m_color = color;
      m_map = map;
      m_gloss = gloss;
    }

    public MaterialColor Color
    {
      get { return m_color; }
    }

    public MaterialMap Map
    {
      get { return m_map; }
    }

    public double Gloss
    {
      get { return m_gloss; }
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public string ToString(IFormatProvider provider)
    {
      // The provider only affects how gloss is written. For example, 0.5 becomes "0,5" under a
      // culture with a comma decimal separator, which then reads like two tuple items.
      return String.Format(provider, 
          "({0},{1},{2})", m_color.ToString(), m_map.ToString(), m_gloss
        );
    }
  }

  public struct MaterialOpacityComponent
  {
    internal double m_percentage;
    internal MaterialMap m_map;

    public MaterialOpacityComponent(double percentage, MaterialMap map)
    {
      m_percentage = percentage;
      m_map = map;
    }

    public MaterialMap Map
    {
      get { return m_map; }
    }

    public double Percentage
    {
      get { return m_percentage; }
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public string ToString(IFormatProvider provider)
    {
      // The map is printed before the percentage, the reverse of the constructor's parameter
      // order.
      return String.Format(provider, "({0},{1})", m_map.ToString(), m_percentage);
    }
  }

  public struct MaterialRefractionComponent
  {
    internal double m_index;
    internal MaterialMap m_map;

    public MaterialRefractionComponent(double index, MaterialMap map)
    {
      m_index = index;
      m_map = map;
    }

    public MaterialMap Map
    {
      get { return m_map; }
    }

    public double Index
    {
      get { return m_index; }
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public string ToString(IFormatProvider provider)
    {
      // As with opacity, the map comes first and the index last.
      return String.Format(provider, 
               "({0},{1})", m_map.ToString(), m_index
             );
    }
  }
}
