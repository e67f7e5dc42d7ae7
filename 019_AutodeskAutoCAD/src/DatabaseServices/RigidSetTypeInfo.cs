/*
 * Three rigid-set kinds numbered 0 to 2, with NotRigidSet as the default and no Wrapper attribute.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum RigidSetTypeInfo
	{
		NotRigidSet = 0,
		ScalableRigidSet = 1,
		NonScalableRigidSet = 2
	}
}
