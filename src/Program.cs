/*
 * Uploads photo records from the command line: it reads an optional production flag and a numeric
 * user id, then walks the remaining paths one at a time. Each path that exists and has a supported
 * extension becomes a Photo built from its file name, size on disk and content type, which
 * PhotoService first creates as a record and then updates from the stored file. Each outcome
 * prints one console line, and a failure moves on to the next path rather than stopping the run.
 */
using PutItUpThereUploader9.Helpers;
using PutItUpThereUploader9.Models;
using PutItUpThereUploader9.Services;

namespace PutItUpThereUploader9
{
    /// <summary>
    /// Console start: [--prod] userId file... creates a photo record for each supported file and
    /// then updates its metadata from the stored file.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // The flag counts only as the very first argument; "--prod" anywhere later is read as
            // a user id or a path.
            var isProd = args.Length > 0 && args[0] == "--prod";
            // The argument means development, so it is the inverse of isProd.
            Utilities.SetEnvironment(!isProd);
            // Dropping the flag keeps the user id at rest[0] in both modes, e.g.
            // ["--prod","7","a.jpg"] becomes ["7","a.jpg"].
            var rest = isProd ? args.Skip(1).ToArray() : args;
            if (rest.Length == 0 || !int.TryParse(rest[0], out var userId))
            {
                Console.WriteLine("Usage: PutItUpThereUploader9 [--prod] <userId> <file>...");
                return 1;
            }
            Console.WriteLine($"Environment: {(isProd ? "production" : "development")}, container {Utilities.GetContainer()}");

            foreach (var path in rest.Skip(1))
            {
                var name = Path.GetFileName(path);
                var extension = Path.GetExtension(path);
                if (!File.Exists(path))
                {
                    Console.WriteLine($"{path}: not found, skipped");
                    continue;
                }
                if (!Utilities.FileExtensionIsSupported(extension))
                {
                    Console.WriteLine($"{name}: skipped, unsupported type");
                    continue;
                }

                // The content type is looked up from the same extension that passed the support
                // check.
                var photo = new Photo { FileName = name, FileSize = new FileInfo(path).Length, FileContentType = Utilities.GetContentType(extension) };
                var created = await PhotoService.CreatePhotoStub(photo, userId);
                if (!created.Success)
                {
                    Console.WriteLine($"{name}: create failed: {string.Join("; ", created.ErrorMessages)}");
                    continue;
                }
                // A successful create is relied on to carry Data, since its PhotoId is needed for
                // the update.
                var photoId = created.Data!.PhotoId;
                Console.WriteLine($"{name}: created photo {photoId}");

                var updated = await PhotoService.UpdatePhotoMetadataFromBlob(photoId, userId, true);
                if (updated.Success)
                    Console.WriteLine($"{name}: metadata updated for photo {photoId}");
                else
                    Console.WriteLine($"{name}: update failed: {string.Join("; ", updated.ErrorMessages)}");
            }
            // Per-file failures still end with 0; only a missing or non-numeric user id returns 1.
            return 0;
        }
    }
}
