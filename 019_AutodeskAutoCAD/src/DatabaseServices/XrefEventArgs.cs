using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Event data of the database's wblock and external-reference notifications; the handlers
    // declared beside the xref enums take them.
    public class WblockNoticeEventArgs : EventArgs { }
    public class XrefBeginOperationEventArgs : EventArgs { }
    public class XrefComandeeredEventArgs : EventArgs { }
    public class XrefPreXrefLockFileEventArgs : EventArgs { }
    public class XrefRedirectedEventArgs : EventArgs { }
    public class XrefSubCommandEventArgs : EventArgs { }
    public class XrefVetoableSubCommandEventArgs : XrefSubCommandEventArgs { }
}

namespace Autodesk.AutoCAD.DatabaseServices.Internal
{
    public class ObjectDiffEventArgs : EventArgs { }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Event data of the database's wblock, I/O and entity-alignment notifications; the handlers
    // declared in DBEnums.cs take them.
    public class BeginWblockObjectsEventArgs : EventArgs { }
    public class BeginWblockSelectedObjectsEventArgs : EventArgs { }
    public class BeginWblockBlockEventArgs : EventArgs { }
    public class BeginWblockEntireDatabaseEventArgs : EventArgs { }
    public class DatabaseIOEventArgs : EventArgs { }
    public class EntityAlignmentEventArgs : EventArgs { }
}
