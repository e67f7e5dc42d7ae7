using System;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// How a recording's request classes match the loaded libraries; the flags add up, and a
    /// value no greater than DepricatedRequest still plays.
    /// </summary>
    [Flags]
    public enum CompatibilityEnum
    {
        Compatible = 1,
        DepricatedRequest = 2,
        ObsoleteRequest = 4,
        UnknownRequest = 8,
        ScriptError = 16,
    }
}
