using System.Resources;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.LayerManager
{
	/// <summary>A grouping that consists of <b>RelationalExpression</b> objects which have the And condition between them.</summary>
	[Wrapper("AcLyAndExpr")]
	public sealed class AndExpression
	{
		/// <summary>
		/// Keeps the array it is given without copying it, so changes the caller makes later show
		/// through.
		/// </summary>
		internal AndExpression(RelationalExpression[] rels)
        {
            m_relExprs = rels;
        }

		/// <summary>Returns a set of relational expressions applicable to the And Expression.</summary>
		/// <returns>The resulting RelationalExpression array.</returns>
        public RelationalExpression[] GetRelationalExpressions()
        {
            return m_relExprs;
        }

        private RelationalExpression[] m_relExprs;
	}
}
