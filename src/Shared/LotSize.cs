/*
 * The lot area given two ways: acres as a double and square feet as a long.
 */
using Newtonsoft.Json;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class LotSize
    {
        [JsonProperty("acres")]
        public double Acres { get; set; }

        [JsonProperty("sqft")]
        public long Sqft { get; set; }
    }
}
