using PutItUpThereUploader9.Models;
using PutItUpThereUploader9.Services;

namespace PutItUpThereUploader9.Tests
{
    [Collection("Photos API")]
    public class PhotoServiceTests
    {
        [Fact]
        public async Task CreatePhotoStubGivesEachPhotoItsOwnId()
        {
            var first = await PhotoService.CreatePhotoStub(new Photo { FileName = "a.jpg" }, 7);
            var second = await PhotoService.CreatePhotoStub(new Photo { FileName = "b.png" }, 7);

            Assert.True(first.Success);
            Assert.True(second.Success);
            Assert.NotEqual(first.Data!.PhotoId, second.Data!.PhotoId);
            Assert.Equal(7, first.Data.OwnerUserId);
            Assert.Equal("b.png", second.Data.FileName);
        }

        [Fact]
        public async Task CreatePhotoStubWithBlankFileNameFails()
        {
            // A name of only whitespace is rejected just as an empty one is.
            var response = await PhotoService.CreatePhotoStub(new Photo { FileName = " " }, 7);

            Assert.False(response.Success);
            Assert.Equal(new[] { "FileName is required" }, response.ErrorMessages);
        }

        [Fact]
        public async Task UpdatePhotoMetadataFromBlobRecordsHistory()
        {
            var created = await PhotoService.CreatePhotoStub(new Photo { FileName = "c.jpg" }, 7);

            var response = await PhotoService.UpdatePhotoMetadataFromBlob(created.Data!.PhotoId, 8, true);

            Assert.True(response.Success);
            Assert.Equal(8, response.Data!.ModifiedByUserId);
            Assert.Contains("user 8", response.Data.History);
        }

        [Fact]
        public async Task UpdatePhotoMetadataFromBlobOfUnknownPhotoFails()
        {
            // 999999 is far beyond any id the shared counter reaches in one run.
            var response = await PhotoService.UpdatePhotoMetadataFromBlob(999999, 8, true);

            Assert.False(response.Success);
            Assert.Equal(2, response.ErrorMessages.Count);
            Assert.Equal("Photo 999999 not found", response.ErrorMessages[0]);
            Assert.Contains("(photo id: 999999)", response.ErrorMessages[1]);
        }
    }
}
