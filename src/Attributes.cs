/*
 * Holds one property record read by Newtonsoft.Json, with each member bound to a camelCase JSON
 * key. Counts, money and dates are long values, but Baths is a double, so a value such as 2.5
 * survives. Lot size arrives as a nested LotSize object.
 */
using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class Attributes
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("apn")]
        public string Apn { get; set; }

        [JsonProperty("beds")]
        public long Beds { get; set; }

        [JsonProperty("baths")]
        public double Baths { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("lotSize")]
        public LotSize LotSize { get; set; }

        [JsonProperty("propertyType")]
        public string PropertyType { get; set; }

        /// <summary>
        /// SaleDate stays as the raw long from the JSON. It is not converted to a DateTime here,
        /// unlike the date wrappers on ListingResponse.
        /// </summary>
        [JsonProperty("saleDate")]
        public long SaleDate { get; set; }

        [JsonProperty("salePrice")]
        public long SalePrice { get; set; }

        [JsonProperty("size")]
        public long Size { get; set; }

        [JsonProperty("stories")]
        public long Stories { get; set; }

        [JsonProperty("taxes")]
        public long Taxes { get; set; }

        [JsonProperty("taxValue")]
        public long TaxValue { get; set; }

        [JsonProperty("yearBuilt")]
        public long YearBuilt { get; set; }
    }
}
