using Autodesk.AutoCAD.Ribbon;

namespace Autodesk.AutoCAD.Windows.Data
{
    /// <summary>
    /// The isometric drafting state: 0 orthographic (SNAPSTYL 0), 1 to 3 the isoplanes left, top
    /// and right (SNAPSTYL 1, SNAPISOPAIR 0 to 2). Setting it runs the host's ISODRAFT command.
    /// </summary>
    internal class IsoDraft
    {
        private static readonly string[] Options = { "_Orthographic", "_Left", "_Top", "_Right" };

        public short State
        {
            get
            {
                if (Util.GetSysVarSafely("SNAPSTYL", (short)0) == 0)
                {
                    return 0;
                }
                return (short)(Util.GetSysVarSafely("SNAPISOPAIR", (short)0) + 1);
            }
            set
            {
                if (value < 0 || value >= Options.Length)
                {
                    return;
                }
                Util.SendStringToExecute("_.ISODRAFT " + Options[value] + "\n", false, false, false);
            }
        }
    }
}
