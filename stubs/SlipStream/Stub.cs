// A stand-in for the remote data service (SlipStream), a nationwide real-estate data server that
// can't be had here. It answers the paths that the back end calls by selecting from data.json with
// the request's parameters, as {"success": true, "result": ...}; any other path answers 404.
using System.Globalization;
using System.Text.Json.Nodes;

namespace SlipStream
{
    public static class Stub
    {
        private const double EarthRadiusMiles = 3958.8;

        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// Builds the stand-in; it listens on http://localhost:5080 unless --urls names another address.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://localhost:5080");
            var app = builder.Build();
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            IEnumerable<JsonObject> Items(string key) => data[key].AsArray().Select(item => item.DeepClone().AsObject());
            IEnumerable<JsonObject> Zipcodes() => Items("areas").Where(area => Text(area, "geoType") == "zipcode");

            app.MapGet("/zipcodes/get", (HttpRequest r) => Answer(new JsonObject
            {
                ["areas"] = List(Zipcodes().Where(area => Text(area, "id") == Query(r, "id")).Select(area => Geometry(area, Flag(r, "geometry"))))
            }));

            app.MapGet("/zipcodes/search", (HttpRequest r) =>
            {
                var ids = Query(r, "id")?.Split(',');
                var coords = Query(r, "coords");
                var polygon = Query(r, "polygon")?.Split(';').Select(Point).ToList();
                return Answer(new JsonObject
                {
                    ["areas"] = List(Zipcodes()
                        .Where(area => ids == null || ids.Contains(Text(area, "id")))
                        .Where(area => coords == null || Inside(Ring(area["geometry"]), Point(coords)))
                        .Where(area => polygon == null || Inside(polygon, Coords(area["centroid"])))
                        .Select(area => Geometry(area, Flag(r, "geometry"))))
                });
            });

            app.MapGet("/areas/search", (HttpRequest r) =>
            {
                var keyword = Query(r, "keyword") ?? "";
                var matched = Items("areas")
                    .Where(area => Text(area, "name").Contains(keyword, StringComparison.OrdinalIgnoreCase)
                        || Text(area, "label").Contains(keyword, StringComparison.OrdinalIgnoreCase))
                    .Where(area => Query(r, "state") == null || Text(area, "state") == Query(r, "state"))
                    .Where(area => !Flag(r, "onlyZipcode") || Text(area, "geoType") == "zipcode")
                    .Where(area => Flag(r, "includeNeighborhood") || Text(area, "geoType") != "neighborhood")
                    .Where(area => Query(r, "type") == null || Text(area, "geoType") == Query(r, "type"))
                    .Select(area => Geometry(area, Flag(r, "polygon")));
                return Answer(Page(r, "areas", matched.ToList()));
            });

            app.MapGet("/areas/get", (HttpRequest r) => Answer(new JsonObject
            {
                ["areas"] = List(Items("areas").Where(area => Text(area, "id") == Query(r, "id")).Select(area => Geometry(area, Flag(r, "geometry"))))
            }));

            app.MapGet("/markets/get", (HttpRequest r) => Answer(new JsonObject
            {
                ["markets"] = List(Items("markets").Where(market => Text(market, "id") == Query(r, "id"))
                    .Select(market => Flag(r, "details") ? market : Without(market, "lexicon", "compliance", "metadata"))
                    .Select(market => Geometry(market, Flag(r, "geometry"))))
            }));

            app.MapGet("/markets/rank", (HttpRequest r) =>
            {
                var point = Point(Query(r, "coords"));
                return Answer(new JsonObject
                {
                    ["markets"] = List(Items("markets")
                        .Where(market => Inside(Ring(market["geometry"]), point))
                        .OrderBy(market => Miles(point, Coords(market["metadata"]["centroid"])))
                        .Select(market => new JsonObject { ["id"] = Text(market, "id"), ["name"] = Text(market, "name") }))
                });
            });

