/*
 * End-to-end tests: ServersFixture starts the stub data service on a free port and the back end in
 * memory through WebApplicationFactory, pointed at the stub, and xUnit shares one fixture across
 * the test class. Each test calls a back-end route over HTTP, requires success in ABP's response
 * envelope, and checks the result; the expected ids, counts and values come from the stub's
 * data.json.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using SlipStream;
using Xunit;
using ZentaRex.Application.Shared.ZentaRex.Dto;

namespace ZentaRex.Tests
{
    /// <summary>
    /// Starts the stand-in for the remote data service on a free localhost port and the back end
    /// with its SlipStream:BaseUrl pointed at it.
    /// </summary>
    public sealed class ServersFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the server pick a free port; the field initializer builds the stub before
        /// the constructor starts it.
        /// </summary>
        private readonly WebApplication _stub = Stub.Build(new[] { "--urls", "http://127.0.0.1:0" });
        private readonly WebApplicationFactory<Program> _backEnd;

        public ServersFixture()
        {
            _stub.Start();
            // Urls is read after Start so that it holds the port actually bound; the trailing
            // slash lets SlipStreamService append paths such as zipcodes/get.
            var baseUrl = _stub.Urls.First() + "/";
            // UseSetting overrides the back end's SlipStream:BaseUrl before its host is built,
            // which happens on first use by CreateClient.
            _backEnd = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseSetting("SlipStream:BaseUrl", baseUrl));
            Client = _backEnd.CreateClient();
        }

        public HttpClient Client { get; }

        public void Dispose()
        {
            _backEnd.Dispose();
            _stub.StopAsync().GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// One test a job, each through the back end's HTTP API as a client calls it. Listings are read
    /// through ListingResponse: its ExtendedData would hand back a key that its property lost.
    /// </summary>
    public class ZentaRexAppServiceTests : IClassFixture<ServersFixture>
    {
        private readonly HttpClient _client;

        public ZentaRexAppServiceTests(ServersFixture servers)
        {
            _client = servers.Client;
        }

        private async Task<JToken> Result(string methodAndQuery, string verb = "GET")
        {
            // ABP serves each app-service method at /api/services/app/{service}/{method}, where
            // the service name drops the AppService suffix; query values bind to the method's
            // arguments.
            var response = await _client.SendAsync(new HttpRequestMessage(new HttpMethod(verb), "/api/services/app/ZentaRex/" + methodAndQuery));
            var body = JObject.Parse(await response.Content.ReadAsStringAsync());
            // The whole body is the assertion message, so a failed call shows ABP's error in the
            // test output.
            Assert.True((bool)body["success"], body.ToString());
            return body["result"];
        }

        private static string[] Values(JToken items, string key = "id") => items.Select(item => (string)item[key]).ToArray();

        [Fact]
        public async Task GetZipCode_ReturnsThatZipcode_WithGeometryWhenAsked()
        {
            var areas = (await Result("GetZipCode?id=78701&geometry=true"))["areas"];

            Assert.Equal(new[] { "78701" }, Values(areas));
            Assert.Equal("Polygon", (string)areas[0]["geometry"]["type"]);
        }

        [Fact]
        public async Task SearchZipCode_ReturnsTheZipcodesContainingThePoint()
        {
            // POST, because ABP maps a method name with no recognized verb prefix, such as Search,
            // to POST; Get-prefixed methods answer GET.
            var result = await Result("SearchZipCode?coords=30.265,-97.72", "POST");

            Assert.Equal(new[] { "78702" }, Values(result["areas"]));
        }

        [Fact]
        public async Task GetAreaSearch_PagesTheMatchingAreas()
        {
            // AUSTIN in capitals checks case-insensitive matching; four areas match, so page 2 of
            // size 2 holds the third and fourth.
            var result = await Result("GetAreaSearch?keyword=AUSTIN&includeNeighborhood=true&limit=2&page=2");

            Assert.Equal(4, (long)result["total"]);
            Assert.Equal(new[] { "austin-tx", "east-austin" }, Values(result["areas"]));
            Assert.Equal(new long[] { 2, 2, 2 }, new[] { "count", "number", "size" }.Select(key => (long)result["paging"][key]));
        }

        [Fact]
        public async Task GetArea_ReturnsThatArea_WithGeometryWhenAsked()
        {
            var areas = (await Result("GetArea?id=east-austin&geometry=true&details=false"))["areas"];

            Assert.Equal(new[] { "neighborhood" }, Values(areas, "geoType"));
            Assert.Equal("Polygon", (string)areas[0]["geometry"]["type"]);
        }

        [Fact]
        public async Task GetMarket_ReturnsThatMarket_WithDetailsWhenAsked()
        {
            var market = (await Result("GetMarket?id=austin&details=true"))["markets"].Single();

            Assert.Equal("Austin Area Market", (string)market["name"]);
            Assert.Equal("Listings courtesy of Austin Area Market", (string)market["lexicon"]["en_US"]["copyright"]);
            Assert.Equal(30.3, (double)market["metadata"]["centroid"]["latitude"]);
            // Geometry was not asked for, so the back end returns it as a null value rather than
            // leaving the key out.
            Assert.Equal(JTokenType.Null, market["geometry"].Type);
        }

        [Fact]
        public async Task GetMarketRank_ReturnsTheMarketsContainingThePoint_NearestFirst()
        {
            var result = await Result("GetMarketRank?coords=30.27,-97.74");

            // Both markets contain the point, and austin comes first because its centroid is
            // nearer.
            Assert.Equal(new[] { "austin", "central-tx" }, Values(result["markets"]));
        }

        [Fact]
        public async Task GetListings_PagesTheActiveListings_AndTheOthersWhenInactiveIsAsked()
        {
            var secondPage = (await Result("GetListings?market=austin&page=2&limit=1")).ToObject<ListingSearchResponse>();
            var pending = (await Result("GetListings?market=austin&inactive=true&status=Pending")).ToObject<ListingSearchResponse>();

            // Without inactive only Active listings are searched: two in total, so with one per
            // page the second page holds A3; A2, being Pending, needs inactive=true.
            Assert.Equal(2, secondPage.Total);
            Assert.Equal(new[] { "A3" }, secondPage.Listings.Select(listing => listing.MLSId));
            Assert.Equal(new[] { "A2" }, pending.Listings.Select(listing => listing.MLSId));
        }

        [Fact]
        public async Task GetListing_ReturnsThatListing_KeepingKeysNoPropertyMaps()
        {
            var listing = (await Result("GetListing?market=austin&id=A3"))["listings"].Single().ToObject<ListingResponse>();

            Assert.Equal("A3", listing.MLSId);
            Assert.Equal(610000, listing.ListPrice);
            // virtualTourProvider maps to no property, so reading it from ExtendedData shows the
            // key survived the trip through the back end.
            Assert.Equal("Tour Co", (string)listing.ExtendedData["virtualTourProvider"]);
        }

        [Fact]
        public async Task GetAVM_ValuesTheAddressFromItsComparables()
        {
            const string address = "GetAVM?deliveryLine=1100%20E%206th%20St&city=Austin&state=TX&zip=78702";
            var byPrice = await Result(address);
            var bySize = await Result(address + "&size=2000");

            // byPrice averages the three comparables' sale prices, rounding to 433333; with
            // size=2000 the value is the average price per square foot, 250, times 2000, giving
            // 500000.
            Assert.Equal(433333, (long)byPrice["value"]);
            Assert.Equal(500000, (long)bySize["value"]);
            var distances = bySize["comparables"].Select(comparable => (double)comparable["distance"]).ToArray();
            Assert.Equal(3, distances.Length);
            Assert.Equal(distances.OrderBy(distance => distance), distances);
            Assert.Equal(distances.Max(), (double)bySize["heuristics"]["radius"]);
            // period is whole days between the earliest and latest sale, by integer division of
            // their seconds by 86400.
            Assert.Equal(189, (long)bySize["heuristics"]["period"]);
            var pricePerSqFt = bySize["distributions"]["pricePerSqFt"];
            // With three comparables and one above and one below the 250 average, the third price
            // per square foot equals the average exactly.
            Assert.Equal(new[] { 250.0, 1, 1 }, new[] { "average", "above", "below" }.Select(key => (double)pricePerSqFt[key]));
        }

        [Fact]
        public async Task GetAddressMatch_ReturnsTheMatchingAddresses_UpToTheLimit()
        {
            var result = await Result("GetAddressMatch?term=e%206th&limit=1");

            // Lowercase e 6th matches case-insensitively against the joined address line, and
            // limit=1 keeps only the first match.
            Assert.Equal(new[] { "1100 E 6th St" }, result["addresses"].Select(match => (string)match["address"]["deliveryLine"]));
        }

        [Fact]
        public async Task GetAreaTrendDaysOfInventory_ReturnsThatTrend_ByDate()
        {
            var result = await Result("GetAreaTrendDaysOfInventory?id=78702&interval=month");

            Assert.Equal("78702", (string)result["area"]["id"]);
            Assert.Equal("month", (string)result["options"]["interval"]);
            // Dates are month strings, so ordinal sorting puts them in time order.
            Assert.Equal(new[] { "2026-08", "2026-09", "2026-10" }, Values(result["trends"], "date"));
            Assert.All(result["trends"], trend => Assert.Equal("daysOfInventory", (string)trend["type"]["key"]));
        }

        [Fact]
        public async Task GetAreaTrendDaysOnMarket_ReturnsThatTrend_ByDate()
        {
            var trends = (await Result("GetAreaTrendDaysOnMarket?id=78702&interval=year"))["trends"];

            Assert.Equal(new[] { "2025", "2026" }, Values(trends, "date"));
            Assert.Equal(new[] { 30.0, 32.0 }, trends.Select(trend => (double)trend["value"]));
            Assert.All(trends, trend => Assert.Equal("daysOnMarket", (string)trend["type"]["key"]));
        }

        [Fact]
        public async Task GetAreaTrendPricesAndSales_ReturnsBothTrends()
        {
            var trends = (await Result("GetAreaTrendPricesAndSales?id=78702&interval=year"))["trends"];

            // Points are sorted by date only and LINQ's sort is stable, so each year's price and
            // sales points keep data.json's order.
            Assert.Equal(new[] { "price", "sales", "price", "sales" }, trends.Select(trend => (string)trend["type"]["key"]));
        }

        [Fact]
        public async Task GetAreaTrendStats_ReturnsTheLatestPointOfEachType()
        {
            var stats = (await Result("GetAreaTrendStats?id=78702&interval=month"))["stats"];

            // Stats come in the stub's fixed type order, each the last-dated point of its type;
            // index 2 is price.
            Assert.Equal(new[] { "daysOfInventory", "daysOnMarket", "price", "sales" }, stats.Select(stat => (string)stat["type"]["key"]));
            Assert.All(stats, stat => Assert.Equal("2026-10", (string)stat["date"]));
            Assert.Equal(470000, (double)stats[2]["value"]);
        }

        [Fact]
        public async Task GetSchools_ReturnsTheNearbySchools_NearestFirst_OrNamesAnInvalidCoordinate()
        {
            var near = await Result("GetSchools?lat=30.265&lng=-97.72");
            var invalid = await Result("GetSchools?lat=abc&lng=-97.72");

            // Only schools within 5 miles count, nearest first; lat=abc fails to parse, so invalid
            // names it and no school is searched.
            Assert.Equal(new[] { "S1", "S2" }, Values(near["schools"]));
            Assert.Equal(new[] { "lat" }, invalid["invalid"].Select(name => (string)name));
            Assert.Empty(invalid["schools"]);
        }
    }
}
