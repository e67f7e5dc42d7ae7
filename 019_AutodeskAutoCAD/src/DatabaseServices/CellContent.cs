/*
 * Exposes one content item of a single table cell, addressed by the cell's row and column plus a
 * zero-based content index. Each member passes the table's native pointer, Row, Column and the
 * stored index straight to one AcDbTable call. Setters and DeleteContent turn a non-OK status into
 * an exception, while getters return the native value without a status check. The index is checked
 * only where CellContentsCollection's indexer builds the object, against 0 to Count-1.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{   
    public class CellContent
    {
        /// <summary>
        /// The owning cell; its Row and Column are read on every call rather than copied at
        /// construction.
        /// </summary>
        private Cell m_cell;
        /// <summary>
        /// Zero-based position within the cell's contents. It is fixed at construction and never
        /// rechecked, so it goes stale if contents are later inserted, moved or removed.
        /// </summary>
        private int m_index;
        //
        // Constructor and initialization members.
        //
        internal CellContent(Cell cell, int index)
        {
            m_cell = cell;
            m_index = index;
        }

        // a CellContent is initiated only if 
        // m_cell.Column, m_cell.Row and m_index are all valid

        /// <summary>
        /// Sets the content color. 
        /// </summary>
        public unsafe Autodesk.AutoCAD.Colors.Color ContentColor
        {
            set
            {               
                // Write-only: the native color object is taken from value just for this call.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setContentColor(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, value.GetImpObj()));
                GC.KeepAlive(this);
            }
        }

        public unsafe DataTypeParameter DataType
        {
            set
            {
                // Sends both the data type and the unit type in one call, each cast to its native
                // enum by numeric value.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setContentDataType(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, (AcValue.DataType)value.DataType, (AcValue.UnitType)value.UnitType));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Deletes an item from the content collection at the specified index.
        /// </summary>
        public unsafe void DeleteContent()
        {
            // This object keeps the same index afterwards, so later calls address whichever
            // content now sits at that index.
            Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_deleteContent(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the bitwise combination values of CellContentType at the specified index.
        /// </summary>
        public unsafe CellContentTypes ContentTypes
        {
            get
            {
                AcDb.CellContentType cellContentsType = Acdbmgd.AcDbTable_getContentType(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                // Converts the native content type to the managed flags enum by numeric value, so
                // combined bits pass through unchanged.
                return (CellContentTypes)cellContentsType;
            }
        }

        /// <summary>
        /// Returns whether an item in the collection has a formula.
        /// </summary>
        public unsafe bool HasFormula
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The bool crosses the native boundary as a single byte, per the U1 marshaling
                // attribute.
                bool returnValue = Acdbmgd.AcDbTable_hasFormula(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Gets or sets whether scale changes the size of the cell content automatically.
        /// </summary>
        public unsafe bool IsAutoScale
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Backed by the table's alternative-display fit-cell flag for this content.
                bool returnValue = Acdbmgd.AcDbTable_getAlternativeDisplayFitCellFlag(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The flag crosses the boundary as one byte because of the U1 parameter attribute.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setAlternativeDisplayFitCellFlag(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the content rotation.
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                // Returned exactly as the native table stores it, with no unit conversion here.
                double returnValue = Acdbmgd.AcDbTable_getContentRotation(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setContentRotation(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the cell document scale factor.
        /// </summary>
        public unsafe double Scale
        {
            get
            {
                // Reads the alternative-display scale for this content, which is the same native
                // setting family as IsAutoScale.
                double returnValue = Acdbmgd.AcDbTable_getAlternativeDisplayScale(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {

                // Passed through unchecked; any range check is left to the native call, whose
                // error status becomes an exception.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setAlternativeDisplayScale(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the cell content height.
        /// </summary>
        public unsafe double TextHeight
        {
            get
            {
                // The height comes back directly from the native table, with no error-status check
                // on the read.
                double returnValue = Acdbmgd.AcDbTable_getTextHeight(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {

                // Applies only to this content index and leaves the cell's other contents
                // untouched.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setTextHeight(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets and sets the cell overrides that overrides the table style.
        /// </summary>
        public unsafe CellProperties Overrides
        {
            get
            {
                // The native property mask is cast to CellProperties by numeric value.
                AcDb.CellProperty returnValue = Acdbmgd.AcDbTable_getPropertyUnderrides(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index);
                GC.KeepAlive(this);
                return (CellProperties)returnValue;
            }
            set
            {
                // Writes the full mask, replacing this content's existing overrides rather than
                // adding to them.
                Runtime.Interop.ThrowExceptionForErrorStatus((int)Acdbmgd.AcDbTable_setPropertyUnderrides(this.m_cell.m_table.GetImpObj(), this.m_cell.Row, this.m_cell.Column, m_index, (AcDb.CellProperty)value));
                GC.KeepAlive(this);
            }
        }
    }
}
