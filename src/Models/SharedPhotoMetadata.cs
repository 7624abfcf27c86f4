/*
 * Text and privacy values with empty-string defaults and Private false; OwnerUserId stays 0 until
 * set.
 */
namespace PutItUpThereUploader9.Models
{
    public class SharedPhotoMetadata
    {
        public string Title { get; set; } = "";
        public string Description { get; set; } = "";
        public string Tags { get; set; } = "";
        public string People { get; set; } = "";
        public string Location { get; set; } = "";
        public bool Private { get; set; } = false;

        public int OwnerUserId { get; set; }
    }
}
