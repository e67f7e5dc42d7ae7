using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Status codes of the native core. Callers use two spellings for some codes; both name the
    /// same value.
    /// </summary>
    public enum ErrorStatus
    {
        OK = 0,
        eOk = OK,
        NotImplementedYet = 1,
        eNotImplementedYet = NotImplementedYet,
        NotApplicable = 2,
        eObjectToBeDeleted = 3,
        FileSharingViolation = 4,
        MessageTranslationError = 5,
        InvalidInput = 6,
        WasErased = 7,
        NullObjectId = 8,
        NotInDatabase = 9,
        AlreadyInDb = 10,
        KeyNotFound = 11,
        DuplicateRecordName = 12,
        NoActiveTransactions = 13,
        NotTopTransaction = 14,
        InvalidExtents = 15,
        FileNotFound = 16,
        BadDwgHeader = 17,
        InvalidIndex = 18,
    }

    /// <summary>The exception that carries a native status.</summary>
    public class Exception : System.Exception
    {
        private readonly ErrorStatus m_status;

        public Exception(ErrorStatus errorStatus) : base(errorStatus.ToString())
        {
            m_status = errorStatus;
        }

        public ErrorStatus ErrorStatus
        {
            get { return m_status; }
        }
    }

    public static class Interop
    {
        /// <summary>Raises the status as an Exception; eOk raises nothing.</summary>
        public static void ThrowExceptionForErrorStatus(int errorStatus)
        {
            if (errorStatus != (int)ErrorStatus.OK)
                throw new Exception((ErrorStatus)errorStatus);
        }

        /// <summary>A native call that answers false has failed: raises NotApplicable.</summary>
        public static void CheckBool([MarshalAs(UnmanagedType.U1)] bool result)
        {
            if (!result)
                throw new Exception(ErrorStatus.NotApplicable);
        }
    }
}
