/*
 * Tracks one file's transfer: its description plus Progress, BytesUploaded, and completion and
 * error flags that both start false.
 */
namespace PutItUpThereUploader9.Models
{
    public class UploadingFileInfo
    {
        public string Name { get; set; }
        public long Size { get; set; }
        public string ContentType { get; set; }
        public string FilePath { get; set; }
        public double Progress { get; set; }
        public long BytesUploaded { get; set; }
        public bool IsComplete { get; set; } = false;
        public bool HasError { get; set; } = false;
    }
}