            app.MapGet("/listings/search", (HttpRequest r) =>
            {
                var modifiedDate = Query(r, "modifiedDate");
                var since = modifiedDate == null ? long.MinValue
                    : DateTimeOffset.ParseExact(modifiedDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToUnixTimeSeconds();
                var matched = Items("listings")
                    .Where(listing => Text(listing, "market") == Query(r, "market"))
                    .Where(listing => Flag(r, "inactive") || Text(listing, "status") == "Active")
                    .Where(listing => Query(r, "status") == null || Text(listing, "status") == Query(r, "status"))
                    .Where(listing => (long)listing["modifiedDate"] >= since);
                return Answer(Page(r, "listings", matched.ToList()));
            });

            app.MapGet("/listings/get", (HttpRequest r) => Answer(new JsonObject
            {
                ["listings"] = List(Items("listings").Where(listing => Text(listing, "market") == Query(r, "market") && Text(listing, "id") == Query(r, "id")))
            }));

            app.MapGet("/addresses/match", (HttpRequest r) => Answer(new JsonObject
            {
                ["addresses"] = List(Items("addresses")
                    .Where(match => OneLine(match["address"]).Contains(Query(r, "term") ?? "", StringComparison.OrdinalIgnoreCase))
                    .Take(int.Parse(Query(r, "limit") ?? "25", CultureInfo.InvariantCulture)))
            }));

            app.MapGet("/avm/get", (HttpRequest r) =>
            {
                var zip = Query(r, "zip");
                var subject = Items("addresses").FirstOrDefault(match => Text(match["address"], "zip") == zip
                    && string.Equals(Text(match["address"], "deliveryLine"), Query(r, "deliveryLine"), StringComparison.OrdinalIgnoreCase));
                var origin = subject == null ? default : Coords(subject["coordinates"]);
                var comparables = subject == null ? new List<JsonObject>() : Items("sales")
                    .Where(sale => Text(sale["address"], "zip") == zip)
                    .Select(sale => { sale["distance"] = Math.Round(Miles(origin, Coords(sale["coordinates"])), 3); return sale; })
                    .OrderBy(sale => (double)sale["distance"])
                    .ToList();
                if (comparables.Count == 0) return Answer(new JsonObject { ["value"] = 0, ["comparables"] = new JsonArray() });

                double Attribute(JsonObject sale, string key) => (double)sale["attributes"][key];
                var prices = comparables.Select(sale => Attribute(sale, "salePrice")).ToList();
                var sizes = comparables.Select(sale => Attribute(sale, "size")).ToList();
                var pricesPerSqFt = comparables.Select(sale => Attribute(sale, "salePrice") / Attribute(sale, "size")).ToList();
                var ages = comparables.Select(sale => DateTimeOffset.FromUnixTimeSeconds((long)sale["attributes"]["saleDate"]).Year - Attribute(sale, "yearBuilt")).ToList();
                var saleDates = comparables.Select(sale => (long)sale["attributes"]["saleDate"]).ToList();
                var size = Query(r, "size");
                var value = size == null ? prices.Average() : pricesPerSqFt.Average() * double.Parse(size, CultureInfo.InvariantCulture);
                return Answer(new JsonObject
                {
                    ["value"] = (long)Math.Round(value),
                    ["comparables"] = List(comparables),
                    ["heuristics"] = new JsonObject
                    {
                        ["count"] = comparables.Count,
                        ["radius"] = comparables.Max(sale => (double)sale["distance"]),
                        ["period"] = (saleDates.Max() - saleDates.Min()) / 86400
                    },
                    ["distributions"] = new JsonObject
                    {
                        ["price"] = Distribution(prices),
                        ["size"] = Distribution(sizes),
                        ["pricePerSqFt"] = Distribution(pricesPerSqFt),
                        ["age"] = Distribution(ages)
                    }
                });
            });

            var trendTypes = new Dictionary<string, string[]>
            {
                ["days-of-inventory"] = new[] { "daysOfInventory" },
                ["days-on-market"] = new[] { "daysOnMarket" },
                ["prices-and-sales"] = new[] { "price", "sales" },
                ["stats"] = new[] { "daysOfInventory", "daysOnMarket", "price", "sales" }
            };
            foreach (var (path, types) in trendTypes)
            {
                app.MapGet("/areas/trends/" + path, (HttpRequest r) =>
                {
                    var points = Items("trends")
                        .Where(point => Text(point, "area") == Query(r, "id") && Text(point, "interval") == Query(r, "interval"))
                        .Where(point => types.Contains(Text(point["type"], "key")))
                        .OrderBy(point => Text(point, "date"), StringComparer.Ordinal)
                        .ToList();
                    var selected = path == "stats"
                        ? types.Select(type => points.LastOrDefault(point => Text(point["type"], "key") == type)).Where(point => point != null)
                        : points;
                    var area = Items("areas").FirstOrDefault(item => Text(item, "id") == Query(r, "id"));
                    return Answer(new JsonObject
                    {
                        ["area"] = area == null ? null : Without(area, "geometry", "state"),
                        ["options"] = new JsonObject { ["interval"] = Query(r, "interval") },
                        [path == "stats" ? "stats" : "trends"] = List(selected.Select(point => Without(point, "area", "interval")))
                    });
                });
            }

            app.MapGet("/schools/get", (HttpRequest r) =>
            {
                var invalid = new[] { "lat", "lng" }.Where(name => !double.TryParse(Query(r, name), NumberStyles.Float, CultureInfo.InvariantCulture, out _)).ToList();
                var here = invalid.Count > 0 ? default : Point(Query(r, "lat") + "," + Query(r, "lng"));
                var schools = invalid.Count > 0 ? new List<JsonObject>() : Items("schools")
                    .Select(school => (school, miles: Miles(here, Coords(school["coordinates"]))))
                    .Where(near => near.miles <= 5)
                    .OrderBy(near => near.miles)
                    .Select(near => near.school)
                    .ToList();
                return Answer(new JsonObject { ["schools"] = List(schools), ["invalid"] = List(invalid.Select(name => JsonValue.Create(name))) });
            });

            return app;
        }

