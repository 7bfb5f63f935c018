/*
 * The paging block of a search response: count, number and size, read as long values straight from
 * the JSON.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class Paging
    {
        [JsonProperty("count")]
        public long Count { get; set; }

        [JsonProperty("number")]
        public long Number { get; set; }

        [JsonProperty("size")]
        public long Size { get; set; }
    }
}
