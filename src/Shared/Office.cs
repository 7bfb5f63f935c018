/*
 * An office contact with id, name, phone and email strings. ListingResponse uses it for listing,
 * selling and co-offices.
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class Office
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
