/*
 * Looks up coordinates for an address, or an address for coordinates, by calling a geocode JSON
 * endpoint on the inherited Host with the inherited ApiKey. Each constructor fills one property,
 * and the matching method fills the other: SetLocation reads Address, and SetAddress reads
 * Location. Both methods use only the first result. On an empty or undeserializable response they
 * write a console message and leave the target property unchanged.
 */
using Newtonsoft.Json;
using System.Linq;

namespace GoogleApiLib {
    public class GoogleGeocodeApi:GoogleApi {

        public Location Location { get; set; }
        public string Address { get; set; }

        public GoogleGeocodeApi(string address) {
            this.Address = address;
        }

        public GoogleGeocodeApi(Location location) {
            this.Location = location;
        }

        public void SetLocation() {
            UrlBase = Host + "/maps/api/geocode/json?address=";
            using (var wb = new System.Net.WebClient()) {

                
                // A null Address is sent as an empty string, and escaping keeps spaces and
                // ampersands from breaking the query.
                string response = wb.DownloadString(string.Format("{0}{1}&key={2}",UrlBase, System.Uri.EscapeDataString(Address ?? string.Empty), ApiKey));

                if (string.IsNullOrEmpty(response)) {
                    System.Console.Write(string.Format("There is no result for adresse : {0}",Address));
                    return;
                }

                object jsonObject = JsonConvert.DeserializeObject(response,typeof(GoogleGeocodeObject));

                if (jsonObject == null) {
                    System.Console.Write("Json cast return null.  The response's api geocode may be changed.");
                    return;
                }

                var result = jsonObject as GoogleGeocodeObject;
                // With no results, Location keeps its previous value.
                if (result.results.Any())
                    this.Location = result.results[0].geometry.location;
            }
        }

        public void SetAddress() {
            // Location must be set before this call. Commas are swapped for dots because ToString
            // follows the current culture, so 48,85 becomes 48.85.
            UrlBase = Host + string.Format("/maps/api/geocode/json?latlng={0},{1}&key={2}",Location.lat.ToString().Replace(",","."), Location.lng.ToString().Replace(",", "."),ApiKey);

            using (var wb = new System.Net.WebClient()) {
                string response = wb.DownloadString(UrlBase);

                if (string.IsNullOrEmpty(response)) {
                    System.Console.Write(string.Format("There is no result for adresse : {0}",Address));
                    return;
                }

                object jsonObject = JsonConvert.DeserializeObject(response, typeof(GoogleGeocodeObject));

                if (jsonObject == null) {
                    System.Console.Write("Json cast return null.  The response's api geocode may be changed.");
                    return;
                }

                var result = jsonObject as GoogleGeocodeObject;
                // With no results, Address keeps its previous value.
                if (result.results.Any())
                    Address = result.results[0].formatted_address;
            }
        }

    }
}
