namespace PhotoDateTime_ToFilename.Data
{
    public enum FileTimeToFilenameMode
    {
        NONE,
        Creation_DateTime,
        Modify_DateTime
    }   // public enum FileTimeToFilenameMode

    public enum FileTimeToFilenameLocation
    {
        Before,
        After
    }   // public enum FileTimeToFilenameLocation

    public enum IsRenameSrcFile
    {
        Yes,
        No
    }   // public enum IsRenameSrcFile

    public enum ModifyMode
    {
        Modify_AllFile,
        Modify_RegionFile
    }   // public enum ModifyMode

    /// <summary>
    /// Asc_ByName comes first, so it is the default of a field that is not initialised.
    /// </summary>
    public enum SortKind
    {
        Asc_ByName,
        Dsc_ByName,
        Asc_ByModifyName,
        Dsc_ByModifyName,
        Asc_ByPath,
        Dsc_ByPath,
        Asc_TakenTime,
        Dsc_TakenTime
    }   // public enum SortKind

    /// <summary>
    /// The source of the list that a progress window works on: the image list, an Excel file or
    /// a text file.
    /// </summary>
    public enum ProgressBarDataSource
    {
        FromCommon,
        FromExcel,
        FromTxt
    }   // public enum ProgressBarDataSource
}
