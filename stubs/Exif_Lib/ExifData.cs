// Stand-in for the outside EXIF library that MainWindow.Get_EXIF_Orginal_DateTime calls. It holds
// only the members the program uses and hands the reading on to the NuGet package
// MetadataExtractor.
using System;
using System.Collections.Generic;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;

namespace PhotoDateTime_ToFilename.Etc_1.Exif_Lib
{
    /// <summary>
    /// MissingInfo: a JPEG without EXIF loads, with no tags.
    /// </summary>
    public enum ExifLoadOptions
    {
        MissingInfo
    }

    public enum ExifTag
    {
        DateTimeOriginal
    }

    public enum ExifDateFormat
    {
        DateAndTime
    }

    public class ExifData
    {
        private IReadOnlyList<Directory> _Directories;

        public ExifData(string path_filename, ExifLoadOptions load_options)
        {
            _Directories = ImageMetadataReader.ReadMetadata(path_filename);
        }

        /// <summary>
        /// Reads the Exif SubIFD's DateTimeOriginal; false when the photo has no such tag.
        /// </summary>
        public bool GetTagValue(ExifTag tag, out DateTime value, ExifDateFormat date_format)
        {
            value = DateTime.MinValue;
            ExifSubIfdDirectory sub_ifd = _Directories.OfType<ExifSubIfdDirectory>().FirstOrDefault();

            return sub_ifd != null && sub_ifd.TryGetDateTime(ExifDirectoryBase.TagDateTimeOriginal, out value);
        }
    }
}
