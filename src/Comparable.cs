/*
 * Pairs an address, coordinates and an Attributes record with a double distance, giving one
 * comparable property entry.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class Comparable
    {
        [JsonProperty("address")]
        public Address Address { get; set; }

        [JsonProperty("coordinates")]
        public Coordinates Coordinates { get; set; }

        [JsonProperty("attributes")]
        public Attributes Attributes { get; set; }

        [JsonProperty("distance")]
        public double Distance { get; set; }
    }
}
