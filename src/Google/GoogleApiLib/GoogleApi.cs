/*
 * Holds an API key, a URL base and one host shared by all instances.
 */
namespace GoogleApiLib {
    public abstract class GoogleApi {

        public static string Host = System.Environment.GetEnvironmentVariable("GOOGLE_API_HOST") ?? "https://maps.googleapis.com";
        public string ApiKey;
        protected string UrlBase;
    }
}
