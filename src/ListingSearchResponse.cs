/*
 * Maps one listing, and a paged search result, from JSON through Newtonsoft.Json. Date fields
 * arrive as long Unix values and are exposed again as DateTime properties marked JsonIgnore, whose
 * getters convert through Extensions.FromUnixTimeSeconds on every read. Because of JsonIgnore,
 * only the Unix fields take part in serialization. Optional counts and prices use nullable longs,
 * and JSON keys with no matching member are kept in ExtendedData rather than dropped.
 * ListingSearchResponse wraps the same ListingResponse array with a total and a Paging block.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;
using Newtonsoft.Json.Linq;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class ListingResponse
    {
        /// <summary>
        /// Newtonsoft.Json puts every JSON property that matches no member into this dictionary.
        /// When the object is serialized, it writes those entries back out as top-level properties.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JToken> ExtendedData { get; set; }

        /// <summary>
        /// The JSON key id is bound to MLSId. Renaming the C# property is harmless, but changing
        /// the attribute string breaks the mapping.
        /// </summary>
        [JsonProperty("id")]
        public string MLSId { get; set; }

        [JsonProperty("market")]
        public string Market { get; set; }

        [JsonProperty("geoType")]
        public string GeoType { get; set; }

        [JsonProperty("systemId")]
        public string SystemId { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }

        /// <summary>
        /// Here baths is an object with total, full and half counts, unlike the single double used
        /// by Attributes.
        /// </summary>
        [JsonProperty("baths")]
        public Baths Baths { get; set; }

        /// <summary>
        /// Nullable, so a missing or null beds value stays null instead of becoming 0. Size,
        /// SalePrice, PreviousListPrice, Units and YearBuilt behave the same way.
        /// </summary>
        [JsonProperty("beds")]
        public long? Beds { get; set; }

        [JsonProperty("coordinates")]
        public Coordinates Coordinates { get; set; }

        [JsonProperty("imageCount")]
        public long ImageCount { get; set; }

        /// <summary>
        /// ListPrice is not nullable, so a listing without this key reads as 0.
        /// </summary>
        [JsonProperty("listPrice")]
        public long ListPrice { get; set; }

        [JsonProperty("listingType")]
        public string ListingType { get; set; }

        [JsonProperty("lotSize")]
        public LotSize LotSize { get; set; }

        [JsonProperty("propertyType")]
        public string PropertyType { get; set; }

        [JsonProperty("size")]
        public long? Size { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("salePrice")]
        public long? SalePrice { get; set; }

        [JsonProperty("images")]
        public string[] Images { get; set; }

        [JsonProperty("area")]
        public string Area { get; set; }

        [JsonProperty("coListingAgent")]
        public Agent CoListingAgent { get; set; }

        [JsonProperty("coListingOffice")]
        public Office CoListingOffice { get; set; }

        [JsonProperty("coSellingAgent")]
        public Agent CoSellingAgent { get; set; }

        [JsonProperty("coSellingOffice")]
        public Office CoSellingOffice { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("daysOnPRIDABEX")]
        public long DaysOnPRIDABEX { get; set; }

        [JsonProperty("daysOnMarket")]
        public long DaysOnMarket { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("floors")]
        public string Floors { get; set; }

        [JsonProperty("lastUpdated")]
        public long LastUpdatedUnix { get; set; }
        /// <summary>
        /// The getter converts LastUpdatedUnix on every read and stores the result in _LastUpdated
        /// before returning it. The returned date is therefore determined by LastUpdatedUnix.
        /// </summary>
        [JsonIgnore]
        public DateTime LastUpdated
        {
            get { _LastUpdated = Extensions.FromUnixTimeSeconds(LastUpdatedUnix); return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        [JsonProperty("listingAgent")]
        public Agent ListingAgent { get; set; }

        [JsonProperty("listingDate")]
        public long ListingDateUnix { get; set; }
        /// <summary>
        /// Same pattern as LastUpdated: each read derives the date from ListingDateUnix.
        /// </summary>
        [JsonIgnore]
        public DateTime ListingDate
        {
            get { _ListingDate = Extensions.FromUnixTimeSeconds(ListingDateUnix); return _ListingDate; }
            set { _ListingDate = value; }
        }

        [JsonProperty("listingOffice")]
        public Office ListingOffice { get; set; }

        [JsonProperty("modifiedDate")]
        public long ModifiedDateUnix { get; set; }
        /// <summary>
        /// ModifiedDate is likewise recomputed from ModifiedDateUnix on each read.
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedDate
        {
            get { _ModifiedDate = Extensions.FromUnixTimeSeconds(ModifiedDateUnix); return _ModifiedDate; }
            set { _ModifiedDate = value; }
        }

        [JsonProperty("newConstruction")]
        public bool NewConstruction { get; set; }

        [JsonProperty("offMarketDate")]
        public long OffMarketDateUnix { get; set; }
        /// <summary>
        /// Only a positive OffMarketDateUnix is converted. Zero, which is also the default when the
        /// key is absent, or any negative value returns null. For example, 0 gives null rather than
        /// the Unix epoch.
        /// </summary>
        [JsonIgnore]
        public DateTime? OffMarketDate
        {
            get
            {
                if (OffMarketDateUnix > 0) _OffMarketDate = Extensions.FromUnixTimeSeconds(OffMarketDateUnix);
                else _OffMarketDate = null;
                return _OffMarketDate;
            }
            set { _OffMarketDate = value; }
        }

        [JsonProperty("previousListPrice")]
        public long? PreviousListPrice { get; set; }

        [JsonProperty("previousPriceDate")]
        public long PreviousPriceDateUnix { get; set; }
        /// <summary>
        /// Works like OffMarketDate: a PreviousPriceDateUnix above 0 is converted, and anything
        /// else returns null.
        /// </summary>
        [JsonIgnore]
        public DateTime? PreviousPriceDate
        {
            get
            {
                if (PreviousPriceDateUnix > 0) _PreviousPriceDate = Extensions.FromUnixTimeSeconds(PreviousPriceDateUnix);
                else _PreviousPriceDate = null;
                return _PreviousPriceDate;
            }
            set { _PreviousPriceDate = value; }
        }

        /// <summary>
        /// Schools is a single object holding the district and school names as strings, not a list.
        /// </summary>
        [JsonProperty("schools")]
        public School Schools { get; set; }

        [JsonProperty("sellingAgent")]
        public Agent SellingAgent { get; set; }

        [JsonProperty("sellingOffice")]
        public Office SellingOffice { get; set; }

        [JsonProperty("style")]
        public string Style { get; set; }

        [JsonProperty("subdivision")]
        public string Subdivision { get; set; }

        [JsonProperty("tourURL")]
        public string TourURL { get; set; }

        [JsonProperty("units")]
        public long? Units { get; set; }

        [JsonProperty("yearBuilt")]
        public long? YearBuilt { get; set; }

        /// <summary>
        /// A list of OpenHouse entries, whose dates and times stay as strings.
        /// </summary>
        [JsonProperty("openHouses")]
        public List<OpenHouse> OpenHouses { get; set; }
        [JsonProperty("attributionContact")]
        public string AttributionContact { get; set; }

        /// <summary>
        /// Backing fields for the date wrappers; each getter overwrites its field before returning
        /// it.
        /// </summary>
        private DateTime _LastUpdated;
        private DateTime _ListingDate;
        private DateTime _ModifiedDate;
        private DateTime? _OffMarketDate;
        private DateTime? _PreviousPriceDate;

    }

    /// <summary>
    /// A search result: the total from the JSON, one page of listings, and Paging details for that
    /// page.
    /// </summary>
    public class ListingSearchResponse
    {
        [JsonProperty("total")]
        public long Total { get; set; }

        [JsonProperty("listings")]
        public ListingResponse[] Listings { get; set; }

        [JsonProperty("paging")]
        public Paging Paging { get; set; }
    }
}
