using Microsoft.AspNetCore.Builder;

namespace PutItUpThereUploader9.Tests
{
    /// <summary>
    /// Every test runs in this one collection, so the static environment flag is never seen
    /// flipped by another test, and the photos API stand-in is started once for the whole run.
    /// </summary>
    [CollectionDefinition("Photos API")]
    public class PhotosApiCollection : ICollectionFixture<PhotosApiFixture> { }

    public sealed class PhotosApiFixture : IAsyncLifetime
    {
        readonly WebApplication app = PhotosApiStub.Create([]);
        public Task InitializeAsync() => app.StartAsync();
        public async Task DisposeAsync() => await app.DisposeAsync();
    }
}
