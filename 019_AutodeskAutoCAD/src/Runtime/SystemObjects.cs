/*
 * Hands out process-wide wrappers for the dynamic linker and the variables object. Each one is
 * created on first access and cached in a static field.
 */
using System;

namespace Autodesk.AutoCAD.Runtime
{
	public sealed class SystemObjects
	{
		private static DynamicLinker m_dynamicLinker = null;
		private static Variables m_variables = null;

		/// <summary>
		/// Private constructor: the class is used only through its static properties.
		/// </summary>
		private SystemObjects()
		{
		}

		public static unsafe DynamicLinker DynamicLinker
		{
			get
			{
				if (m_dynamicLinker == null)
				{
					// Wraps the pointer from MgReactorRefCounter with autoDelete false. The null
					// check that guards the cache has no lock around it.
					m_dynamicLinker = new DynamicLinker((IntPtr)MgReactorRefCounter.getDynamicLinker(), false);
				}

				return m_dynamicLinker;
			}
		}

		public static unsafe Variables Variables
		{
			get
			{
				if (m_variables == null)
				{
					m_variables = new Variables((IntPtr)MgReactorRefCounter.getVariables());
				}

				return m_variables;
			}
		}
	}
}
