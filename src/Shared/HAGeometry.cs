/*
 * A type string plus coordinates held as a list of object, so arrays of any nesting depth can be
 * read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class HAGeometry
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("coordinates")]
        public IList<object> Coordinates { get; set; }
    }
}
