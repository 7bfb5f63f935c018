using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// An estimated value with the comparable sales it rests on.
    /// </summary>
    public class AVMGetResponse
    {
        [JsonProperty("value")]
        public long Value { get; set; }

        [JsonProperty("comparables")]
        public Comparable[] Comparables { get; set; }

        [JsonProperty("heuristics")]
        public Heuristics Heuristics { get; set; }

        [JsonProperty("distributions")]
        public Distributions Distributions { get; set; }
    }
}
