/*
 * Exposes the global field evaluation option as a static int property, converting to and from the
 * native enum value on each get and set.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Internal
{
	public class FieldEngine
	{
    public static int EvaluationOption
    {
      get 
      {
        return (int)Acad.acdbGlobalFieldEvaluationOption();
      }
      set
      {
	      Acad.acdbSetGlobalFieldEvaluationOption((AcDbField.EvalOption)value);
      }
    }
	}
}
