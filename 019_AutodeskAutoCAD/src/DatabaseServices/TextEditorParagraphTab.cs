/*
 * TextEditorParagraphTab is a value type for a paragraph tab stop: its kind, an offset, and a
 * decimal character. Only the offset is validated on assignment.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;

  public struct TextEditorParagraphTab
  {
    public enum ParagraphTabType
    {
      LeftTab = 0,
      CenterTab = 1,
      RightTab = 2,
      DecimalTab = 3
    }

    private double m_offset;
    private char m_decimalChar;
    private ParagraphTabType m_type;

    /// <summary>
    /// The decimal character is left at '\0'.
    /// </summary>
    public TextEditorParagraphTab()
    {
      m_offset = 0.0;
      m_type = ParagraphTabType.LeftTab;
    }

    public ParagraphTabType Type
    {
      get { return m_type; }
      set { m_type = value; }
    }

    public double Offset
    {
      get { return m_offset; }
      set
      {
        // Bounds are inclusive, so 0.0 and 2000.0 are accepted and 2000.5 throws. NaN fails both
        // comparisons and is stored.
        if (value < 0.0 || value > 2000.0)
        {
          throw new System.InvalidOperationException();
        }
        m_offset = value;
      }
    }

    public char DecimalChar
    {
      [return: MarshalAs(UnmanagedType.U2)]
      get { return m_decimalChar; }
      [param: MarshalAs(UnmanagedType.U2)]
      set { m_decimalChar = value;}
    }

    /// <summary>
    /// Resets offset and type only; the decimal character keeps its value.
    /// </summary>
    private void Init()
    {
      m_offset = default(double);
      m_type = ParagraphTabType.LeftTab;
    }
  }
}
