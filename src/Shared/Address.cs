/*
 * A postal address with delivery line, street, city, state and zip, all strings, so a zip such as
 * 02134 sent as a string keeps its leading zero.
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class Address
    {
        [JsonProperty("deliveryLine")]
        public string DeliveryLine { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }
    }
}
