// Stand-in for the online reverse-geocoding service (a web service with an API key that cannot be
// had here). It names no place: the panel then shows the coordinates alone.
namespace DaldaRen.Tools
{
    public static class GeoDecode
    {
        public static string DecodeFromGPS(GeoLocation location, string apiKey)
        {
            return string.Empty;
        }
    }
}
