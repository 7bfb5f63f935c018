using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Addresses;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// The addresses that match a search term, each with its coordinates.
    /// </summary>
    public class AddressesMatchResponse
    {
        [JsonProperty("addresses")]
        public AddressesStandardizeResponse[] Addresses { get; set; }
    }
}
