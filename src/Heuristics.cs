/*
 * Holds three numeric values read from the keys period, radius and count. Only radius is a double.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class Heuristics
    {
        [JsonProperty("period")]
        public long Period { get; set; }

        [JsonProperty("radius")]
        public double Radius { get; set; }

        [JsonProperty("count")]
        public long Count { get; set; }
    }
}
