/*
 * Holds the settings for one stacked-text item in the text editor: the top and bottom strings, the
 * stack kind, a scale factor, a decimal character and a flow alignment. The constructor clears
 * every field and then calls Init to apply the starting values. Scale is the only property that
 * checks its input, using the bounds that MinStackScale and MaxStackScale expose.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct TextEditorStack
    {
        private TextEditorStack.StackType m_type;

        private double m_scaleFactor;

        private string m_top;

        private string m_bottom;

        /// <summary>
        /// The character is marshalled as an unsigned 2-byte value, and the DecimalChar accessors
        /// below carry the same attribute.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        private char m_decimalChar;

        private TextEditorSelectionbase.FlowAlign m_flow_align;

        /// <summary>
        /// Init runs last so it overrides the cleared type, scale and flow, while top, bottom and
        /// the decimal character stay null or zero; default(TextEditorStack) and array elements
        /// skip this constructor, leaving scale at 0.
        /// </summary>
        public TextEditorStack()
        {
            this.m_type = default;
            this.m_scaleFactor = 0d;
            this.m_top = null;
            this.m_bottom = null;
            this.m_decimalChar = default;
            this.m_flow_align = default;
            this.Init();
        }

        /// <summary>
        /// The Scale setter uses this same value as its inclusive lower bound.
        /// </summary>
        public static double MinStackScale
        {
            get
            {
                return Module1.afhc();
            }
        }

        public static double MaxStackScale
        {
            get
            {
                return Module1.afhb();
            }
        }

        public TextEditorStack.StackType Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }

        public string Top
        {
            get
            {
                return this.m_top;
            }
            set
            {
                this.m_top = value;
            }
        }

        public string Bottom
        {
            get
            {
                return this.m_bottom;
            }
            set
            {
                this.m_bottom = value;
            }
        }

        public double Scale
        {
            get
            {
                return this.m_scaleFactor;
            }
            set
            {
                // Both bounds are inclusive, so a value equal to MaxStackScale is stored, while
                // one just above it throws and leaves the old scale in place.
                if (!(value < Module1.afhc()) && !(value > Module1.afhb()))
                {
                    this.m_scaleFactor = value;
                }
                else
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public char DecimalChar
        {
            [return: MarshalAs(UnmanagedType.U2)]
            get
            {
                return this.m_decimalChar;
            }
            [param: MarshalAs(UnmanagedType.U2)]
            set
            {
                this.m_decimalChar = value;
            }
        }

        public TextEditorSelectionbase.FlowAlign FlowAlign
        {
            get
            {
                return this.m_flow_align;
            }
            set
            {
                this.m_flow_align = value;
            }
        }

        /// <summary>
        /// Resets only type, scale and flow alignment; any text or decimal character already set is
        /// kept.
        /// </summary>
        internal void Init()
        {
            this.m_type = TextEditorStack.StackType.HorizontalStack;
            this.m_scaleFactor = 1d;
            this.m_flow_align = TextEditorSelectionbase.FlowAlign.FlowCenter;
        }

        /// <summary>
        /// HorizontalStack has the value 0, so a zeroed field already reads as a horizontal stack.
        /// </summary>
        public enum StackType
        {
            HorizontalStack,
            DiagonalStack,
            ToleranceStack,
            DecimalStack
        }
    }
}
