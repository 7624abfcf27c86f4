/*
 * Checks the static helpers: the environment switch chooses the API URL, storage account and
 * containers, extensions are accepted with or without a dot, and content types are matched only
 * with a dot. The class joins the shared collection because the environment flag is static state
 * that other tests depend on.
 */
using PutItUpThereUploader9.Helpers;
using PutItUpThereUploader9.Models;

namespace PutItUpThereUploader9.Tests
{
    [Collection("Photos API")]
    public class HelpersTests
    {
        [Fact]
        public void SetEnvironmentPicksProductionOrDevelopmentValues()
        {
            try
            {
                Utilities.SetEnvironment(false);
                Assert.Equal("https://photos-api.example/api/CreatePhotoStub", EnvironmentSetup.GetApiBaseUrl("CreatePhotoStub"));
                Assert.Equal(Globals.storageaccount_prod, Utilities.GetAccount());
                Assert.Equal("pics-prod", Utilities.GetContainer());
                Assert.Equal("pics-prod-unsafeuploads", Utilities.GetContainerUnsafe());
            }
            finally
            {
                Utilities.SetEnvironment(true);
            }
            Assert.Equal("http://localhost:7182/api/CreatePhotoStub", EnvironmentSetup.GetApiBaseUrl("CreatePhotoStub"));
            Assert.Equal(Globals.storageaccount_dev, Utilities.GetAccount());
            Assert.Equal("pics-dev", Utilities.GetContainer());
            Assert.Equal("pics-dev-unsafeuploads", Utilities.GetContainerUnsafe());
        }

        [Fact]
        public void FileExtensionIsSupportedTakesKnownTypesWithOrWithoutDot()
        {
            Assert.True(Utilities.FileExtensionIsSupported("JPG"));
            Assert.True(Utilities.FileExtensionIsSupported(".mp4"));
            Assert.False(Utilities.FileExtensionIsSupported(".txt"));
            Assert.False(Utilities.FileExtensionIsSupported(""));
            // A null extension must yield false rather than throw.
            Assert.False(Utilities.FileExtensionIsSupported(null!));
        }

        [Fact]
        public void GetContentTypeNeedsTheDot()
        {
            Assert.Equal("image/png", Utilities.GetContentType(".PNG"));
            Assert.Equal("video/mp4", Utilities.GetContentType(".mp4"));
            Assert.Equal("application/octet-stream", Utilities.GetContentType(".txt"));
            // Without the dot, "jpg" falls through to the generic type, unlike
            // FileExtensionIsSupported("JPG") above.
            Assert.Equal("application/octet-stream", Utilities.GetContentType("jpg"));
        }
    }
}
