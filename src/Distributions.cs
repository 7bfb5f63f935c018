/*
 * Groups four statistics (age, price, price per square foot and size), each read into a
 * DistributionProperty.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class Distributions
    {
        [JsonProperty("age")]
        public DistributionProperty Age { get; set; }

        [JsonProperty("price")]
        public DistributionProperty Price { get; set; }

        [JsonProperty("pricePerSqFt")]
        public DistributionProperty PricePerSqFt { get; set; }

        [JsonProperty("size")]
        public DistributionProperty Size { get; set; }
    }

    /// <summary>
    /// Each statistic carries a double average and two long counts, read from the keys above and
    /// below. A missing key leaves its count at 0.
    /// </summary>
    public class DistributionProperty
    {
        [JsonProperty("average")]
        public double Average { get; set; }

        [JsonProperty("above")]
        public long Above { get; set; }

        [JsonProperty("below")]
        public long Below { get; set; }
    }
}
