/*
 * Runs the geocode client against a local GeocodeServer that the static constructor starts,
 * pointing GoogleApi.Host at it first.
 */
using System.Globalization;
using Xunit;

namespace GoogleApiLib {
    public class GoogleGeocodeApiTests {

        static GoogleGeocodeApiTests() {
            // Host keeps no trailing slash, which the HttpListener prefix needs.
            GeocodeServer.Start((GoogleApi.Host = "http://localhost:5081") + "/");
        }

        [Fact]
        public void SetLocation() {
            var api = new GoogleGeocodeApi("downing st");
            api.SetLocation();
            Assert.Equal((51.5034, -0.1276), (api.Location.lat, api.Location.lng));
            api = new GoogleGeocodeApi("atlantis");
            api.SetLocation();
            Assert.Null(api.Location);
        }

        [Fact]
        public void SetAddress() {
            // French culture uses a comma as the decimal separator; 51.5,13.0 is nearest Berlin
            // (sum of differences 1.39, London 13.13).
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            var api = new GoogleGeocodeApi(new Location { lat = 51.5, lng = 13.0 });
            api.SetAddress();
            Assert.Contains("Berlin", api.Address);
        }
    }
}
