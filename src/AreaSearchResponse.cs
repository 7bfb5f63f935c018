using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// One page of areas. Total counts all matches, and Areas holds only this page.
    /// </summary>
    public class AreaSearchResponse
    {
        [JsonProperty("total")]
        public long Total { get; set; }

        [JsonProperty("areas")]
        public AreaGet[] Areas { get; set; }

        [JsonProperty("paging")]
        public Paging Paging { get; set; }
    }
}
