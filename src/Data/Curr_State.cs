/*
 * Holds program-wide options as static fields with starting values, so every window reads and
 * writes one shared copy; the rename dialog, for example, stores its chosen time kind and
 * placement here.
 */
namespace PhotoDateTime_ToFilename.Data
{
    public class Curr_State
    {
        public static bool _Is_Stopped_AllRename            = false;

        public static bool _Is_Setting_CreationTime         = true;
        public static bool _Is_Setting_LastWriteTime        = true;
        public static bool _Is_Setting_FileSize             = true;

        public static FileTimeToFilenameMode _FileTime_ToFilename_Mode = FileTimeToFilenameMode.Creation_DateTime;
        public static FileTimeToFilenameLocation _FileTimeToFilename_Location = FileTimeToFilenameLocation.After;
        public static IsRenameSrcFile _Is_Rename_SrcFile    = IsRenameSrcFile.Yes;

        public static bool _Is_Rename_ReadonlyFile          = true;

        public static bool _Is_Clear_MainFileList_AfterRename = false;

        public static ModifyMode _Modify_Mode               = ModifyMode.Modify_AllFile;

        /// <summary>
        /// The default custom format gives eight date digits, an underscore, then six 24-hour time
        /// digits.
        /// </summary>
        public static string _Custom_DateTime_OutputFormat  = "yyyyMMdd_HHmmss";

        public static bool _Is_AutoClose_ProgressbarWindow  = false;
    }
}
