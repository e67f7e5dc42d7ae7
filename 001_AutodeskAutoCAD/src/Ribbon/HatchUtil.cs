using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>Hatch settings of the working drawing.</summary>
    internal static class HatchUtil
    {
        /// <summary>
        /// The layer new hatches go on: the layer HPLAYER names when the drawing has it, else
        /// (HPLAYER "." or a layer the drawing lacks) the current layer. Null id without a drawing.
        /// </summary>
        public static ObjectId GetHPLayer()
        {
            Database database = HostApplicationServices.WorkingDatabase;
            if (database == null)
            {
                return ObjectId.Null;
            }
            string name = Util.GetSysVarSafely("HPLAYER", ".");
            if (string.IsNullOrEmpty(name) || name == ".")
            {
                return database.Clayer;
            }
            using (Transaction tr = database.TransactionManager.StartOpenCloseTransaction())
            {
                var layers = (LayerTable)tr.GetObject(database.LayerTableId, OpenMode.ForRead);
                ObjectId layer = layers.Has(name) ? layers[name] : database.Clayer;
                tr.Commit();
                return layer;
            }
        }
    }
}
