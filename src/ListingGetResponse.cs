/*
 * Wraps a listings array of ListingResponse, with no total or paging data.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class ListingGetResponse
    {
        [JsonProperty("listings")]
        public ListingResponse[] Listings { get; set; }
    }
}
