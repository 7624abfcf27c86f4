// Stand-in for the photos API server, which can't be had here: photos are kept in memory and
// there is no blob storage, so no EXIF is read from a stored file.
using PutItUpThereUploader9.Models;

PhotosApiStub.Create(args).Run();

public static class PhotosApiStub
{
    public const string Url = "http://localhost:7182";

    /// <summary>
    /// Builds the app on Url with both endpoints; Program.cs runs it and the tests start it.
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.UseUrls(Url);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
        var app = builder.Build();

        var photos = new Dictionary<int, Photo>();
        var nextId = 0;

        app.MapPost("/api/CreatePhotoStub", (int userid, Photo photo) =>
        {
            if (string.IsNullOrWhiteSpace(photo.FileName))
                return new ApiResponse<Photo> { Success = false, ErrorMessages = { "FileName is required" } };
            lock (photos)
            {
                photo.PhotoId = ++nextId;
                photo.OwnerUserId = userid;
                photo.UploadedDateUtc = DateTime.UtcNow;
                photos[photo.PhotoId] = photo;
            }
            return new ApiResponse<Photo> { Success = true, Data = photo };
        });

        app.MapGet("/api/UpdatePhotoFromExif", (int photoid, int userid, string action) =>
        {
            lock (photos)
            {
                if (!photos.TryGetValue(photoid, out var photo))
                    return new ApiResponse<Photo> { Success = false, ErrorMessages = { $"Photo {photoid} not found" } };
                photo.ModifiedByUserId = userid;
                photo.ModifiedDateUtc = DateTime.UtcNow;
                if (action == "updatehistory")
                    photo.History += $"{photo.ModifiedDateUtc:u} updated from file by user {userid}{Environment.NewLine}";
                return new ApiResponse<Photo> { Success = true, Data = photo };
            }
        });

        return app;
    }
}
