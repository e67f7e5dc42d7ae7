using System.Resources;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.LayerManager
{
	/// <summary>A relational expression where the variable is associated with a constant.</summary>
	[Wrapper("AcLyRelExpr")]
	public sealed class RelationalExpression
	{
		/// <summary>Returns the variable.</summary>
        public string Variable
        {
            // Both values are read-only once the expression is built.
            get { return m_variable; }
        }

		/// <summary>Returns the constant.</summary>
		public string Constant
        {
            get { return m_constant; }
        }

		/// <summary>
		/// Internal, so only this assembly builds expressions; neither string is checked for null.
		/// </summary>
		internal RelationalExpression(string var, string con)
        {
            m_variable = var;
            m_constant = con;
        }

        private string m_variable;
        private string m_constant;
	}
}
