/*
 * Geocodes the first argument with the API key in the second, then prints coordinates and the
 * address.
 */
#:project ../src/Google/GoogleApiLib/GoogleApiLib.csproj
using System;

var api = new GoogleApiLib.GoogleGeocodeApi(args[0]) { ApiKey = args[1] };
api.SetLocation();
// Null means no match, so the program stops before reading lat and lng.
if (api.Location == null) {
    Console.WriteLine("Nothing found for " + args[0]);
    return;
}
Console.WriteLine(api.Location.lat + " " + api.Location.lng);
api.SetAddress();
Console.WriteLine(api.Address);
