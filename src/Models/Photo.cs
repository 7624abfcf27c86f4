/*
 * Photo record that PhotoService serializes as the JSON body for CreatePhotoStub and reads back
 * from API replies. Only Title and ExifTagList start non-null; the other strings stay null until
 * set.
 */
namespace PutItUpThereUploader9.Models
{
    public class Photo
    {
        public int PhotoId { get; set; }
        public string Title { get; set; } = "";
        public string Description { get; set; }
        public string People { get; set; }
        public string Location { get; set; }
        public string Tags { get; set; }
        public bool Private { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// A byte, so values run from 0 to 255.
        /// </summary>
        public byte Rating { get; set; }
        public int OwnerUserId { get; set; }
        public string OwnerUserName { get; set; }
        public string OwnerUserIdent { get; set; }
        public int? ModifiedByUserId { get; set; }
        public string ModifiedByUserName { get; set; }
        public string ModifiedByUserIdent { get; set; }

        public DateTime UploadedDateUtc { get; set; }
        public DateTime TakenDateUtc { get; set; }
        public DateTime ModifiedDateUtc { get; set; }


        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string FileContentType { get; set; }


        public string History { get; set; }


        /// <summary>
        /// The nullable Extracted fields stay null when not set, while VideoDurationExtracted below
        /// is a plain int and defaults to 0.
        /// </summary>
        public DateTime? TakenDateExtracted { get; set; }
        public decimal? TimeZoneOffsetExtracted { get; set; }

        public decimal? LatitudeExtracted { get; set; }
        public decimal? LongitudeExtracted { get; set; }
        public decimal? AltitudeExtracted { get; set; }

        public string? CameraMakeExtracted { get; set; }
        public string? CameraModelExtracted { get; set; }


        public int VideoDurationExtracted { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add tags without a null check.
        /// </summary>
        public List<ExifTag> ExifTagList { get; set; } = new List<ExifTag>();
    }
}
