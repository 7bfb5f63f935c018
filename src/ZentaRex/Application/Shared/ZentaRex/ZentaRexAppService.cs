/*
 * Maps each job onto one path of the remote data service: a method packs its arguments into an
 * anonymous object, and Call turns that object into query parameters by reflection and unwraps the
 * result from SlipStreamService's envelope. Because the parameter names come from the captured
 * argument names, renaming a method argument changes the query key the remote service receives.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Abp.Application.Services;
using ZentaRex.Application.Shared.SlipStream;
using ZentaRex.Application.Shared.ZentaRex.Dto;

namespace ZentaRex.Application.Shared.ZentaRex
{
    /// <summary>
    /// Does each job by one call of the remote data service, passing its arguments under their own
    /// names.
    /// </summary>
    public class ZentaRexAppService : ApplicationService, IZentaRexAppService
    {
        private readonly ISlipStreamService _slipStreamService;

        public ZentaRexAppService(ISlipStreamService slipStreamService)
        {
            _slipStreamService = slipStreamService;
        }

        public AreaGetResponse GetZipCode(string id, bool geometry = false)
        {
            // geometry is a bool, so it is always sent, as true or false; id is dropped when null.
            return Call<AreaGetResponse>("zipcodes/get", new { id, geometry });
        }

        /// <summary>
        /// Each of id, coords and polygon that is null is left out of the query, so only the
        /// filters given are sent.
        /// </summary>
        public AreaGetResponse SearchZipCode(string id = null, string coords = null, string polygon = null, bool geometry = false)
        {
            return Call<AreaGetResponse>("zipcodes/search", new { id, coords, polygon, geometry });
        }

        /// <summary>
        /// With the defaults and keyword AUSTIN the query holds keyword=AUSTIN, page=1,
        /// polygon=false, includeNeighborhood=false, onlyZipcode=false and limit=25; state and type
        /// appear only when set.
        /// </summary>
        public AreaSearchResponse GetAreaSearch(string keyword, int page = 1, bool polygon = false, string state = null, bool includeNeighborhood = false, bool onlyZipcode = false, int limit = 25, string type = null)
        {
            return Call<AreaSearchResponse>("areas/search", new { keyword, page, polygon, state, includeNeighborhood, onlyZipcode, limit, type });
        }

        public AreaGetResponse GetArea(string id, bool geometry, bool details)
        {
            return Call<AreaGetResponse>("areas/get", new { id, geometry, details });
        }

        public MarketGetResponse GetMarket(string id, bool details = false, bool geometry = false)
        {
            return Call<MarketGetResponse>("markets/get", new { id, details, geometry });
        }

        public MarketRankResponse GetMarketRank(string coords)
        {
            return Call<MarketRankResponse>("markets/rank", new { coords });
        }

        /// <summary>
        /// inactive always goes as true or false; modifiedDate and status pass through as text only
        /// when set.
        /// </summary>
        public ListingSearchResponse GetListings(string market, int page = 1, int limit = 25, bool inactive = false, string modifiedDate = null, string status = null)
        {
            return Call<ListingSearchResponse>("listings/search", new { market, page, limit, inactive, modifiedDate, status });
        }

        public ListingGetResponse GetListing(string market, string id)
        {
            return Call<ListingGetResponse>("listings/get", new { market, id });
        }

        /// <summary>
        /// The nullable details are left out when null, so a call may give the address alone; baths
        /// 2.5 goes as 2.5 in the invariant culture, never as 2,5.
        /// </summary>
        public AVMGetResponse GetAVM(string deliveryLine, string city, string state, string zip, long? beds = null, double? baths = null, double? lotSize = null, long? size = null, long? yearBuilt = null)
        {
            return Call<AVMGetResponse>("avm/get", new { deliveryLine, city, state, zip, beds, baths, lotSize, size, yearBuilt });
        }

        public AddressesMatchResponse GetAddressMatch(string term, int limit = 25)
        {
            return Call<AddressesMatchResponse>("addresses/match", new { term, limit });
        }

        /// <summary>
        /// The four trend methods differ only in path; id and interval pass through unchanged.
        /// </summary>
        public AreaTrendsResponse GetAreaTrendDaysOfInventory(string id, string interval)
        {
            return Call<AreaTrendsResponse>("areas/trends/days-of-inventory", new { id, interval });
        }

        public AreaTrendsResponse GetAreaTrendDaysOnMarket(string id, string interval)
        {
            return Call<AreaTrendsResponse>("areas/trends/days-on-market", new { id, interval });
        }

        public AreaTrendsResponse GetAreaTrendPricesAndSales(string id, string interval)
        {
            return Call<AreaTrendsResponse>("areas/trends/prices-and-sales", new { id, interval });
        }

        public AreaTrendStatsResponse GetAreaTrendStats(string id, string interval)
        {
            return Call<AreaTrendStatsResponse>("areas/trends/stats", new { id, interval });
        }

        /// <summary>
        /// lat and lng are strings, so they reach the remote service unparsed.
        /// </summary>
        public SchoolsGetResponse GetSchools(string lat, string lng)
        {
            return Call<SchoolsGetResponse>("schools/get", new { lat, lng });
        }

        /// <summary>
        /// Passes each property of arguments as text under its own name (bools as true/false,
        /// numbers in the invariant culture), leaves out those that are null, and returns the
        /// answer's result.
        /// </summary>
        private T Call<T>(string apiUrlPart, object arguments)
        {
            var parameters = new Dictionary<string, string>();
            // For an anonymous object, GetProperties yields one property per captured name, so new
            // { id, geometry } gives the keys id and geometry, and no key can repeat.
            foreach (var property in arguments.GetType().GetProperties())
            {
                var value = property.GetValue(arguments);
                // Bools are special-cased because Convert.ToString would give True or False with a
                // capital letter; every other non-null value, such as limit 25, becomes
                // invariant-culture text.
                if (value is bool flag) parameters[property.Name] = flag ? "true" : "false";
                else if (value != null) parameters[property.Name] = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return _slipStreamService.CallService<T>(apiUrlPart, parameters).Result;
        }
    }
}
