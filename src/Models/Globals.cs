/*
 * Constant storage connection strings and container names for development and production, chosen
 * by the Utilities getters according to the development flag, plus a shared read-only MinDate.
 */
namespace PutItUpThereUploader9.Models
{
    public static class Globals
    {
        public const string storageaccount_dev = @"DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net";
        /// <summary>
        /// Container names come in pairs per environment; GetContainerUnsafe reads the
        /// _unsafeuploads variants.
        /// </summary>
        public const string storagecontainer_dev = "pics-dev";
        public const string storagecontainer_dev_unsafeuploads = "pics-dev-unsafeuploads";

        public const string storageaccount_prod = @"DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net";
        public const string storagecontainer_prod = "pics-prod";
        public const string storagecontainer_prod_unsafeuploads = "pics-prod-unsafeuploads";

        public static readonly DateTime MinDate = new DateTime(1900, 1, 1);
    }
}
