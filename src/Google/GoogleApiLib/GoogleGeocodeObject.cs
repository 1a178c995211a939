/*
 * Shape of a geocoding JSON reply, with field names equal to its keys.
 */
namespace GoogleApiLib {
    public class GoogleGeocodeObject {

        public Result[] results;

        public class Result {
            public string formatted_address;
            public Geometry geometry;
        }

        public class Geometry {
            public Location location;
        }
    }
}
