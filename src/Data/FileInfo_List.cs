/*
 * Holds four static lists of ALSADEX_FileInfo that start empty, are created once on first use of
 * the class, and are shared by every caller.
 */
using System.Collections.Generic;
using PhotoDateTime_ToFilename.Data;

namespace PhotoDateTime_ToFilename.Data
{
    public class FileInfo_List
    {
        // 원본 폴더 내 파일 정보들을 임시 저장해 두는 리스트.
        public static List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List
            = new List<ALSADEX_FileInfo>();
        /// <summary>
        /// A list separate from the one above; adding an entry to one does not add it to the other.
        /// </summary>
        public static List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List
            = new List<ALSADEX_FileInfo>();

        public static List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List_FromExcel
            = new List<ALSADEX_FileInfo>();
        public static List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List_FromExcel
            = new List<ALSADEX_FileInfo>();



    }   // public class FileInfo_List
}
