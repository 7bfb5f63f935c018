using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// The latest trend point of each type for one area.
    /// </summary>
    public class AreaTrendStatsResponse
    {
        [JsonProperty("area")]
        public TrendArea Area { get; set; }

        [JsonProperty("options")]
        public TrendOption Options { get; set; }

        [JsonProperty("stats")]
        public AreaTrend[] Stats { get; set; }
    }
}
