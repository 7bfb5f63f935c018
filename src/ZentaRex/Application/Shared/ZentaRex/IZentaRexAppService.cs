namespace ZentaRex.Application.Shared.ZentaRex
{
    using Abp.Application.Services;
    using Abp.Dependency;
    using global::ZentaRex.Application.Shared.ZentaRex.Dto;
    
    /// <summary>
    /// Abp registers this as transient, so every resolution gets a new instance and no state is
    /// kept between calls.
    /// </summary>
    public interface IZentaRexAppService : IApplicationService, ITransientDependency 
    {
        
        /// <summary>
        /// Retrieves a single zipcode.
        /// </summary>
        AreaGetResponse GetZipCode(string id, bool geometry = false);
        
        /// <summary>
        /// Finds zipcodes by using the provided search terms, coordinates or polygon.
        /// </summary>
        AreaGetResponse SearchZipCode(string id = null, string coords = null, string polygon = null, bool geometry = false);
        
        /// <summary>
        /// Searches cities and zipcodes for a given term (typically a city and/or state).
        /// </summary>
        AreaSearchResponse GetAreaSearch(string keyword, int page = 1, bool polygon = false, string state = null, bool includeNeighborhood = false, bool onlyZipcode = false, int limit = 25, string type = null);
        
        /// <summary>
        /// Retrieve an area - a neighborhood or a locality.
        /// </summary>
        AreaGetResponse GetArea(string id, bool geometry, bool details);
        
        /// <summary>
        /// Retrieves a single market.
        /// </summary>
        MarketGetResponse GetMarket(string id, bool details = false, bool geometry = false);
        
        /// <summary>
        /// Retrieves the market rank for the passed in coordinates.
        /// </summary>
        MarketRankResponse GetMarketRank(string coords);
        
        /// <summary>
        /// Search listings.
        /// </summary>
        ListingSearchResponse GetListings(string market, int page = 1, int limit = 25, bool inactive = false, string modifiedDate = null, string status = null);
        
        /// <summary>
        /// Get listing data for a single property listing.
        /// </summary>
        ListingGetResponse GetListing(string market, string id);
        
        /// <summary>
        /// Provides an estimated value for a residential property.
        /// </summary>
        AVMGetResponse GetAVM(string deliveryLine, string city, string state, string zip, long? beds = null, double? baths = null, double? lotSize = null, long? size = null, long? yearBuilt = null);
        
        /// <summary>
        /// Looks up an address by search term and returns a match, if one was found.
        /// </summary>
        AddressesMatchResponse GetAddressMatch(string term, int limit = 25);
        
        /// <summary>
        /// Retrieve days of inventory trends for an area.
        /// </summary>
        AreaTrendsResponse GetAreaTrendDaysOfInventory(string id, string interval);
        
        /// <summary>
        /// Retrieve days on market trends for an area.
        /// </summary>
        AreaTrendsResponse GetAreaTrendDaysOnMarket(string id, string interval);
        
        /// <summary>
        /// Retrieve price and sales trends for an area.
        /// </summary>
        AreaTrendsResponse GetAreaTrendPricesAndSales(string id, string interval);
        
        /// <summary>
        /// Retrieve trend stats for an area.
        /// </summary>
        AreaTrendStatsResponse GetAreaTrendStats(string id, string interval);
        
        /// <summary>
        /// Retrieves schools for a given latitude and longitude.
        /// </summary>
        SchoolsGetResponse GetSchools(string lat, string lng);
    }
}
