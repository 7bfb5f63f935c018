/*
 * Describes a trend area by centroid, geoType, id, label and name, and a TrendOption by its
 * interval string. The attributes are written as Newtonsoft.Json.JsonProperty in full because the
 * file has no using directive for that namespace.
 */
namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class TrendArea
    {
        [Newtonsoft.Json.JsonProperty("centroid")]
        public Coordinates Centroid { get; set; }

        [Newtonsoft.Json.JsonProperty("geoType")]
        public string GeoType { get; set; }

        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }
    public class TrendOption
    {
        [Newtonsoft.Json.JsonProperty("interval")]
        public string Interval { get; set; }
    }
}
