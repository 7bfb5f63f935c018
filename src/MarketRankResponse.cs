/*
 * Holds a markets array in which each RankMarkets entry carries only an id and a name, a slimmer
 * shape than MarketGet.
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class MarketRankResponse
    {
        [JsonProperty("markets")]
        public RankMarkets[] Markets { get; set; }
    }
    public class RankMarkets
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
