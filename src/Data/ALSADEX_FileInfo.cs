using System;

namespace PhotoDateTime_ToFilename.Data
{
    /// <summary>
    /// This holds one file's data twice. The Ori fields are as read from disk, and the Dest fields
    /// are the values to apply.
    /// </summary>
    public class ALSADEX_FileInfo
    {

        /*** 작업진행 소스파일들의 정보 항목들 - 원본 정보 ***/
        private string f_Ori_Pure_filename;     // 파일이름확장자 제거된 파일이름
        /// <summary>
        /// The extension includes the dot, for example ".jpg". It can be appended directly to the
        /// pure filename.
        /// </summary>
        private string f_Ori_filename_extension;    // 파일 이름의 확장자(. 포함)
        private string f_Ori_path;              // 선택된 파일의 원본 경로
        /// <summary>
        /// This is Ori_Path joined with the pure filename and the extension.
        /// </summary>
        private string f_Ori_path_fileanme;     // 선택된 파일의 원본 경로 + 파일이름 + 파일 이름의 확장자

        /// <summary>
        /// This is the capture time tag of a digital photo. It is separate from the file system
        /// times.
        /// </summary>
        private DateTime f_Ori_TakenTime;       // 디지털사진 촬영시간 TAG
        private DateTime f_Ori_LastWriteTime;   // 원본 파일의 수정 시간

        /// <summary>
        /// The size is in bytes. Ori_FileSize_Unit holds the display form in KB, MB or GB.
        /// </summary>
        private long f_Ori_Filesize_Num;        // 원본 파일의 사이즈(byte)
        private string f_Ori_Filesize_Unit;     // 원본 파일의 사이즈(KB, MB, GB) 단위 표기


        /*** 작업진행 대상파일들의 정보 항목들 - 변경대상 정보 ***/
        private string f_Dest_Pure_filename;                   // 파일이름확장자 제거된 파일이름
        /// <summary>
        /// Like the source extension, this includes the dot.
        /// </summary>
        private string f_Dest_filename_extension;              // 파일 이름의 확장자(. 포함)
        private string f_Dest_path;                         // 선택된 파일의 원본 경로
        /// <summary>
        /// This is the full target path built from the Dest path, name and extension.
        /// </summary>
        private string f_Dest_path_filanme;                 // 선택된 파일의 원본 경로 + 파일이름 + 파일 이름의 확장자

        private DateTime f_Dest_TakenTime;                  // 디지털사진 촬영시간 TAG
        private DateTime f_Dest_LastWriteTime_Time;         // 원본 파일의 수정 시간


        /*** 원본 정보 ***/
        public string Ori_Pure_Filename
        {
            get { return this.f_Ori_Pure_filename; }
            set { this.f_Ori_Pure_filename = value; }
        }   // public string Pure_Filename

        public string Ori_Filename_Extension
        {
            get { return this.f_Ori_filename_extension; }
            set { this.f_Ori_filename_extension = value; }
        }   // public string Ori_Filename_Extension

        public string Ori_Path
        {
            get { return this.f_Ori_path; }
            set { this.f_Ori_path = value; }
        }   // public string Path

        public string Ori_Path_Filename
        {
            get { return this.f_Ori_path_fileanme; }
            set { this.f_Ori_path_fileanme = value; }
        }   // public string Path_Filename


        /// <summary>
        /// DateTime is a value type, so an unset time reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime Ori_Taken_Time
        {
            get { return this.f_Ori_TakenTime; }
            set { this.f_Ori_TakenTime = value; }
        }   // public DateTime Ori_Taken_Time

        public DateTime Ori_LastWrite_Time
        {
            get { return this.f_Ori_LastWriteTime; }
            set { this.f_Ori_LastWriteTime = value; }
        }   // public DateTime Ori_LastWrite_Time


        /// <summary>
        /// The size is a long, so files over 2 GB fit.
        /// </summary>
        public long Ori_FileSize_Num
        {
            get { return this.f_Ori_Filesize_Num; }
            set { this.f_Ori_Filesize_Num = value; }
        }   // public long Ori_FileSize_Num

        public string Ori_FileSize_Unit
        {
            get { return this.f_Ori_Filesize_Unit; }
            set { this.f_Ori_Filesize_Unit = value; }
        }   // public string Ori_FileSize_Unit


        /*** 변경대상 정보 ***/
        public string Dest_Pure_Filename
        {
            get { return this.f_Dest_Pure_filename; }
            set { this.f_Dest_Pure_filename = value; }
        }   // public string Pure_Filename

        public string Dest_Filename_Extension
        {
            get { return this.f_Dest_filename_extension; }
            set { this.f_Dest_filename_extension = value; }
        }   // public string Dest_Filename_Extension

        public string Dest_Path
        {
            get { return this.f_Dest_path; }
            set { this.f_Dest_path = value; }
        }   // public string Path

        public string Dest_Path_Filename
        {
            get { return this.f_Dest_path_filanme; }
            set { this.f_Dest_path_filanme = value; }
        }   // public string Path_Filename


        public DateTime Dest_Taken_Time
        {
            get { return this.f_Dest_TakenTime; }
            set { this.f_Dest_TakenTime = value; }
        }   // public DateTime Dest_Taken_Time

        public DateTime Dest_LastWriteTime_Time
        {
            get { return this.f_Dest_LastWriteTime_Time; }
            set { this.f_Dest_LastWriteTime_Time = value; }
        }   // public DateTime Dest_LastWriteTime_Time


    }   // public class
}
