/*
 * Models a markets response. Each MarketGet carries an id and a name, English text under Lexicon,
 * display rules under Compliance, per-category availability under Metadata, and a geometry.
 * Compliance rules are grouped by view (page, summary and details), and every rule entry is a
 * RulesProperty holding an asset string and a lexicon string. Metadata repeats one
 * MetadataProperty shape for active, inactive, trends, listings and sales, and adds a centroid.
 * Logo and Thumbnail describe an image by url, type and integer width and height.
 */
using System;

using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public class MarketGetResponse
    {
        [JsonProperty("markets")]
        public MarketGet[] Markets { get; set; }
    }

    public class MarketGet
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("lexicon")]
        public Lexicon Lexicon { get; set; }

        [JsonProperty("compliance")]
        public Compliance Compliance { get; set; }

        [JsonProperty("metadata")]
        public Metadata Metadata { get; set; }
        /// <summary>
        /// Geometry uses HAGeometry, whose coordinates are loosely typed so that arrays of any
        /// nesting can be read.
        /// </summary>
        [JsonProperty("geometry")]
        public HAGeometry Geometry { get; set; }
    }

    public class Assets
    {
        [JsonProperty("logo")]
        public Logo Logo { get; set; }

        [JsonProperty("thumbnail")]
        public Thumbnail Thumbnail { get; set; }
    }

    /// <summary>
    /// Logo and Thumbnail have identical fields: url, type, and integer width and height.
    /// </summary>
    public class Logo
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }
    }

    public class Thumbnail
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }
    }

    public class Lexicon
    {
        /// <summary>
        /// The JSON key en_US is bound to the EnUS property through the attribute rather than by
        /// name.
        /// </summary>
        [JsonProperty("en_US")]
        public EnUS EnUS { get; set; }
    }

    public class EnUS
    {
        [JsonProperty("copyright")]
        public string Copyright { get; set; }

        [JsonProperty("courtesy")]
        public string Courtesy { get; set; }

        [JsonProperty("disclaimer")]
        public string Disclaimer { get; set; }

        /// <summary>
        /// last_updated is kept as a string here, whereas MetadataProperty.LastUpdated is a long.
        /// </summary>
        [JsonProperty("last_updated")]
        public string LastUpdated { get; set; }
    }

    public class Compliance
    {
        [JsonProperty("rules")]
        public Rules Rules { get; set; }
    }

    public class Rules
    {
        [JsonProperty("page")]
        public PageView Page { get; set; }

        [JsonProperty("summary")]
        public SummaryView Summary { get; set; }

        [JsonProperty("details")]
        public DetailsView Details { get; set; }
    }

    /// <summary>
    /// The shared leaf type for every rule in PageView, SummaryView and DetailsView, made of two
    /// strings: asset and lexicon.
    /// </summary>
    public class RulesProperty
    {
        [JsonProperty("asset")]
        public string Asset { get; set; }

        [JsonProperty("lexicon")]
        public string Lexicon { get; set; }
    }

    public class PageView
    {
        [JsonProperty("copyright")]
        public RulesProperty Copyright { get; set; }

        [JsonProperty("disclaimer")]
        public RulesProperty Disclaimer { get; set; }

        [JsonProperty("dmca")]
        public RulesProperty DMCA { get; set; }
    }

    public class SummaryView
    {
        [JsonProperty("attribution")]
        public RulesProperty Attribution { get; set; }

        [JsonProperty("emblem")]
        public RulesProperty Emblem { get; set; }
    }

    public class DetailsView
    {
        [JsonProperty("attribution")]
        public RulesProperty Attribution { get; set; }

        [JsonProperty("footnotes")]
        public RulesProperty Footnotes { get; set; }
    }

    /// <summary>
    /// Each data category reports available, accessible and a long lastUpdated value through the
    /// same MetadataProperty type.
    /// </summary>
    public class Metadata
    {
        [JsonProperty("active")]
        public MetadataProperty Active { get; set; }

        [JsonProperty("inactive")]
        public MetadataProperty Inactive { get; set; }

        [JsonProperty("trends")]
        public MetadataProperty Trends { get; set; }

        [JsonProperty("listings")]
        public MetadataProperty Listings { get; set; }

        [JsonProperty("sales")]
        public MetadataProperty Sales { get; set; }

        [JsonProperty("centroid")]
        public Coordinates Centroid { get; set; }
    }

    public class MetadataProperty
    {
        [JsonProperty("available")]
        public bool Available { get; set; }

        [JsonProperty("lastUpdated")]
        public long LastUpdated { get; set; }

        [JsonProperty("accessible")]
        public bool Accessible { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null leaves SaleDate unset when reading, and a
        /// null SaleDate is left out when writing.
        /// </summary>
        [JsonProperty("saleDate", NullValueHandling = NullValueHandling.Ignore)]
        public SaleDate SaleDate { get; set; }
    }

    /// <summary>
    /// The bounds of a sale date range, held as two long values: min and max.
    /// </summary>
    public class SaleDate
    {
        [JsonProperty("min")]
        public long Min { get; set; }

        [JsonProperty("max")]
        public long Max { get; set; }
    }


}
