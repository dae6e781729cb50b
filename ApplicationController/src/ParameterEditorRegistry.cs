/*
 * Static registry of parameter editors keyed by element template Guid, backed by one shared
 * Editors instance. Clear disposes that instance and replaces it with an empty one.
 */
using LSGLLogicInterfaces;
using System.Collections;

namespace ApplicationController
{
	/// <summary>
	/// registry of parameter editors per element template id
	/// </summary>
	public abstract class ParameterEditorRegistry
	{
		private static Editors s_editors = new Editors();

		public static void Add(	IParameterEditor editor, System.Guid idOfElementTemplate)
		{
			s_editors.Add(editor, idOfElementTemplate);
		}

		public static ICollection GetFor(System.Guid idOfElementTemplate)
		{
			return s_editors.GetFor(idOfElementTemplate);
		}

		public static void Clear()
		{
			if (s_editors != null)
			{
				s_editors.Dispose();
			}
			s_editors = new Editors();
		}


	}
}
