using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// Wraps the areas array returned by the zipcode and area lookups.
    /// </summary>
    public class AreaGetResponse
    {
        [JsonProperty("areas")]
        public AreaGet[] Areas { get; set; }
    }

    /// <summary>
    /// One area (a zipcode, locality or neighborhood); Geometry is null unless it was asked for.
    /// </summary>
    public class AreaGet
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("geoType")]
        public string GeoType { get; set; }

        [JsonProperty("centroid")]
        public Coordinates Centroid { get; set; }

        [JsonProperty("geometry")]
        public HAGeometry Geometry { get; set; }
    }
}
