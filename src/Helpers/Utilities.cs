/*
 * Holds a process-wide development flag and maps it to the matching storage account and container
 * names, and also checks upload file extensions and maps them to MIME content types. The getters
 * here and EnvironmentSetup read the flag on every call, so SetEnvironment takes effect on the
 * next lookup.
 */
using PutItUpThereUploader9.Models;

namespace PutItUpThereUploader9.Helpers
{
    public static class Utilities
    {
        /// <summary>
        /// Starts true, so development settings apply until SetEnvironment(false) is called.
        /// </summary>
        static bool isDevelopment = true;
        public static bool IsDevelopment()
        {
            return isDevelopment;
        }
        public static void SetEnvironment(bool isDev)
        {
            isDevelopment = isDev;
        }

        public static string GetAccount()
        {
            return IsDevelopment() ? Globals.storageaccount_dev : Globals.storageaccount_prod;
        }

        public static string GetContainerRoot()
        {
            return IsDevelopment() ? Globals.storagecontainer_dev : Globals.storagecontainer_prod;
        }

        /// <summary>
        /// Returns the same value as GetContainerRoot.
        /// </summary>
        public static string GetContainer()
        {
            return IsDevelopment() ? Globals.storagecontainer_dev : Globals.storagecontainer_prod;
        }

        public static string GetContainerUnsafe()
        {
            return IsDevelopment() ? Globals.storagecontainer_dev_unsafeuploads : Globals.storagecontainer_prod_unsafeuploads;
        }

        /// <summary>
        /// A missing dot is added and comparison ignores case, so "PNG" becomes ".PNG" and is
        /// accepted; null or empty returns false.
        /// </summary>
        public static bool FileExtensionIsSupported(string extension)
        {
            if (string.IsNullOrEmpty(extension)) return false;
            if (!extension.StartsWith("."))
                extension = "." + extension;
            return new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".mp4" }
                .Contains(extension, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Needs a non-null extension that includes its dot: no dot is added here, so "jpg" falls
        /// through to application/octet-stream.
        /// </summary>
        public static string GetContentType(string extension)
        {
            // lower case
            extension = extension.ToLowerInvariant();
            switch (extension)
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".gif":
                    return "image/gif";
                case ".bmp":
                    return "image/bmp";
                case ".mp4":
                    return "video/mp4";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
