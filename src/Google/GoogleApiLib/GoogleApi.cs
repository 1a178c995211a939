namespace GoogleApiLib {
    public abstract class GoogleApi {

        public string ApiKey;
        protected string UrlBase;
    }
}
