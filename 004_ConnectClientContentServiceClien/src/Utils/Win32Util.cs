/*
 * Static Windows helpers that wrap native calls and WMI queries for shares, paths and drives, with
 * no shared state between them. GetShares lists a server's disk shares through NetShareEnum, drops
 * to a less detailed level when access is denied, and always frees the native buffer.
 * UNCPathtoLocalPath maps a UNC path on this machine to its local folder through Win32_Share, and
 * IsALocalDisk links a drive letter through Win32_LogicalDiskToPartition to a Win32_DiskDrive with
 * fixed media. Both of these catch every error and return a fallback value, while the remaining
 * helpers wrap SHGetFileInfo, PathRelativePathTo and QueryDosDevice directly.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.Resources;
using System.IO;

namespace Connect.Client.ContentServiceClient.Utils
{
    public class Win32Util
    {
        /// <summary>
        /// Win32 return codes compared with the result of NetShareEnum.
        /// </summary>
        protected const int NO_ERROR = 0;
        protected const int ERROR_ACCESS_DENIED = 5;
        /// <summary>
        /// Character capacity used for the SHFILEINFO display-name field and for the StringBuilder
        /// buffers passed to native calls.
        /// </summary>
        private const int MAX_PATH = 260;

        /// taken from MSDN http://msdn.microsoft.com/library/default.asp?url=/library/en-us/shellcc/platform/shell/reference/functions/shgetfileinfo.asp)
        /// and http://pinvoke.net/default.aspx/shell32.shgetfileinfo
        private const UInt32 SHGFI_LARGEICON = 0x000000000;     // get large icon
        private const UInt32 SHGFI_SMALLICON = 0x000000001;     // get small icon
        private const UInt32 SHGFI_OPENICON = 0x000000002;      // get open icon
        private const UInt32 SHGFI_SHELLICONSIZE = 0x000000004; // get shell size icon
        private const UInt32 SHGFI_PIDL = 0x000000008;          // pszPath is a pidl
        private const UInt32 SHGFI_USEFILEATTRIBUTES = 0x000000010; // use passed dwFileAttribute
        private const UInt32 SHGFI_ADDOVERLAYS = 0x000000020;       // apply the appropriate overlays
        private const UInt32 SHGFI_OVERLAYINDEX = 0x000000040;      // Get the index of the overlay in the upper 8 bits of the iIcon
        private const UInt32 SHGFI_ICON = 0x000000100;              // get icon
        private const UInt32 SHGFI_DISPLAYNAME = 0x000000200;       // get display name
        private const UInt32 SHGFI_TYPENAME = 0x000000400;          // get type name
        private const UInt32 SHGFI_ATTRIBUTES = 0x000000800;        // get attributes
        private const UInt32 SHGFI_ICONLOCATION = 0x000001000;      // get icon location
        private const UInt32 SHGFI_EXETYPE = 0x000002000;           // return exe type
        private const UInt32 SHGFI_SYSICONINDEX = 0x000004000;      // get system icon index
        private const UInt32 SHGFI_LINKOVERLAY = 0x000008000;       // put a link overlay on icon
        private const UInt32 SHGFI_SELECTED = 0x000010000;          // show icon in selected state
        private const UInt32 SHGFI_ATTR_SPECIFIED = 0x000020000;    // get only specified attributes

        #region Attributes
        private const UInt32 FILE_ATTRIBUTE_READONLY = 0x00000001;
        private const UInt32 FILE_ATTRIBUTE_HIDDEN = 0x00000002;
        private const UInt32 FILE_ATTRIBUTE_SYSTEM = 0x00000004;
        private const UInt32 FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        private const UInt32 FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
        private const UInt32 FILE_ATTRIBUTE_DEVICE = 0x00000040;
        private const UInt32 FILE_ATTRIBUTE_NORMAL = 0x00000080;
        private const UInt32 FILE_ATTRIBUTE_TEMPORARY = 0x00000100;
        private const UInt32 FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200;
        private const UInt32 FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400;
        private const UInt32 FILE_ATTRIBUTE_COMPRESSED = 0x00000800;
        private const UInt32 FILE_ATTRIBUTE_OFFLINE = 0x00001000;
        private const UInt32 FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000;
        private const UInt32 FILE_ATTRIBUTE_ENCRYPTED = 0x00004000;

        #endregion

        #region Enum Classes
        /// <summary>
        /// Sequential layout with inline fixed-length strings of 260 and 80 characters, so
        /// Marshal.SizeOf gives the native structure size passed to SHGetFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;            // out: icon
            public int iIcon;               // out: icon index
            public uint dwAttributes;       // out: SFGAO_ flags
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;    // out: display name (or path)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;       // out:
        };
        #endregion

        #region StructLayouts
        /// <summary>
        /// Level 1 entry of NetShareEnum: name, type and remark, with no local path.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        protected struct SHARE_INFO_1
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string NetName;
            public Win32Util.ShareType ShareType;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Remark;
        }

        /// <summary>
        /// Level 2 entry, which adds the share's local path; GetShares reads the returned buffer as
        /// a contiguous array of these.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        protected struct SHARE_INFO_2
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string NetName;
            public Win32Util.ShareType ShareType;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Remark;
            public Int32 Permissions;
            public Int32 MaxUsers;
            public Int32 CurrentUsers;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Path;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Password;
        }
        #endregion

        #region DLLImports
        /// <summary>
        /// Allocates the result buffer itself and returns it through lpBuffer; the caller must
        /// release it with NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32", CharSet = CharSet.Unicode)]
        protected static extern int NetShareEnum(
             [MarshalAs(UnmanagedType.LPWStr)] string lpServerName,
             int dwLevel,
             out IntPtr lpBuffer,
             int dwPrefMaxLen,
             out int entriesRead,
             out int totalEntries,
             ref int hResume);

        [DllImport("netapi32")]
        protected static extern int NetApiBufferFree(IntPtr lpBuffer);

        /// <summary>
        /// Writes the target of a DOS device name into targetPath and returns 0 on failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint QueryDosDevice(string deviceName, StringBuilder targetPath, int chMax);

        /// <summary>
        /// Returns false when no relative path exists between the two paths.
        /// </summary>
        [DllImport("shlwapi.dll")]
        private static extern bool PathRelativePathTo(StringBuilder path, string from, int attrFrom, string to, int attrTo);

        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath, UInt32 dwFileAttributes, ref SHFILEINFO psfi, UInt32 cbSizeFileInfo, UInt32 uFlags);
        #endregion

        /// <summary>
        /// Disk is 0 and Special is the high bit, so GetShares' equality test with Disk skips disk
        /// shares that carry the Special bit, such as administrative shares.
        /// </summary>
        [Flags]
        public enum ShareType : int
        {
            Disk = 0,
            Printer = 1,
            Device = 2,
            IPC = 3,
            Special = unchecked((int)0x80000000),
        }

        /// <summary>
        /// Appends disk shares to the caller's list and keeps any entries already in it; any error
        /// other than access denied adds nothing and throws nothing.
        /// </summary>
        public static void GetShares(String server, List<ShareFolder> shares)
        {
            int dwLevel = 2;
            int entriesread, totalentries, dwResumeHandle = 0;
            IntPtr pBuffer = IntPtr.Zero;

            try
            {
                // A preferred length of -1 asks for all entries in one buffer, so the call is made
                // once and the resume handle is not reused.
                int ret = Win32Util.NetShareEnum(server, dwLevel, out pBuffer, unchecked((int)0xffffffff)/*-1*/, out entriesread, out totalentries, ref dwResumeHandle);

                // Level 2 requires administrative rights; level 1 still returns names, and those
                // shares are added with an empty path.
                if (Win32Util.ERROR_ACCESS_DENIED == ret)
                {
                    dwLevel = 1;
                    ret = Win32Util.NetShareEnum(server, dwLevel, out pBuffer, -1, out entriesread, out totalentries, ref dwResumeHandle);
                }

                // Process returned data
                if (ret == NO_ERROR && entriesread > 0)
                {
                    // The entry size follows the level actually used, so the pointer steps
                    // correctly through the buffer.
                    Type structType = (2 == dwLevel) ? typeof(SHARE_INFO_2) : typeof(SHARE_INFO_1);
                    int pStructSize = Marshal.SizeOf(structType);
                    IntPtr pInfo = pBuffer;

                    for (int i = 0; i < entriesread; i++)
                    {
                        IntPtr ptr = pInfo;
                        if (1 == dwLevel)
                        {
                            SHARE_INFO_1 info = (SHARE_INFO_1)Marshal.PtrToStructure(ptr, structType);
                            if (ShareType.Disk == info.ShareType)
                            {
                                shares.Add(new ShareFolder(server, info.NetName, string.Empty));
                            }
                        }
                        else
                        {
                            SHARE_INFO_2 info = (SHARE_INFO_2)Marshal.PtrToStructure(ptr, structType);
                            if (ShareType.Disk == info.ShareType)
                            {
                                shares.Add(new ShareFolder(server, info.NetName, info.Path));
                            }
                        }
                        pInfo += pStructSize;
                    }
                }
            }
            finally
            {
                // The user's responsibility to release the buffer!
                if (IntPtr.Zero != pBuffer)
                {
                    // Done in finally, so the buffer is released even when marshalling an entry
                    // throws.
                    NetApiBufferFree(pBuffer);
                }
            }
        }

        /// <summary>
        /// With this machine named HOST and share docs at D:\Docs, \\HOST\docs\a\b gives
        /// D:\Docs\a\b; any failure returns the trimmed input, while a null input throws from Trim
        /// before the try.
        /// </summary>
        public static string UNCPathtoLocalPath(String uncPath)
        {
            String path;
            uncPath = uncPath.Trim();
            String trimmedPath = uncPath;

            try
            {
                // Searching from index 2 finds the backslash that ends the server name; -1 means
                // there is none, and the exceptions thrown here are caught below, so callers get
                // the trimmed input back.
                int iStart = uncPath.IndexOf(@"\", 2);
                if (iStart <= 0)
                {
                    throw new Exception(string.Format(Resources.Resources.InvalidUNCPath, uncPath));
                }

                // check if it is from this machine
                string machName = uncPath.Substring(2, iStart - 2);
                string localMachName = System.Environment.MachineName;
                // Only a path on this machine can be mapped; the server name is compared without
                // regard to case.
                if (string.Compare(machName, localMachName, true) != 0)
                {
                    throw new Exception(string.Format(Resources.Resources.CannotMapPath, uncPath));
                }

                // clean it up
                uncPath = uncPath.Replace(@"\\", "");
                String[] uncElements = uncPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (uncElements.Length < 2)
                {
                    throw new Exception(string.Format(Resources.Resources.UnResolvedUNCPath, uncPath));
                }

                // use wmi to get share info
                ManagementScope scope = new ManagementScope("\\\\" + uncElements[0] + "\\root\\cimv2");
                // Single quotes in the share name are escaped with a backslash for the WQL string
                // literal.
                SelectQuery select = new SelectQuery("Select * From Win32_Share Where Name = '" + uncElements[1].Replace("'", "\\'") + "'");
                ManagementObjectSearcher mms = new ManagementObjectSearcher(scope, select);
                string localPath = String.Empty;
                // If several shares match, the last one wins; if none matches, localPath stays
                // empty, so the result is an empty string or just the joined subfolders.
                foreach (ManagementObject mObject in mms.Get())
                {
                    localPath = mObject["path"].ToString();
                }

                // add subfolders
                if (uncElements.Length > 2)
                {
                    for (int j = 2; j < uncElements.Length; j++)
                    {
                        // Adds a separator only when needed: D:\ plus a gives D:\a, and D:\Docs
                        // plus a gives D:\Docs\a.
                        localPath = localPath.EndsWith(@"\") ? localPath + uncElements[j] : localPath + @"\" + uncElements[j];
                    }
                }

                path = localPath;
            }
            catch (Exception)
            {
                path = trimmedPath;
            }

            return path;
        }

        /// <summary>
        /// Returns the text between the first two double quotes, such as C: from a reference ending
        /// in DeviceID="C:"; with no quote at all, Substring throws.
        /// </summary>
        private static string getValueInQuotes(string inValue)
        {
            String outValue = "";
            int inx = 0;
            int eostart = 0;
            inx = inValue.IndexOf(@"""");
            eostart = inValue.IndexOf(@"""", inx + 1);
            outValue = inValue.Substring(inx + 1, eostart - inx - 1);
            return outValue;
        }

        /// <summary>
        /// Returns true only when the drive of path lies on a physical drive whose media type is
        /// fixed; a null path, a WMI failure or a malformed reference ends in the catch and gives
        /// false.
        /// </summary>
        public static bool IsALocalDisk(string path)
        {
            bool ret = false;
            try
            {
                string[] elems = path.Split(new char[] { ':' });
                if (elems.Length < 1)
                    return false;
                // Takes the text before the first colon, so C:\data gives C:; a path without a
                // colon produces a name that matches no drive.
                string driveLetter = elems[0] + ":";

                ManagementObjectSearcher mobjSearch = new ManagementObjectSearcher(
                    "SELECT * FROM " +
                    "Win32_LogicalDiskToPartition"
                    );
                foreach (ManagementObject mobjPart in mobjSearch.Get())
                {
                    string logicalDrive = getValueInQuotes(mobjPart["Dependent"].ToString());
                    string[] partInfo = getValueInQuotes(mobjPart["Antecedent"].ToString()).Split(',');
                    // From an Antecedent quoted as "Disk #0, Partition #1", the split keeps "Disk
                    // #0" and removing its first six characters leaves "0", the physical drive
                    // number.
                    string partNO = partInfo[0].Remove(0, 6).Trim();

                    if (string.Compare(logicalDrive, driveLetter, true) == 0)
                    {
                        ManagementObjectSearcher mobjSearch2 = new ManagementObjectSearcher(
                            "SELECT * FROM " +
                            "Win32_DiskDrive"
                            );
                        foreach (ManagementObject mobjDrive in mobjSearch2.Get())
                        {
                            // The partition's disk number is matched to a drive name such as
                            // \\.\PHYSICALDRIVE0, ignoring case.
                            if (string.Compare(mobjDrive["Name"].ToString(), @"\\.\PHYSICALDRIVE" + partNO, true) == 0)
                            {
                                // Both spellings of the fixed media type are accepted, compared in
                                // the invariant culture while ignoring symbols; any other media
                                // type leaves the search running and ends in false.
                                if (string.Compare(mobjDrive["MediaType"].ToString(), "Fixed hard disk media", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreSymbols) == 0 ||
                                    string.Compare(mobjDrive["MediaType"].ToString(), "Fixed hard disk", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreSymbols) == 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        public static String GetFileAssociationDescription(String extension)
        {
            SHFILEINFO sfi = new SHFILEINFO();
            // With SHGFI_USEFILEATTRIBUTES and the normal-file attribute the shell describes the
            // name by its extension alone, so a bare extension such as .txt works without any file
            // existing.
            SHGetFileInfo(extension, FILE_ATTRIBUTE_NORMAL, ref sfi, (UInt32)Marshal.SizeOf(sfi), SHGFI_TYPENAME | SHGFI_USEFILEATTRIBUTES);
            return sfi.szTypeName;
        }

        /// <summary>
        /// Throws ArgumentException when the shell finds no relative path, for example between
        /// different drives.
        /// </summary>
        public static String RelativePathTo(String from, String to)
        {
            FileInfo fi = new FileInfo(from);
            // Keeps only the directory bit (0x10) of from and passes it for both paths, so to is
            // treated as the same kind of item; for a path that does not exist FileInfo reports
            // all attribute bits, so from counts as a directory.
            int fromattr = (int)fi.Attributes & 0x10;

            StringBuilder rel = new StringBuilder(MAX_PATH);
            if (!PathRelativePathTo(rel, from, fromattr, to, fromattr))
                throw new System.ArgumentException();

            return rel.ToString();
        }

        public static bool IsSubstDrive(DriveInfo drive)
        {
            StringBuilder nativePath = new StringBuilder(MAX_PATH);
            // A drive named X:\ is queried as X:.
            string subst = drive.Name.Substring(0, drive.Name.IndexOf(':') + 1);
            if (Win32Util.QueryDosDevice(subst, nativePath, nativePath.Capacity) == 0)
                return false;
            // A subst drive maps to a target beginning with \??\, while a real volume maps to a
            // device path; a failed query gives false.
            return nativePath.ToString().StartsWith(@"\??\");
        }
    }
}
