/*
 * Reads and writes the properties of one grid line across every cell of a CellRange, calling the
 * native AcDbTable once per cell. Each getter walks rows TopRow to BottomRow and, within each row,
 * columns LeftColumn to RightColumn. It returns the value all cells share, or null as soon as two
 * cells disagree. Each setter writes one value to every cell in the same order and turns a non-OK
 * native status into an exception. The range bounds and the table pointer are read from the
 * CellRange on every access and are not cached here.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>One of the border of the cell.</summary>
    public sealed class CellBorder
    {
        /// <summary>
        /// Reinterprets the GridLineType's integer as a CellMargin with no table lookup, so the
        /// pairing holds only where both enums share numeric values.
        /// </summary>
        private AcDb.CellMargin mapGridToMargin(AcDb.GridLineType index)
        {
            return (AcDb.CellMargin)((int)index);
        }

        /// <summary>
        /// Stores the range and the grid line without calling native code, so nothing is checked
        /// until a property is used.
        /// </summary>
        internal CellBorder(CellRange cell, AcDb.GridLineType index)
        {
            m_cell = cell;
            m_index = index;

        }

        /// <summary>
        /// The range whose bounds and table are read afresh on every access, so later row or column
        /// changes to that range are picked up.
        /// </summary>
        private CellRange m_cell;
        /// <summary>
        /// Which grid line of each cell the calls address; Margin reuses the same integer as a
        /// CellMargin.
        /// </summary>
        private AcDb.GridLineType m_index;

        //
        // Instance or property members.
        //
        /// <summary>
        /// Gets or sets the line color.
        /// </summary>
        /// <value>The color.</value>
        public Autodesk.AutoCAD.Colors.Color Color
        {
            // Write-only: there is no getter, so a mixed range cannot be read back as null here.
            set
            {
                unsafe
                {
                    // If a call fails partway, the cells already visited keep the new color and
                    // the exception stops the loop.
                    for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                    {
                        for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                        {
                            // The table pointer and the native color are fetched again for every
                            // cell instead of once before the loops.
                            AcDbTable* obj = this.m_cell.m_table.GetImpObj();
                            var pColor = value.GetImpObj();
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setGridColor(obj, currRow, currCol, m_index, pColor));
                        }
                    }
                }
                // Keeps this wrapper reachable until the native calls finish, since the raw
                // pointers alone do not hold it.
                GC.KeepAlive(this);
            }

        }

        public double? DoubleLineSpacing
        {
            // Starts as null and takes the first cell's value. Example: spacings 0.5, 0.5, 0.8
            // give null at the third cell, while an empty range (TopRow > BottomRow) never enters
            // the loop and also gives null.
            get
            {
                double? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            double? val = Acdbmgd.AcDbTable_getGridDoubleLineSpacing(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index);
                            // An early return skips the remaining cells. A mismatch anywhere in
                            // the range makes the whole result null.
                            if ((value != null) && (value.Value != val.Value))
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }

            // A null value throws InvalidOperationException at value.Value on the first cell,
            // before any native write, and does nothing if the range is empty.
            set
            {
                unsafe
                {
                    for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                    {
                        for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                        {
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setGridDoubleLineSpacing(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index, value.Value));
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public GridLineStyle? LineStyle
        {
            get
            {
                GridLineStyle? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // The native style is converted to the managed GridLineStyle by
                            // numeric value alone.
                            GridLineStyle? val = (GridLineStyle?)Acdbmgd.AcDbTable_getGridLinestyle(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index);
                            if ((value != null) && (value.Value != val.Value))
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                unsafe
                {
                    for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                    {
                        for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                        {
                            // The managed style goes back to AcDb.GridLineStyle by the same
                            // numeric cast the getter uses.
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setGridLinestyle(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index, (AcDb.GridLineStyle)value.Value));
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public bool? IsVisible
        {
            get
            {
                bool? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // Only kVisible maps to true; any other native visibility state counts
                            // as false.
                            bool? val = Acdbmgd.AcDbTable_getGridVisibility (this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index) == AcDb.Visibility.kVisible;
                            if (value != null && value.Value != val.Value)
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // true writes kVisible and false writes kInvisible, so only these two
                            // states are ever written.
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setGridVisibility(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index, value.Value ? AcDb.Visibility.kVisible : AcDb.Visibility.kInvisible));
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public LineWeight? LineWeight
        {
            get
            {
                LineWeight? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // Native weights compare by numeric value, so two cells agree only
                            // when their enum values are identical.
                            LineWeight? val = (LineWeight?)Acdbmgd.AcDbTable_getGridLineWeight(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index);
                            if ((value != null) && (value.Value != val.Value))
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {

                            // Each cell gets the same weight, cast to the native enum by number.
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setGridLineWeight(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index, (AcDb.LineWeight)value.Value));

                        }

                    }
                }
                GC.KeepAlive(this);

            }

        }

        public double? Margin
        {
            get
            {
                double? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                    
                            // The grid line index is passed as a CellMargin by the same integer
                            // cast mapGridToMargin performs.
                            double? val = Acdbmgd.AcDbTable_getMargin(this.m_cell.m_table.GetImpObj(), currRow, currCol, (AcDb.CellMargin)this.m_index);
                   
                            if ((value != null) && (value.Value != val.Value))
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // A null value throws at value.Value before the first native call.
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setMargin(this.m_cell.m_table.GetImpObj(), currRow, currCol, (AcDb.CellMargin)this.m_index, (double)value.Value));

                           
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public GridProperties? Overrides
        {
            get
            {
                GridProperties? value = null;
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // The native per-line override flags are cast to GridProperties as a
                            // whole value. Cells agree only when every flag matches, so a single
                            // differing flag yields null.
                            GridProperties? val = (GridProperties?)Acdbmgd.AcDbTable_getPropertyUnderrides(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index);
                            if ((value != null) && (value.Value != val.Value))
                                return null;
                            value = val;
                        }
                    }
                }
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                for (int currRow = this.m_cell.TopRow; currRow <= this.m_cell.BottomRow; currRow++)
                {
                    for (int currCol = this.m_cell.LeftColumn; currCol <= this.m_cell.RightColumn; currCol++)
                    {
                        unsafe
                        {
                            // Writes the full flag set to every cell, replacing rather than
                            // merging with each cell's existing overrides.
                            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setPropertyUnderrides(this.m_cell.m_table.GetImpObj(), currRow, currCol, m_index, (AcDb.GridProperty)value.Value));
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }




    }
}
