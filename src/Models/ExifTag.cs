/*
 * Plain holder for one metadata tag, with its directory and name and a value that may be null.
 */
namespace PutItUpThereUploader9.Models
{
    public class ExifTag
    {
        public string Directory { get; set; }
        public string TagName { get; set; }
        public string? Value { get; set; }

        public ExifTag(string directory, string tagName, string? value)
        {
            Directory = directory;
            TagName = tagName;
            Value = value;
        }
    }
}
