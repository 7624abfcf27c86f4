/*
 * Plain description of a chosen file: its name, byte size, content type and path.
 */
namespace PutItUpThereUploader9.Models
{
    public class SelectedFileInfo
    {
        public string Name { get; set; }
        public long Size { get; set; }
        public string ContentType { get; set; }
        public string FilePath { get; set; }
    }
}
