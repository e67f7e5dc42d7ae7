/*
 * Model cloning choices, from none (0) through the main persistent model (1) to all models (2).
 */
namespace Autodesk.AutoCAD.GraphicsSystem
{
    public enum ModelCloneOption
    {
        CloneAllModels = 2,
        CloneMainPersistentModel = 1,
        CloneNoModels = 0,
    }
}
