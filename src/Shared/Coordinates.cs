/*
 * Latitude and longitude as doubles, shared by listings, comparables, schools and market
 * centroids.
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class Coordinates
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }
}
