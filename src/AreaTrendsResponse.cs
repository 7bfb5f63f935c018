using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// Trend points of one area at the interval asked for.
    /// </summary>
    public class AreaTrendsResponse
    {
        [JsonProperty("area")]
        public TrendArea Area { get; set; }

        [JsonProperty("options")]
        public TrendOption Options { get; set; }

        [JsonProperty("trends")]
        public AreaTrend[] Trends { get; set; }
    }

    /// <summary>
    /// One trend point; Date is a month (2026-09) or a year (2026), by the interval.
    /// </summary>
    public class AreaTrend
    {
        [JsonProperty("type")]
        public TrendType Type { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("value")]
        public double Value { get; set; }
    }
}
