/*
 * Maps a schools response onto lowercase properties without JsonProperty attributes. It relies on
 * Newtonsoft.Json matching JSON keys to property names, which it does case-insensitively when
 * reading. The response holds the school details and a list of invalid strings. Each school nests
 * district, enrollment-by-grade and demographics objects. Counts are int, so a missing key reads
 * as 0.
 */
using System.Collections.Generic;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    /// <summary>
    /// schools and invalid are both lists, and either one stays null if its key is missing.
    /// </summary>
    public class SchoolsGetResponse
    {
        public List<SchoolDetails> schools { get; set; }
        public List<string> invalid { get; set; }
    }
    public class SchoolDetails
    {
        public string id { get; set; }
        public string name { get; set; }
        public string geoType { get; set; }
        public string label { get; set; }
        public string phone { get; set; }
        /// <summary>
        /// Address and Coordinates are qualified with Shared. because they live in the Shared
        /// sub-namespace, which this file does not import.
        /// </summary>
        public Shared.Address address { get; set; }
        public Shared.Coordinates coordinates { get; set; }
        public string admission { get; set; }
        public string gradeLow { get; set; }
        public string gradeHigh { get; set; }
        public string level { get; set; }
        public District district { get; set; }
        public string county { get; set; }
        public string url { get; set; }
        public string image { get; set; }
        public int totalStudents { get; set; }
        public int totalTeachers { get; set; }
        /// <summary>
        /// studentTeacherRatio and rating are strings, while gsRating is an int.
        /// </summary>
        public string studentTeacherRatio { get; set; }
        public Enrollment enrollment { get; set; }
        public Demographics demographics { get; set; }
        public string schoolType { get; set; }
        public string rating { get; set; }
        public int gsRating { get; set; }
        public bool charter { get; set; }
        public bool magnet { get; set; }
        public bool titleI { get; set; }
        public bool library { get; set; }
        public bool advancedPlacement { get; set; }
        public string principal { get; set; }

    }
    /// <summary>
    /// Each demographic count is a separate int; no totals are computed here.
    /// </summary>
    public class Demographics
    {
        public int asian { get; set; }
        public int black { get; set; }
        public int hispanic { get; set; }
        public int native { get; set; }
        public int pacific { get; set; }
        public int white { get; set; }
        public int female { get; set; }
        public int freeLunch { get; set; }
        public int reducedLunch { get; set; }
        public int male { get; set; }
        public int migrant { get; set; }
    }

    public class District
    {
        public string id { get; set; }
        public string name { get; set; }
    }
    /// <summary>
    /// The grade keys 1 through 12 are not valid C# identifiers, so each one maps to an
    /// underscore-prefixed property through JsonProperty. pk and kg bind by name.
    /// </summary>
    public class Enrollment
    {
        public int pk { get; set; }
        public int kg { get; set; }

        [Newtonsoft.Json.JsonProperty("1")]
        public int _1 { get; set; }

        [Newtonsoft.Json.JsonProperty("2")]
        public int _2 { get; set; }

        [Newtonsoft.Json.JsonProperty("3")]
        public int _3 { get; set; }

        [Newtonsoft.Json.JsonProperty("4")]
        public int _4 { get; set; }

        [Newtonsoft.Json.JsonProperty("5")]
        public int _5 { get; set; }

        [Newtonsoft.Json.JsonProperty("6")]
        public int _6 { get; set; }

        [Newtonsoft.Json.JsonProperty("7")]
        public int _7 { get; set; }

        [Newtonsoft.Json.JsonProperty("8")]
        public int _8 { get; set; }

        [Newtonsoft.Json.JsonProperty("9")]
        public int _9 { get; set; }

        [Newtonsoft.Json.JsonProperty("10")]
        public int _10 { get; set; }

        [Newtonsoft.Json.JsonProperty("11")]
        public int _11 { get; set; }

        [Newtonsoft.Json.JsonProperty("12")]
        public int _12 { get; set; }
    }
}