        private static IResult Answer(JsonObject result) => Results.Json(new JsonObject { ["success"] = true, ["result"] = result });

        private static JsonArray List(IEnumerable<JsonNode> items) => new JsonArray(items.ToArray());

        private static string Query(HttpRequest request, string name) => request.Query[name];

        private static bool Flag(HttpRequest request, string name) => Query(request, name) == "true";

        private static string Text(JsonNode node, string key) => (string)node[key];

        private static string OneLine(JsonNode address) =>
            string.Join(" ", new[] { "deliveryLine", "city", "state", "zip" }.Select(key => Text(address, key)));

        private static JsonObject Without(JsonObject item, params string[] keys)
        {
            foreach (var key in keys) item.Remove(key);
            return item;
        }

        private static JsonObject Geometry(JsonObject item, bool keep) => keep ? item : Without(item, "geometry");

        private static JsonObject Page(HttpRequest r, string key, List<JsonObject> matched)
        {
            var page = int.Parse(Query(r, "page") ?? "1", CultureInfo.InvariantCulture);
            var limit = int.Parse(Query(r, "limit") ?? "25", CultureInfo.InvariantCulture);
            var items = matched.Skip((page - 1) * limit).Take(limit).ToList();
            return new JsonObject
            {
                ["total"] = matched.Count,
                [key] = List(items),
                ["paging"] = new JsonObject { ["count"] = items.Count, ["number"] = page, ["size"] = limit }
            };
        }

        private static JsonObject Distribution(List<double> values)
        {
            var average = values.Average();
            return new JsonObject
            {
                ["average"] = Math.Round(average, 2),
                ["above"] = values.Count(value => value > average),
                ["below"] = values.Count(value => value < average)
            };
        }

        /// <summary>
        /// A "lat,lng" text as a point.
        /// </summary>
        private static (double Lat, double Lng) Point(string text)
        {
            var parts = text.Split(',');
            return (double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }

        private static (double Lat, double Lng) Coords(JsonNode coordinates) => ((double)coordinates["latitude"], (double)coordinates["longitude"]);

        /// <summary>
        /// The outer ring of a GeoJSON polygon, whose positions are [longitude, latitude].
        /// </summary>
        private static List<(double Lat, double Lng)> Ring(JsonNode geometry) =>
            geometry["coordinates"][0].AsArray().Select(position => ((double)position[1], (double)position[0])).ToList();

        /// <summary>
        /// Ray casting: a point is inside when a ray from it crosses the ring's edges an odd number of times.
        /// </summary>
        private static bool Inside(List<(double Lat, double Lng)> ring, (double Lat, double Lng) point)
        {
            var inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                if ((ring[i].Lat > point.Lat) != (ring[j].Lat > point.Lat)
                    && point.Lng < (ring[j].Lng - ring[i].Lng) * (point.Lat - ring[i].Lat) / (ring[j].Lat - ring[i].Lat) + ring[i].Lng)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// The great-circle distance in miles (haversine).
        /// </summary>
        private static double Miles((double Lat, double Lng) from, (double Lat, double Lng) to)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Radians(to.Lat - from.Lat) / 2), 2)
                + Math.Cos(Radians(from.Lat)) * Math.Cos(Radians(to.Lat)) * Math.Pow(Math.Sin(Radians(to.Lng - from.Lng) / 2), 2);
            return 2 * EarthRadiusMiles * Math.Asin(Math.Sqrt(a));
        }
    }
}
