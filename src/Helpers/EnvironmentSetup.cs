/*
 * Builds an API address by choosing the development or production base from
 * Utilities.IsDevelopment and appending a slash and the endpoint name.
 */
namespace PutItUpThereUploader9.Helpers
{
    public static class EnvironmentSetup
    {
        static string apiBaseUrlDev = "http://localhost:7182/api";
        static string apiBaseUrlProd = "https://photos-api.example/api";

        public static string GetApiBaseUrl(string endpoint)
        {
            var url = Utilities.IsDevelopment() ? apiBaseUrlDev : apiBaseUrlProd;
            url += "/" + endpoint;
            return url;
        }
    }
}
