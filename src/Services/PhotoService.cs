/*
 * Calls the photo API over one shared HttpClient: CreatePhotoStub posts a Photo as JSON, and
 * UpdatePhotoMetadataFromBlob calls UpdatePhotoFromExif for a photo and user. Both build URLs
 * through EnvironmentSetup, so the development flag picks the server. Both turn thrown exceptions
 * and unsuccessful replies into an ApiResponse with Success false and error messages instead of
 * throwing.
 */
using PutItUpThereUploader9.Helpers;
using PutItUpThereUploader9.Models;
using System.Net.Http.Json;
using System.Text.Json;

namespace PutItUpThereUploader9.Services
{
    public static class PhotoService
    {
        public static async Task<ApiResponse<Photo>> CreatePhotoStub(Photo myPhoto, int userId)
        {
            try
            {
                // The user id goes in the query string, e.g. userId 7 gives
                // .../CreatePhotoStub?userid=7; the photo travels as the UTF-8 JSON body.
                var url = EnvironmentSetup.GetApiBaseUrl("CreatePhotoStub") + $"?userid={userId}";
                var content = new StringContent(JsonSerializer.Serialize(myPhoto), System.Text.Encoding.UTF8, "application/json");
                var response = await _httpClient.PostAsync(url, content);
                // The status code is not checked here; the body alone decides the result, and an
                // empty body throws into the catch below.
                var jsonResponse = await response.Content.ReadAsStringAsync();

                if (string.IsNullOrWhiteSpace(jsonResponse))
                    throw new Exception("unexpected error - CreatePhoto response is null or empty");
                var myResponse = JsonSerializer.Deserialize<ApiResponse<Photo>>(jsonResponse);
                if (myResponse == null)
                    throw new Exception($"Deserialization failed or returned null for {url}"); 
                if (!myResponse.Success)
                    return new ApiResponse<Photo> { Success = false, ErrorMessages = myResponse.ErrorMessages?.ToList() ?? new List<string> { "Unknown error" } };

                return myResponse;
            }
            catch (Exception ex)
            {
                // Any exception thrown above, including network errors, ends here as a failed
                // response carrying its message.
                return new ApiResponse<Photo> { Success = false, ErrorMessages = new List<string> { $"Exception {ex.Message}" } };
            }
        }

        public static async Task<ApiResponse<Photo>> UpdatePhotoMetadataFromBlob(int photoId, int userId, bool updateHistory)
        {
            try
            {
                string url = EnvironmentSetup.GetApiBaseUrl("UpdatePhotoFromExif") + $"?photoid={photoId}&userid={userId}";
                // Example: photoId 5, userId 2 and updateHistory true give
                // ...?photoid=5&userid=2&action=updatehistory.
                if (updateHistory)
                    url += "&action=updatehistory";
                else
                    url += "&action=nohistory";

                var response = await _httpClient.GetAsync(url);
                var jsonResponse = await response.Content.ReadAsStringAsync();

                // Unlike CreatePhotoStub, a non-success status throws, and the raw body is kept in
                // the message.
                if (!response.IsSuccessStatusCode)
                    throw new Exception($"HTTP request failed with status code {response.StatusCode}. Response: {jsonResponse}");

                var myResponse = JsonSerializer.Deserialize<ApiResponse<Photo>>(jsonResponse);
                if (myResponse == null)
                    throw new Exception($"Response from HTTP call was null. Raw response: {jsonResponse}");

                if (!myResponse.Success)
                {
                    // ErrorMessages can come back null if the JSON sets it so, hence the
                    // replacement before the context line is appended.
                    myResponse.ErrorMessages = myResponse.ErrorMessages ?? new List<string>();
                    myResponse.ErrorMessages.Add($"UpdatePhotoMetadataFromBlob: Failed to update photo metadata from blob (photo id: {photoId})");

                    return new ApiResponse<Photo> { Success = false, ErrorMessages = myResponse.ErrorMessages };
                }
                else
                {
                    return myResponse;
                }
            }
            catch (Exception ex)
            {
                return new ApiResponse<Photo> { Success = false, ErrorMessages = new List<string> { $"Exception {ex.Message}" } };
            }
        }

        /// <summary>
        /// Builds "Type: Message", then adds an HTTP status when present, the first stack-trace
        /// line and the inner exception recursively, e.g. "HttpRequestException: msg (Status:
        /// NotFound) | Stack: at ... | Inner: ...". Returns an empty string for null.
        /// </summary>
        static string GetFullExceptionMessage(Exception ex)
        {
            if (ex == null) return string.Empty;
            var message = new System.Text.StringBuilder();
            message.Append(ex.GetType().Name);
            message.Append(": ");
            message.Append(ex.Message);
            if (ex is System.Net.Http.HttpRequestException httpEx)
            {
                // StatusCode is read by reflection, so the status text appears only where the
                // property exists and holds a value.
                var statusCodeProp = httpEx.GetType().GetProperty("StatusCode");
                if (statusCodeProp != null)
                {
                    var statusCodeValue = statusCodeProp.GetValue(httpEx);
                    if (statusCodeValue != null)
                    {
                        message.Append($" (Status: {statusCodeValue})");
                    }
                }
            }
            if (ex.StackTrace != null)
            {
                message.Append(" | Stack: ");
                var firstFrame = ex.StackTrace.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                if (firstFrame != null)
                {
                    message.Append(firstFrame.Trim());
                }
            }
            if (ex.InnerException != null)
            {
                message.Append(" | Inner: ");
                message.Append(GetFullExceptionMessage(ex.InnerException));
            }
            return message.ToString();
        }

        /// <summary>
        /// One static client serves every request and reuses its connections; static initialization
        /// runs before the first call, so declaring it last does not matter.
        /// </summary>
        static readonly HttpClient _httpClient = new HttpClient();
    }
}
