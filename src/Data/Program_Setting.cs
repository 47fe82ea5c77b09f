/*
 * Stores path settings and one flag as static fields with defaults, shared program-wide; the
 * setting file lies inside Basic_DataFolder_Path, and the three other paths start empty.
 */
namespace PhotoDateTime_ToFilename.Data
{
    public class Program_Setting
    {
        /*** Directory name ***/
        public static string Basic_DataFolder_Path          = @"c:\temp\PhotoDateTime_ToFilename";

        public static string SettingFile_PathFilename       = @"c:\temp\PhotoDateTime_ToFilename\FileProcessingMgr_settingfile.xml";
        public static string Dest_Saving_Path               = "";
        public static string Src_File_Path                  = "";
        public static string Src_Folder_Path                = "";

        public static bool   Is_Open_SavinfFolder           = true;
    }   // class Program_Setting
}
