/*
 * Generic envelope for API replies: Data carries the payload, Success the outcome, and both
 * message lists start empty.
 */
namespace PutItUpThereUploader9.Models
{
    public class ApiResponse<T>
    {
        public T? Data { get; set; }
        public List<string> ErrorMessages { get; set; } = new List<string>();
        public List<string> SuccessMessages { get; set; } = new List<string>();
        public bool Success { get; set; }
    }
}
