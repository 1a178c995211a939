/*
 * A latitude and longitude pair, filled from a reply's location object.
 */
namespace GoogleApiLib {
    public class Location {

        public double lat, lng;
    }
}
