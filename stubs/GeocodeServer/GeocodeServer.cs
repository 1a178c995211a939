// Stand-in for the Google Geocoding API.
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GoogleApiLib {
    public class GeocodeServer {

        static readonly (string address, double lat, double lng)[] Places = {
            ("Pariser Platz, 10117 Berlin, Germany", 52.5163, 13.3777),
            ("Downing St, London SW1A 2AA, UK", 51.5034, -0.1276),
            ("Piazza del Colosseo, 00184 Roma, Italy", 41.8902, 12.4922)
        };

        public static void Main(string[] args) {
            Start(args[0]).Wait();
        }

        public static Task Start(string prefix) {
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            return Task.Run(() => {
                while (true) {
                    var context = listener.GetContext();
                    var query = context.Request.QueryString;
                    var point = query["latlng"]?.Split(',').Select(n => double.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    // This stub ignores any key and returns at most one result with no status
                    // field, unlike the Google Geocoding API, which requires a key and reports a
                    // status.
                    var results = (point == null
                        ? Places.Where(p => query["address"] != "" && p.address.ToLower().Contains(query["address"].ToLower()))
                        : Places.OrderBy(p => Math.Abs(p.lat - point[0]) + Math.Abs(p.lng - point[1]))).Take(1)
                        .Select(p => new { formatted_address = p.address, geometry = new { location = new { p.lat, p.lng } } });
                    context.Response.Close(System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(new { results }), false);
                }
            });
        }
    }
}
