/*
 * Bathroom counts split into total, full and half, each a long that defaults to 0 when its key is
 * missing.
 */
using System;

using Newtonsoft.Json;
using ZentaRex.Application.Shared.ZentaRex.Dto.Shared;

namespace ZentaRex.Application.Shared.ZentaRex.Dto.Shared
{
    public class Baths
    {
        [JsonProperty("total")]
        public long Total { get; set; }

        [JsonProperty("full")]
        public long Full { get; set; }

        [JsonProperty("half")]
        public long Half { get; set; }
    }
}
